using System;
using System.Linq;
using System.Text;

namespace DorroVo
{
    /// <summary>
    /// One card in the settings: its certificate name, PIN, token serial number and sign type.
    /// </summary>
    public class SignCertificate
    {
        public string Cert { get; set; }
        public string PIN { get; set; }
        public string SN { get; set; }
        public string SignType { get; set; }

        public SignCertificate(string cert, string pin, string sn, string signType)
        {
            Cert = cert;
            PIN = pin;
            SN = sn;
            SignType = signType;
        }

        public SignCertificate(SignCertificate other) : this(other.Cert, other.PIN, other.SN, other.SignType)
        {
        }

        /// <summary>
        /// Reads the text GetCertString() made.
        /// </summary>
        public SignCertificate(string certString)
        {
            string[] parts = certString.Split(';').Select(p => Encoding.UTF8.GetString(Convert.FromBase64String(p))).ToArray();
            Cert = parts[0];
            PIN = parts[1];
            SN = parts[2];
            SignType = parts[3];
        }

        /// <summary>
        /// The four values, each in Base64, joined by ';', so the text holds no '|' (the list
        /// separator) whatever the values hold.
        /// </summary>
        public string GetCertString()
        {
            return string.Join(";", new[] { Cert, PIN, SN, SignType }.Select(v => Convert.ToBase64String(Encoding.UTF8.GetBytes(v ?? ""))));
        }
    }
}
