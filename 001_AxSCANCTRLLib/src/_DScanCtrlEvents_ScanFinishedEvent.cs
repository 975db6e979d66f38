/*
 * Holds the file path a finished scan reports, as a public field.
 */
namespace AxSCANCTRLLib
{
    public class _DScanCtrlEvents_ScanFinishedEvent
    {
        public string filepath;

        public _DScanCtrlEvents_ScanFinishedEvent(string filepath)
        {
            this.filepath = filepath;
        }
    }
}
