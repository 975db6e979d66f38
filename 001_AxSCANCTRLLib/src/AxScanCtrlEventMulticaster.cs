/*
 * Receives the scan control's COM events and hands each one to the owning AxScanCtrl. Each method
 * wraps its arguments in an event object and raises the matching event with the parent as sender.
 */
using System;
using System.Runtime.InteropServices;
using SCANCTRLLib;
namespace AxSCANCTRLLib
{
    [ClassInterface(ClassInterfaceType.None)]
	public class AxScanCtrlEventMulticaster : _DScanCtrlEvents {

		private AxScanCtrl parent;
		
		public AxScanCtrlEventMulticaster(AxScanCtrl parent) {
			this.parent = parent;
		}
		

		public virtual void ScanFinished(string filepath) {
			_DScanCtrlEvents_ScanFinishedEvent e = new _DScanCtrlEvents_ScanFinishedEvent(filepath);
			parent.RaiseOnScanFinished(parent, e);
		}

		public virtual void RButtonDown() {
			EventArgs e = new EventArgs();
			parent.RaiseOnRButtonDown(parent, e);
		}

		/// <summary>
		/// The preview flag arrives as an int and is passed on unchanged, with no conversion to
		/// bool.
		/// </summary>
		public virtual void PreviewCallBack(int bStartPreview) {
			_DScanCtrlEvents_PreviewCallBackEvent e = new _DScanCtrlEvents_PreviewCallBackEvent(bStartPreview);
			parent.RaiseOnPreviewCallBack(parent, e);
		}
	}
}
