namespace CYVEREX.Book.Windows
{
    partial class ReadBookDefault
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadBookDefault));
            this.imgBar = new System.Windows.Forms.ImageList(this.components);
            this.commandBar = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem18 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.lblBook = new DevComponents.DotNetBar.LabelItem();
            this.lblTitle = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.btnVoiceStart = new DevComponents.DotNetBar.ButtonItem();
            this.commandVoiceType = new DevComponents.DotNetBar.Command(this.components);
            this.btnVoicePause = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.btnVoiceStop = new DevComponents.DotNetBar.ButtonItem();
            this.btnVoiceType = new DevComponents.DotNetBar.ButtonItem();
            this.sldRate = new DevComponents.DotNetBar.SliderItem();
            this.sldVolume = new DevComponents.DotNetBar.SliderItem();
            this.cboFont = new DevComponents.DotNetBar.ComboBoxItem();
            this.sldLine = new DevComponents.DotNetBar.SliderItem();
            this.btnBold = new DevComponents.DotNetBar.ButtonItem();
            this.colFontColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.cboFontSize = new DevComponents.DotNetBar.SliderItem();
            this.btnFullScreen = new DevComponents.DotNetBar.ButtonItem();
            this.btnChapters = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.btnDefault = new DevComponents.DotNetBar.ButtonItem();
            this.btnGreen = new DevComponents.DotNetBar.ButtonItem();
            this.btnBlack = new DevComponents.DotNetBar.ButtonItem();
            this.colBackColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.btnPageUp = new DevComponents.DotNetBar.ButtonItem();
            this.btnPageDown = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.imgTreeChapter = new System.Windows.Forms.ImageList(this.components);
            this.timRefers = new System.Windows.Forms.Timer(this.components);
            this.command1 = new DevComponents.DotNetBar.Command(this.components);
            this.colorPickerDropDown1 = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.panMain = new DevComponents.DotNetBar.PanelEx();
            this.panRead = new System.Windows.Forms.Panel();
            this.txtRead = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.picRead = new System.Windows.Forms.PictureBox();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.icPager = new DevComponents.DotNetBar.ItemContainer();
            this.btnPrevPage = new DevComponents.DotNetBar.ButtonItem();
            this.btnNextPage = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.sliderItem2 = new DevComponents.DotNetBar.SliderItem();
            this.sliderItem3 = new DevComponents.DotNetBar.SliderItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem21 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem22 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.sliderItem5 = new DevComponents.DotNetBar.SliderItem();
            this.sliderItem6 = new DevComponents.DotNetBar.SliderItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.richTxtConfigure1 = new RichTxtConfigure();
            this.richTextBoxEx1 = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.panMain.SuspendLayout();
            this.panRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgBar
            // 
            this.imgBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBar.ImageStream")));
            this.imgBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBar.Images.SetKeyName(0, "next24.png");
            this.imgBar.Images.SetKeyName(1, "pageDown24.png");
            this.imgBar.Images.SetKeyName(2, "pageUp24.png");
            this.imgBar.Images.SetKeyName(3, "prev24.png");
            this.imgBar.Images.SetKeyName(4, "style24.png");
            this.imgBar.Images.SetKeyName(5, "customcolor24.png");
            this.imgBar.Images.SetKeyName(6, "fullscreen24.png");
            this.imgBar.Images.SetKeyName(7, "mulu24.png");
            this.imgBar.Images.SetKeyName(8, "foreColor24.png");
            this.imgBar.Images.SetKeyName(9, "italic24.png");
            this.imgBar.Images.SetKeyName(10, "bold24.png");
            this.imgBar.Images.SetKeyName(11, "pinglv.png");
            this.imgBar.Images.SetKeyName(12, "stop24.png");
            this.imgBar.Images.SetKeyName(13, "voice24.png");
            this.imgBar.Images.SetKeyName(14, "voicesetup24.png");
            this.imgBar.Images.SetKeyName(15, "pause24.png");
            // 
            // commandBar
            // 
            this.commandBar.Name = "commandBar";
            // 
            // buttonItem18
            // 
            this.buttonItem18.ImageIndex = 1;
            this.buttonItem18.Name = "buttonItem18";
            this.buttonItem18.Text = "buttonItem18";
            // 
            // buttonItem19
            // 
            this.buttonItem19.ImageIndex = 0;
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.Text = "buttonItem19";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "buttonItem3";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "buttonItem4";
            // 
            // lblBook
            // 
            this.lblBook.Name = "lblBook";
            this.lblBook.Text = "未加载书籍";
            // 
            // lblTitle
            // 
            this.lblTitle.Name = "lblTitle";
            // 
            // itemContainer13
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnVoiceStart,
            this.btnVoicePause});
            // 
            // btnVoiceStart
            // 
            this.btnVoiceStart.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoiceStart.Command = this.commandVoiceType;
            this.btnVoiceStart.CommandParameter = "Play";
            this.btnVoiceStart.ImageIndex = 13;
            this.btnVoiceStart.Name = "btnVoiceStart";
            this.btnVoiceStart.Text = "播放";
            // 
            // commandVoiceType
            // 
            this.commandVoiceType.Name = "commandVoiceType";
            // 
            // btnVoicePause
            // 
            this.btnVoicePause.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoicePause.Command = this.commandVoiceType;
            this.btnVoicePause.CommandParameter = "Pause";
            this.btnVoicePause.Enabled = false;
            this.btnVoicePause.ImageIndex = 15;
            this.btnVoicePause.Name = "btnVoicePause";
            this.btnVoicePause.Text = "暂停";
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnVoiceStop,
            this.btnVoiceType});
            // 
            // btnVoiceStop
            // 
            this.btnVoiceStop.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoiceStop.Command = this.commandVoiceType;
            this.btnVoiceStop.CommandParameter = "Stop";
            this.btnVoiceStop.Enabled = false;
            this.btnVoiceStop.ImageIndex = 12;
            this.btnVoiceStop.Name = "btnVoiceStop";
            this.btnVoiceStop.Text = "停止";
            // 
            // btnVoiceType
            // 
            this.btnVoiceType.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoiceType.ImageIndex = 14;
            this.btnVoiceType.Name = "btnVoiceType";
            this.btnVoiceType.Text = "语音";
            // 
            // sldRate
            // 
            this.sldRate.Name = "sldRate";
            this.sldRate.Step = 10;
            this.sldRate.Text = "语速";
            this.sldRate.Value = 0;
            // 
            // sldVolume
            // 
            this.sldVolume.Name = "sldVolume";
            this.sldVolume.Step = 10;
            this.sldVolume.Text = "音量";
            this.sldVolume.Value = 0;
            // 
            // cboFont
            // 
            this.cboFont.ComboWidth = 75;
            this.cboFont.DropDownHeight = 106;
            this.cboFont.DropDownWidth = 242;
            this.cboFont.FontCombo = true;
            this.cboFont.ItemHeight = 22;
            this.cboFont.Name = "cboFont";
            this.cboFont.Text = "comboBoxItem1";
            // 
            // sldLine
            // 
            this.sldLine.Maximum = 120;
            this.sldLine.Minimum = 20;
            this.sldLine.Name = "sldLine";
            this.sldLine.Text = "行距";
            this.sldLine.Value = 20;
            // 
            // btnBold
            // 
            this.btnBold.ImageIndex = 10;
            this.btnBold.Name = "btnBold";
            this.btnBold.Text = "buttonItem1";
            // 
            // colFontColor
            // 
            this.colFontColor.ImageIndex = 8;
            this.colFontColor.Name = "colFontColor";
            this.colFontColor.Text = "colorPickerDropDown1";
            // 
            // cboFontSize
            // 
            this.cboFontSize.Maximum = 50;
            this.cboFontSize.Minimum = 6;
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Text = "大小";
            this.cboFontSize.Value = 6;
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFullScreen.ImageIndex = 6;
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Text = "全屏";
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnChapters
            // 
            this.btnChapters.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnChapters.ImageIndex = 7;
            this.btnChapters.Name = "btnChapters";
            this.btnChapters.Text = "目录";
            this.btnChapters.Tooltip = "目录";
            // 
            // buttonItem13
            // 
            this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem13.ImageIndex = 4;
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDefault,
            this.btnGreen,
            this.btnBlack});
            this.buttonItem13.Text = "风格";
            // 
            // btnDefault
            // 
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Text = "默认风格";
            // 
            // btnGreen
            // 
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.Text = "绿色";
            // 
            // btnBlack
            // 
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Text = "黑色";
            // 
            // colBackColor
            // 
            this.colBackColor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.colBackColor.ImageIndex = 5;
            this.colBackColor.Name = "colBackColor";
            this.colBackColor.Text = "颜色";
            // 
            // btnPageUp
            // 
            this.btnPageUp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPageUp.ImageIndex = 2;
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Text = "上页";
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnPageDown
            // 
            this.btnPageDown.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPageDown.ImageIndex = 1;
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Text = "下页";
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem7.ImageIndex = 3;
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "上章";
            // 
            // buttonItem10
            // 
            this.buttonItem10.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem10.ImageIndex = 0;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "下章";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "6";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "7";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "8";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "9";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "10";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "11";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "12";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "13";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "14";
            // 
            // imgTreeChapter
            // 
            this.imgTreeChapter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTreeChapter.ImageStream")));
            this.imgTreeChapter.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTreeChapter.Images.SetKeyName(0, "online24.png");
            this.imgTreeChapter.Images.SetKeyName(1, "txt.png");
            this.imgTreeChapter.Images.SetKeyName(2, "img.png");
            this.imgTreeChapter.Images.SetKeyName(3, "error24.png");
            // 
            // timRefers
            // 
            this.timRefers.Interval = 300;
            // 
            // command1
            // 
            this.command1.Name = "command1";
            // 
            // colorPickerDropDown1
            // 
            this.colorPickerDropDown1.GlobalItem = false;
            this.colorPickerDropDown1.Name = "colorPickerDropDown1";
            this.colorPickerDropDown1.Text = "colorPickerDropDown1";
            // 
            // panMain
            // 
            this.panMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panMain.Controls.Add(this.panRead);
            this.panMain.Controls.Add(this.panelEx3);
            this.panMain.Controls.Add(this.circularProgress1);
            this.panMain.Location = new System.Drawing.Point(334, 3);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(389, 394);
            this.panMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panMain.Style.BackColor1.Alpha = ((byte)(0));
            this.panMain.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panMain.Style.BackColor2.Alpha = ((byte)(0));
            this.panMain.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panMain.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.panMain.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panMain.Style.GradientAngle = 90;
            this.panMain.TabIndex = 26;
            // 
            // panRead
            // 
            this.panRead.Controls.Add(this.txtRead);
            this.panRead.Controls.Add(this.picRead);
            this.panRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRead.Location = new System.Drawing.Point(0, 60);
            this.panRead.Name = "panRead";
            this.panRead.Size = new System.Drawing.Size(389, 334);
            this.panRead.TabIndex = 27;
            // 
            // txtRead
            // 
            // 
            // 
            // 
            this.txtRead.BackgroundStyle.Class = "RichTextBoxBorder";
            this.txtRead.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRead.Location = new System.Drawing.Point(93, 63);
            this.txtRead.Name = "txtRead";
            this.txtRead.Size = new System.Drawing.Size(100, 100);
            this.txtRead.TabIndex = 20;
            this.txtRead.Text = "richTextBoxEx2";
            // 
            // picRead
            // 
            this.picRead.Location = new System.Drawing.Point(56, 138);
            this.picRead.Name = "picRead";
            this.picRead.Size = new System.Drawing.Size(285, 156);
            this.picRead.TabIndex = 19;
            this.picRead.TabStop = false;
            // 
            // circularProgress1
            // 
            // 
            // 
            // 
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress1.Location = new System.Drawing.Point(-81, 20);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.Size = new System.Drawing.Size(86, 72);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 19;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.itemPanel1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panelEx3.Size = new System.Drawing.Size(389, 60);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Alpha = ((byte)(0));
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelEx3.Style.BackColor2.Alpha = ((byte)(0));
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx3.Style.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            this.panelEx3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx3.Style.CornerDiameter = 0;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 0;
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.itemPanel1.BackgroundStyle.BackgroundImageAlpha = ((byte)(0));
            this.itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderGradientAngle = 0;
            this.itemPanel1.BackgroundStyle.Class = "SlideOutButtonKey";
            this.itemPanel1.BackgroundStyle.CornerDiameter = 0;
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.FadeEffect = false;
            this.itemPanel1.FitButtonsToContainerWidth = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.icPager,
            this.labelItem1});
            this.itemPanel1.Location = new System.Drawing.Point(0, 20);
            this.itemPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(389, 28);
            this.itemPanel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.itemPanel1.TabIndex = 26;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // icPager
            // 
            this.icPager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.icPager.Name = "icPager";
            this.icPager.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPrevPage,
            this.btnNextPage});
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Text = "buttonItem4";
            // 
            // btnNextPage
            // 
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Text = "buttonItem5";
            // 
            // labelItem1
            // 
            this.labelItem1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "章节名称";
            this.labelItem1.Width = 100;
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.ImageIndex = 4;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem8});
            this.buttonItem2.Text = "风格";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "buttonItem8";
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.ImageIndex = 5;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "主题颜色";
            // 
            // buttonItem9
            // 
            this.buttonItem9.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem9.ImageIndex = 10;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "粗体";
            // 
            // buttonItem11
            // 
            this.buttonItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem11.ImageIndex = 8;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "字体颜色";
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Text = "字体";
            this.labelItem5.Width = 40;
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.ComboWidth = 140;
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 16;
            this.comboBoxItem1.Name = "comboBoxItem1";
            this.comboBoxItem1.Text = "comboBoxItem1";
            // 
            // sliderItem2
            // 
            this.sliderItem2.BeginGroup = true;
            this.sliderItem2.LabelWidth = 40;
            this.sliderItem2.Name = "sliderItem2";
            this.sliderItem2.Text = "大小";
            this.sliderItem2.Value = 0;
            this.sliderItem2.Width = 140;
            // 
            // sliderItem3
            // 
            this.sliderItem3.LabelWidth = 40;
            this.sliderItem3.Name = "sliderItem3";
            this.sliderItem3.Text = "行距";
            this.sliderItem3.Value = 0;
            this.sliderItem3.Width = 140;
            // 
            // labelItem7
            // 
            this.labelItem7.BeginGroup = true;
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.Text = "语音设置";
            this.labelItem7.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemContainer21
            // 
            this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem17,
            this.buttonItem20});
            // 
            // buttonItem17
            // 
            this.buttonItem17.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem17.ImageIndex = 13;
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.Text = "播放";
            // 
            // buttonItem20
            // 
            this.buttonItem20.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem20.ImageIndex = 15;
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.Text = "暂停";
            // 
            // itemContainer22
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem21,
            this.buttonItem22});
            // 
            // buttonItem21
            // 
            this.buttonItem21.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem21.ImageIndex = 12;
            this.buttonItem21.Name = "buttonItem21";
            this.buttonItem21.Text = "停止";
            // 
            // buttonItem22
            // 
            this.buttonItem22.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem22.ImageIndex = 14;
            this.buttonItem22.Name = "buttonItem22";
            this.buttonItem22.Text = "声音选择";
            // 
            // itemContainer23
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.ItemSpacing = 15;
            this.itemContainer23.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sliderItem5,
            this.sliderItem6});
            // 
            // sliderItem5
            // 
            this.sliderItem5.LabelWidth = 40;
            this.sliderItem5.Name = "sliderItem5";
            this.sliderItem5.Text = "语速";
            this.sliderItem5.Value = 0;
            this.sliderItem5.Width = 140;
            // 
            // sliderItem6
            // 
            this.sliderItem6.LabelWidth = 40;
            this.sliderItem6.Name = "sliderItem6";
            this.sliderItem6.Text = "音量";
            this.sliderItem6.Value = 0;
            this.sliderItem6.Width = 140;
            // 
            // labelItem6
            // 
            this.labelItem6.GlobalItem = false;
            this.labelItem6.Height = 50;
            this.labelItem6.Name = "labelItem6";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.richTextBoxEx1);
            this.panelEx1.Controls.Add(this.richTxtConfigure1);
            this.panelEx1.Controls.Add(this.panMain);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1254, 599);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 28;
            // 
            // richTxtConfigure1
            // 
            this.richTxtConfigure1.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTxtConfigure1.Location = new System.Drawing.Point(0, 0);
            this.richTxtConfigure1.Name = "richTxtConfigure1";
            this.richTxtConfigure1.Size = new System.Drawing.Size(192, 599);
            this.richTxtConfigure1.TabIndex = 31;
            this.richTxtConfigure1.TextRead = null;
            // 
            // richTextBoxEx1
            // 
            // 
            // 
            // 
            this.richTextBoxEx1.BackgroundStyle.Class = "RichTextBoxBorder";
            this.richTextBoxEx1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.richTextBoxEx1.Location = new System.Drawing.Point(665, 412);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.Size = new System.Drawing.Size(100, 100);
            this.richTextBoxEx1.TabIndex = 32;
            this.richTextBoxEx1.Text = "richTextBoxEx1";
            // 
            // ReadBookDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "ReadBookDefault";
            this.Size = new System.Drawing.Size(1254, 599);
            this.SizeChanged += new System.EventHandler(this.ReadBookDefault_SizeChanged);
            this.panMain.ResumeLayout(false);
            this.panRead.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ImageList imgBar;
        private DevComponents.DotNetBar.Command commandBar;
        private DevComponents.DotNetBar.ButtonItem buttonItem18;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.DotNetBar.LabelItem lblBook;
        private DevComponents.DotNetBar.ButtonItem btnPageUp;
        private DevComponents.DotNetBar.ButtonItem btnPageDown;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.LabelItem lblTitle;
        private DevComponents.DotNetBar.ButtonItem btnFullScreen;
        private DevComponents.DotNetBar.ButtonItem btnChapters;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ColorPickerDropDown colBackColor;
        private DevComponents.DotNetBar.ButtonItem btnVoiceStart;
        private DevComponents.DotNetBar.ButtonItem btnVoiceStop;
        private DevComponents.DotNetBar.SliderItem sldRate;
        private DevComponents.DotNetBar.SliderItem sldVolume;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ButtonItem btnVoiceType;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ButtonItem btnGreen;
        private DevComponents.DotNetBar.ButtonItem btnBlack;
        private DevComponents.DotNetBar.ButtonItem btnDefault;
        private System.Windows.Forms.PictureBox picRead;
        private DevComponents.DotNetBar.ButtonItem btnBold;
        private DevComponents.DotNetBar.ComboBoxItem cboFont;
        private DevComponents.DotNetBar.SliderItem cboFontSize;
        private DevComponents.DotNetBar.ColorPickerDropDown colFontColor;
        private DevComponents.DotNetBar.ButtonItem btnVoicePause;
        private DevComponents.DotNetBar.Command commandVoiceType;
        private System.Windows.Forms.ImageList imgTreeChapter;
        private System.Windows.Forms.Timer timRefers;
        private DevComponents.DotNetBar.Command command1;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown1;
        private DevComponents.DotNetBar.SliderItem sldLine;
        private DevComponents.DotNetBar.PanelEx panMain;
        private System.Windows.Forms.Panel panRead;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer icPager;
        private DevComponents.DotNetBar.ButtonItem btnPrevPage;
        private DevComponents.DotNetBar.ButtonItem btnNextPage;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.SliderItem sliderItem2;
        private DevComponents.DotNetBar.SliderItem sliderItem3;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.ButtonItem buttonItem21;
        private DevComponents.DotNetBar.ButtonItem buttonItem22;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.SliderItem sliderItem5;
        private DevComponents.DotNetBar.SliderItem sliderItem6;
        private RichTxtConfigure richTxtConfigure1;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx txtRead;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx richTextBoxEx1;
    }
}
