using System;
using System.Windows.Forms;
using AxSCANCTRLLib;

namespace AxScanExample
{
    /// <summary>
    /// Creates the scanner control, shows what a call gives before the control is sited, and raises
    /// each event through the multicaster as the control's connection point would.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main()
        {
            var scanner = new AxScanCtrl();
            scanner.ScanFinished += (sender, e) => Console.WriteLine("ScanFinished: " + e.filepath + ", sender is the control: " + (sender == scanner));
            scanner.RButtonDown += (sender, e) => Console.WriteLine("RButtonDown, sender is the control: " + (sender == scanner));
            scanner.PreviewCallBack += (sender, e) => Console.WriteLine("PreviewCallBack: " + e.bStartPreview + ", sender is the control: " + (sender == scanner));

            try
            {
                scanner.OpenDevice();
            }
            catch (AxHost.InvalidActiveXStateException ex)
            {
                Console.WriteLine("OpenDevice before the control is sited: " + ex);
            }

            var sink = new AxScanCtrlEventMulticaster(scanner);
            sink.ScanFinished("scan0001.jpg");
            sink.RButtonDown();
            sink.PreviewCallBack(1);
        }
    }
}
