using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace ComSignService
{
    internal class Program
    {
        /// <summary>
        /// Exit codes: 0 means signed, -1 wrong argument count, -2 Init failed or any exception, -3
        /// licence check failed, -4 signing failed, -5 result enum not found.
        /// </summary>
        private static int Main(string[] args)
        {
            // Exactly 13 arguments are required, though SignPDF reads only args[0] through
            // args[11]. args[12] is never used.
            if (args.Length == 13)
            {
                return SignPdf(args);
            }
            else
            {
                Console.WriteLine("Number of arguments is wrong");
                return -1;
            }
        }

        private static int SignPdf(string[] args)
        {
            // The log lives next to the entry assembly and is opened in append mode, so output
            // accumulates across runs.
            string myDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            //args[9] is the password to the smartcard / token
            StreamWriter log = new StreamWriter(myDirectory + "\\ComSignService.log", true);

            //Load the COMSIGN DLL
            Console.WriteLine("Load ComsignTrustLib.dll" + args[11]);
            // args[11] is the path of the library assembly. It is appended to the message with no
            // separator.
            log.WriteLine("Load ComsignTrustLib.dll" + args[11]);
            log.Flush();
            // Every reflection, file or library failure inside this block ends in the catch. A
            // method missing by name gives a null MethodInfo, and invoking it throws, which also
            // lands in the catch.
            try
            {
                // LoadFrom loads by path, so the library can sit anywhere as long as args[11]
                // points to it.
                Assembly library = Assembly.LoadFrom(args[11]);
                //Dyanmic C# code. Method / function references are loaded at run-time rather than compile time
                //get the type of the object Signer
                Console.WriteLine("get the type of the object Signer");
                log.WriteLine("get the type of the object Signer");
                log.Flush();
                Type type_Signer = library.GetType("ComsignTrustLib.Signer");
                //get enum type
                Console.WriteLine("get enum type");
                log.WriteLine("get enum type");
                log.Flush();
                Type type_enum_Result = library.GetType("ComsignTrustLib.Result");
                // Two type names are tried in turn, the top-level Result and then Result nested in
                // Enums ("+" separates nested types for Type.GetType). If neither is found the
                // method returns -5 before any library call is made.
                if (type_enum_Result == null)
                    type_enum_Result = library.GetType("ComsignTrustLib.Enums+Result");
                // The log is not closed on this path, so earlier lines depend on the Flush calls
                // already made.
                if (type_enum_Result == null) return -5;
                // If SUCCESS is missing, field_SUCCESS is null and later reads throw into the
                // catch, giving -2.
                FieldInfo field_SUCCESS = type_enum_Result.GetField("SUCCESS");
                //get the MethodInfo for Init method
                Console.WriteLine("get the MethodInfo for Init method");
                log.WriteLine("get the MethodInfo for Init method");
                log.Flush();
                MethodInfo method_Init = type_Signer.GetMethod("Init");
                //create an instance of Signer object
                Console.WriteLine("create an instance of Signer object");
                log.WriteLine("create an instance of Signer object");
                log.Flush();
                // The Signer type needs a public parameterless constructor. If type_Signer is
                // null, this throws into the catch.
                object instance_Signer = Activator.CreateInstance(type_Signer);
                // Init takes no arguments. The same empty array is passed again to
                // CheckAutomationLicense.
                object[] oParameters = new object[0];

                //*** init(), CheckAutomationLicense(), and SetLicense() needed to be called only once

                //use Invoke to call the Init method
                Console.WriteLine("Use Invoke to call the Init method");
                log.WriteLine("Use Invoke to call the Init method");
                log.Flush();
                object oResult = method_Init.Invoke(instance_Signer, oParameters);
                // The enum is a value type, so Equals compares the boxed enum values; a reference
                // comparison would never match. GetValue on a static field ignores its argument.
                object oSUCCESS = field_SUCCESS.GetValue(type_enum_Result);
                // A failed Init stops the run before any licence or signing call is made.
                if (!oResult.Equals(oSUCCESS))
                {
                    Console.WriteLine("INIT : " + oResult.ToString());
                    log.WriteLine("INIT : " + oResult.ToString());
                    log.Close();
                    return -2;

                }

                //needs to be called only once. The Auto license is invalidated if you sign a file
                oParameters = new object[0];
                //get the MethodInfo for CheckAutomationLicense method
                Console.WriteLine("get the MethodInfo for CheckAutomationLicense method");
                log.WriteLine("get the MethodInfo for CheckAutomationLicense method");
                log.Flush();
                // method_Init is reused for each later method looked up by name.
                method_Init = type_Signer.GetMethod("CheckAutomationLicense");
                //use Invoke to call the CheckAutomationLicense method
                Console.WriteLine("Use Invoke to call the CheckAutomationLicense method");
                log.WriteLine("Use Invoke to call the CheckAutomationLicense method");
                log.Flush();
                object oLicenseResult = method_Init.Invoke(instance_Signer, oParameters);
                // A failed licence check never continues to signing. SetLicense is called with the
                // licence text, its result is reported, and -3 is returned whatever happens, so
                // signing can only take place on a later run.
                if (!oLicenseResult.Equals(oSUCCESS))
                {
                    //**** place the path to the license here **********
                    string licensePath = "C:\\temp\\license.txt";
                    //only 1 argument
                    object[] setLicenseParameters = new object[1] { File.ReadAllText(licensePath) };
                    //get the MethodInfo for SetLicense method
                    Console.WriteLine("get the MethodInfo for SetLicense method");
                    log.WriteLine("get the MethodInfo for SetLicense method Path : " + licensePath);
                    log.Flush();
                    method_Init = type_Signer.GetMethod("SetLicense");
                    //use Invoke to call the SetLicense method
                    Console.WriteLine("Use Invoke to call the SetLicense method");
                    log.WriteLine("Use Invoke to call the SetLicense method");
                    log.Flush();
                    oResult = method_Init.Invoke(instance_Signer, setLicenseParameters);
                    Console.WriteLine("SetLicense : " + oResult.ToString());
                    log.WriteLine("SetLicense error: " + oResult.ToString());
                    log.Close();
                    return -3;
                }
                //prepare the arguments for the SignPDF_ID method
                //SignPDF_ID largely uses the same parameters as SignPDF except the signerID argument
                //there are pdfBytes parameters, which are the in-memory bytes of the pdf and the signed pdf
                //this method does not read and write physical pdf files

                //byte array of the pdf to be signed
                //the pdf to be signed may not have any current signers
                byte[] pdfBytes = new byte[0];
                // The 12 slots must match SignPDF_ID's parameter order. Slot 0 is the PDF content
                // read from args[0], slot 6 is the logo file from args[6] passed as Base64 text,
                // and slot 9 is the token PIN. Slot 11 starts as an empty array and receives the
                // signed bytes.
                object[] signPDF_ID_Parameters = new object[12] { File.ReadAllBytes(args[0]), args[1], args[2], args[3], args[4], args[5], Convert.ToBase64String(File.ReadAllBytes(args[6])), args[7], args[8], args[9], args[10], pdfBytes };

                //get the MethodInfo for SignPDF_ID method
                Console.WriteLine("get the MethodInfo for SignPDF_ID method");
                log.WriteLine("get the MethodInfo for SignPDF_ID method");
                log.Flush();
                // GetMethod by name alone throws AmbiguousMatchException if SignPDF_ID has
                // overloads, and that is caught as -2.
                method_Init = type_Signer.GetMethod("SignPDF_ID");
                //use Invoke to call the SignPDF_ID method
                Console.WriteLine("Use Invoke to call the SignPDF_ID method");
                log.WriteLine("Use Invoke to call the SignPDF_ID method");
                log.Flush();
                oResult = method_Init.Invoke(instance_Signer, signPDF_ID_Parameters);
                //if the SignPDF_ID is successful, get the signed pdf bytes, which is the signPDF_ID_Parameters[11] argument

                //The signed document is not written back to disk. Application should handle writing the bytes to a file

                if (oResult.Equals(oSUCCESS))
                {
                    // Invoke copies a by-ref argument's final value back into the array it was
                    // given, so slot 11 holds the library's output here rather than the empty
                    // pdfBytes placed there. Writing to args[0] replaces the source PDF in place,
                    // and this happens only after SUCCESS.
                    File.WriteAllBytes(args[0], (byte[])signPDF_ID_Parameters[11]);
                    log.WriteLine("Document signed successfully");
                }
                else
                {
                    Console.WriteLine("SignPDF_ID : " + oResult.ToString());
                    log.WriteLine("SignPDF_ID : " + oResult.ToString());
                    log.Close();
                    return -4;
                }
                log.Close();
                return 0;
            }
            catch (Exception e)
            {
                // Only the message is logged, so no stack trace is kept. An exception raised
                // inside the library arrives as a TargetInvocationException, whose message does
                // not include the inner cause.
                log.WriteLine(e.Message);
                log.Close();
                return -2;
            }
        }

        /// <summary>
        /// This is a standalone walkthrough with fixed paths and values. It is not called from
        /// Main.
        /// </summary>
        private static void TestDLL()
        {
            //Dyanmic C# code. Method / function references are loaded at run-time rather than compile time
            string dllLocation = "C:\\Program Files\\ComsignTrustDesktop\\API\\Lib\\ComsignTrustLib.dll";
            //Load the COMSIGN DLL
            Console.WriteLine("Load ComsignTrustLib.dll");
            Assembly library = Assembly.LoadFrom(dllLocation);
            //get the type of the object Signer
            Console.WriteLine("get the type of the object Signer");
            Type type_Signer = library.GetType("ComsignTrustLib.Signer");
            //get enum type
            Console.WriteLine("get enum type");
            // Only the nested Enums+Result name is tried here. If it is absent, the next line
            // throws.
            Type type_enum_Result = library.GetType("ComsignTrustLib.Enums+Result");
            FieldInfo field_SUCCESS = type_enum_Result.GetField("SUCCESS");
            //get the MethodInfo for Init method
            Console.WriteLine("get the MethodInfo for Init method");
            MethodInfo method_Init = type_Signer.GetMethod("Init");
            //create an instance of Signer object
            Console.WriteLine("create an instance of Signer object");
            object instance_Signer = Activator.CreateInstance(type_Signer);
            object[] parameters = new object[0];
            //*** init(), CheckAutomationLicense(), and SetLicense() needed to be called only once
            //use Invoke to call the Init method
            Console.WriteLine("Use Invoke to call the Init method");
            object result = method_Init.Invoke(instance_Signer, parameters);
            object SUCCESS = field_SUCCESS.GetValue(type_enum_Result);
            if (!result.Equals(SUCCESS))
            {
                Console.WriteLine("INIT : " + result.ToString());
                return;
            }
            //needs to be called only once. The Auto license is invalidated if you sign a file
            parameters = new object[0];
            //get the MethodInfo for CheckAutomationLicense method
            Console.WriteLine("get the MethodInfo for CheckAutomationLicense method");
            method_Init = type_Signer.GetMethod("CheckAutomationLicense");
            //use Invoke to call the CheckAutomationLicense method
            Console.WriteLine("Use Invoke to call the CheckAutomationLicense method");
            result = method_Init.Invoke(instance_Signer, parameters);
            if (!result.Equals(SUCCESS))
            {
                //**** place the path to the license here **********
                string licensePath = "C:\\temp\\license.txt";
                //only 1 argument
                object[] setLicenseParameters = new object[1] { licensePath };
                //get the MethodInfo for SetLicense method
                Console.WriteLine("get the MethodInfo for SetLicense method");
                method_Init = type_Signer.GetMethod("SetLicense");
                //use Invoke to call the SetLicense method
                Console.WriteLine("Use Invoke to call the SetLicense method");
                result = method_Init.Invoke(instance_Signer, setLicenseParameters);
                //***** check to make sure the return value is SUCCESS ******
                if (!result.Equals(SUCCESS))
                {
                    Console.WriteLine("SetLicense : " + result.ToString());
                    return;
                }
            }
            //prepare the arguments for the SignPDF_ID method
            //SignPDF_ID largely uses the same parameters as SignPDF except the signerID argument
            //there are pdfBytes parameters, which are the in-memory bytes of the pdf and the signed pdf
            //this method does not read and write physical pdf files

            //byte array of the pdf to be signed
            //the pdf to be signed may not have any current signers
            byte[] pdfBytes = new byte[0];
            //path to the pdf file. This is used to get the pdf bytes, nothing else
            string pdfFilePath = "c:\\temp\\file.pdf";
            //the string stamped on the pdf as ID
            string signerID = "test";
            //distance from the left edge of the page to the left edge of the signature box. Specified in 100ths of an inch. 
            //"72" would mean an inch from the left edge of the page.
            //Only support left, top, and right as reference points for positioning of the signature box
            //if location == "1", then signatureLineLeftInch is ignored
            string signatureLineLeftInch = "100";
            //distance from the bottom edge of the page to the top edge of the signature box. Specified in 100ths of an inch. 
            string signatureLineBottomInch = "100";
            //distance from the bottom edge of the page to the bottom edge of the signature box. Specified in 100ths of an inch. 
            string signatureLineHeightInch = "100";
            //distance from the right edge of the page to the right edge of the signature box. Specified in 100ths of an inch.
            string signatureLineRightInch = "100";
            //path to the logo file (.bmp, .png, .jpeg, .jpg, .tiff). On the .png file, the transparency must be set to TRUE and the background should be unchecked to keep the background color transparent
            string logoPath = "c:\\temp\\logo.bmp";
            //specifies the position of the signature. Must be "1", "2", or "3"
            //"1" is for center. If "1", signatureLineLeftInch is ignored
            //"2" is for left. The distance from the left edge of the page to the left edge of the signature box is set by signatureLineLeftInch.
            //"3" is for right. The distance from the right edge of the page to the right edge of the signature box is set by signatureLineRightInch
            string signaturePos = "1";
            //specifies the pdf page number where thesigature is placed. Must be a positive number e.g. "1" is first page
            string targetPage = "1";
            //The pin code for signing using an external token. The application attempts to sign the file using the certificate stored on the external token
            string tokenPIN = "<token-pin>";
            //The path to the debug file. The is put any error encountered during the signing process.
            string logPath = "c:\\temp\\test.log";
            // The slot order is the same as in SignPdf. The comments above give each slot's
            // meaning: position values are in hundredths of an inch, and signaturePos "1" centres
            // the box and ignores the left offset.
            object[] signPDF_ID_Parameters = new object[12] { System.IO.File.ReadAllBytes(pdfFilePath), signerID, signatureLineLeftInch, signatureLineBottomInch, signatureLineHeightInch, signatureLineRightInch, Convert.ToBase64String(File.ReadAllBytes(logoPath)), signaturePos, targetPage, tokenPIN, logPath, pdfBytes };

            //get the MethodInfo for SignPDF_ID method
            Console.WriteLine("get the MethodInfo for SignPDF_ID method");
            method_Init = type_Signer.GetMethod("SignPDF_ID");
            //use Invoke to call the SignPDF_ID method
            Console.WriteLine("Use Invoke to call the SignPDF_ID method");
            result = method_Init.Invoke(instance_Signer, signPDF_ID_Parameters);
            //if the SignPDF_ID is successful, get the signed pdf bytes, which is the signPDF_ID_Parameters[11] argument

            //The signed document is not written back to disk. Application should handle writing the bytes to a file

            if (result.Equals(SUCCESS))
            {
                // This overwrites the input PDF with the signed bytes returned in slot 11.
                System.IO.File.WriteAllBytes(pdfFilePath, (byte[])signPDF_ID_Parameters[11]);
                return;
            }
            else
            {
                Console.WriteLine("SignPDF_ID : " + result.ToString());
            }
        }
    }
}
