/*
 * Command-line entry that logs in to a document server and lists signed documents, then in run
 * mode saves each one to a local folder in parallel and marks it pulled. SetServerUrl must run
 * before Authenticate, which supplies the token and base address that later calls on the shared
 * service instance use. Errors print their message rather than propagate, and a failed document
 * prints code 104 while the rest continue.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TalveTec.Models;

namespace TalveTec
{
    class Program
    {
        static void Main(string[] args)
        {
            // Exits with code 1 unless exactly six arguments are given; a non-numeric organization
            // code later makes int.Parse throw.
            if (args.Length != 6)
            {
                Console.WriteLine("Usage: " + AppDomain.CurrentDomain.FriendlyName + " <test/run> <Server Url> <Username> <Password> <Organization Code> <Path To Save>" +
                                    "\r\nExample: " + AppDomain.CurrentDomain.FriendlyName + " \"test\" \"https://example.com\" \"example\" \"123456\" 15000 \"C:\\Documents\"");
                Environment.Exit(1);
            }

            try
            {
                SyletorMobileService.GetInstance().SetServerUrl(args[1]);
                SyletorMobileService.GetInstance().Authenticate(args[2], args[3], int.Parse(args[4]));

                // Strips trailing separators and a stray quote, e.g. "C:\Docs\" arrives as
                // C:\Docs" when the shell escapes the closing quote; this yields C:\Docs. A drive
                // root keeps its separator, so C:\ doesn't become the drive-relative C:.
                string pathToSave = args[5].TrimEnd('\\').TrimEnd('/').TrimEnd('"');
                if (pathToSave.EndsWith(":"))
                    pathToSave += "\\";

                // The colon search starts at index 2 so a drive colon passes, e.g. C:\Docs is
                // allowed but C:\Docs:x is refused.
                if ((!string.IsNullOrEmpty(pathToSave) && pathToSave.IndexOfAny(new[] { ',', '*', '|', '?', ';' }) >= 0) || (pathToSave.Length > 2 && pathToSave.IndexOf(':', 2) >= 0))
                {
                    throw new Exception("Error Code 103 – illegal character in path");
                }

                var documents = SyletorMobileService.GetInstance().GetSignedDocuments();
                // Test mode prints 200 only after login and listing have both succeeded.
                if (args.Length == 6 && args[0].ToLower().Equals("test"))
                {
                    Console.WriteLine("200");
                    Environment.Exit(0);
                }

                if (!documents.Any())
                {
                    throw new Exception("There is no documents to pull at the moment");
                }
                Console.WriteLine($"{documents.Count} Documents found and waiting to pulling");
                Parallel.ForEach(documents, (documentTo) =>
                {
                    try
                    {


                        // This combined path is only logged; DownloadDocument builds and checks
                        // its own, which may gain an id suffix.
                        Console.WriteLine("Pulling " + documentTo.DocumentName + " to " + System.IO.Path.Combine(pathToSave, documentTo.DocumentName));
                        
                        SyletorMobileService.GetInstance().DownloadDocument(documentTo, pathToSave);
                        // Runs only when the download didn't throw, so a document is marked pulled
                        // only after it was saved.
                        SyletorMobileService.GetInstance().PullDocument(documentTo);
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Error Code 104 – Could not download file: " + documentTo.DocumentName);
                    }

                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
