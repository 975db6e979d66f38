/*
 * Handler signature for scan-finished events: a sender plus the file-path event object.
 */
namespace AxSCANCTRLLib
{
	public delegate void _DScanCtrlEvents_ScanFinishedEventHandler(object sender, _DScanCtrlEvents_ScanFinishedEvent e);
}
