namespace CYVEREX.Book.Windows
{
    partial class RichTxtConfigure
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichTxtConfigure));
            this.panLeft = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.itemLeft = new DevComponents.DotNetBar.ItemPanel();
            this.imgBar = new System.Windows.Forms.ImageList(this.components);
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.cboFont = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.btnBold = new DevComponents.DotNetBar.ButtonItem();
            this.btnFontColor = new DevComponents.DotNetBar.ButtonItem();
            this.btnColor = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.cboFontSize = new DevComponents.DotNetBar.SliderItem();
            this.sldLine = new DevComponents.DotNetBar.SliderItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.btnVoiceStart = new DevComponents.DotNetBar.ButtonItem();
            this.commandVoiceType = new DevComponents.DotNetBar.Command(this.components);
            this.btnVoicePause = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.btnVoiceStop = new DevComponents.DotNetBar.ButtonItem();
            this.btnVoiceType = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.sldRate = new DevComponents.DotNetBar.SliderItem();
            this.sldVolume = new DevComponents.DotNetBar.SliderItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.cboCustomFont = new DevComponents.DotNetBar.ComboBoxItem();
            this.panLeft.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.panel6);
            this.panLeft.Controls.Add(this.panel5);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(192, 580);
            this.panLeft.TabIndex = 28;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.itemLeft);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 60);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(192, 520);
            this.panel6.TabIndex = 2;
            // 
            // itemLeft
            // 
            this.itemLeft.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.itemLeft.BackgroundStyle.Class = "SlideOutButtonKey";
            this.itemLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemLeft.ContainerControlProcessDialogKey = true;
            this.itemLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemLeft.Images = this.imgBar;
            this.itemLeft.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.itemContainer11,
            this.itemContainer1,
            this.itemContainer16,
            this.itemContainer15,
            this.labelItem4,
            this.itemContainer20});
            this.itemLeft.ItemSpacing = 10;
            this.itemLeft.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemLeft.Location = new System.Drawing.Point(0, 0);
            this.itemLeft.Name = "itemLeft";
            this.itemLeft.Size = new System.Drawing.Size(192, 520);
            this.itemLeft.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.itemLeft.TabIndex = 0;
            this.itemLeft.Text = "itemPanel2";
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
            // labelItem3
            // 
            this.labelItem3.Height = 200;
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "字体设置";
            this.labelItem3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.cboFont});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Text = "字体";
            this.labelItem5.Width = 40;
            // 
            // cboFont
            // 
            this.cboFont.ComboWidth = 140;
            this.cboFont.DropDownHeight = 106;
            this.cboFont.DropDownWidth = 242;
            this.cboFont.FontCombo = true;
            this.cboFont.ItemHeight = 16;
            this.cboFont.Name = "cboFont";
            this.cboFont.Text = "comboBoxItem1";
            this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
            // 
            // itemContainer16
            // 
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBold,
            this.btnFontColor,
            this.btnColor});
            // 
            // btnBold
            // 
            this.btnBold.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBold.ImageIndex = 10;
            this.btnBold.Name = "btnBold";
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnFontColor
            // 
            this.btnFontColor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFontColor.ImageIndex = 8;
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // btnColor
            // 
            this.btnColor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnColor.ImageIndex = 5;
            this.btnColor.Name = "btnColor";
            this.btnColor.Text = "主题颜色";
            // 
            // itemContainer15
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.ItemSpacing = 15;
            this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cboFontSize,
            this.sldLine});
            // 
            // cboFontSize
            // 
            this.cboFontSize.BeginGroup = true;
            this.cboFontSize.LabelWidth = 40;
            this.cboFontSize.Minimum = 7;
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Text = "大小";
            this.cboFontSize.Value = 0;
            this.cboFontSize.Width = 140;
            this.cboFontSize.ValueChanged += new System.EventHandler(this.cboFontSize_ValueChanged);
            // 
            // sldLine
            // 
            this.sldLine.LabelWidth = 40;
            this.sldLine.Minimum = 20;
            this.sldLine.Name = "sldLine";
            this.sldLine.Text = "行距";
            this.sldLine.Value = 0;
            this.sldLine.Width = 140;
            this.sldLine.ValueChanged += new System.EventHandler(this.sldLine_ValueChanged);
            // 
            // labelItem4
            // 
            this.labelItem4.BeginGroup = true;
            this.labelItem4.Name = "labelItem4";
            // 
            // itemContainer20
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.ItemSpacing = 10;
            this.itemContainer20.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.itemContainer21,
            this.itemContainer22,
            this.itemContainer23});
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
            this.commandVoiceType.Executed += new System.EventHandler(this.commandVoiceType_Executed);
            // 
            // btnVoicePause
            // 
            this.btnVoicePause.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoicePause.Command = this.commandVoiceType;
            this.btnVoicePause.CommandParameter = "Pause";
            this.btnVoicePause.ImageIndex = 15;
            this.btnVoicePause.Name = "btnVoicePause";
            this.btnVoicePause.Text = "暂停";
            // 
            // itemContainer22
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnVoiceStop,
            this.btnVoiceType});
            // 
            // btnVoiceStop
            // 
            this.btnVoiceStop.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoiceStop.Command = this.commandVoiceType;
            this.btnVoiceStop.CommandParameter = "Stop";
            this.btnVoiceStop.ImageIndex = 12;
            this.btnVoiceStop.Name = "btnVoiceStop";
            this.btnVoiceStop.Text = "停止";
            // 
            // btnVoiceType
            // 
            this.btnVoiceType.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVoiceType.ImageIndex = 14;
            this.btnVoiceType.Name = "btnVoiceType";
            this.btnVoiceType.Text = "声音选择";
            // 
            // itemContainer23
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.ItemSpacing = 15;
            this.itemContainer23.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sldRate,
            this.sldVolume});
            // 
            // sldRate
            // 
            this.sldRate.LabelWidth = 40;
            this.sldRate.Name = "sldRate";
            this.sldRate.Text = "语速";
            this.sldRate.Value = 0;
            this.sldRate.Width = 140;
            this.sldRate.ValueChanged += new System.EventHandler(this.sldRate_ValueChanged);
            // 
            // sldVolume
            // 
            this.sldVolume.LabelWidth = 40;
            this.sldVolume.Name = "sldVolume";
            this.sldVolume.Text = "音量";
            this.sldVolume.Value = 0;
            this.sldVolume.Width = 140;
            this.sldVolume.ValueChanged += new System.EventHandler(this.sldVolume_ValueChanged);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(192, 60);
            this.panel5.TabIndex = 1;
            // 
            // buttonItem4
            // 
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "buttonItem4";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "buttonItem5";
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "labelItem2";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.panLeft);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(192, 580);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 29;
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.cboCustomFont});
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "艺术字体";
            // 
            // cboCustomFont
            // 
            this.cboCustomFont.ComboWidth = 122;
            this.cboCustomFont.DropDownHeight = 106;
            this.cboCustomFont.ItemHeight = 16;
            this.cboCustomFont.Name = "cboCustomFont";
            this.cboCustomFont.Text = "comboBoxItem1";
            this.cboCustomFont.SelectedIndexChanged += new System.EventHandler(this.cboCustomFont_SelectedIndexChanged);
            // 
            // RichTxtConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "RichTxtConfigure";
            this.Size = new System.Drawing.Size(192, 580);
            this.panLeft.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panLeft;
        private System.Windows.Forms.Panel panel6;
        private DevComponents.DotNetBar.ItemPanel itemLeft;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem btnColor;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.ButtonItem btnBold;
        private DevComponents.DotNetBar.ButtonItem btnFontColor;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ComboBoxItem cboFont;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.SliderItem cboFontSize;
        private DevComponents.DotNetBar.SliderItem sldLine;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ButtonItem btnVoiceStart;
        private DevComponents.DotNetBar.ButtonItem btnVoicePause;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.ButtonItem btnVoiceStop;
        private DevComponents.DotNetBar.ButtonItem btnVoiceType;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.SliderItem sldRate;
        private DevComponents.DotNetBar.SliderItem sldVolume;
        private System.Windows.Forms.Panel panel5;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ImageList imgBar;
        private DevComponents.DotNetBar.Command commandVoiceType;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ComboBoxItem cboCustomFont;
    }
}
