// Stand-in for the SCANCTRLLib interop assembly that tlbimp makes from the document scanner's
// ActiveX type library, which can't be had here. It declares only the interfaces AxScanCtrl and
// AxScanCtrlEventMulticaster use, with the members they call.
namespace SCANCTRLLib
{
    public interface _DScanCtrl
    {
        bool AutoDeskew { get; set; }
        bool AutoCrop { get; set; }
        bool SaveToURL2(string url, short timeout);
        short GetPicWidth(string filename);
        short GetPicHeight(string filename);
        short AddPage(string filename);
        string GetNation();
        string GetSex();
        string GetBirthday();
        void SetGroupHead(string filename);
        bool SaveGroupToURL(string url);
        string ScanBarcode(string filename);
        void SetRectOffset(short x, short y);
        void StartRecord();
        string RegImage(string filename);
        string GetIDCardPhotoBase64(string filename);
        string RegImageToXML(string filename, string inXML);
        string GetAllPIDVID();
        string GetLastErrorString();
        string GetCurDevPIDVID();
        int AddOutputFile(string filename, string remark);
        int OutputFile(string filename);
        int ResetOutputFile();
        int RegImageToFile(string filename, string outputPath, string outputName);
        string RegSpecificImage(string filename, short type);
        void AboutBox();
        void SetFlip(bool bFlip);
        bool DeleteMyFile(string filename);
        void SetCenter(short x, short y);
        void SetCenterX(short x);
        void SetCenterY(short y);
        void OpenDevice();
        void CloseDevice();
        bool IsConnect();
        bool SetTifZip(bool unzip);
        short GetDeviceCount();
        string GetDevName(short iIndex);
        bool SetCurDev(short iIndex);
        bool IDCardRecognize();
        string GetIDCardName();
        string GetIDCardSex();
        string GetIDCardNation();
        string GetIDCardBorn();
        string GetIDCardAddr();
        string GetIDCardNo();
        string GetIDCardPolice();
        string GetIDCardActive();
        string GetIDCardPICBase64(string filename);
        bool RegCardImage(string filename, short type);
        string GetName();
        string GetCardNum();
        string GetLegalRep();
        string GetComType();
        string GetRegType();
        string GetAddress();
        bool Scan2HttpServer2(string url, short timeout);
        bool RegCardImage2(short type);
        string Scan2();
        void StartPreview();
        void StopPreview();
        short GetResolutionCount();
        short GetResolutionWidth(short idx);
        short GetResolutionHeight(short idx);
        short GetScanSizeCount();
        bool Scan(string filename);
        bool SetResolution(short idx);
        bool SetScanSize(short idx);
        bool SetVideoRotate(short idx);
        bool SetVideoColor(short idx);
        bool SetThresVal(short idx);
        void Property();
        bool Scan2FTP(string username, string password, string ftppath, string path, string filename, short ftpport);
        bool SaveToURL(string url, string filename);
        string GetPhotoBuffer();
        void SetJpegQuality(float quality);
        string ScanBase64(string filename);
        short ScanFront();
        string ScanBack();
        bool QuickScan(string filename);
        bool Scan2HttpServer(string url);
        bool ResampleImage(short width, short height);
        bool AddText(string filepath, short x, short y, string text);
        short ScanPage();
        short SaveTifFile(string filename);
        void SetScanSizeCustom(short t, short b, short l, short r);
        void SetMirror(bool bMirror);
    }

    public interface _DScanCtrlEvents
    {
        void ScanFinished(string filepath);
        void RButtonDown();
        void PreviewCallBack(int bStartPreview);
    }
}
