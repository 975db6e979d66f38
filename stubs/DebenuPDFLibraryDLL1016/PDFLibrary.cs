// Stand-in for the Debenu PDF library (DebenuPDFLibraryDLL1016), which can't be had here. The real
// library is licence-gated by an unlock key; this one accepts no key, and its page calls answer 0
// while it is locked.
using System.IO;

namespace DebenuPDFLibraryDLL1016
{
    public class PDFLibrary
    {
        private readonly string dllPath;

        public PDFLibrary(string dllPath)
        {
            this.dllPath = dllPath;
        }

        public bool LibraryLoaded()
        {
            return File.Exists(dllPath);
        }

        public int UnlockKey(string licenseKey)
        {
            return 0;
        }

        public int Unlocked()
        {
            return 0;
        }

        public int LoadFromFile(string fileName, string password)
        {
            return 0;
        }

        public int SelectPage(int pageNumber)
        {
            return 0;
        }

        public double PageHeight()
        {
            return 0;
        }

        public double PageWidth()
        {
            return 0;
        }
    }
}
