/*
 * Handler signature for preview callbacks: a sender plus the preview-flag event object.
 */
namespace AxSCANCTRLLib
{
	public delegate void _DScanCtrlEvents_PreviewCallBackEventHandler(object sender, _DScanCtrlEvents_PreviewCallBackEvent e);
}
