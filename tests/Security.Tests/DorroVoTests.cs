using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using DorroVo;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// A SoftHSM2 token holding a certificate and its key, reached through the module names the code
    /// uses: links named as those modules in a folder for LD_LIBRARY_PATH, and the ido module's link
    /// beside the test's own copy of DorroVo.exe.
    /// </summary>
    public class SoftHsmFixture
    {
        public const string Module = "/usr/lib/softhsm/libsofthsm2.so";
        public const string Pin = "1234";
        public readonly string Dir = Runner.NewFolder();
        public readonly string Serial;
        public readonly string Thumbprint;
        public readonly string[] Env;

        public SoftHsmFixture()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "tokens"));
            Directory.CreateDirectory(Path.Combine(Dir, "lib"));
            string conf = Path.Combine(Dir, "softhsm2.conf");
            File.WriteAllText(conf, "directories.tokendir = " + Path.Combine(Dir, "tokens") + "\n");
            Environment.SetEnvironmentVariable("SOFTHSM2_CONF", conf);
            Env = new[] { "SOFTHSM2_CONF", conf, "LD_LIBRARY_PATH", Path.Combine(Dir, "lib") };

            Shell("softhsm2-util", "--init-token --free --label Card1 --pin 1234 --so-pin 5678");
            Shell("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -subj \"/CN=Dana Signer/O=Tordalor\" -days 30");
            Shell("openssl", "x509 -in c.pem -outform der -out c.der");
            Shell("openssl", "pkcs8 -topk8 -nocrypt -in k.pem -outform der -out k.der");
            Shell("pkcs11-tool", $"--module {Module} --login --pin {Pin} --write-object c.der --type cert --id 01");
            Shell("pkcs11-tool", $"--module {Module} --login --pin {Pin} --write-object k.der --type privkey --id 01");
            Shell("ln", $"-sf {Module} \"lib/c:\\\\Windows\\\\System32\\\\asepkcs.dll\"");
            Shell("ln", $"-sf {Module} \"lib/c:\\\\Windows\\\\System32\\\\eTPKCS11.dll\"");
            Shell("ln", $"-sf {Module} \"{Runner.BinDir}\\\\ido\\\\idoPKCS.dll\"");
            Thumbprint = new X509Certificate2(Path.Combine(Dir, "c.der")).Thumbprint;
            Serial = new ExternalSignature(Module).GetSmartCards(Module).Single().TokenSerial;
        }

        private void Shell(string command, string args)
        {
            Runner.Shell(command, args, Dir, Env);
        }
    }

    public class DorroVoTests : IClassFixture<SoftHsmFixture>
    {
        private static readonly string Key = (string)typeof(frmMain).GetField("PinEncryptionKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        private static readonly string IniPath = Path.Combine(Runner.NewFolder(), "DorroVo.ini");
        private readonly SoftHsmFixture hsm;

        public DorroVoTests(SoftHsmFixture hsm)
        {
            // The window keeps its settings beside the test host's exe; these tests keep theirs apart.
            typeof(frmMain).GetField("sIniPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, IniPath);
            this.hsm = hsm;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string name)
        {
            typeof(frmMain).GetMethod(name + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string[] SignArguments(string pdf, string pin, string relative)
        {
            return new[] { pdf, "", pin, "1", "50", "100", "200", "80", relative, "0", "1", "Approved", "Haifa", "desk 3", "Dana", "1", "", "1", "30000" };
        }

        [Fact]
        public void ASingleStoredCertificateBecomesTheList()
        {
            File.WriteAllLines(IniPath, new[] { "[DirectSign]", "Certificate=Card A", "PIN=" + CryptUtility.Encrypt("4321", Key), "SerialNumber=SN1", "SignType=2" });
            using (var form = new frmMain())
            {
                Assert.Equal(new object[] { "Card A" }, Find<ComboBox>(form, "cmbCertName").Items.Cast<object>());
            }

            var stored = new Configure(IniPath)._CertList.Split('|').Select(s => new SignCertificate(s)).Single();
            Assert.Equal("Card A", stored.Cert);
            Assert.Equal("SN1", stored.SN);
            Assert.Equal("2", stored.SignType);
            Assert.Equal("4321", CryptUtility.Decrypt(stored.PIN, Key));
        }

        [Fact]
        public void AppliedSettingsComeBackInANewWindowWithThePinEncrypted()
        {
            var card = new SignCertificate("Card A", CryptUtility.Encrypt("4321", Key), "SN1", "0");
            File.WriteAllLines(IniPath, new[] { "[DirectSign]", "CertList=" + card.GetCertString(), "SignName=Card A", "Width=50", "Height=50" });
            using (var form = new frmMain())
            {
                form.Show();
                Click(form, "btnEdit");
                Find<TextBox>(form, "txtPin").Text = "2468";
                Click(form, "btnSave");
                Find<CheckBox>(form, "chkVisible").Checked = true;
                Find<TextBox>(form, "txtLeft").Text = "40";
                Find<RadioButton>(form, "rdoLastPage").Checked = true;
                Find<TextBox>(form, "txtReason").Text = "Approved";
                Click(form, "btnApply");
            }

            Assert.DoesNotContain("2468", File.ReadAllText(IniPath));
            using (var form = new frmMain())
            {
                Assert.Equal("Card A", Find<ComboBox>(form, "cmbCertName").Text);
                Assert.Equal("SN1", Find<TextBox>(form, "txtSN").Text);
                Assert.Equal("2468", Find<TextBox>(form, "txtPin").Text);
                Assert.True(Find<CheckBox>(form, "chkVisible").Checked);
                Assert.Equal("40", Find<TextBox>(form, "txtLeft").Text);
                Assert.True(Find<RadioButton>(form, "rdoLastPage").Checked);
                Assert.Equal("Approved", Find<TextBox>(form, "txtReason").Text);
            }
        }

        [Fact]
        public void EncryptedTextDecryptsOnlyWithItsKey()
        {
            string secret = CryptUtility.Encrypt("1234", Key);
            Assert.NotEqual(secret, CryptUtility.Encrypt("1234", Key));
            Assert.Equal("1234", CryptUtility.Decrypt(secret, Key));
            Assert.ThrowsAny<CryptographicException>(() => CryptUtility.Decrypt(secret, "another key"));
            Assert.ThrowsAny<Exception>(() => CryptUtility.Decrypt("1234", Key));
            Assert.ThrowsAny<Exception>(() => CryptUtility.Decrypt(Convert.ToBase64String(new byte[64]), Key));
        }

        [Fact]
        public void CertStringBringsAllFourValuesBack()
        {
            var card = new SignCertificate("Card|A;B", "aGk+/w==", "SN|1", "0");
            string text = card.GetCertString();
            Assert.DoesNotContain("|", text);
            var back = new SignCertificate(text);
            Assert.Equal(new[] { "Card|A;B", "aGk+/w==", "SN|1", "0" }, new[] { back.Cert, back.PIN, back.SN, back.SignType });
        }

        [Fact]
        public void ExternalSignatureListsTheCardAndReadsItsCertificateWithThePin()
        {
            var card = new ExternalSignature(SoftHsmFixture.Module).GetSmartCards(SoftHsmFixture.Module).Single();
            Assert.Equal("Card1", card.TokenLabel);
            Assert.Equal("Dana Signer", card.SubjectName);
            Assert.Equal("Tordalor", card.SubjectOrganization);

            var certificate = new ExternalSignature(SoftHsmFixture.Module, SoftHsmFixture.Pin, hsm.Serial).GetCertificatesFromSmartCard().Single();
            Assert.Equal(hsm.Thumbprint, certificate.Thumbprint);
            Assert.Equal(hsm.Serial, new ExternalSignature(SoftHsmFixture.Module).GetSerialNumber(SoftHsmFixture.Pin, ""));
            Assert.ThrowsAny<Exception>(() => new ExternalSignature(SoftHsmFixture.Module, "9999", hsm.Serial).GetCertificatesFromSmartCard());
        }

        [Fact]
        public void SerialNumberAndCertificateNameComeFromTheCard()
        {
            // The fixed module name is found through LD_LIBRARY_PATH, which a process reads at its start.
            string code = "Console.WriteLine(DorroVo.frmMain.GetSerialNumber(\"1234\") + \"/\" + DorroVo.frmMain.GetCertificateName(\"1234\", \"\") + \"/\" + DorroVo.frmMain.GetSerialNumber(\"9999\") + \"/\");";
            var run = Runner.Exec("csharp", "-r:" + Runner.Quote(Path.Combine(Runner.BinDir, "DorroVo.exe")) + " -e " + Runner.Quote(code), hsm.Dir, hsm.Env);
            Assert.Contains(hsm.Serial + "/Dana Signer//", run.Output);
            Assert.Contains("Failed trying to get serial number with error : Method C_Login returned CKR_PIN_INCORRECT", run.Output);
        }

        [Fact]
        public void TheAddCardDialogReturnsSerialAndName()
        {
            using (var dialog = new frmAddCard())
            {
                dialog.Show();
                Find<Button>(dialog, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(hsm.Serial + "|Dana Signer", dialog.SN);
            }
        }

        [Fact]
        public void CommandLineSigningReadsTheCardThenMeetsTheSignLibLicence()
        {
            string dir = Runner.NewFolder();
            string pdf = Runner.MakePdf(dir, 1);
            string cache = Path.Combine(Runner.BinDir, "cer.txt");
            File.Delete(cache);

            var run = Runner.Run("DorroVo.exe", dir, hsm.Env, SignArguments(pdf, SoftHsmFixture.Pin, "0"));

            Assert.Equal(-1, run.Code);
            Assert.Contains("The serial number YOUR_SIGNLIB_SERIAL_NUMBER is not valid", run.Output);
            Assert.Equal(hsm.Thumbprint, new X509Certificate2(cache).Thumbprint);

            run = Runner.Run("DorroVo.exe", dir, hsm.Env, SignArguments(pdf, SoftHsmFixture.Pin, "1"));
            Assert.Equal(-1, run.Code);
            Assert.Contains("Wrong debenu unlock key", run.Output);
        }
    }
}
