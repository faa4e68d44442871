namespace CYVEREX.Book.Windows.Configure
{
    partial class NewWeb
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewWeb));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.chkLibrary = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTop = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSearch = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ratLevel = new DevComponents.DotNetBar.Controls.RatingStar();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnStartScan = new DevComponents.DotNetBar.ButtonItem();
            this.btnStopScan = new DevComponents.DotNetBar.ButtonItem();
            this.cirRun = new DevComponents.DotNetBar.CircularProgressItem();
            this.lblMessage = new DevComponents.DotNetBar.LabelItem();
            this.txtLibraryUrl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSearchUrl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTopUrl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtChnName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtUrl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ratSpeed = new DevComponents.DotNetBar.Controls.RatingStar();
            this.ratSearch = new DevComponents.DotNetBar.Controls.RatingStar();
            this.ratDownload = new DevComponents.DotNetBar.Controls.RatingStar();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "start32.png");
            this.imageList1.Images.SetKeyName(1, "stop32.png");
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.chkLibrary);
            this.panelEx1.Controls.Add(this.chkTop);
            this.panelEx1.Controls.Add(this.chkSearch);
            this.panelEx1.Controls.Add(this.ratLevel);
            this.panelEx1.Controls.Add(this.bar1);
            this.panelEx1.Controls.Add(this.txtLibraryUrl);
            this.panelEx1.Controls.Add(this.txtSearchUrl);
            this.panelEx1.Controls.Add(this.txtTopUrl);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.txtChnName);
            this.panelEx1.Controls.Add(this.txtUrl);
            this.panelEx1.Controls.Add(this.ratSpeed);
            this.panelEx1.Controls.Add(this.ratSearch);
            this.panelEx1.Controls.Add(this.ratDownload);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(747, 305);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 56;
            // 
            // chkLibrary
            // 
            // 
            // 
            // 
            this.chkLibrary.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLibrary.CheckBoxImageChecked = global::CYVEREX.Book.Windows.Properties.Resources.success24;
            this.chkLibrary.CheckBoxImageIndeterminate = global::CYVEREX.Book.Windows.Properties.Resources.wait24;
            this.chkLibrary.CheckBoxImageUnChecked = global::CYVEREX.Book.Windows.Properties.Resources.error24;
            this.chkLibrary.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chkLibrary.Checked = true;
            this.chkLibrary.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkLibrary.CheckValue = null;
            this.chkLibrary.CheckValueChecked = "1";
            this.chkLibrary.CheckValueIndeterminate = "0";
            this.chkLibrary.CheckValueUnchecked = "2";
            this.chkLibrary.EnableMarkup = false;
            this.chkLibrary.FocusCuesEnabled = false;
            this.chkLibrary.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkLibrary.Location = new System.Drawing.Point(516, 139);
            this.chkLibrary.Name = "chkLibrary";
            this.chkLibrary.Size = new System.Drawing.Size(129, 28);
            this.chkLibrary.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLibrary.TabIndex = 70;
            this.chkLibrary.Text = "书库浏览功能";
            this.chkLibrary.ThreeState = true;
            this.chkLibrary.Visible = false;
            // 
            // chkTop
            // 
            // 
            // 
            // 
            this.chkTop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTop.CheckBoxImageChecked = global::CYVEREX.Book.Windows.Properties.Resources.success24;
            this.chkTop.CheckBoxImageIndeterminate = global::CYVEREX.Book.Windows.Properties.Resources.wait24;
            this.chkTop.CheckBoxImageUnChecked = global::CYVEREX.Book.Windows.Properties.Resources.error24;
            this.chkTop.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chkTop.Checked = true;
            this.chkTop.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkTop.CheckValue = null;
            this.chkTop.CheckValueChecked = "1";
            this.chkTop.CheckValueIndeterminate = "0";
            this.chkTop.CheckValueUnchecked = "2";
            this.chkTop.EnableMarkup = false;
            this.chkTop.FocusCuesEnabled = false;
            this.chkTop.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkTop.Location = new System.Drawing.Point(287, 139);
            this.chkTop.Name = "chkTop";
            this.chkTop.Size = new System.Drawing.Size(123, 28);
            this.chkTop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTop.TabIndex = 69;
            this.chkTop.Text = "排行榜功能";
            this.chkTop.ThreeState = true;
            // 
            // chkSearch
            // 
            // 
            // 
            // 
            this.chkSearch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSearch.CheckBoxImageChecked = global::CYVEREX.Book.Windows.Properties.Resources.success24;
            this.chkSearch.CheckBoxImageIndeterminate = global::CYVEREX.Book.Windows.Properties.Resources.wait24;
            this.chkSearch.CheckBoxImageUnChecked = global::CYVEREX.Book.Windows.Properties.Resources.error24;
            this.chkSearch.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.chkSearch.Checked = true;
            this.chkSearch.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkSearch.CheckValue = "0";
            this.chkSearch.CheckValueChecked = "1";
            this.chkSearch.CheckValueIndeterminate = "0";
            this.chkSearch.CheckValueUnchecked = "2";
            this.chkSearch.EnableMarkup = false;
            this.chkSearch.FocusCuesEnabled = false;
            this.chkSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSearch.Location = new System.Drawing.Point(28, 139);
            this.chkSearch.Name = "chkSearch";
            this.chkSearch.Size = new System.Drawing.Size(113, 28);
            this.chkSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSearch.TabIndex = 68;
            this.chkSearch.Text = "搜索项功能";
            this.chkSearch.ThreeState = true;
            // 
            // ratLevel
            // 
            // 
            // 
            // 
            this.ratLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ratLevel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ratLevel.IsEditable = false;
            this.ratLevel.Location = new System.Drawing.Point(600, 203);
            this.ratLevel.Name = "ratLevel";
            this.ratLevel.Size = new System.Drawing.Size(142, 29);
            this.ratLevel.TabIndex = 67;
            this.ratLevel.Text = "综合指数";
            this.ratLevel.TextColor = System.Drawing.Color.Empty;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bar1.Images = this.imageList1;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStartScan,
            this.btnStopScan,
            this.cirRun,
            this.lblMessage});
            this.bar1.ItemSpacing = 5;
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.PaddingLeft = 20;
            this.bar1.Size = new System.Drawing.Size(747, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 66;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar3";
            // 
            // btnStartScan
            // 
            this.btnStartScan.BeginGroup = true;
            this.btnStartScan.ImageIndex = 0;
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.Text = "开始扫描";
            this.btnStartScan.Tooltip = "启动扫描网站";
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // btnStopScan
            // 
            this.btnStopScan.Enabled = false;
            this.btnStopScan.ImageIndex = 1;
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.Text = "停止扫描";
            this.btnStopScan.Tooltip = "停止扫描网站";
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            // 
            // cirRun
            // 
            this.cirRun.Name = "cirRun";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "未启动";
            // 
            // txtLibraryUrl
            // 
            this.txtLibraryUrl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.txtLibraryUrl.Border.Class = "TextBoxBorder";
            this.txtLibraryUrl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLibraryUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLibraryUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLibraryUrl.Location = new System.Drawing.Point(144, 250);
            this.txtLibraryUrl.Name = "txtLibraryUrl";
            this.txtLibraryUrl.Size = new System.Drawing.Size(60, 26);
            this.txtLibraryUrl.TabIndex = 65;
            this.txtLibraryUrl.Visible = false;
            // 
            // txtSearchUrl
            // 
            this.txtSearchUrl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.txtSearchUrl.Border.Class = "TextBoxBorder";
            this.txtSearchUrl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSearchUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSearchUrl.Location = new System.Drawing.Point(323, 250);
            this.txtSearchUrl.Name = "txtSearchUrl";
            this.txtSearchUrl.Size = new System.Drawing.Size(60, 26);
            this.txtSearchUrl.TabIndex = 63;
            this.txtSearchUrl.Visible = false;
            // 
            // txtTopUrl
            // 
            this.txtTopUrl.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.txtTopUrl.Border.Class = "TextBoxBorder";
            this.txtTopUrl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTopUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTopUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTopUrl.Location = new System.Drawing.Point(234, 250);
            this.txtTopUrl.Name = "txtTopUrl";
            this.txtTopUrl.Size = new System.Drawing.Size(60, 26);
            this.txtTopUrl.TabIndex = 64;
            this.txtTopUrl.Visible = false;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Location = new System.Drawing.Point(28, 57);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 60;
            this.labelX1.Text = "<h6>网站名称</h6>";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.Location = new System.Drawing.Point(28, 99);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 23);
            this.labelX3.TabIndex = 62;
            this.labelX3.Text = "<h6>首页地址</h6>";
            // 
            // txtChnName
            // 
            this.txtChnName.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtChnName.Border.Class = "TextBoxBorder";
            this.txtChnName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtChnName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChnName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtChnName.Location = new System.Drawing.Point(122, 57);
            this.txtChnName.Name = "txtChnName";
            this.txtChnName.Size = new System.Drawing.Size(586, 26);
            this.txtChnName.TabIndex = 59;
            // 
            // txtUrl
            // 
            this.txtUrl.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtUrl.Border.Class = "TextBoxBorder";
            this.txtUrl.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUrl.Location = new System.Drawing.Point(122, 99);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(586, 26);
            this.txtUrl.TabIndex = 61;
            // 
            // ratSpeed
            // 
            // 
            // 
            // 
            this.ratSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ratSpeed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ratSpeed.IsEditable = false;
            this.ratSpeed.Location = new System.Drawing.Point(418, 203);
            this.ratSpeed.Name = "ratSpeed";
            this.ratSpeed.Size = new System.Drawing.Size(169, 29);
            this.ratSpeed.TabIndex = 58;
            this.ratSpeed.Text = "网速星级评定";
            this.ratSpeed.TextColor = System.Drawing.Color.Empty;
            // 
            // ratSearch
            // 
            // 
            // 
            // 
            this.ratSearch.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ratSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ratSearch.IsEditable = false;
            this.ratSearch.Location = new System.Drawing.Point(225, 203);
            this.ratSearch.Name = "ratSearch";
            this.ratSearch.Size = new System.Drawing.Size(167, 29);
            this.ratSearch.TabIndex = 57;
            this.ratSearch.Text = "搜索星级评定";
            this.ratSearch.TextColor = System.Drawing.Color.Empty;
            // 
            // ratDownload
            // 
            // 
            // 
            // 
            this.ratDownload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ratDownload.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ratDownload.IsEditable = false;
            this.ratDownload.Location = new System.Drawing.Point(28, 203);
            this.ratDownload.Name = "ratDownload";
            this.ratDownload.Size = new System.Drawing.Size(167, 29);
            this.ratDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ratDownload.TabIndex = 56;
            this.ratDownload.Text = "下载星级评定";
            this.ratDownload.TextColor = System.Drawing.Color.Empty;
            // 
            // NewWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "NewWeb";
            this.Size = new System.Drawing.Size(747, 305);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLibrary;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTop;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSearch;
        private DevComponents.DotNetBar.Controls.RatingStar ratLevel;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnStartScan;
        private DevComponents.DotNetBar.ButtonItem btnStopScan;
        private DevComponents.DotNetBar.CircularProgressItem cirRun;
        private DevComponents.DotNetBar.LabelItem lblMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLibraryUrl;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearchUrl;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTopUrl;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtChnName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUrl;
        private DevComponents.DotNetBar.Controls.RatingStar ratSpeed;
        private DevComponents.DotNetBar.Controls.RatingStar ratSearch;
        private DevComponents.DotNetBar.Controls.RatingStar ratDownload;
    }
}
