using System.IO;
using Xunit;

namespace Security.Tests
{
    public class ComSignServiceTests
    {
        private static readonly string LogPath = Path.Combine(Runner.BinDir, "ComSignService.log");

        private static string[] Arguments(string dir)
        {
            File.WriteAllBytes(Path.Combine(dir, "doc.pdf"), new byte[] { 37, 80, 68, 70 });
            File.WriteAllBytes(Path.Combine(dir, "logo.bmp"), new byte[] { 66, 77 });
            return new[] { "doc.pdf", "signer", "100", "100", "100", "100", "logo.bmp", "1", "1", "1234", "test.log",
                Path.Combine(Runner.BinDir, "ComsignTrustLib.dll"), "unused" };
        }

        [Fact]
        public void UnlicensedLibraryStopsAfterSetLicense()
        {
            string dir = Runner.NewFolder();
            // MONO_IOMAP=all reads C:\temp\license.txt as C:/temp/license.txt below the working folder.
            Directory.CreateDirectory(Path.Combine(dir, "C:", "temp"));
            File.WriteAllText(Path.Combine(dir, "C:", "temp", "license.txt"), "licence text");
            File.Delete(LogPath);

            var run = Runner.Run("ComSignService.exe", dir, null, Arguments(dir));

            Assert.Equal(-3, run.Code);
            string log = File.ReadAllText(LogPath);
            Assert.Contains("Use Invoke to call the Init method", log);
            Assert.Contains("Use Invoke to call the CheckAutomationLicense method", log);
            Assert.Contains("Use Invoke to call the SetLicense method", log);
            Assert.Contains("SetLicense error: LICENSE_NOT_VALID", log);
            Assert.Contains("SetLicense : LICENSE_NOT_VALID", run.Output);
            Assert.Equal(new byte[] { 37, 80, 68, 70 }, File.ReadAllBytes(Path.Combine(dir, "doc.pdf")));
        }

        [Fact]
        public void WrongArgumentCountAndMissingLicenceFail()
        {
            string dir = Runner.NewFolder();
            var run = Runner.Run("ComSignService.exe", dir, null, "doc.pdf");
            Assert.Equal(-1, run.Code);
            Assert.Contains("Number of arguments is wrong", run.Output);

            File.Delete(LogPath);
            run = Runner.Run("ComSignService.exe", dir, null, Arguments(dir));
            Assert.Equal(-2, run.Code);
            Assert.Contains("license.txt", File.ReadAllText(LogPath));
        }
    }
}
