using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorroVo
{
    /// <summary>
    /// The settings kept in an INI file, one "Name=value" line each under [DirectSign]. Each get
    /// reads the file and each set writes it at once; a missing file or key reads as "" or 0.
    /// </summary>
    public class Configure
    {
        private readonly string iniPath;

        public Configure(string iniPath)
        {
            this.iniPath = iniPath;
        }

        public string _CertList { get { return Read("CertList"); } set { Write("CertList", value); } }
        public string _Certificate { get { return Read("Certificate"); } set { Write("Certificate", value); } }
        public string _PIN { get { return Read("PIN"); } set { Write("PIN", value); } }
        public string _SerialNumber { get { return Read("SerialNumber"); } set { Write("SerialNumber", value); } }
        public int _SignType { get { return ReadInt("SignType"); } set { Write("SignType", value.ToString()); } }
        public string _SignName { get { return Read("SignName"); } set { Write("SignName", value); } }
        public string _SN { get { return Read("SN"); } set { Write("SN", value); } }
        public int _Visible { get { return ReadInt("Visible"); } set { Write("Visible", value.ToString()); } }
        public int _Left { get { return ReadInt("Left"); } set { Write("Left", value.ToString()); } }
        public int _Top { get { return ReadInt("Top"); } set { Write("Top", value.ToString()); } }
        public int _Width { get { return ReadInt("Width"); } set { Write("Width", value.ToString()); } }
        public int _Height { get { return ReadInt("Height"); } set { Write("Height", value.ToString()); } }
        public int _Relative { get { return ReadInt("Relative"); } set { Write("Relative", value.ToString()); } }
        public int _RTL { get { return ReadInt("RTL"); } set { Write("RTL", value.ToString()); } }
        public int _Page { get { return ReadInt("Page"); } set { Write("Page", value.ToString()); } }
        public string _Reason { get { return Read("Reason"); } set { Write("Reason", value); } }
        public string _Location { get { return Read("Location"); } set { Write("Location", value); } }
        public string _Information { get { return Read("Information"); } set { Write("Information", value); } }
        public string _By { get { return Read("By"); } set { Write("By", value); } }
        public int _Date { get { return ReadInt("Date"); } set { Write("Date", value.ToString()); } }
        public int _Labels { get { return ReadInt("Labels"); } set { Write("Labels", value.ToString()); } }
        public string _ImagePath { get { return Read("ImagePath"); } set { Write("ImagePath", value); } }
        public int _ImageView { get { return ReadInt("ImageView"); } set { Write("ImageView", value.ToString()); } }
        public int _Timeout { get { return ReadInt("Timeout"); } set { Write("Timeout", value.ToString()); } }

        private string Read(string key)
        {
            if (!File.Exists(iniPath))
                return "";
            string line = File.ReadAllLines(iniPath).FirstOrDefault(l => l.StartsWith(key + "="));
            return line == null ? "" : line.Substring(key.Length + 1);
        }

        private int ReadInt(string key)
        {
            int value;
            int.TryParse(Read(key), out value);
            return value;
        }

        private void Write(string key, string value)
        {
            List<string> lines = File.Exists(iniPath) ? File.ReadAllLines(iniPath).ToList() : new List<string> { "[DirectSign]" };
            int i = lines.FindIndex(l => l.StartsWith(key + "="));
            if (i < 0)
                lines.Add(key + "=" + value);
            else
                lines[i] = key + "=" + value;
            File.WriteAllLines(iniPath, lines);
        }
    }
}
