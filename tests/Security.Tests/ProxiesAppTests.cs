using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// A certificate store of its own (HOME) holding two certificates, and a card folder holding the
    /// first one's key under the PIN Sign() uses.
    /// </summary>
    public class ProxiesAppFixture
    {
        public const string Name = "Test Test ID_111111118";
        public const string Pin = "<smart-card-pin>";
        public readonly string Home = Runner.NewFolder();
        public readonly string Cards = Runner.NewFolder();

        public ProxiesAppFixture()
        {
            AddCertificate(Name, Cards);
            AddCertificate("No Card Signer", null);
        }

        private void AddCertificate(string name, string cards)
        {
            string dir = Runner.NewFolder();
            Shell(dir, "openssl", $"req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -subj \"/CN={name}\" -days 30");
            Shell(dir, "openssl", $"pkcs12 -export -in c.pem -inkey k.pem -out c.pfx -passout \"pass:{Pin}\" -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            Shell(dir, "openssl", "x509 -in c.pem -outform der -out c.cer");
            Shell(dir, "certmgr", "-add -c My c.cer");
            if (cards != null)
                File.Copy(Path.Combine(dir, "c.pfx"), Path.Combine(cards, new X509Certificate2(Path.Combine(dir, "c.cer")).Thumbprint + ".pfx"));
        }

        private void Shell(string dir, string command, string args)
        {
            Runner.Shell(command, args, dir, new[] { "HOME", Home, "XDG_CONFIG_HOME", Path.Combine(Home, ".config") });
        }

        public (int Code, string Output) Sign(string workDir, params string[] args)
        {
            return Runner.Run("ProxiesCaller.exe", workDir, new[] { "HOME", Home, "XDG_CONFIG_HOME", Path.Combine(Home, ".config"), "PDFSIGN_CARDS", Cards }, args);
        }
    }

    public class ProxiesAppTests : IClassFixture<ProxiesAppFixture>
    {
        private readonly ProxiesAppFixture fixture;

        public ProxiesAppTests(ProxiesAppFixture fixture)
        {
            this.fixture = fixture;
        }

        private static string[] Arguments(string pdf, string name, string pin, string page = "1")
        {
            string image = Path.Combine(Path.GetDirectoryName(pdf), "sig.png");
            using (var bitmap = new System.Drawing.Bitmap(40, 20))
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            return new[] { pdf, name, pin, "1", "50", "100", "200", "80", "0", "0", page,
                "Approved", "Haifa", "desk 3", "Dana", "1", image, "2", "0" };
        }

        private static string Pdfsig(string pdf)
        {
            return Runner.Exec("pdfsig", Runner.Quote(pdf), Runner.BinDir, null).Output;
        }

        [Fact]
        public void SignsTheChosenPageWithTheChosenTextAndSetsTheSuccessEvent()
        {
            string pdf = Runner.MakePdf(Runner.NewFolder(), 3);
            var run = fixture.Sign(Runner.BinDir, Arguments(pdf, ProxiesAppFixture.Name, ProxiesAppFixture.Pin, "2"));

            Assert.Equal(0, run.Code);
            Assert.Contains("SuccessSignEvent", run.Output);
            string sig = Pdfsig(pdf);
            Assert.Contains("Signer Certificate Common Name: " + ProxiesAppFixture.Name, sig);
            Assert.Contains("Signature is Valid", sig);

            PdfDocument signed = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            Assert.Equal(new[] { 0, 1, 0 }, signed.Pages.Cast<PdfPage>().Select(p => p.Annotations.Count).ToArray());
            var appearance = (PdfDictionary)signed.Pages[1].Annotations[0].Elements.GetDictionary("/AP").Elements.GetReference("/N").Value;
            string text = Encoding.ASCII.GetString(appearance.Stream.UnfilteredValue);
            Assert.Contains("(Signed by:Dana)", text);
            Assert.Contains("(Signing Location:Haifa)", text);
            Assert.Contains("(Signing Reason:Approved)", text);
        }

        [Fact]
        public void ARefusedPinIsRecordedAndNotOfferedAgain()
        {
            string pdf = Runner.MakePdf(Runner.NewFolder(), 1);
            string record = pdf + ".txt";
            var run = fixture.Sign(Runner.BinDir, Arguments(pdf, ProxiesAppFixture.Name, "1111"));
            Assert.Equal(5, run.Code);
            Assert.Contains("WrongPinEvent", run.Output);
            Assert.DoesNotContain("1111", File.ReadAllText(record));

            // The same PIN is refused from the record alone: with the card gone it would give SIGN_NO_CARD.
            string card = Directory.GetFiles(fixture.Cards).Single();
            File.Move(card, card + ".away");
            try
            {
                Assert.Equal(5, fixture.Sign(Runner.BinDir, Arguments(pdf, ProxiesAppFixture.Name, "1111")).Code);
            }
            finally
            {
                File.Move(card + ".away", card);
            }

            Assert.Equal(0, fixture.Sign(Runner.BinDir, Arguments(pdf, ProxiesAppFixture.Name, ProxiesAppFixture.Pin)).Code);
            Assert.False(File.Exists(record));
            Assert.Contains("Signature is Valid", Pdfsig(pdf));
        }

        [Fact]
        public void SignWithoutArgumentsSignsTheFixedSample()
        {
            string dir = Runner.NewFolder();
            string sample = Path.Combine(dir, "C:", "Users", "User", "Desktop", "bugs", "sample", "23_07_19");
            Directory.CreateDirectory(sample);
            Directory.CreateDirectory(Path.Combine(dir, "C:", "temp"));
            File.Move(Runner.MakePdf(dir, 1), Path.Combine(sample, "4045706_ScannedDocs.pdf"));
            File.Copy(Arguments(Path.Combine(dir, "x.pdf"), "", "")[16], Path.Combine(dir, "C:", "temp", "signature.jpg"));

            var run = fixture.Sign(dir);

            Assert.Equal(0, run.Code);
            Assert.Contains("Signature is Valid", Pdfsig(Path.Combine(dir, "C:", "temp", "1.pdf")));
        }

        [Fact]
        public void EachFailingStageGivesItsResult()
        {
            string dir = Runner.NewFolder();
            string bad = Path.Combine(dir, "bad.pdf");
            File.WriteAllText(bad, "not a pdf");
            var run = fixture.Sign(Runner.BinDir, Arguments(bad, ProxiesAppFixture.Name, ProxiesAppFixture.Pin));
            Assert.Equal(2, run.Code);
            Assert.Contains("WrongPDFEvent", run.Output);

            run = fixture.Sign(Runner.BinDir, Arguments(Runner.MakePdf(dir, 1), "Nobody Known", ProxiesAppFixture.Pin));
            Assert.Equal(3, run.Code);
            Assert.Contains("NoCertificateEvent", run.Output);

            run = fixture.Sign(Runner.BinDir, Arguments(Runner.MakePdf(dir, 1), "No Card Signer", ProxiesAppFixture.Pin));
            Assert.Equal(6, run.Code);
            Assert.Contains("NoSmartCardEvent", run.Output);
        }
    }
}
