using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1016;
using SignLib;
using SignLib.Certificates;
using SignLib.Pdf;


namespace DorroVo
{
    public partial class frmMain : Form
    {
        #region Variables

        private List<SignCertificate> CertList;

        private static string sPath = "";
        private static string sSN = "";
        private static string sPIN = "";
        private static string sCert = "";
        private static bool bVisible = false;
        private static int nLeft = 0;
        private static int nTop = 0;
        private static int nWidth = 50;
        private static int nHeight = 50;
        private static bool bRelative = false;
        private static bool bRightToLeft = false;
        private static int nPage = 1;
        private static string sReason = "";
        private static string sLocation = "";
        private static string sInfo = "";
        private static string sBy = "";
        private static bool bDate = false;
        private static string sImagePath = "";
        private static int nImageView = 0;
        private static int nTimeout = 30000;
        private static double nXOffset = 0;
        private static double nYOffset = 0;
        private const string SmartSignProcCheckConnection = "CheckConnection";
        private const string SmartSignProcSign = "Sign";
        private const string SmartSignProcGetErrorString = "GetErrorString";

        private const string PinEncryptionKey = "YOUR_PIN_ENCRYPTION_KEY";

        private static string sIniPath = Application.StartupPath + "\\DorroVo.ini";
        private static ExternalSignature exSignature = null;

        /// <summary>
        /// Holds raw certificate bytes despite the .txt extension.
        /// </summary>
        private static string sCerPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\cer.txt";

        private static string sLastSerialNumber = "";

        private static string serialNumber = "YOUR_SIGNLIB_SERIAL_NUMBER";
       
        #endregion

        #region ClassAndDelegates
        public class ComboboxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
      

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private delegate bool dCheckConnection(string szHost, uint uPort);


        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private delegate string dGetErrorString();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private delegate bool dSign(string szHost, uint uPort, string szDocIn, string szDocOut);
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so config exists when
        /// LoadSignSettings runs.
        /// </summary>
        private Configure config = new Configure(sIniPath);
 
        public frmMain()
        {
            InitializeComponent();
            LoadSignSettings();
        }

        
        private void btnNewCard_Click(object sender, EventArgs e)
        {
            var form = new frmAddCard();

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                var sn = form.SN.Split('|');
                var sPIN = "";
                var nSignType = sn[0];
                var sCert = sn[1];

                var cert = new SignCertificate(sCert, "", nSignType, sPIN);
                // Cards are keyed by name, so a second card with the same name is rejected.
                if (CertList.Find(x => x.Cert == cert.Cert) == null)
                {
                    CertList.Add(cert);
                    cmbCertName.Items.Add(cert.Cert);
                    cmbCertName.SelectedIndex = cmbCertName.Items.Count - 1;
                    txtSN.Text = nSignType;
                    txtPin.Enabled = true;
                }
                else
                {
                    MessageBox.Show("The card with the same name already exists");
                }
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

    

        /// <summary>
        /// The type parameter hides X509Certificate2, so the argument is cast through object.
        /// Anything that is not an X509Certificate writes nothing. Only the raw certificate bytes
        /// are stored, and by default the file is replaced rather than appended to.
        /// </summary>
        public static void WriteToBinaryFile<X509Certificate2>(X509Certificate2 objectToWrite, bool append = false)
        {
            var certificate = (object)objectToWrite as X509Certificate;
            if (certificate == null)
                return;

            using (Stream stream = File.Open(sCerPath, append ? FileMode.Append : FileMode.Create))
            {
                var rawData = certificate.GetRawCertData();
                stream.Write(rawData, 0, rawData.Length);
            }
        }

        /// <summary>
        /// Returns default of the type parameter, null for a class, when the file is missing.
        /// Otherwise the whole file is read as a single certificate.
        /// </summary>
        public static X509Certificate2 ReadFromBinaryFile<X509Certificate2>()
        {
            if (File.Exists(sCerPath)==false)
                return default(X509Certificate2);

            using (Stream stream = File.Open(sCerPath, FileMode.Open))
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                // The generic parameter is named X509Certificate2 and hides the framework type, so
                // the real type needs its full name here.
                return (X509Certificate2)(object)new System.Security.Cryptography.X509Certificates.X509Certificate2(memory.ToArray());
            }
        }


        public static string SelectCurrentSN()
        {
            return "";
        }



        #region "Direct Sign"

        private void LoadSignSettings()
        {
            try
            {
                CertList = new List<SignCertificate>();
                // Load Settings
                cmbCertName.Items.Clear();

                // Converts settings that hold a single certificate and no list into the list
                // format, and writes that list back to the config.
                if (config._CertList.Length == 0 && config._Certificate.Length > 0)
                {
                    var pin = CryptUtility.Decrypt(config._PIN, PinEncryptionKey);
                    var cert = new SignCertificate(config._Certificate, pin, config._SerialNumber, config._SignType.ToString());
                    CertList.Add(cert);

                    //update config
                    var s = "";
                    foreach (var certificate in CertList)
                    {
                        certificate.PIN = CryptUtility.Encrypt(certificate.PIN, PinEncryptionKey);
                        // Entries are joined with '|', and the same character splits them on load,
                        // so a certificate string must not contain '|'.
                        s += certificate.GetCertString() + "|";
                    }

                    config._CertList = s.TrimEnd('|');
                    cmbCertName.Items.Add(cert.Cert);
                    cmbCertName.SelectedIndex = 0;
                }

                if (config._CertList.Length > 0)
                {

                    //init the list again
                    var certs = config._CertList.Split('|');
                    foreach (var cert in certs)
                    {
                        // Skips the empty pieces left by a leading, trailing or doubled '|'.
                        if (cert.Length == 0)
                            continue;

                        var c = new SignCertificate(cert);

                        // If decryption fails, the stored value is kept as the PIN.
                        try
                        {
                            c.PIN = CryptUtility.Decrypt(c.PIN, PinEncryptionKey);
                        }
                        catch
                        {
                        }

                        // Entries are matched by name, and the first one with a given name wins.
                        if (cmbCertName.Items.Contains(c.Cert) == false)
                        {
                            CertList.Add(c);
                            cmbCertName.Items.Add(c.Cert);
                        }

                    }

                    //update the selected cert
                    if (config._SignName.Length > 0)
                    {
                        var certificate = CertList.Find(x => x.Cert == config._SignName);
                        if (certificate != null)
                        {
                            var i = cmbCertName.FindStringExact(certificate.Cert);
                            cmbCertName.SelectedIndex = i;
                        }

                    }

                }

               

               

                chkVisible.Checked = config._Visible == 1;
                grImage.Enabled = grSign.Enabled = chkVisible.Checked;
                txtLeft.Text = config._Left.ToString();
                txtTop.Text = config._Top.ToString();
                txtWidth.Text = config._Width.ToString();
                txtHeight.Text = config._Height.ToString();
                chkRelative.Checked = config._Relative == 1;
                chkRTL.Checked = config._RTL == 1;
                // The same page code as the signing step: above 0 is that page, below 0 is the
                // last page, 0 is all pages.
                if (config._Page > 0)
                {
                    rdoPage.Checked = true;
                    txtPage.Enabled = true;
                    txtPage.Text = config._Page.ToString();
                }
                else if (config._Page < 0)
                {
                    rdoLastPage.Checked = true;
                    txtPage.Enabled = false;
                }
                else
                {
                    rdoAllPages.Checked = true;
                    txtPage.Enabled = false;
                }

                txtReason.Text = config._Reason;
                txtLoc.Text = config._Location;
                txtInfo.Text = config._Information;
                txtBy.Text = config._By;
                chkDate.Checked = config._Date == 1;
                chkLabels.Checked = config._Labels == 1;
                txtImage.Text = config._ImagePath;
                // ImageView 1 means image and text, -1 means image only, 0 means background. Any
                // other value leaves all three unchecked.
                rdoWithText.Checked = config._ImageView == 1;
                rdoNoText.Checked = config._ImageView == -1;
                rdoBG.Checked = config._ImageView == 0;
                if (System.IO.File.Exists(config._ImagePath) == true)
                {
                    // A Bitmap built from a path keeps the file open while it is in use.
                    var bmp = new Bitmap(config._ImagePath);
                    picImage.SizeMode = PictureBoxSizeMode.StretchImage;
                    picImage.Image = bmp;
                }
                txtTimeout.Text = config._Timeout.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("MainForm::LoadSignSettings Error : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns false after showing the error. btnOK_Click closes the form whatever this
        /// returns.
        /// </summary>
        private bool SaveSignSettings()
        {
            try
            {
                config._SignName = cmbCertName.Text;
                config._SerialNumber = txtSN.Text;
                var s = "";

                foreach (var certificate in CertList)
                {
                    // Encryption is applied to c, not to the list entry, so CertList keeps the PIN
                    // as the user typed it.
                    var c = new SignCertificate(certificate);
                    c.PIN = CryptUtility.Encrypt(c.PIN, PinEncryptionKey);
                    s += c.GetCertString() + "|";
                }

                config._CertList =  s.TrimEnd('|');

                var cert = CertList.Find(x => x.Cert == cmbCertName.Text);
                if (cert != null)
                {
                    config._PIN = CryptUtility.Encrypt(cert.PIN, PinEncryptionKey);
                    config._Certificate = cert.Cert;
                    config._SN = cert.SN;
                    config._SignName = cert.Cert;
                   
                }
                else
                {
                    config._PIN = "";
                    config._Certificate = "";
                    config._SN = "";
                    config._SignName = "";
                  
                }

                if (chkVisible.Checked == true)
                    config._Visible = 1;
                else
                    config._Visible = 0;
                // Non-numeric text throws here. The fields assigned before this point have already
                // changed in config.
                config._Left = Convert.ToInt32(txtLeft.Text);
                config._Top = Convert.ToInt32(txtTop.Text);
                config._Width = Convert.ToInt32(txtWidth.Text);
                config._Height = Convert.ToInt32(txtHeight.Text);
                config._Relative = chkRelative.Checked == true ? 1 : 0;
                if (chkRTL.Checked == true)
                    config._RTL = 1;
                else
                    config._RTL = 0;
                if (rdoPage.Checked == true)
                {
                    config._Page = Convert.ToInt32(txtPage.Text);
                }
                else if (rdoLastPage.Checked == true)
                {
                    config._Page = -1;
                }
                else if (rdoAllPages.Checked == true)
                {
                    config._Page = 0;
                }
                config._Reason = txtReason.Text;
                config._Location = txtLoc.Text;
                config._Information = txtInfo.Text;
                config._By = txtBy.Text;
                if (chkDate.Checked == true)
                    config._Date = 1;
                else
                    config._Date = 0;
                if (chkLabels.Checked == true)
                    config._Labels = 1;
                else
                    config._Labels = 0;
                config._ImagePath = txtImage.Text;
                if (rdoWithText.Checked == true)
                    config._ImageView = 1;
                else if (rdoNoText.Checked == true)
                    config._ImageView = -1;
                else if (rdoBG.Checked == true)
                    config._ImageView = 0;
                config._Timeout = Convert.ToInt32(txtTimeout.Text);

               

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to Save sign settings : " + ex.Message);
                return false;
            }
        }





        public static void GetCardCertificate(string sDllPath = "c:\\Windows\\System32\\asepkcs.dll")
        {
            try
            {
                exSignature = new ExternalSignature(sDllPath, sPIN, sSN);
                // The certificate is cached in sCerPath and reused while the serial number is
                // unchanged. sLastSerialNumber starts empty, so an empty sSN also takes this
                // cached path. There is only one cache file, so switching cards rewrites it.
                if (sLastSerialNumber == sSN)
                {
                    var cert = ReadFromBinaryFile<X509Certificate2>();
                    if (cert == null)
                    {
                        var certs = exSignature.GetCertificatesFromSmartCard();
                        if (certs.Count == 0)
                            throw new Exception("No certificate was found on the smart card.");
                        exSignature.PKCS11SignatureCertificate = certs[0];
                        WriteToBinaryFile(certs[0]);

                    }
                    else
                    {
                        exSignature.PKCS11SignatureCertificate = cert;
                    }
                }
                else
                {
                    var certs = exSignature.GetCertificatesFromSmartCard();
                    if (certs.Count == 0)
                        throw new Exception("No certificate was found on the smart card.");
                    exSignature.PKCS11SignatureCertificate = certs[0];
                    WriteToBinaryFile(certs[0],false);
                    sLastSerialNumber = sSN;
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Failed to get Certificate from SmartCard " + sSN + " with error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Asks three PKCS#11 modules for cards, in order. Errors are swallowed, so a missing
        /// driver gives fewer cards instead of a failure.
        /// </summary>
        public static List<SmartCard> GetCards()
        {
            //((Smart Sign))
            var lst = new List<SmartCard>();
            try
            {
                var exSignature = new ExternalSignature("c:\\Windows\\System32\\asepkcs.dll");
                lst = exSignature.GetSmartCards("c:\\Windows\\System32\\asepkcs.dll");

            }
            catch (Exception)
            {

            }

            //((SafeSign))
            var lst2 = new List<SmartCard>();
            try
            {
                var exSignature = new ExternalSignature("c:\\Windows\\System32\\eTPKCS11.dll");
                lst2 = exSignature.GetSmartCards("c:\\Windows\\System32\\eTPKCS11.dll");

            }
            catch (Exception)
            {

            }
            if (lst2.Count > 0)
                lst.AddRange(lst2);

            //((G&D StarSign))
            var lst3 = new List<SmartCard>();
            try
            {
                var sPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                var exSignature = new ExternalSignature($@"{sPath}\ido\idoPKCS.dll");
                lst3 = exSignature.GetSmartCards($@"{sPath}\ido\idoPKCS.dll");

            }
            catch (Exception)
            {

            }
            if (lst3.Count > 0)
                lst.AddRange(lst3);

            return lst;
        }

        /// <summary>
        /// Tries only the eTPKCS11 module and returns "" on failure.
        /// </summary>
        public static string GetSerialNumber(string sPin)
        {
            var serialNumber = "";
            try
            {
                var exSignature = new ExternalSignature("c:\\Windows\\System32\\eTPKCS11.dll", sPin, "");
                serialNumber = exSignature.GetSerialNumber(sPin, "");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed trying to get serial number with error : " + ex.Message);
            }

            return serialNumber;
        }

        public static string GetCertificateName(string sPin, string sSN)
        {
            try
            {
                var exSignature = new ExternalSignature("c:\\Windows\\System32\\eTPKCS11.dll", sPin, sSN);
                var certs = exSignature.GetCertificatesFromSmartCard();
                if (certs.Count == 0)
                    return "";
                // Returns the DNS name of the first certificate, or "" when there is none or on
                // any error.
                return certs[0].GetNameInfo(X509NameType.DnsName, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed trying to get Certificate Name with error : " + ex.Message);
                return "";
            }
        }

    

        /// <summary>
        /// Copies the form into the static fields used by SignDirect. Non-numeric text in a number
        /// box throws FormatException, which reaches the caller.
        /// </summary>
        public int Sign()
        {
            sPath = txtTestDirectSign.Text;
            sSN = txtSN.Text;
            sPIN = txtPin.Text;
            bVisible = chkVisible.Checked;
            nLeft = Convert.ToInt32(txtLeft.Text);
            nTop = Convert.ToInt32(txtTop.Text);
            nWidth = Convert.ToInt32(txtWidth.Text);
            nHeight = Convert.ToInt32(txtHeight.Text);
            bRelative = chkRelative.Checked;
            bRightToLeft = chkRTL.Checked;
            if (rdoPage.Checked == true)
            {
                nPage = Convert.ToInt32(txtPage.Text);
            }
            else if (rdoLastPage.Checked == true)
            {
                nPage = -1;
            }
            else if (rdoAllPages.Checked == true)
            {
                nPage = 0;
            }
            sReason = txtReason.Text;
            sLocation = txtLoc.Text;
            sInfo = txtInfo.Text;
            sBy = txtBy.Text;
            bDate = chkDate.Checked;
            sImagePath = txtImage.Text;
            if (rdoWithText.Checked == true)
                nImageView = 1;
            else if (rdoNoText.Checked == true)
                nImageView = -1;
            else if (rdoBG.Checked == true)
                nImageView = 0;
            nTimeout = Convert.ToInt32(txtTimeout.Text);
            return SignDirect();
        }

        /// <summary>
        /// Expects 19 positional arguments: path, SN, PIN, visible, left, top, width, height,
        /// relative, RTL, page, reason, location, info, by, date, image path, image view, timeout.
        /// Fewer throw IndexOutOfRangeException. Flags are true only for the exact string "1".
        /// </summary>
        public static int Sign(string[] args)
        {
            sPath = args[0];
            sSN = args[1];
            sPIN = args[2];
            bVisible = args[3] == "1" ? true : false;
            nLeft = Convert.ToInt32(args[4]);
            nTop = Convert.ToInt32(args[5]);
            nWidth = Convert.ToInt32(args[6]);
            nHeight = Convert.ToInt32(args[7]);
            bRelative = args[8] == "1" ? true : false;
            bRightToLeft = args[9] == "1" ? true : false;
            nPage = Convert.ToInt32(args[10]);
            sReason = args[11];
            sLocation = args[12];
            sInfo = args[13];
            sBy = args[14];
            bDate = args[15] == "1" ? true : false;
            sImagePath = args[16];
            nImageView = Convert.ToInt32(args[17]);
            nTimeout = Convert.ToInt32(args[18]);
            return SignDirect();
        }


        /// <summary>
        /// Works only on the static fields, so one of the Sign overloads must fill them first. The
        /// signed bytes are written back over the input path, replacing the original PDF.
        /// </summary>
        static int SignDirect()
        {
            PdfSignature oPdfSign = new PdfSignature(serialNumber);
            try
            {
                oPdfSign.LoadPdfDocument(sPath);
            }
            catch(Exception)
            {
                throw;
            }
            oPdfSign.HashAlgorithm = HashAlgorithm.SHA256;
            //Page
            if (nPage == 0)
            {
                oPdfSign.SignatureAppearsOnAllPages = true;
                nPage = 1;
            }
            else if (nPage == -1)
            {
                oPdfSign.SignaturePage = oPdfSign.DocumentProperties.NumberOfPages;
                nPage = oPdfSign.DocumentProperties.NumberOfPages;
            }
            else
            {
                // A page number beyond the end of the document falls back to page 1.
                if (oPdfSign.DocumentProperties.NumberOfPages < nPage)
                    nPage = 1;
                oPdfSign.SignaturePage = nPage;
            }


            //pos 
            var np = oPdfSign.DocumentProperties.DocumentPageSize(nPage);
            var left = Convert.ToDouble(nLeft);
            var top = Convert.ToDouble(nTop);
            var height = Convert.ToDouble(nHeight);
            var width = Convert.ToDouble(nWidth);
            // When relative, the values are read as if on an A4 page 841 points high and scaled by
            // the real page height. On a 1191-point page the ratio is about 1.416, so a left of
            // 100 becomes about 141.6.
            if (bRelative)
            {
                var oPDFLibrary = new PDFLibrary(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\DebenuPDFLibraryDLL1016.dll");
                if (oPDFLibrary.LibraryLoaded() == false)
                {
                    Console.WriteLine("Debenu library not loaded");
                    return -1;
                }

                // Unlocked() returning 0 means the key was not accepted. Both failures here return
                // -1 rather than throwing.
                oPDFLibrary.UnlockKey("YOUR_DEBENU_UNLOCK_KEY");
                if (oPDFLibrary.Unlocked() == 0)
                {
                    Console.WriteLine("Wrong debenu unlock key");
                    return -1;
                }

                oPDFLibrary.LoadFromFile(sPath, "");
                // nPage has already been resolved above, so this is page 1 for all pages and the
                // page count for the last page.
                oPDFLibrary.SelectPage(nPage);
                var aHeight = oPDFLibrary.PageHeight();
                var aWidth = oPDFLibrary.PageWidth();

                var a4Height = 841.0;
                var ratio = aHeight / a4Height;
                

                left = left * ratio;
                top = top * ratio;
                height = height * ratio;
                width = width * ratio;
            }

            var xx = Convert.ToInt16(left);
            // PDF coordinates run up from the bottom of the page, so a top offset measured down
            // from the top edge is flipped. With a page Y of 842, top 100 and height 50, the
            // rectangle's lower edge is at 842 - 100 - 50 = 692. Convert.ToInt16 throws
            // OverflowException for values outside -32768..32767.
            var yy = Convert.ToInt16(np.Y - Convert.ToInt16(top) - Convert.ToInt16(height));
            var w = Convert.ToInt16(width);
            var h = Convert.ToInt16(height);

            oPdfSign.SignatureAdvancedPosition = new Rectangle(xx,yy, w, h);
          
            //SIGN APPEARANCE 
            oPdfSign.VisibleSignature = bVisible;
            if (bVisible == true)
            {
                oPdfSign.SigningReason = sReason;
                oPdfSign.SigningLocation = sLocation;
                // An image is used only when the path is non-empty and the file exists. Otherwise
                // no image or image type is set.
                if (sImagePath.Length > 0)
                {
                    if (File.Exists(sImagePath) == true)
                    {
                        oPdfSign.SignatureImage = File.ReadAllBytes(sImagePath);
                        // Any value other than -1 or 1 is treated as background.
                        switch (nImageView)
                        {
                            case -1:
                                oPdfSign.SignatureImageType = SignatureImageType.ImageWithNoText;
                                break;
                            case 1:
                                oPdfSign.SignatureImageType = SignatureImageType.ImageAndText;
                                break;
                            default:
                                oPdfSign.SignatureImageType = SignatureImageType.ImageAsBackground;
                                break;
                        }
                    }
                }
                // Only non-empty fields produce a line, always in this order: by, location,
                // contact information, reason, date. Each line ends with CRLF. Example: by "A" and
                // reason "R" give "Signed by:A\r\nSigning Reason:R\r\n". The date is local time.
                var str = "";
                if (sBy != "")
                    str = "Signed by:" + sBy + "\r\n";
                if (sLocation != "")
                    str += "Signing Location:" + sLocation + "\r\n";
                if (sInfo != "")
                    str += "Contact Information:" + sInfo + "\r\n";
                if (sReason != "")
                    str += "Signing Reason:" + sReason + "\r\n";
                if (bDate == true)
                    str += "Date:" + DateTime.Now.ToString("yyyy.MM.dd HH:mm") + "\r\n";

                oPdfSign.SignatureText = str;
                if (bRightToLeft == true)
                    oPdfSign.TextDirection = TextDirection.RightToLeft;
                else
                    oPdfSign.TextDirection = TextDirection.LeftToRight;
            }

            //Card
            bool bYes = false;
            // Modules are tried in a fixed order: asepkcs, then eTPKCS11, then ido under the
            // application folder. Each successful GetCardCertificate replaces the static
            // exSignature that is read below.
            try
            {
                GetCardCertificate("c:\\Windows\\System32\\asepkcs.dll");
                bYes = true;
            }
            catch (Exception ex)
            {
                // Only an exception with this HRESULT ends the search. Any other failure falls
                // through and the next PKCS#11 module is tried.
                if (Marshal.GetHRForException(ex) == -2146233088)
                {
                    Console.WriteLine(ex.Message);
                    throw new Exception(ex.Message);
                }
            }
            if (bYes == false)
            {
                try
                {
                    GetCardCertificate("c:\\Windows\\System32\\eTPKCS11.dll");
                    bYes = true;
                }
                catch (Exception)
                {

                }
            }
            if (bYes == false)
            {
                try
                {
                    var sPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                    GetCardCertificate($@"{sPath}\ido\idoPKCS.dll");
                    bYes = true;
                }
                catch (Exception)
                {
                    // A failure in the last module replaces the original error with this general
                    // message.
                    throw new Exception("No certificate was found on the smart card.");
                }
            }

            oPdfSign.DigitalSignatureCertificate = exSignature.PKCS11SignatureCertificate;
            // This is a static SignLib setting, so it affects every signing in the process, not
            // just oPdfSign.
            SignLib.Certificates.DigitalCertificate.UseExternalSignatureProvider = exSignature;
           

           

            // Apply the Digital Signature to the PdfDocument.
            File.WriteAllBytes(sPath, oPdfSign.ApplyDigitalSignature());
            Console.WriteLine("The PDF signature was created." + Environment.NewLine);
            return 0;
        }

        #endregion
        private void btnOK_Click(object sender, EventArgs e)
        {
            var s = SelectCurrentSN();
            SaveSignSettings();

            Console.WriteLine(s);
            Close();
        }

        private void btnTestDirectSign_Click(object sender, EventArgs e)
        {
            try
            {
                if (Sign() == 0)
                    MessageBox.Show("The document successfully signed!");
                else
                    MessageBox.Show("Failed to sign the document");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to sign the document with error : " + ex.Message);
            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            txtPin.Enabled = true;
        }

        /// <summary>
        /// Changes the PIN in memory only. It reaches the config file through SaveSignSettings,
        /// called by Apply or OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var cert = CertList.Find(x => x.Cert == cmbCertName.Text);
            if (cert != null)
                cert.PIN = txtPin.Text;
            txtPin.Enabled = false;
        }

        /// <summary>
        /// Shows the stored PIN and locks editing again until Edit is pressed.
        /// </summary>
        private void cmbCertName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cert = CertList.Find(x => x.Cert == cmbCertName.Text);
            if (cert == null)
                return;
            txtSN.Text = cert.SN;
            txtPin.Text = cert.PIN;
            txtPin.Enabled = false;
        }

        private void btnDelCard_Click(object sender, EventArgs e)
        {
            var cert = CertList.Find(x => x.Cert == cmbCertName.Text);
            CertList.Remove(cert);
            cmbCertName.Items.Remove(cmbCertName.SelectedItem);
            // Setting the index raises SelectedIndexChanged, which loads that card's SN and PIN.
            if (cmbCertName.Items.Count > 0)
                cmbCertName.SelectedIndex = 0;
            else
            {
                cmbCertName.SelectedIndex = -1;
                txtSN.Text = "";
                txtPin.Text = "";
                txtPin.Enabled = false;
            }
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            try
            {
                var ofd = new OpenFileDialog();
                ofd.Title = "Open Image";
                ofd.Filter = "";

                ofd.Filter = String.Format("JPEG Files (*.JPG;*.JPEG;*.JPE;*.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|BMP Files (*.BMP;*.DIB;*.RLE)|*.BMP;*.DIB;*.RLE|GIF Files (*.GIF)|*.GIF|TIFF Files (*.TIF;*.TIFF)|*.TIF;*.TIFF|PNG Files (*.PNG)|*.PNG|All Files (*.*)|*.*");
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    picImage.SizeMode = PictureBoxSizeMode.Zoom;
                    picImage.Image = new Bitmap(ofd.FileName);
                    txtImage.Text = ofd.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void btnTestDirectBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                var ofd = new OpenFileDialog();
                ofd.Title = "Open PDF file";
                ofd.Filter = "";

                ofd.Filter = String.Format("PDF Files (*.PDF)|*.PDF");
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtTestDirectSign.Text = ofd.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveSignSettings();
        }

        private void rdoPage_CheckedChanged(object sender, EventArgs e)
        {
            txtPage.Enabled = rdoPage.Checked;
        }
    }
}
