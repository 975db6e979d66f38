using System;
using System.Windows.Forms;

namespace DorroVo
{
    static class Program
    {
        /// <summary>
        /// With arguments, signs from the command line (see frmMain.Sign(string[])) and returns its
        /// result; a failure prints its message and returns -1. Without, opens the settings window.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length > 0)
            {
                try
                {
                    return frmMain.Sign(args);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    return -1;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
            return 0;
        }
    }
}
