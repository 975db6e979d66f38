namespace DorroVo
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.grTestDirectSign = new System.Windows.Forms.GroupBox();
            this.btnTestDirectBrowse = new System.Windows.Forms.Button();
            this.btnTestDirectSign = new System.Windows.Forms.Button();
            this.txtTestDirectSign = new System.Windows.Forms.TextBox();
            this.grDirect = new System.Windows.Forms.GroupBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblPin = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cmbCertName = new System.Windows.Forms.ComboBox();
            this.btnDelCard = new System.Windows.Forms.Button();
            this.btnNewCard = new System.Windows.Forms.Button();
            this.lblSN = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.chkLabels = new System.Windows.Forms.CheckBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.grImage = new System.Windows.Forms.GroupBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.rdoNoText = new System.Windows.Forms.RadioButton();
            this.rdoWithText = new System.Windows.Forms.RadioButton();
            this.rdoBG = new System.Windows.Forms.RadioButton();
            this.btnImage = new System.Windows.Forms.Button();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.lblImage = new System.Windows.Forms.Label();
            this.grSign = new System.Windows.Forms.GroupBox();
            this.chkRelative = new System.Windows.Forms.CheckBox();
            this.txtBy = new System.Windows.Forms.TextBox();
            this.lblBy = new System.Windows.Forms.Label();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtLoc = new System.Windows.Forms.TextBox();
            this.lblLoc = new System.Windows.Forms.Label();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.rdoAllPages = new System.Windows.Forms.RadioButton();
            this.rdoLastPage = new System.Windows.Forms.RadioButton();
            this.rdoPage = new System.Windows.Forms.RadioButton();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.chkRTL = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.grTestDirectSign.SuspendLayout();
            this.grDirect.SuspendLayout();
            this.grImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.grSign.SuspendLayout();
            this.SuspendLayout();
            // 
            // grTestDirectSign
            // 
            this.grTestDirectSign.Controls.Add(this.btnTestDirectBrowse);
            this.grTestDirectSign.Controls.Add(this.btnTestDirectSign);
            this.grTestDirectSign.Controls.Add(this.txtTestDirectSign);
            this.grTestDirectSign.Location = new System.Drawing.Point(15, 860);
            this.grTestDirectSign.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grTestDirectSign.Name = "grTestDirectSign";
            this.grTestDirectSign.Padding = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grTestDirectSign.Size = new System.Drawing.Size(1468, 87);
            this.grTestDirectSign.TabIndex = 36;
            this.grTestDirectSign.TabStop = false;
            this.grTestDirectSign.Text = "Test Sign";
            // 
            // btnTestDirectBrowse
            // 
            this.btnTestDirectBrowse.Location = new System.Drawing.Point(1240, 28);
            this.btnTestDirectBrowse.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnTestDirectBrowse.Name = "btnTestDirectBrowse";
            this.btnTestDirectBrowse.Size = new System.Drawing.Size(37, 37);
            this.btnTestDirectBrowse.TabIndex = 31;
            this.btnTestDirectBrowse.Text = "...";
            this.btnTestDirectBrowse.UseVisualStyleBackColor = true;
            this.btnTestDirectBrowse.Click += new System.EventHandler(this.btnTestDirectBrowse_Click);
            // 
            // btnTestDirectSign
            // 
            this.btnTestDirectSign.Location = new System.Drawing.Point(1289, 28);
            this.btnTestDirectSign.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnTestDirectSign.Name = "btnTestDirectSign";
            this.btnTestDirectSign.Size = new System.Drawing.Size(151, 37);
            this.btnTestDirectSign.TabIndex = 30;
            this.btnTestDirectSign.Text = "Sign";
            this.btnTestDirectSign.UseVisualStyleBackColor = true;
            this.btnTestDirectSign.Click += new System.EventHandler(this.btnTestDirectSign_Click);
            // 
            // txtTestDirectSign
            // 
            this.txtTestDirectSign.Location = new System.Drawing.Point(23, 35);
            this.txtTestDirectSign.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtTestDirectSign.Name = "txtTestDirectSign";
            this.txtTestDirectSign.Size = new System.Drawing.Size(1205, 26);
            this.txtTestDirectSign.TabIndex = 30;
            // 
            // grDirect
            // 
            this.grDirect.Controls.Add(this.txtTimeout);
            this.grDirect.Controls.Add(this.lblTimeout);
            this.grDirect.Controls.Add(this.btnSave);
            this.grDirect.Controls.Add(this.lblPin);
            this.grDirect.Controls.Add(this.btnEdit);
            this.grDirect.Controls.Add(this.cmbCertName);
            this.grDirect.Controls.Add(this.btnDelCard);
            this.grDirect.Controls.Add(this.btnNewCard);
            this.grDirect.Controls.Add(this.lblSN);
            this.grDirect.Controls.Add(this.chkDate);
            this.grDirect.Controls.Add(this.chkLabels);
            this.grDirect.Controls.Add(this.txtSN);
            this.grDirect.Controls.Add(this.chkVisible);
            this.grDirect.Controls.Add(this.grImage);
            this.grDirect.Controls.Add(this.grSign);
            this.grDirect.Controls.Add(this.txtPin);
            this.grDirect.Controls.Add(this.lblCertificate);
            this.grDirect.Controls.Add(this.chkRTL);
            this.grDirect.Location = new System.Drawing.Point(15, 17);
            this.grDirect.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grDirect.Name = "grDirect";
            this.grDirect.Padding = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grDirect.Size = new System.Drawing.Size(1468, 827);
            this.grDirect.TabIndex = 35;
            this.grDirect.TabStop = false;
            // 
            // txtTimeout
            // 
            this.txtTimeout.Location = new System.Drawing.Point(206, 707);
            this.txtTimeout.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(100, 26);
            this.txtTimeout.TabIndex = 42;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Location = new System.Drawing.Point(19, 710);
            this.lblTimeout.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(122, 31);
            this.lblTimeout.TabIndex = 41;
            this.lblTimeout.Text = "Timeout(ms):";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(741, 107);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 32);
            this.btnSave.TabIndex = 40;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblPin
            // 
            this.lblPin.Location = new System.Drawing.Point(12, 116);
            this.lblPin.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(216, 31);
            this.lblPin.TabIndex = 39;
            this.lblPin.Text = "Card PIN:";
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(878, 23);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(37, 37);
            this.btnEdit.TabIndex = 37;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cmbCertName
            // 
            this.cmbCertName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertName.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.cmbCertName.FormattingEnabled = true;
            this.cmbCertName.Location = new System.Drawing.Point(255, 26);
            this.cmbCertName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.cmbCertName.Name = "cmbCertName";
            this.cmbCertName.Size = new System.Drawing.Size(598, 28);
            this.cmbCertName.TabIndex = 36;
            this.cmbCertName.SelectedIndexChanged += new System.EventHandler(this.cmbCertName_SelectedIndexChanged);
            // 
            // btnDelCard
            // 
            this.btnDelCard.Image = ((System.Drawing.Image)(resources.GetObject("btnDelCard.Image")));
            this.btnDelCard.Location = new System.Drawing.Point(976, 23);
            this.btnDelCard.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnDelCard.Name = "btnDelCard";
            this.btnDelCard.Size = new System.Drawing.Size(37, 37);
            this.btnDelCard.TabIndex = 34;
            this.btnDelCard.UseVisualStyleBackColor = true;
            this.btnDelCard.Click += new System.EventHandler(this.btnDelCard_Click);
            // 
            // btnNewCard
            // 
            this.btnNewCard.Image = ((System.Drawing.Image)(resources.GetObject("btnNewCard.Image")));
            this.btnNewCard.Location = new System.Drawing.Point(927, 23);
            this.btnNewCard.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnNewCard.Name = "btnNewCard";
            this.btnNewCard.Size = new System.Drawing.Size(37, 37);
            this.btnNewCard.TabIndex = 32;
            this.btnNewCard.UseVisualStyleBackColor = true;
            this.btnNewCard.Click += new System.EventHandler(this.btnNewCard_Click);
            // 
            // lblSN
            // 
            this.lblSN.Location = new System.Drawing.Point(12, 73);
            this.lblSN.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(216, 31);
            this.lblSN.TabIndex = 28;
            this.lblSN.Text = "SN:";
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(23, 650);
            this.chkDate.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(168, 40);
            this.chkDate.TabIndex = 25;
            this.chkDate.Text = "Sign Date";
            this.chkDate.UseVisualStyleBackColor = true;
            // 
            // chkLabels
            // 
            this.chkLabels.Location = new System.Drawing.Point(326, 595);
            this.chkLabels.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.chkLabels.Name = "chkLabels";
            this.chkLabels.Size = new System.Drawing.Size(207, 40);
            this.chkLabels.TabIndex = 26;
            this.chkLabels.Text = "With labels";
            this.chkLabels.UseVisualStyleBackColor = true;
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(255, 70);
            this.txtSN.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtSN.Name = "txtSN";
            this.txtSN.ReadOnly = true;
            this.txtSN.Size = new System.Drawing.Size(598, 26);
            this.txtSN.TabIndex = 27;
            // 
            // chkVisible
            // 
            this.chkVisible.Location = new System.Drawing.Point(23, 595);
            this.chkVisible.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.chkVisible.Name = "chkVisible";
            this.chkVisible.Size = new System.Drawing.Size(255, 40);
            this.chkVisible.TabIndex = 25;
            this.chkVisible.Text = "Signature is visible";
            this.chkVisible.UseVisualStyleBackColor = true;
            // 
            // grImage
            // 
            this.grImage.Controls.Add(this.picImage);
            this.grImage.Controls.Add(this.radioButton2);
            this.grImage.Controls.Add(this.rdoNoText);
            this.grImage.Controls.Add(this.radioButton1);
            this.grImage.Controls.Add(this.rdoWithText);
            this.grImage.Controls.Add(this.rdoBG);
            this.grImage.Controls.Add(this.btnImage);
            this.grImage.Controls.Add(this.txtImage);
            this.grImage.Controls.Add(this.lblImage);
            this.grImage.Location = new System.Drawing.Point(870, 89);
            this.grImage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grImage.Name = "grImage";
            this.grImage.Padding = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grImage.Size = new System.Drawing.Size(570, 713);
            this.grImage.TabIndex = 24;
            this.grImage.TabStop = false;
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(21, 100);
            this.picImage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(524, 477);
            this.picImage.TabIndex = 9;
            this.picImage.TabStop = false;
            // 
            // rdoNoText
            // 
            this.rdoNoText.Checked = true;
            this.rdoNoText.Location = new System.Drawing.Point(21, 618);
            this.rdoNoText.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rdoNoText.Name = "rdoNoText";
            this.rdoNoText.Size = new System.Drawing.Size(309, 40);
            this.rdoNoText.TabIndex = 18;
            this.rdoNoText.TabStop = true;
            this.rdoNoText.Text = "Image With No Text";
            this.rdoNoText.UseVisualStyleBackColor = true;
            // 
            // rdoWithText
            // 
            this.rdoWithText.Location = new System.Drawing.Point(21, 582);
            this.rdoWithText.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rdoWithText.Name = "rdoWithText";
            this.rdoWithText.Size = new System.Drawing.Size(285, 40);
            this.rdoWithText.TabIndex = 17;
            this.rdoWithText.Text = "Image And Text";
            this.rdoWithText.UseVisualStyleBackColor = true;
            // 
            // rdoBG
            // 
            this.rdoBG.Location = new System.Drawing.Point(21, 662);
            this.rdoBG.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rdoBG.Name = "rdoBG";
            this.rdoBG.Size = new System.Drawing.Size(330, 40);
            this.rdoBG.TabIndex = 16;
            this.rdoBG.Text = "Image As Background";
            this.rdoBG.UseVisualStyleBackColor = true;
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(508, 53);
            this.btnImage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(37, 37);
            this.btnImage.TabIndex = 8;
            this.btnImage.Text = "...";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // txtImage
            // 
            this.txtImage.Location = new System.Drawing.Point(21, 58);
            this.txtImage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtImage.Name = "txtImage";
            this.txtImage.Size = new System.Drawing.Size(475, 26);
            this.txtImage.TabIndex = 7;
            // 
            // lblImage
            // 
            this.lblImage.Location = new System.Drawing.Point(17, 19);
            this.lblImage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(220, 31);
            this.lblImage.TabIndex = 6;
            this.lblImage.Text = "Image File Path:";
            // 
            // grSign
            // 
            this.grSign.Controls.Add(this.chkRelative);
            this.grSign.Controls.Add(this.txtBy);
            this.grSign.Controls.Add(this.lblBy);
            this.grSign.Controls.Add(this.txtInfo);
            this.grSign.Controls.Add(this.lblInfo);
            this.grSign.Controls.Add(this.txtLoc);
            this.grSign.Controls.Add(this.lblLoc);
            this.grSign.Controls.Add(this.txtReason);
            this.grSign.Controls.Add(this.lblReason);
            this.grSign.Controls.Add(this.txtPage);
            this.grSign.Controls.Add(this.rdoAllPages);
            this.grSign.Controls.Add(this.rdoLastPage);
            this.grSign.Controls.Add(this.rdoPage);
            this.grSign.Controls.Add(this.txtHeight);
            this.grSign.Controls.Add(this.lblHeight);
            this.grSign.Controls.Add(this.txtTop);
            this.grSign.Controls.Add(this.lblTop);
            this.grSign.Controls.Add(this.txtWidth);
            this.grSign.Controls.Add(this.lblWidth);
            this.grSign.Controls.Add(this.txtLeft);
            this.grSign.Controls.Add(this.lblLeft);
            this.grSign.Location = new System.Drawing.Point(16, 155);
            this.grSign.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grSign.Name = "grSign";
            this.grSign.Padding = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.grSign.Size = new System.Drawing.Size(832, 424);
            this.grSign.TabIndex = 5;
            this.grSign.TabStop = false;
            // 
            // chkRelative
            // 
            this.chkRelative.AutoSize = true;
            this.chkRelative.Location = new System.Drawing.Point(16, 107);
            this.chkRelative.Name = "chkRelative";
            this.chkRelative.Size = new System.Drawing.Size(534, 24);
            this.chkRelative.TabIndex = 25;
            this.chkRelative.Text = "The position and size of the signature relative to the size of an A4 page";
            this.chkRelative.UseVisualStyleBackColor = true;
            // 
            // txtBy
            // 
            this.txtBy.Location = new System.Drawing.Point(321, 367);
            this.txtBy.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtBy.Name = "txtBy";
            this.txtBy.Size = new System.Drawing.Size(448, 26);
            this.txtBy.TabIndex = 24;
            // 
            // lblBy
            // 
            this.lblBy.Location = new System.Drawing.Point(12, 365);
            this.lblBy.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblBy.Name = "lblBy";
            this.lblBy.Size = new System.Drawing.Size(294, 31);
            this.lblBy.TabIndex = 23;
            this.lblBy.Text = "Signed By:";
            this.lblBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(321, 325);
            this.txtInfo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(448, 26);
            this.txtInfo.TabIndex = 22;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 323);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(294, 31);
            this.lblInfo.TabIndex = 21;
            this.lblInfo.Text = "Contact Information:";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLoc
            // 
            this.txtLoc.Location = new System.Drawing.Point(321, 283);
            this.txtLoc.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(448, 26);
            this.txtLoc.TabIndex = 20;
            // 
            // lblLoc
            // 
            this.lblLoc.Location = new System.Drawing.Point(12, 281);
            this.lblLoc.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblLoc.Name = "lblLoc";
            this.lblLoc.Size = new System.Drawing.Size(294, 31);
            this.lblLoc.TabIndex = 19;
            this.lblLoc.Text = "Signing Location:";
            this.lblLoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReason
            // 
            this.txtReason.Location = new System.Drawing.Point(321, 241);
            this.txtReason.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(448, 26);
            this.txtReason.TabIndex = 18;
            // 
            // lblReason
            // 
            this.lblReason.Location = new System.Drawing.Point(12, 239);
            this.lblReason.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(294, 31);
            this.lblReason.TabIndex = 17;
            this.lblReason.Text = "Signing Reason:";
            this.lblReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(324, 155);
            this.txtPage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(127, 26);
            this.txtPage.TabIndex = 16;
            // 
            // rdoAllPages
            // 
            this.rdoAllPages.Location = new System.Drawing.Point(324, 191);
            this.rdoAllPages.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rdoAllPages.Name = "rdoAllPages";
            this.rdoAllPages.Size = new System.Drawing.Size(339, 40);
            this.rdoAllPages.TabIndex = 15;
            this.rdoAllPages.TabStop = true;
            this.rdoAllPages.Text = "Signature on All Pages";
            this.rdoAllPages.UseVisualStyleBackColor = true;
            // 
            // rdoLastPage
            // 
            this.rdoLastPage.Location = new System.Drawing.Point(15, 191);
            this.rdoLastPage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rdoLastPage.Name = "rdoLastPage";
            this.rdoLastPage.Size = new System.Drawing.Size(339, 40);
            this.rdoLastPage.TabIndex = 14;
            this.rdoLastPage.TabStop = true;
            this.rdoLastPage.Text = "Signature on Last Page";
            this.rdoLastPage.UseVisualStyleBackColor = true;
            // 
            // rdoPage
            // 
            this.rdoPage.Checked = true;
            this.rdoPage.Location = new System.Drawing.Point(15, 148);
            this.rdoPage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.rdoPage.Name = "rdoPage";
            this.rdoPage.Size = new System.Drawing.Size(247, 40);
            this.rdoPage.TabIndex = 13;
            this.rdoPage.TabStop = true;
            this.rdoPage.Text = "Signature on Page";
            this.rdoPage.UseVisualStyleBackColor = true;
            this.rdoPage.CheckedChanged += new System.EventHandler(this.rdoPage_CheckedChanged);
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(576, 59);
            this.txtHeight.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(100, 26);
            this.txtHeight.TabIndex = 11;
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(423, 57);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(135, 31);
            this.lblHeight.TabIndex = 10;
            this.lblHeight.Text = "Height:";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(576, 23);
            this.txtTop.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(100, 26);
            this.txtTop.TabIndex = 9;
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(423, 21);
            this.lblTop.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(140, 31);
            this.lblTop.TabIndex = 8;
            this.lblTop.Text = "Top:";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(159, 59);
            this.txtWidth.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(100, 26);
            this.txtWidth.TabIndex = 7;
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(12, 52);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(122, 40);
            this.lblWidth.TabIndex = 6;
            this.lblWidth.Text = "Width:";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(159, 23);
            this.txtLeft.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(100, 26);
            this.txtLeft.TabIndex = 5;
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(12, 21);
            this.lblLeft.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(122, 31);
            this.lblLeft.TabIndex = 4;
            this.lblLeft.Text = "Left:";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPin
            // 
            this.txtPin.Enabled = false;
            this.txtPin.Location = new System.Drawing.Point(255, 113);
            this.txtPin.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '*';
            this.txtPin.Size = new System.Drawing.Size(325, 26);
            this.txtPin.TabIndex = 3;
            // 
            // lblCertificate
            // 
            this.lblCertificate.Location = new System.Drawing.Point(12, 29);
            this.lblCertificate.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(216, 31);
            this.lblCertificate.TabIndex = 0;
            this.lblCertificate.Text = "Certificate:";
            // 
            // chkRTL
            // 
            this.chkRTL.Location = new System.Drawing.Point(326, 650);
            this.chkRTL.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.chkRTL.Name = "chkRTL";
            this.chkRTL.Size = new System.Drawing.Size(339, 40);
            this.chkRTL.TabIndex = 12;
            this.chkRTL.Text = "RightToLeft Text Direction";
            this.chkRTL.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(1371, 960);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 37);
            this.btnOK.TabIndex = 37;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(1251, 960);
            this.btnApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(112, 37);
            this.btnApply.TabIndex = 38;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(21, 582);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(285, 40);
            this.radioButton1.TabIndex = 17;
            this.radioButton1.Text = "Image And Text";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(21, 622);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(309, 40);
            this.radioButton2.TabIndex = 18;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Image With No Text";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1500, 1013);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grTestDirectSign);
            this.Controls.Add(this.grDirect);
            this.Name = "frmMain";
            this.Text = "TORDALORDirectSign Settings";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.grTestDirectSign.ResumeLayout(false);
            this.grTestDirectSign.PerformLayout();
            this.grDirect.ResumeLayout(false);
            this.grDirect.PerformLayout();
            this.grImage.ResumeLayout(false);
            this.grImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.grSign.ResumeLayout(false);
            this.grSign.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grTestDirectSign;
        private System.Windows.Forms.Button btnTestDirectBrowse;
        private System.Windows.Forms.Button btnTestDirectSign;
        private System.Windows.Forms.TextBox txtTestDirectSign;
        private System.Windows.Forms.GroupBox grDirect;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelCard;
        private System.Windows.Forms.Button btnNewCard;
        private System.Windows.Forms.Label lblSN;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.CheckBox chkLabels;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.GroupBox grImage;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.RadioButton rdoNoText;
        private System.Windows.Forms.RadioButton rdoWithText;
        private System.Windows.Forms.RadioButton rdoBG;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.TextBox txtImage;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.GroupBox grSign;
        private System.Windows.Forms.TextBox txtBy;
        private System.Windows.Forms.Label lblBy;
        private System.Windows.Forms.TextBox txtInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtLoc;
        private System.Windows.Forms.Label lblLoc;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.RadioButton rdoAllPages;
        private System.Windows.Forms.RadioButton rdoLastPage;
        private System.Windows.Forms.RadioButton rdoPage;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.CheckBox chkRTL;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbCertName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkRelative;
        private System.Windows.Forms.TextBox txtTimeout;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
