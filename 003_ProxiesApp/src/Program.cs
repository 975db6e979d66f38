/*
 * Signs a PDF with a certificate through the PDFSign library and reports the outcome twice: as the
 * process exit code and by setting a named event that another process must already have created.
 * Main calls the argument-driven Sign(args) when any arguments are given and the fixed-input
 * Sign() otherwise. Each Sign advances its err code before every stage, so an exception reports
 * the stage that failed, and card-related HRESULTs are mapped to specific results. Sign(args)
 * stores a rejected PIN as a salted PBKDF2 digest in a side file, so the same PIN is refused next
 * time without reaching the card. Write2Log appends timestamped lines under a process-wide lock.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Drawing;
using PDFSignDll;
using System.Runtime.InteropServices;
using System.Threading;
namespace ProxiesApp
{
    class Program
    {
        /// <summary>
        /// Guards Write2Log so that threads of this process do not interleave their writes; it does
        /// not coordinate with other processes.
        /// </summary>
        private static Object lockObj = new Object();

        /// <summary>
        /// HRESULT compared with the code of a failed signing to report SIGN_WRONG_PIN; unchecked
        /// lets a value above int.MaxValue be stored as a negative int.
        /// </summary>
        public const int SCARD_W_WRONG_CHV = unchecked((int)0x8010006B);

        static int Main(string[] args)
        {
            int err = 0;
            EventWaitHandle wh;
            
            try
	        {	        

                if (args.Length > 0)
                    err = Program.Sign(args);
                else
                    err = Program.Sign();

                // Each result code selects an event name, and codes not listed fall to
                // FailSignEvent.
                switch (err)
                {
                    case (int)SignResults.SIGN_SUCCESS:
                        // OpenExisting throws when no event of that name exists; the catch below
                        // then tries FailSignEvent instead.
                        wh = EventWaitHandle.OpenExisting("SuccessSignEvent");
                        break;
                    case (int)SignResults.SIGN_NO_LIBRARY:
                        wh = EventWaitHandle.OpenExisting("NoLibraryEvent");
                        break;
                    case (int)SignResults.SIGN_WRONG_PDF:
                        wh = EventWaitHandle.OpenExisting("WrongPDFEvent");
                        break;
                    case (int)SignResults.SIGN_NO_CERTIFICATE:
                        wh = EventWaitHandle.OpenExisting("NoCertificateEvent");
                        break;
                    case (int)SignResults.SIGN_FAIL:
                        wh = EventWaitHandle.OpenExisting("FailSignEvent");
                        break;
                    case (int)SignResults.SIGN_WRONG_PIN:
                        wh = EventWaitHandle.OpenExisting("WrongPinEvent");
                        break;
                    case (int)SignResults.SIGN_NO_CARD:
                        wh = EventWaitHandle.OpenExisting("NoSmartCardEvent");
                        break;
                    case (int)SignResults.SIGN_LOCKED_CARD:
                        wh = EventWaitHandle.OpenExisting("LockedCardEvent");
                        break;
                    default:
                        wh = EventWaitHandle.OpenExisting("FailSignEvent");
                        break;
                }


                wh.Set();
                
                // The same code is also the exit code, so a caller can read the result without the
                // events.
                return err;
	        }
	        catch (System.Exception  )
	        {
                // If FailSignEvent cannot be opened either, this call throws out of Main.
                wh = EventWaitHandle.OpenExisting("FailSignEvent");

                wh.Set();
                
                return (int)SignResults.SIGN_FAIL;	        
	        }

        }

        public static void Write2Log (string msg)
        {
            // The log sits beside the executing assembly, so its location moves with the binaries.
            string fileName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\TORDALORDirectSign.log";            
            lock (lockObj)
            {
                
                try
                {
                    
                    DateTime time = DateTime.Now;
                    // DateTime's default string form follows the current culture, so the timestamp
                    // format can differ between machines.
                    msg = time + " " + msg;
                    if (!File.Exists(fileName))
                    {
                        using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write)))
                        {
                            sw.WriteLine(msg);
                        }
                    }
                    else
                    {
                        // FileMode.Open does not truncate, so the Seek to the end is what makes
                        // this an append; without it each line would overwrite the start of the
                        // log.
                        using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Open, FileAccess.Write)))
                        {
                            sw.BaseStream.Seek(0, SeekOrigin.End);
                            sw.WriteLine(msg);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        private static string PinDigest(string pin, byte[] salt)
        {
            // PBKDF2 with 10000 iterations; the same pin and salt always give the same 32 bytes,
            // which is what lets MatchesPinDigest recompute the digest and compare it.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(pin, salt, 10000))
            {
                // The stored form is "salt:hash" in Base64. A 16-byte salt gives 24 characters and
                // 32 bytes give 44, so a line is 69 characters.
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
            }
        }

        private static bool MatchesPinDigest(string line, string pin)
        {
            // Base64 never contains ':', so the first colon is the separator. sep <= 0 rejects a
            // line with no colon or with an empty salt.
            int sep = line.IndexOf(':');
            if (sep <= 0)
                return false;
            try
            {
                byte[] salt = Convert.FromBase64String(line.Substring(0, sep));
                // Comparing the whole recomputed string checks salt and hash together. The length
                // check stops Rfc2898DeriveBytes, which rejects salts under 8 bytes with an
                // ArgumentException, from throwing here.
                return salt.Length >= 8 && PinDigest(pin, salt) == line;
            }
            catch (FormatException)
            {
                // Invalid Base64 counts as no match, so the caller deletes the file and tries the
                // PIN.
                return false;
            }
        }

        /// <summary>
        /// Signs one fixed PDF with fixed certificate, image and text settings, and writes the
        /// result to a fixed path. err is advanced before each stage so that the catch can return
        /// the stage that failed.
        /// </summary>
        public static int Sign()
        {

            int err = 0;

            try
            {
                // If constructing PDFSign throws, the result is SIGN_NO_LIBRARY.
                err = (int)SignResults.SIGN_NO_LIBRARY;
                PDFSign sGT = new PDFSign();
                
                String appPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                err = (int)SignResults.SIGN_WRONG_PDF;
                sGT.LoadPDFDocument(File.ReadAllBytes(@"C:\Users\User\Desktop\bugs\sample\23_07_19\4045706_ScannedDocs.pdf"));
                Program.Write2Log("PDFDocument Loaded");

                err = (int)SignResults.SIGN_NO_CERTIFICATE;
                sGT.DigitalSignatureCertificate = sGT.LoadCertificate(
                    false,
                    DigitalCertificateSearchCriteria.SignByName, 
                    "Test Test ID_111111118", 
                    DigitalCertificateScope.CurrentUser
                );
                Program.Write2Log("Certificate Loaded");
                sGT.SigningReason = "I approve this document";
                sGT.SigningLocation = "Europe branch";
                sGT.SignaturePage = 1;

                Point pageSize = sGT.DocumentProperties.DocumentPageSize(1);

                sGT.SignaturePosition = new Rectangle(0, 0, 200, 200);
                sGT.SignatureImage = File.ReadAllBytes(@"C:\temp\signature.jpg");
                sGT.SignatureImagePosition = SignatureImageType.BelowText;
                String TextBox;
                TextBox = "";
                TextBox = "Signed by: Test\r\n";
                TextBox = TextBox + "Signing Location: Work\r\n";
                TextBox = TextBox + "Contact Information: TORDALOR\r\n";
                TextBox = TextBox + "Signing Reason: Test\r\n";
                TextBox = TextBox + "Date:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm") + "\r\n";
                sGT.SignatureText = TextBox;
                sGT.VisibleSignature = true;
                sGT.TextDirection = TextDirection.Horizontal;
                sGT.SmartCardPIN = "<smart-card-pin>";
                // Only an exception from ApplyDigitalSignature or from the file write leaves
                // SIGN_FAIL as the result.
                err = (int)SignResults.SIGN_FAIL;
                File.WriteAllBytes(@"C:\temp\1.pdf", sGT.ApplyDigitalSignature());
                err = (int)SignResults.SIGN_SUCCESS;

                Program.Write2Log("Document successfully signed");

                return err;

            }
            catch (System.Exception ex)
            {
                // The code is taken from the exception's HRESULT and compared with the card codes.
                int errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(ex);

                Program.Write2Log("Document signing failed : " + ex.Message + " : " + errorCode.ToString());

                // For example, HRESULT 0x8010006B arrives as the int -2146434965 and returns
                // SIGN_WRONG_PIN.
                if (errorCode == SCARD_W_WRONG_CHV)
                    return (int)(SignResults.SIGN_WRONG_PIN);

                // The code maps this HRESULT to SIGN_NO_CARD and 0x8010006C to SIGN_LOCKED_CARD.
                // Any other code returns the stage value held in err.
                if (errorCode == unchecked((int)0x8007054B))
                    return (int)(SignResults.SIGN_NO_CARD);

                if (errorCode == unchecked((int)0x8010006C))
                    return (int)(SignResults.SIGN_LOCKED_CARD);


                return err;
            }
        }
        /// <summary>
        /// Layout of args: args[0] is the PDF path, used for both input and output; args[1] is the
        /// certificate name or file; args[2] is the PIN or password; args[3] is the visibility
        /// flag; args[4] to args[10] give placement and page; args[11] to args[17] give text and
        /// image; args[19] and args[20] are the cache flags.
        /// </summary>
        public static int Sign(String[] args)
        {

            int err = 0;


            String appPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);


            String lckFileName = args[0] + ".txt";

            // Path.Combine returns the second part unchanged when it is rooted. For an absolute
            // PDF path, the PIN file is therefore that path plus ".txt", not a file in appPath.
            string fileName = Path.Combine(appPath, lckFileName);


            try
            {
                // -1 is the result if creating PDFSign throws.
                err = -1;
                PDFSign sGT = new PDFSign();



                err = (int)SignResults.SIGN_WRONG_PDF;
                sGT.LoadPDFDocument(File.ReadAllBytes(args[0])); //PDF document path
                Program.Write2Log("PDF Document loaded " + args[0]);

                bool useCache = false;
                bool useCacheNoWaitOnSuccess = false;

                // The optional flags are read only when the array is long enough, so shorter
                // argument lists leave both flags off.
                if (args.Length >= 20 && args[19] == "1")
                    useCache = true;

                if (args.Length >= 21 && args[20] == "1")
                    useCacheNoWaitOnSuccess = true;

                err = (int)SignResults.SIGN_NO_CERTIFICATE;
                // With this flag, the certificate comes from the file bytes at args[1] with
                // args[2], and neither the PIN file nor SmartCardPIN is used.
                if (useCacheNoWaitOnSuccess)
                    sGT.DigitalSignatureCertificate = sGT.LoadCertificate(File.ReadAllBytes(args[1]), args[2]);
                else
                {
                    sGT.DigitalSignatureCertificate = sGT.LoadCertificate(
                            false,
                            DigitalCertificateSearchCriteria.SignByName,
                            args[1],
                            DigitalCertificateScope.CurrentUser,
                            useCache
                        );

                    // If the stored digest matches this PIN, the method returns SIGN_WRONG_PIN
                    // before the card sees the PIN, and the file stays in place. A different PIN
                    // deletes the file and is then tried on the card.
                    if (File.Exists(fileName))
                    {
                        using (StreamReader sr = new StreamReader(fileName))
                        {

                            String line = sr.ReadLine();
                            if (line != null && line.Length > 0)
                            {
                                if (MatchesPinDigest(line, args[2]))
                                    return (int)SignResults.SIGN_WRONG_PIN;

                                // The reader is closed first so that its open handle does not
                                // block File.Delete.
                                sr.Close();
                                File.Delete(fileName);
                            }

                        }
                    }



                    sGT.SmartCardPIN = args[2]; //Pin code of smart-card
                }
                Program.Write2Log("Certificate loaded");

                // err still holds SIGN_NO_CERTIFICATE through the visible-signature setup, so a
                // missing argument or an unparsable number here is reported with that code.
                sGT.VisibleSignature = (args[3] == "1"); //Should be visible signature?
                if (sGT.VisibleSignature) //If signature should be visible
                {

                    // "-1" signs every page, "0" signs the last page (NumberOfPages), and any
                    // other value signs that page number.
                    if (args[10] == "-1")
                        sGT.SignatureToAllPages = true;
                    else if (args[10] == "0")
                        sGT.SignaturePage = sGT.DocumentProperties.NumberOfPages;
                    else
                        sGT.SignaturePage = Convert.ToInt32(args[10]); //Page number to sign

                    //Signature position


                    Point pageSize = sGT.DocumentProperties.DocumentPageSize(1);
                    double Left = Convert.ToDouble(args[4]);
                    double Top = Convert.ToDouble(args[5]);
                    double Width = Convert.ToDouble(args[6]);
                    double Height = Convert.ToDouble(args[7]);
                    bool isRTF = (args[8] == "1");
                    if (isRTF)
                    {
                        // Values are scaled by page height over 841. For example, a page height of
                        // 1682 gives a ratio of 2, so Left 100 becomes 200.
                        double ratio = Convert.ToDouble(sGT.DocumentProperties.DocumentPageSize(1).Y) / 841.0;

                        Left *= ratio;
                        Top *= ratio;
                        Width *= ratio;
                        Height *= ratio;
                    }
                    // Y counts up from the bottom: page height minus Top minus Height, taken from
                    // page 1 whatever page is signed. For example, height 842, Top 100 and Height
                    // 50 give Y 692. Convert.ToInt16 rounds to the nearest even number and throws
                    // OverflowException above 32767.
                    sGT.SignaturePosition = new Rectangle(
                        Convert.ToInt16(Left),
                        pageSize.Y - Convert.ToInt16(Top) - Convert.ToInt16(Height),
                        Convert.ToInt16(Width),
                        Convert.ToInt16(Height)
                    );

                    sGT.SignatureImage = File.ReadAllBytes(args[16]); //Image path
                    // "1" puts the image below the text, "2" puts it left of the text, and
                    // anything else puts it to the right.
                    switch (args[17])
                    {
                        case "1":
                            sGT.SignatureImagePosition = SignatureImageType.BelowText;
                            break;
                        case "2":
                            sGT.SignatureImagePosition = SignatureImageType.LeftOfText;
                            break;
                        default:
                            sGT.SignatureImagePosition = SignatureImageType.RightOfText;
                            break;
                    }


                    sGT.SigningReason = args[11]; //Reason
                    sGT.SigningLocation = args[12]; //Location
                    sGT.SignerContactInformation = args[13]; //Contact
                    String TextBox;
                    TextBox = "";

                    // Each text line is added only when its argument is non-empty. args[15] equal
                    // to "0" leaves out the date; any other value adds the current time.
                    if (args[14] != "")
                        TextBox = "Signed by:" + args[14] + "\r\n"; //Signer name        
                    if (args[12] != "")
                        TextBox = TextBox + "Signing Location:" + args[12] + "\r\n";
                    if (args[13] != "")
                        TextBox = TextBox + "Contact Information:" + args[13] + "\r\n";
                    if (args[11] != "")
                        TextBox = TextBox + "Signing Reason:" + args[11] + "\r\n";
                    if (args[15] != "0")
                        TextBox = TextBox + "Date:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm") + "\r\n";


                    sGT.SignatureText = TextBox; //Signature text
                    // "1" selects RightTopLeftBottom; any other value selects horizontal text.
                    if (args[9] == "1")
                        sGT.TextDirection = TextDirection.RightTopLeftBottom;
                    else
                        sGT.TextDirection = TextDirection.Horizontal;
                }

                err = (int)SignResults.SIGN_FAIL;
                
                // The signed bytes overwrite the input PDF at args[0].
                File.WriteAllBytes(args[0], sGT.ApplyDigitalSignature()); //Output path
                // args[10] is guarded here, since an invisible signature never reads the page
                // argument.
                Program.Write2Log("Document " + args[0] + " on page " + (args.Length > 10 ? args[10] : "") + " successfully signed");
                err = (int)SignResults.SIGN_SUCCESS;

                return err;

            }
            catch (System.Exception ex)
            {
                int errorCode = Marshal.GetHRForException(ex);

                Program.Write2Log("Document signing failed : " + ex.Message + " : " + errorCode.ToString());

                if (errorCode == SCARD_W_WRONG_CHV)
                {

                    // A fresh 16-byte random salt is drawn each time, so the same PIN gives a
                    // different stored line on each failure.
                    byte[] salt = new byte[16];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        rng.GetBytes(salt);
                    }

                    // CreateText overwrites any earlier digest, so the file holds only the most
                    // recent rejected PIN.
                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine(PinDigest(args[2], salt));
                    }

                    return (int)(SignResults.SIGN_WRONG_PIN);
                }

                if (errorCode == unchecked((int)0x8007054B))
                    return (int)(SignResults.SIGN_NO_CARD);

                if (errorCode == unchecked((int)0x8010006C))
                    return (int)(SignResults.SIGN_LOCKED_CARD);

                // For any other code, the stage value held in err is returned.
                return err;
            }
        }
    }
}
