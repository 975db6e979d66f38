/*
 * Hosts a COM scanner control inside a Windows Forms AxHost so a form can place it and call it
 * from C#. Every public property accessor and method first checks that the typed interface in ocx
 * has been obtained. If it has not, the member throws InvalidActiveXStateException naming itself;
 * otherwise it forwards its arguments and its return value unchanged. AxHost drives the lifecycle:
 * AttachInterfaces fills ocx, CreateSink connects a sink to the control's event interface and
 * keeps a cookie, and DetachSink uses that cookie to disconnect. Events coming back from the
 * control reach subscribers through the internal Raise methods at the end of the class.
 */
namespace AxSCANCTRLLib {
    /// <summary>
    /// ClsidAttribute repeats the class identifier passed to the base constructor, so a change to
    /// one belongs in both. DefaultEvent makes ScanFinished the event the designer wires up when
    /// the control is double-clicked.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{090457cb-df21-41eb-84bb-39aafc9e271a}")]
    [System.ComponentModel.DefaultEventAttribute("ScanFinished")]
    public class AxScanCtrl : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed interface to the live COM object. It is null until AttachInterfaces succeeds, and
        /// a failed cast there leaves it null, so every public member below throws instead of
        /// calling into COM.
        /// </summary>
        private SCANCTRLLib._DScanCtrl ocx;
        /// <summary>
        /// Sink handed to the connection point in CreateSink; keeping it in a field holds a
        /// reference to it for as long as the control may call back into it.
        /// </summary>
        private AxScanCtrlEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the event connection, used only by DetachSink. If CreateSink failed before
        /// assigning it, it stays null, and the NullReferenceException from Disconnect is caught
        /// there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// The base constructor receives the class identifier AxHost needs to create the COM
        /// object. This constructor does not set ocx, so members that need it work only after
        /// AxHost has attached the interfaces.
        /// </summary>
        public AxScanCtrl() :
                base("090457cb-df21-41eb-84bb-39aafc9e271a") {
            // Registers AboutBox as the routine AxHost runs when its about box is requested.
            // Because AboutBox checks ocx itself, asking for the about box before the COM object
            // is attached throws.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        /// <summary>
        /// Hidden stops the designer from writing this value into form initialization code, so it
        /// never reads or sets it through a COM object that may not exist yet. DispId 1 is the
        /// dispatch identifier given to the property on the COM side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual bool AutoDeskew {
            // Each read goes straight to the control; the wrapper caches nothing, so two reads may
            // differ if the control changes the value in between.
            get {
                if ((this.ocx == null)) {
                    // The exception carries the member name and marks the access as a property
                    // read, so the message shows which access came too early.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoDeskew", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoDeskew;
            }
            // No copy is kept in the wrapper. A value assigned before the control is attached is
            // not stored for later; the assignment throws instead.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoDeskew", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoDeskew = value;
            }
        }
        /// <summary>
        /// Follows the same pattern as AutoDeskew under dispatch identifier 2: hidden from designer
        /// serialization and forwarded to ocx in both directions.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual bool AutoCrop {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoCrop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoCrop;
            }
            set {
                if ((this.ocx == null)) {
                    // The kind PropertySet distinguishes a failed assignment from a failed read of
                    // the same property in the exception.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoCrop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoCrop = value;
            }
        }
        /// <summary>
        /// Handlers are invoked from RaiseOnScanFinished. When nothing is subscribed, the event is
        /// dropped rather than queued, so a handler attached later never sees earlier events.
        /// </summary>
        public event _DScanCtrlEvents_ScanFinishedEventHandler ScanFinished;
        /// <summary>
        /// Uses the plain EventHandler type, so handlers receive only an EventArgs instance, which
        /// carries no data about the click.
        /// </summary>
        public event System.EventHandler RButtonDown;
        /// <summary>
        /// Fired through RaiseOnPreviewCallBack, which passes the control's argument object to
        /// handlers unchanged.
        /// </summary>
        public event _DScanCtrlEvents_PreviewCallBackEventHandler PreviewCallBack;
        /// <summary>
        /// The timeout is a 16-bit short, so 32767 is the largest value that can be passed. A value
        /// such as 40000 needs an explicit unchecked cast and arrives as 40000 - 65536 = -25536.
        /// The bool comes straight from the control.
        /// </summary>
        public virtual bool SaveToURL2(string url, short timeout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveToURL2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The local only holds the control's answer for the return; nothing is added to it or
            // checked on it.
            bool retVal = this.ocx.SaveToURL2(url, timeout);
            return retVal;
        }
        /// <summary>
        /// The width comes back as a short, whose range is -32768 to 32767. The wrapper does not
        /// check the file name, so any handling of null or missing files happens inside the
        /// control.
        /// </summary>
        public virtual short GetPicWidth(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPicWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetPicWidth(filename);
            return retVal;
        }
        /// <summary>
        /// Mirrors GetPicWidth for the other dimension, with the same short range and the same lack
        /// of checks on the file name.
        /// </summary>
        public virtual short GetPicHeight(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPicHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetPicHeight(filename);
            return retVal;
        }
        /// <summary>
        /// Returns the control's short result unchanged. The wrapper does not interpret it, so
        /// which values mean success is defined entirely by the control.
        /// </summary>
        public virtual short AddPage(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.AddPage(filename);
            return retVal;
        }
        /// <summary>
        /// Takes no arguments, so its result depends only on state held inside the control, not on
        /// anything this wrapper passes.
        /// </summary>
        public virtual string GetNation() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetNation();
            return retVal;
        }
        /// <summary>
        /// Also argument-free; whatever string the control returns, null included, reaches the
        /// caller unchanged.
        /// </summary>
        public virtual string GetSex() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetSex();
            return retVal;
        }
        /// <summary>
        /// The string is returned exactly as the control formats it; no parsing or date conversion
        /// happens here.
        /// </summary>
        public virtual string GetBirthday() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBirthday", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetBirthday();
            return retVal;
        }
        /// <summary>
        /// Returns nothing, so the wrapper reports no outcome. A failure can surface only as an
        /// exception from the COM call.
        /// </summary>
        public virtual void SetGroupHead(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGroupHead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGroupHead(filename);
        }
        /// <summary>
        /// A false result carries no reason; the wrapper offers no detail beyond the control's
        /// bool.
        /// </summary>
        public virtual bool SaveGroupToURL(string url) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveGroupToURL", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SaveGroupToURL(url);
            return retVal;
        }
        /// <summary>
        /// The file name goes to the control as given, and the returned string is passed back
        /// without any decoding.
        /// </summary>
        public virtual string ScanBarcode(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScanBarcode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ScanBarcode(filename);
            return retVal;
        }
        /// <summary>
        /// Both offsets are shorts of the same type, so swapping x and y still compiles; argument
        /// order has to be checked by eye.
        /// </summary>
        public virtual void SetRectOffset(short x, short y) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRectOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRectOffset(x, y);
        }
        /// <summary>
        /// Takes no input and returns nothing; any effect is on state inside the control.
        /// </summary>
        public virtual void StartRecord() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartRecord();
        }
        /// <summary>
        /// Passes the file name through and hands back the control's string result as is.
        /// </summary>
        public virtual string RegImage(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.RegImage(filename);
            return retVal;
        }
        /// <summary>
        /// The result is a string produced by the control; the wrapper does no Base64 validation or
        /// decoding of it.
        /// </summary>
        public virtual string GetIDCardPhotoBase64(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardPhotoBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardPhotoBase64(filename);
            return retVal;
        }
        /// <summary>
        /// Both strings go to the control in the order filename, inXML. Since they share a type,
        /// swapping them compiles without complaint.
        /// </summary>
        public virtual string RegImageToXML(string filename, string inXML) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegImageToXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.RegImageToXML(filename, inXML);
            return retVal;
        }
        /// <summary>
        /// Argument-free query answered entirely by the control.
        /// </summary>
        public virtual string GetAllPIDVID() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAllPIDVID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetAllPIDVID();
            return retVal;
        }
        /// <summary>
        /// Returns the control's error text. Methods here that report failure only as false or a
        /// number carry no message of their own.
        /// </summary>
        public virtual string GetLastErrorString() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLastErrorString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetLastErrorString();
            return retVal;
        }
        /// <summary>
        /// Argument-free query whose string comes back unchanged from the control.
        /// </summary>
        public virtual string GetCurDevPIDVID() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurDevPIDVID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetCurDevPIDVID();
            return retVal;
        }
        /// <summary>
        /// The int status comes from the control; the wrapper neither checks nor throws on any
        /// particular value.
        /// </summary>
        public virtual int AddOutputFile(string filename, string remark) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddOutputFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.AddOutputFile(filename, remark);
            return retVal;
        }
        /// <summary>
        /// Returns the control's int result directly. Which values mean success is defined by the
        /// control, not here.
        /// </summary>
        public virtual int OutputFile(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OutputFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.OutputFile(filename);
            return retVal;
        }
        /// <summary>
        /// Takes no arguments; the int it returns is the control's and is not interpreted.
        /// </summary>
        public virtual int ResetOutputFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetOutputFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ResetOutputFile();
            return retVal;
        }
        /// <summary>
        /// Three strings are passed in the order filename, outputPath, outputName. All share one
        /// type, so the compiler will not catch a misordering.
        /// </summary>
        public virtual int RegImageToFile(string filename, string outputPath, string outputName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegImageToFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RegImageToFile(filename, outputPath, outputName);
            return retVal;
        }
        /// <summary>
        /// The short type selector goes to the control without any range check in the wrapper.
        /// </summary>
        public virtual string RegSpecificImage(string filename, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegSpecificImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.RegSpecificImage(filename, type);
            return retVal;
        }
        /// <summary>
        /// Also reached through the delegate registered in the constructor, so it needs ocx just as
        /// a direct call does.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        /// <summary>
        /// The bool goes straight to the control; nothing in the wrapper records the current flip
        /// state.
        /// </summary>
        public virtual void SetFlip(bool bFlip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFlip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFlip(bFlip);
        }
        /// <summary>
        /// Deletion is performed by the control, not by System.IO, and its bool is returned
        /// unchanged.
        /// </summary>
        public virtual bool DeleteMyFile(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteMyFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.DeleteMyFile(filename);
            return retVal;
        }
        /// <summary>
        /// Both coordinates are shorts, limited to -32768 to 32767. Because they share a type, the
        /// order x, y is not enforced by the compiler.
        /// </summary>
        public virtual void SetCenter(short x, short y) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCenter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCenter(x, y);
        }
        /// <summary>
        /// Sets one coordinate by itself; the wrapper keeps no state tying it to SetCenterY.
        /// </summary>
        public virtual void SetCenterX(short x) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCenterX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCenterX(x);
        }
        /// <summary>
        /// Counterpart of SetCenterX for the other axis, forwarded in the same way.
        /// </summary>
        public virtual void SetCenterY(short y) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCenterY", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCenterY(y);
        }
        /// <summary>
        /// Returns nothing, so a caller that needs to know the outcome must ask the control
        /// separately.
        /// </summary>
        public virtual void OpenDevice() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenDevice();
        }
        /// <summary>
        /// Like OpenDevice, gives no result; only an exception from the COM call would show a
        /// problem.
        /// </summary>
        public virtual void CloseDevice() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseDevice();
        }
        /// <summary>
        /// The bool is read from the control on every call; the wrapper caches no connection state.
        /// </summary>
        public virtual bool IsConnect() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.IsConnect();
            return retVal;
        }
        /// <summary>
        /// Forwards the flag and returns the control's bool unchanged.
        /// </summary>
        public virtual bool SetTifZip(bool unzip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTifZip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetTifZip(unzip);
            return retVal;
        }
        /// <summary>
        /// Returns the control's count as a short. The wrapper does not tie it to the index
        /// accepted by GetDevName or SetCurDev.
        /// </summary>
        public virtual short GetDeviceCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDeviceCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetDeviceCount();
            return retVal;
        }
        /// <summary>
        /// The index is forwarded without a range check against GetDeviceCount. An index the
        /// control does not accept is passed on anyway, and the result is whatever the control
        /// returns.
        /// </summary>
        public virtual string GetDevName(short iIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDevName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetDevName(iIndex);
            return retVal;
        }
        /// <summary>
        /// Like GetDevName, it does no bounds check here; the bool shows whether the control
        /// accepted the index.
        /// </summary>
        public virtual bool SetCurDev(short iIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurDev", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetCurDev(iIndex);
            return retVal;
        }
        /// <summary>
        /// The bool is the control's own result. The ID card getters that follow take no arguments,
        /// so they read only state kept inside the control.
        /// </summary>
        public virtual bool IDCardRecognize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IDCardRecognize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.IDCardRecognize();
            return retVal;
        }
        /// <summary>
        /// Argument-free; the string is whatever the control currently holds.
        /// </summary>
        public virtual string GetIDCardName() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardName();
            return retVal;
        }
        /// <summary>
        /// Argument-free read of a value held by the control, returned as is.
        /// </summary>
        public virtual string GetIDCardSex() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardSex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardSex();
            return retVal;
        }
        /// <summary>
        /// Returns the control's string without any mapping or translation.
        /// </summary>
        public virtual string GetIDCardNation() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardNation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardNation();
            return retVal;
        }
        /// <summary>
        /// The value comes back as the control's string, with no conversion to a date type.
        /// </summary>
        public virtual string GetIDCardBorn() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardBorn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardBorn();
            return retVal;
        }
        /// <summary>
        /// Argument-free read passed straight through.
        /// </summary>
        public virtual string GetIDCardAddr() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardAddr();
            return retVal;
        }
        /// <summary>
        /// The number is returned as a string exactly as the control gives it, so any leading zeros
        /// the control returns reach the caller.
        /// </summary>
        public virtual string GetIDCardNo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardNo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardNo();
            return retVal;
        }
        /// <summary>
        /// Argument-free read, returned unchanged.
        /// </summary>
        public virtual string GetIDCardPolice() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardPolice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardPolice();
            return retVal;
        }
        /// <summary>
        /// Returns the control's string unchanged, with no parsing.
        /// </summary>
        public virtual string GetIDCardActive() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardActive();
            return retVal;
        }
        /// <summary>
        /// Takes a file name and returns the control's string; the wrapper does not check that the
        /// result is valid Base64.
        /// </summary>
        public virtual string GetIDCardPICBase64(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIDCardPICBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIDCardPICBase64(filename);
            return retVal;
        }
        /// <summary>
        /// The file name and short type go to the control, and its bool is returned without
        /// interpretation.
        /// </summary>
        public virtual bool RegCardImage(string filename, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegCardImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.RegCardImage(filename, type);
            return retVal;
        }
        /// <summary>
        /// The no-argument getters from here through GetAddress each return a string the control
        /// already holds; nothing is computed in the wrapper.
        /// </summary>
        public virtual string GetName() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetName();
            return retVal;
        }
        /// <summary>
        /// Returns the value as a string, so no numeric range applies in the wrapper.
        /// </summary>
        public virtual string GetCardNum() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCardNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetCardNum();
            return retVal;
        }
        /// <summary>
        /// Argument-free read from the control, returned unchanged.
        /// </summary>
        public virtual string GetLegalRep() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLegalRep", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetLegalRep();
            return retVal;
        }
        /// <summary>
        /// Argument-free read from the control, returned unchanged.
        /// </summary>
        public virtual string GetComType() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetComType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetComType();
            return retVal;
        }
        /// <summary>
        /// Argument-free read from the control, returned unchanged.
        /// </summary>
        public virtual string GetRegType() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRegType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetRegType();
            return retVal;
        }
        /// <summary>
        /// Last of the argument-free getters, forwarded like the others.
        /// </summary>
        public virtual string GetAddress() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetAddress();
            return retVal;
        }
        /// <summary>
        /// As with SaveToURL2, the short timeout caps direct values at 32767.
        /// </summary>
        public virtual bool Scan2HttpServer2(string url, short timeout) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scan2HttpServer2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.Scan2HttpServer2(url, timeout);
            return retVal;
        }
        /// <summary>
        /// Unlike RegCardImage it takes no file name, so the control works on whatever image it
        /// already holds.
        /// </summary>
        public virtual bool RegCardImage2(short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RegCardImage2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.RegCardImage2(type);
            return retVal;
        }
        /// <summary>
        /// Takes no arguments and returns the control's string directly; null or empty is passed
        /// through as is.
        /// </summary>
        public virtual string Scan2() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scan2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.Scan2();
            return retVal;
        }
        /// <summary>
        /// Pairs with StopPreview. Preview data reaches the caller through the PreviewCallBack
        /// event, not through a return value.
        /// </summary>
        public virtual void StartPreview() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartPreview();
        }
        /// <summary>
        /// Returns nothing; subscribers to PreviewCallBack stay attached after stopping.
        /// </summary>
        public virtual void StopPreview() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopPreview();
        }
        /// <summary>
        /// Gives the count that bounds the index for GetResolutionWidth, GetResolutionHeight and
        /// SetResolution. None of those calls checks the index against it here.
        /// </summary>
        public virtual short GetResolutionCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetResolutionCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetResolutionCount();
            return retVal;
        }
        /// <summary>
        /// The width comes back as a short, so a value above 32767 cannot be represented in the
        /// return type.
        /// </summary>
        public virtual short GetResolutionWidth(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetResolutionWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetResolutionWidth(idx);
            return retVal;
        }
        /// <summary>
        /// Mirrors GetResolutionWidth for the height at the same index.
        /// </summary>
        public virtual short GetResolutionHeight(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetResolutionHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetResolutionHeight(idx);
            return retVal;
        }
        /// <summary>
        /// Bounds the index for SetScanSize, though the wrapper does not enforce it.
        /// </summary>
        public virtual short GetScanSizeCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetScanSizeCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.GetScanSizeCount();
            return retVal;
        }
        /// <summary>
        /// Returns the control's bool; a false carries no reason, so detail has to come from the
        /// control separately.
        /// </summary>
        public virtual bool Scan(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.Scan(filename);
            return retVal;
        }
        /// <summary>
        /// The index goes to the control unchecked; the bool shows whether the control accepted it.
        /// </summary>
        public virtual bool SetResolution(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetResolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetResolution(idx);
            return retVal;
        }
        /// <summary>
        /// Same unchecked index pattern as SetResolution.
        /// </summary>
        public virtual bool SetScanSize(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetScanSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetScanSize(idx);
            return retVal;
        }
        /// <summary>
        /// The short index goes straight to the control; its meaning is defined there.
        /// </summary>
        public virtual bool SetVideoRotate(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVideoRotate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetVideoRotate(idx);
            return retVal;
        }
        /// <summary>
        /// Same forwarding as SetVideoRotate, with the bool result returned unchanged.
        /// </summary>
        public virtual bool SetVideoColor(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVideoColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetVideoColor(idx);
            return retVal;
        }
        /// <summary>
        /// Forwards the short and returns the control's bool without interpretation.
        /// </summary>
        public virtual bool SetThresVal(short idx) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetThresVal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SetThresVal(idx);
            return retVal;
        }
        /// <summary>
        /// Takes no arguments and returns nothing; only an exception would show a problem.
        /// </summary>
        public virtual void Property() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Property", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Property();
        }
        /// <summary>
        /// Six arguments, five of them strings, so the compiler cannot catch a misordering. ftpport
        /// is a short, so ports from 32768 to 65535 can only be supplied through an unchecked cast,
        /// which turns 40000 into -25536. How the control reads such a value is up to it.
        /// </summary>
        public virtual bool Scan2FTP(string username, string password, string ftppath, string path, string filename, short ftpport) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scan2FTP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.Scan2FTP(username, password, ftppath, path, filename, ftpport);
            return retVal;
        }
        /// <summary>
        /// Both strings are passed in the order url, filename and are not validated in the wrapper.
        /// </summary>
        public virtual bool SaveToURL(string url, string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveToURL", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.SaveToURL(url, filename);
            return retVal;
        }
        /// <summary>
        /// Returns the control's string as is; the wrapper adds no decoding.
        /// </summary>
        public virtual string GetPhotoBuffer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPhotoBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetPhotoBuffer();
            return retVal;
        }
        /// <summary>
        /// The float goes to the control with no range check, so any out-of-range value is handled
        /// by the control.
        /// </summary>
        public virtual void SetJpegQuality(float quality) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJpegQuality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetJpegQuality(quality);
        }
        /// <summary>
        /// Passes the file name and returns the control's string without validating it as Base64.
        /// </summary>
        public virtual string ScanBase64(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScanBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ScanBase64(filename);
            return retVal;
        }
        /// <summary>
        /// Returns a short status from the control while ScanBack returns a string; the two results
        /// have different types and are not interchangeable.
        /// </summary>
        public virtual short ScanFront() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScanFront", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.ScanFront();
            return retVal;
        }
        /// <summary>
        /// Returns the control's string unchanged; null or empty is passed through.
        /// </summary>
        public virtual string ScanBack() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScanBack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ScanBack();
            return retVal;
        }
        /// <summary>
        /// The bool comes straight from the control, with no fallback here.
        /// </summary>
        public virtual bool QuickScan(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QuickScan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.QuickScan(filename);
            return retVal;
        }
        /// <summary>
        /// The counterpart without a timeout argument; the bool is the control's result.
        /// </summary>
        public virtual bool Scan2HttpServer(string url) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Scan2HttpServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.Scan2HttpServer(url);
            return retVal;
        }
        /// <summary>
        /// Width and height are both shorts, so swapping them compiles. Each is limited to 32767.
        /// </summary>
        public virtual bool ResampleImage(short width, short height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResampleImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.ResampleImage(width, height);
            return retVal;
        }
        /// <summary>
        /// Arguments go in the order filepath, x, y, text; the two strings sit at opposite ends, so
        /// misplacing the coordinates is the likelier mistake.
        /// </summary>
        public virtual bool AddText(string filepath, short x, short y, string text) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.AddText(filepath, x, y, text);
            return retVal;
        }
        /// <summary>
        /// Returns the control's short status without interpretation.
        /// </summary>
        public virtual short ScanPage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScanPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.ScanPage();
            return retVal;
        }
        /// <summary>
        /// The short result is the control's and is not checked here.
        /// </summary>
        public virtual short SaveTifFile(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveTifFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal = this.ocx.SaveTifFile(filename);
            return retVal;
        }
        /// <summary>
        /// Four shorts are passed in the order t, b, l, r. Because they share a type, a misordering
        /// compiles and reaches the control unnoticed.
        /// </summary>
        public virtual void SetScanSizeCustom(short t, short b, short l, short r) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetScanSizeCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetScanSizeCustom(t, b, l, r);
        }
        /// <summary>
        /// Forwards the flag; the wrapper keeps no mirror state.
        /// </summary>
        public virtual void SetMirror(bool bMirror) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMirror", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMirror(bMirror);
        }
        /// <summary>
        /// Connects the sink to the control's _DScanCtrlEvents interface, using ocx as the source.
        /// If AttachInterfaces left ocx null, the failure is caught here, so subscribers to the
        /// public events simply never get called and no error is raised.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxScanCtrlEventMulticaster(this);
                // The multicaster is given this wrapper so it can reach the internal Raise
                // methods. The cookie is kept so DetachSink can disconnect the same connection
                // later.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SCANCTRLLib._DScanCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// Ends the event connection through the stored cookie. Any exception, including a null
        /// cookie left by a failed CreateSink, is caught, so detaching never throws.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// Casts the object from GetOcx to the typed interface. If the cast fails, the exception is
        /// caught and ocx stays null, which turns every later member call into
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((SCANCTRLLib._DScanCtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// The null check skips the call when no handler is subscribed. The sender and arguments
        /// from the caller are passed through unchanged.
        /// </summary>
        internal void RaiseOnScanFinished(object sender, _DScanCtrlEvents_ScanFinishedEvent e) {
            if ((this.ScanFinished != null)) {
                this.ScanFinished(sender, e);
            }
        }
        /// <summary>
        /// Same pattern for the click event, with only EventArgs to pass along.
        /// </summary>
        internal void RaiseOnRButtonDown(object sender, System.EventArgs e) {
            if ((this.RButtonDown != null)) {
                this.RButtonDown(sender, e);
            }
        }
        /// <summary>
        /// Same pattern for preview data; the argument object is handed to handlers as is.
        /// </summary>
        internal void RaiseOnPreviewCallBack(object sender, _DScanCtrlEvents_PreviewCallBackEvent e) {
            if ((this.PreviewCallBack != null)) {
                this.PreviewCallBack(sender, e);
            }
        }
    }
}
