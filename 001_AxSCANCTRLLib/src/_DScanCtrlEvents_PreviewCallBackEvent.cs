/*
 * Holds the integer preview flag that a preview callback passes on to handlers.
 */
namespace AxSCANCTRLLib
{
    public class _DScanCtrlEvents_PreviewCallBackEvent
    {
        public int bStartPreview;

        public _DScanCtrlEvents_PreviewCallBackEvent(int bStartPreview)
        {
            this.bStartPreview = bStartPreview;
        }
    }
}
