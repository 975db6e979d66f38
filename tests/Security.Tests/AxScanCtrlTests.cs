using System;
using System.Windows.Forms;
using AxSCANCTRLLib;
using Xunit;

namespace Security.Tests
{
    public class AxScanCtrlTests
    {
        [Fact]
        public void MembersThrowBeforeTheControlIsSited()
        {
            var scanner = new AxScanCtrl();
            var get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => scanner.AutoCrop);
            var set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => scanner.AutoDeskew = true);
            var call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => scanner.Scan("page.jpg"));
            Assert.Equal("PropertyGet:AutoCrop", get.ToString());
            Assert.Equal("PropertySet:AutoDeskew", set.ToString());
            Assert.Equal("Invoke:Scan", call.ToString());
        }

        [Fact]
        public void EventsReachTheHandlersWithTheControlAsSender()
        {
            var scanner = new AxScanCtrl();
            var sink = new AxScanCtrlEventMulticaster(scanner);
            sink.ScanFinished("unheard.jpg");
            sink.RButtonDown();
            sink.PreviewCallBack(0);

            object scanSender = null, clickSender = null, previewSender = null;
            string path = null;
            int start = -1;
            scanner.ScanFinished += (sender, e) => { scanSender = sender; path = e.filepath; };
            scanner.RButtonDown += (sender, e) => clickSender = sender;
            scanner.PreviewCallBack += (sender, e) => { previewSender = sender; start = e.bStartPreview; };
            sink.ScanFinished("scan0001.jpg");
            sink.RButtonDown();
            sink.PreviewCallBack(1);

            Assert.Same(scanner, scanSender);
            Assert.Equal("scan0001.jpg", path);
            Assert.Same(scanner, clickSender);
            Assert.Same(scanner, previewSender);
            Assert.Equal(1, start);
        }
    }
}
