namespace CYVEREX.Book.Windows
{
    partial class ExportTxtBook
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkYF = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkChapter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBook = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkAutoDown = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNoImage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkChapterName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkNumber = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpBook = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.treeChapters = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.comandBar = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.proExport = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.chkTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnHidden = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtLocalPath = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.sfDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.grpBook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeChapters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.chkYF);
            this.groupPanel1.Controls.Add(this.chkChapter);
            this.groupPanel1.Controls.Add(this.chkBook);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(383, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(300, 153);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "文件设置";
            // 
            // chkYF
            // 
            this.chkYF.BackColor = System.Drawing.Color.Transparent;
            this.chkYF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkYF.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkYF.Location = new System.Drawing.Point(41, 93);
            this.chkYF.Name = "chkYF";
            this.chkYF.Size = new System.Drawing.Size(236, 23);
            this.chkYF.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkYF.TabIndex = 2;
            this.chkYF.Text = "导出一凡电子书";
            // 
            // chkChapter
            // 
            this.chkChapter.BackColor = System.Drawing.Color.Transparent;
            this.chkChapter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkChapter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkChapter.Checked = true;
            this.chkChapter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChapter.CheckValue = "Y";
            this.chkChapter.Location = new System.Drawing.Point(41, 52);
            this.chkChapter.Name = "chkChapter";
            this.chkChapter.Size = new System.Drawing.Size(236, 23);
            this.chkChapter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkChapter.TabIndex = 1;
            this.chkChapter.Text = "每章节生成一个文件（文件夹）";
            // 
            // chkBook
            // 
            this.chkBook.BackColor = System.Drawing.Color.Transparent;
            this.chkBook.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBook.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkBook.Location = new System.Drawing.Point(41, 11);
            this.chkBook.Name = "chkBook";
            this.chkBook.Size = new System.Drawing.Size(236, 23);
            this.chkBook.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBook.TabIndex = 0;
            this.chkBook.Text = "生成单文件";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.chkAutoDown);
            this.groupPanel2.Controls.Add(this.chkNoImage);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(383, 162);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(300, 132);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 3;
            this.groupPanel2.Text = "下载设置";
            // 
            // chkAutoDown
            // 
            this.chkAutoDown.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoDown.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkAutoDown.Checked = true;
            this.chkAutoDown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoDown.CheckValue = "Y";
            this.chkAutoDown.Location = new System.Drawing.Point(41, 68);
            this.chkAutoDown.Name = "chkAutoDown";
            this.chkAutoDown.Size = new System.Drawing.Size(250, 23);
            this.chkAutoDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkAutoDown.TabIndex = 1;
            this.chkAutoDown.Text = "未下载章节自动搜索下载";
            // 
            // chkNoImage
            // 
            this.chkNoImage.BackColor = System.Drawing.Color.Transparent;
            this.chkNoImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNoImage.Checked = true;
            this.chkNoImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoImage.CheckValue = "Y";
            this.chkNoImage.Location = new System.Drawing.Point(41, 19);
            this.chkNoImage.Name = "chkNoImage";
            this.chkNoImage.Size = new System.Drawing.Size(250, 23);
            this.chkNoImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNoImage.TabIndex = 0;
            this.chkNoImage.Text = "图片章节自动搜索下载为文字(耗时较长)";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.chkChapterName);
            this.groupPanel3.Controls.Add(this.chkNumber);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(383, 300);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(300, 137);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 4;
            this.groupPanel3.Text = "命名设置";
            // 
            // chkChapterName
            // 
            this.chkChapterName.BackColor = System.Drawing.Color.Transparent;
            this.chkChapterName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkChapterName.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkChapterName.Checked = true;
            this.chkChapterName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChapterName.CheckValue = "Y";
            this.chkChapterName.Location = new System.Drawing.Point(41, 68);
            this.chkChapterName.Name = "chkChapterName";
            this.chkChapterName.Size = new System.Drawing.Size(250, 23);
            this.chkChapterName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkChapterName.TabIndex = 3;
            this.chkChapterName.Text = "序号和章节名称";
            // 
            // chkNumber
            // 
            this.chkNumber.BackColor = System.Drawing.Color.Transparent;
            this.chkNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkNumber.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkNumber.Location = new System.Drawing.Point(41, 17);
            this.chkNumber.Name = "chkNumber";
            this.chkNumber.Size = new System.Drawing.Size(241, 23);
            this.chkNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkNumber.TabIndex = 2;
            this.chkNumber.Text = "以序号命名";
            // 
            // grpBook
            // 
            this.grpBook.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpBook.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpBook.Controls.Add(this.treeChapters);
            this.grpBook.Controls.Add(this.bar1);
            this.grpBook.DrawTitleBox = false;
            this.grpBook.Location = new System.Drawing.Point(3, 3);
            this.grpBook.Name = "grpBook";
            this.grpBook.Size = new System.Drawing.Size(374, 434);
            this.grpBook.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpBook.Style.BackColorGradientAngle = 90;
            this.grpBook.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpBook.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBook.Style.BorderBottomWidth = 1;
            this.grpBook.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpBook.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBook.Style.BorderLeftWidth = 1;
            this.grpBook.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBook.Style.BorderRightWidth = 1;
            this.grpBook.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpBook.Style.BorderTopWidth = 1;
            this.grpBook.Style.CornerDiameter = 4;
            this.grpBook.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpBook.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpBook.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpBook.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpBook.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBook.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpBook.TabIndex = 5;
            this.grpBook.Text = "书籍章节[未加载]";
            // 
            // treeChapters
            // 
            this.treeChapters.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeChapters.AllowDrop = true;
            this.treeChapters.BackColor = System.Drawing.SystemColors.Window;
            this.treeChapters.BackgroundStyle.Class = "TreeBorderKey";
            this.treeChapters.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeChapters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeChapters.HotTracking = true;
            this.treeChapters.Location = new System.Drawing.Point(0, 25);
            this.treeChapters.Name = "treeChapters";
            this.treeChapters.NodesConnector = this.nodeConnector1;
            this.treeChapters.NodeSpacing = 5;
            this.treeChapters.NodeStyle = this.elementStyle1;
            this.treeChapters.PathSeparator = ";";
            this.treeChapters.Size = new System.Drawing.Size(368, 385);
            this.treeChapters.Styles.Add(this.elementStyle1);
            this.treeChapters.TabIndex = 2;
            this.treeChapters.Text = "advTree1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("宋体", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem2,
            this.buttonItem3});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(368, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 1;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Command = this.comandBar;
            this.buttonItem1.CommandParameter = "All";
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "全选";
            // 
            // comandBar
            // 
            this.comandBar.Name = "comandBar";
            this.comandBar.Executed += new System.EventHandler(this.comandBar_Executed);
            // 
            // buttonItem2
            // 
            this.buttonItem2.BeginGroup = true;
            this.buttonItem2.Command = this.comandBar;
            this.buttonItem2.CommandParameter = "Fan";
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "反选";
            // 
            // buttonItem3
            // 
            this.buttonItem3.BeginGroup = true;
            this.buttonItem3.Command = this.comandBar;
            this.buttonItem3.CommandParameter = "NoRead";
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "选择上次阅读后续章节";
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStart.Location = new System.Drawing.Point(580, 489);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(97, 23);
            this.btnStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStart.TabIndex = 6;
            this.btnStart.Text = "开始导出";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // proExport
            // 
            this.proExport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.proExport.Location = new System.Drawing.Point(16, 532);
            this.proExport.Name = "proExport";
            this.proExport.Size = new System.Drawing.Size(667, 23);
            this.proExport.TabIndex = 7;
            this.proExport.Text = "导出进度";
            this.proExport.TextVisible = true;
            // 
            // chkTip
            // 
            this.chkTip.BackColor = System.Drawing.Color.Transparent;
            this.chkTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTip.Checked = true;
            this.chkTip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTip.CheckValue = "Y";
            this.chkTip.Location = new System.Drawing.Point(179, 489);
            this.chkTip.Name = "chkTip";
            this.chkTip.Size = new System.Drawing.Size(155, 23);
            this.chkTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTip.TabIndex = 9;
            this.chkTip.Text = "导出完毕后提示我";
            this.chkTip.CheckedChanged += new System.EventHandler(this.chkTip_CheckedChanged);
            // 
            // btnHidden
            // 
            this.btnHidden.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHidden.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHidden.Location = new System.Drawing.Point(355, 489);
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(97, 23);
            this.btnHidden.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHidden.TabIndex = 10;
            this.btnHidden.Text = "隐藏";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnStop);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.txtLocalPath);
            this.panelEx1.Controls.Add(this.grpBook);
            this.panelEx1.Controls.Add(this.btnHidden);
            this.panelEx1.Controls.Add(this.btnStart);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.chkTip);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.proExport);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(698, 568);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 11;
            // 
            // btnStop
            // 
            this.btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(467, 489);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(97, 23);
            this.btnStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStop.TabIndex = 12;
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(16, 447);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(83, 23);
            this.labelX2.TabIndex = 11;
            this.labelX2.Text = "<font color='red' size='12'>*</font> 存放路径：";
            // 
            // txtLocalPath
            // 
            this.txtLocalPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLocalPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLocalPath.BackgroundStyle.Class = "TextBoxBorder";
            this.txtLocalPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLocalPath.ButtonCustom.Visible = true;
            this.txtLocalPath.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLocalPath.Location = new System.Drawing.Point(93, 447);
            this.txtLocalPath.Name = "txtLocalPath";
            this.txtLocalPath.ReadOnly = true;
            this.txtLocalPath.Size = new System.Drawing.Size(590, 21);
            this.txtLocalPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.txtLocalPath.TabIndex = 5;
            this.txtLocalPath.Text = "";
            this.txtLocalPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLocalPath.ButtonCustomClick += new System.EventHandler(this.txtLocalPath_ButtonCustomClick);
            //
            // ExportTxtBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "ExportTxtBook";
            this.Size = new System.Drawing.Size(698, 568);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.grpBook.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeChapters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkChapter;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBook;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoDown;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkNoImage;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkChapterName;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkNumber;
        private DevComponents.DotNetBar.Controls.GroupPanel grpBook;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonX btnStart;
        private DevComponents.DotNetBar.Controls.ProgressBarX proExport;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTip;
        private DevComponents.DotNetBar.ButtonX btnHidden;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.TextBoxDropDown txtLocalPath;
        private DevComponents.DotNetBar.ButtonX btnStop;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.FolderBrowserDialog fbDialog;
        private DevComponents.AdvTree.AdvTree treeChapters;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Command comandBar;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkYF;
        private System.Windows.Forms.SaveFileDialog sfDialog;
    }
}
