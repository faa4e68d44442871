namespace CYVEREX.Book.Windows
{
    partial class MyReadBook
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyReadBook));
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bookDetails1 = new CYVEREX.Book.Windows.BookDetails();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.imgTreeChapter = new System.Windows.Forms.ImageList(this.components);
            this.toolMainBar = new DevComponents.DotNetBar.Bar();
            this.imgToolBar = new System.Windows.Forms.ImageList(this.components);
            this.btnStart = new DevComponents.DotNetBar.ButtonItem();
            this.comandBar = new DevComponents.DotNetBar.Command(this.components);
            this.btnPause = new DevComponents.DotNetBar.ButtonItem();
            this.bbtnSearch = new DevComponents.DotNetBar.ButtonItem();
            this.btnReadBook = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.txtSearch = new DevComponents.DotNetBar.TextBoxItem();
            this.treeMyBook = new DevComponents.AdvTree.AdvTree();
            this.colName = new DevComponents.AdvTree.ColumnHeader();
            this.colWebName = new DevComponents.AdvTree.ColumnHeader();
            this.colReadDate = new DevComponents.AdvTree.ColumnHeader();
            this.colProcess = new DevComponents.AdvTree.ColumnHeader();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.menuBook = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.imgBook = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolMainBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeMyBook)).BeginInit();
            this.treeMyBook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            // 
            // 
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(299, 513);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 2;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.panel1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(299, 485);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bookDetails1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 485);
            this.panel1.TabIndex = 3;
            // 
            // bookDetails1
            // 
            this.bookDetails1.DetailBook = null;
            this.bookDetails1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bookDetails1.Location = new System.Drawing.Point(0, 0);
            this.bookDetails1.Name = "bookDetails1";
            this.bookDetails1.Size = new System.Drawing.Size(299, 485);
            this.bookDetails1.TabIndex = 0;
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "章节信息";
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
            // toolMainBar
            // 
            this.toolMainBar.AntiAlias = true;
            this.toolMainBar.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.toolMainBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolMainBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.toolMainBar.Font = new System.Drawing.Font("宋体", 9F);
            this.toolMainBar.Images = this.imgToolBar;
            this.toolMainBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStart,
            this.btnPause,
            this.bbtnSearch,
            this.btnReadBook,
            this.buttonItem12,
            this.btnDelete,
            this.buttonItem16,
            this.buttonItem15,
            this.txtSearch});
            this.toolMainBar.Location = new System.Drawing.Point(0, 0);
            this.toolMainBar.Name = "toolMainBar";
            this.toolMainBar.Size = new System.Drawing.Size(484, 33);
            this.toolMainBar.Stretch = true;
            this.toolMainBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.toolMainBar.TabIndex = 8;
            this.toolMainBar.TabStop = false;
            this.toolMainBar.Text = "bar3";
            // 
            // imgToolBar
            // 
            this.imgToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolBar.ImageStream")));
            this.imgToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolBar.Images.SetKeyName(0, "start32.png");
            this.imgToolBar.Images.SetKeyName(1, "redownload32.png");
            this.imgToolBar.Images.SetKeyName(2, "upload32.png");
            this.imgToolBar.Images.SetKeyName(3, "stop32.png");
            this.imgToolBar.Images.SetKeyName(4, "read32.png");
            this.imgToolBar.Images.SetKeyName(5, "SaveAs_32x32.png");
            this.imgToolBar.Images.SetKeyName(6, "delete32.png");
            this.imgToolBar.Images.SetKeyName(7, "all32.png");
            this.imgToolBar.Images.SetKeyName(8, "configure.png");
            this.imgToolBar.Images.SetKeyName(9, "html32.png");
            this.imgToolBar.Images.SetKeyName(10, "txt32.png");
            this.imgToolBar.Images.SetKeyName(11, "pdf32.png");
            this.imgToolBar.Images.SetKeyName(12, "chm32.png");
            this.imgToolBar.Images.SetKeyName(13, "changeweb32.png");
            this.imgToolBar.Images.SetKeyName(14, "start.png");
            this.imgToolBar.Images.SetKeyName(15, "search24.png");
            this.imgToolBar.Images.SetKeyName(16, "read24.png");
            // 
            // btnStart
            // 
            this.btnStart.Command = this.comandBar;
            this.btnStart.CommandParameter = "StartSelect";
            this.btnStart.Enabled = false;
            this.btnStart.ImageIndex = 0;
            this.btnStart.Name = "btnStart";
            this.btnStart.Text = "启动";
            this.btnStart.Tooltip = "开始下载更新";
            // 
            // comandBar
            // 
            this.comandBar.Name = "comandBar";
            this.comandBar.Executed += new System.EventHandler(this.comandBar_Executed);
            // 
            // btnPause
            // 
            this.btnPause.Command = this.comandBar;
            this.btnPause.CommandParameter = "PauseSelect";
            this.btnPause.Enabled = false;
            this.btnPause.ImageIndex = 3;
            this.btnPause.Name = "btnPause";
            this.btnPause.Text = "暂停下载";
            this.btnPause.Tooltip = "暂停下载";
            // 
            // bbtnSearch
            // 
            this.bbtnSearch.Command = this.comandBar;
            this.bbtnSearch.CommandParameter = "Search";
            this.bbtnSearch.Enabled = false;
            this.bbtnSearch.ImageIndex = 15;
            this.bbtnSearch.Name = "bbtnSearch";
            this.bbtnSearch.Text = "重新搜索";
            this.bbtnSearch.Tooltip = "重新搜索";
            // 
            // btnReadBook
            // 
            this.btnReadBook.Command = this.comandBar;
            this.btnReadBook.CommandParameter = "ReadBook";
            this.btnReadBook.Enabled = false;
            this.btnReadBook.ImageIndex = 16;
            this.btnReadBook.Name = "btnReadBook";
            this.btnReadBook.Text = "阅读";
            this.btnReadBook.Tooltip = "阅读小说【双击】";
            // 
            // buttonItem12
            // 
            this.buttonItem12.Command = this.comandBar;
            this.buttonItem12.CommandParameter = "ExportTxt";
            this.buttonItem12.Enabled = false;
            this.buttonItem12.ImageIndex = 5;
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Text = "电子书";
            this.buttonItem12.Tooltip = "另存为电子书";
            // 
            // btnDelete
            // 
            this.btnDelete.Command = this.comandBar;
            this.btnDelete.CommandParameter = "DeleteSelect";
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageIndex = 6;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除小说";
            this.btnDelete.Tooltip = "删除小说";
            // 
            // buttonItem16
            // 
            this.buttonItem16.ImageIndex = 7;
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem19,
            this.buttonItem17});
            this.buttonItem16.Text = "全部";
            this.buttonItem16.Tooltip = "全部书籍操作项";
            // 
            // buttonItem19
            // 
            this.buttonItem19.Command = this.comandBar;
            this.buttonItem19.CommandParameter = "StartAll";
            this.buttonItem19.ImageIndex = 0;
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.Text = "全部启动";
            // 
            // buttonItem17
            // 
            this.buttonItem17.Command = this.comandBar;
            this.buttonItem17.CommandParameter = "StopAll";
            this.buttonItem17.ImageIndex = 3;
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.Text = "全部暂停";
            // 
            // buttonItem15
            // 
            this.buttonItem15.Command = this.comandBar;
            this.buttonItem15.CommandParameter = "DownloadConfigure";
            this.buttonItem15.ImageIndex = 8;
            this.buttonItem15.Name = "buttonItem15";
            this.buttonItem15.Text = "下载设置";
            this.buttonItem15.Tooltip = "打开下载设置";
            // 
            // txtSearch
            // 
            this.txtSearch.AlwaysShowCaption = true;
            this.txtSearch.Caption = "筛选";
            this.txtSearch.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSearch.TextBoxWidth = 100;
            this.txtSearch.Tooltip = "筛选";
            this.txtSearch.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // treeMyBook
            // 
            this.treeMyBook.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeMyBook.AllowDrop = true;
            this.treeMyBook.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.treeMyBook.BackgroundStyle.Class = "TreeBorderKey";
            this.treeMyBook.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeMyBook.Columns.Add(this.colName);
            this.treeMyBook.Columns.Add(this.colWebName);
            this.treeMyBook.Columns.Add(this.colReadDate);
            this.treeMyBook.Columns.Add(this.colProcess);
            this.treeMyBook.Controls.Add(this.contextMenuBar1);
            this.treeMyBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMyBook.ExpandWidth = 2;
            this.treeMyBook.HotTracking = true;
            this.treeMyBook.ImageList = this.imgBook;
            this.treeMyBook.Location = new System.Drawing.Point(0, 0);
            this.treeMyBook.MultiNodeDragCountVisible = false;
            this.treeMyBook.MultiNodeDragDropAllowed = false;
            this.treeMyBook.MultiSelect = true;
            this.treeMyBook.Name = "treeMyBook";
            this.treeMyBook.NodesConnector = this.nodeConnector1;
            this.treeMyBook.NodeStyle = this.elementStyle1;
            this.treeMyBook.PathSeparator = ";";
            this.treeMyBook.Size = new System.Drawing.Size(484, 480);
            this.treeMyBook.Styles.Add(this.elementStyle1);
            this.treeMyBook.TabIndex = 9;
            this.treeMyBook.Text = "advTree1";
            this.treeMyBook.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeMyBook_NodeClick);
            this.treeMyBook.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeMyBook_NodeDoubleClick);
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.Text = "书名";
            this.colName.Width.Absolute = 300;
            // 
            // colWebName
            // 
            this.colWebName.Name = "colWebName";
            this.colWebName.Text = "网站/类别";
            this.colWebName.Width.Absolute = 80;
            // 
            // colReadDate
            // 
            this.colReadDate.Name = "colReadDate";
            this.colReadDate.Text = "阅读日期/更新日期";
            this.colReadDate.Width.Absolute = 180;
            // 
            // colProcess
            // 
            this.colProcess.Name = "colProcess";
            this.colProcess.Text = "进度";
            this.colProcess.Width.Absolute = 300;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("宋体", 9F);
            this.contextMenuBar1.Images = this.imgToolBar;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuBook});
            this.contextMenuBar1.Location = new System.Drawing.Point(48, 68);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(131, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.contextMenuBar1.TabIndex = 1;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // menuBook
            // 
            this.menuBook.AutoExpandOnClick = true;
            this.menuBook.Name = "menuBook";
            this.menuBook.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6});
            this.menuBook.Text = "buttonItem1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Command = this.comandBar;
            this.buttonItem1.CommandParameter = "Start";
            this.buttonItem1.Enabled = false;
            this.buttonItem1.ImageIndex = 14;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "启动";
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.Command = this.comandBar;
            this.buttonItem2.CommandParameter = "Pause";
            this.buttonItem2.Enabled = false;
            this.buttonItem2.ImageIndex = 3;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "暂停";
            // 
            // buttonItem3
            // 
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.Command = this.comandBar;
            this.buttonItem3.CommandParameter = "Search";
            this.buttonItem3.Enabled = false;
            this.buttonItem3.ImageIndex = 15;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "重新搜索";
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Command = this.comandBar;
            this.buttonItem4.CommandParameter = "ReadBook";
            this.buttonItem4.ImageIndex = 16;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "阅读";
            // 
            // buttonItem5
            // 
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.Command = this.comandBar;
            this.buttonItem5.CommandParameter = "ExportTxt";
            this.buttonItem5.ImageIndex = 10;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "导出";
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.Command = this.comandBar;
            this.buttonItem6.CommandParameter = "Delete";
            this.buttonItem6.ImageIndex = 6;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "删除";
            // 
            // imgBook
            // 
            this.imgBook.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBook.ImageStream")));
            this.imgBook.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBook.Images.SetKeyName(0, "bookNormal32.png");
            this.imgBook.Images.SetKeyName(1, "downloaded32.png");
            this.imgBook.Images.SetKeyName(2, "completed32.png");
            this.imgBook.Images.SetKeyName(3, "wait32.png");
            this.imgBook.Images.SetKeyName(4, "stop32.png");
            this.imgBook.Images.SetKeyName(5, "downloaderror32.png");
            this.imgBook.Images.SetKeyName(6, "waitforupload3232.png");
            this.imgBook.Images.SetKeyName(7, "updated.png");
            this.imgBook.Images.SetKeyName(8, "updateStop.png");
            this.imgBook.Images.SetKeyName(9, "updatdError.png");
            this.imgBook.Images.SetKeyName(10, "DownloadChapters32.png");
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
            // panel2
            // 
            this.panel2.Controls.Add(this.superTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(484, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(299, 513);
            this.panel2.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.toolMainBar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(484, 513);
            this.panel3.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.treeMyBook);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 33);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(484, 480);
            this.panel4.TabIndex = 12;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.CalendarDayBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.CalendarDayBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.Location = new System.Drawing.Point(481, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(3, 513);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 12;
            this.expandableSplitter1.TabStop = false;
            // 
            // MyReadBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "MyReadBook";
            this.Size = new System.Drawing.Size(783, 513);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolMainBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeMyBook)).EndInit();
            this.treeMyBook.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private System.Windows.Forms.Panel panel1;
        private BookDetails bookDetails1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.Bar toolMainBar;
        private DevComponents.DotNetBar.ButtonItem btnStart;
        private DevComponents.DotNetBar.ButtonItem bbtnSearch;
        private DevComponents.DotNetBar.ButtonItem btnPause;
        private DevComponents.DotNetBar.ButtonItem btnReadBook;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.TextBoxItem txtSearch;
        private DevComponents.AdvTree.AdvTree treeMyBook;
        private DevComponents.AdvTree.ColumnHeader colName;
        private DevComponents.AdvTree.ColumnHeader colWebName;
        private DevComponents.AdvTree.ColumnHeader colReadDate;
        private DevComponents.AdvTree.ColumnHeader colProcess;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ImageList imgTreeChapter;
        private System.Windows.Forms.ImageList imgToolBar;
        private System.Windows.Forms.ImageList imgBook;
        private DevComponents.DotNetBar.Command comandBar;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem menuBook;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
    }
}
