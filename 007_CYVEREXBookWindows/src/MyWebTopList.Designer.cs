namespace CYVEREX.Book.Windows
{
    partial class MyWebTopList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyWebTopList));
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.tabMain = new DevComponents.DotNetBar.SuperTabStrip();
            this.itemTop = new DevComponents.DotNetBar.ItemPanel();
            this.barPages = new DevComponents.DotNetBar.Bar();
            this.imgBar = new System.Windows.Forms.ImageList(this.components);
            this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.btnRead = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownload = new DevComponents.DotNetBar.ButtonItem();
            this.criProcess = new DevComponents.DotNetBar.CircularProgressItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeBooks = new DevComponents.AdvTree.AdvTree();
            this.colIndex = new DevComponents.AdvTree.ColumnHeader();
            this.colBookName = new DevComponents.AdvTree.ColumnHeader();
            this.colTypeName = new DevComponents.AdvTree.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.commandBook = new DevComponents.DotNetBar.Command(this.components);
            this.commangPage = new DevComponents.DotNetBar.Command(this.components);
            this.commandTop = new DevComponents.DotNetBar.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barPages)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonItem2
            // 
            this.buttonItem2.GlobalItem = false;
            this.buttonItem2.Name = "buttonItem2";
            // 
            // tabMain
            // 
            this.tabMain.AutoSelectAttachedControl = false;
            // 
            // 
            // 
            this.tabMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tabMain.ContainerControlProcessDialogKey = true;
            // 
            // 
            // 
            this.tabMain.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = true;
            this.tabMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabMain.SelectedTabIndex = -1;
            this.tabMain.Size = new System.Drawing.Size(744, 10);
            this.tabMain.TabCloseButtonHot = null;
            this.tabMain.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.TabIndex = 1;
            this.tabMain.Text = "superTabStrip1";
            this.tabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            // 
            // itemTop
            // 
            // 
            // 
            // 
            this.itemTop.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.itemTop.BackgroundStyle.BackColorGradientAngle = 90;
            this.itemTop.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.itemTop.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemTop.BackgroundStyle.BorderBottomWidth = 1;
            this.itemTop.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.itemTop.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemTop.BackgroundStyle.BorderLeftWidth = 1;
            this.itemTop.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemTop.BackgroundStyle.BorderRightWidth = 1;
            this.itemTop.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemTop.BackgroundStyle.BorderTopWidth = 1;
            this.itemTop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemTop.ContainerControlProcessDialogKey = true;
            this.itemTop.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemTop.ItemSpacing = 5;
            this.itemTop.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemTop.Location = new System.Drawing.Point(0, 0);
            this.itemTop.Name = "itemTop";
            this.itemTop.Size = new System.Drawing.Size(118, 417);
            this.itemTop.TabIndex = 3;
            this.itemTop.Text = "itemPanel1";
            // 
            // barPages
            // 
            this.barPages.AntiAlias = true;
            this.barPages.Dock = System.Windows.Forms.DockStyle.Top;
            this.barPages.Font = new System.Drawing.Font("宋体", 9F);
            this.barPages.Images = this.imgBar;
            this.barPages.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRefresh,
            this.btnRead,
            this.btnDownload,
            this.criProcess});
            this.barPages.Location = new System.Drawing.Point(0, 10);
            this.barPages.Name = "barPages";
            this.barPages.Size = new System.Drawing.Size(744, 41);
            this.barPages.Stretch = true;
            this.barPages.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barPages.TabIndex = 4;
            this.barPages.TabStop = false;
            this.barPages.Text = "bar1";
            // 
            // imgBar
            // 
            this.imgBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBar.ImageStream")));
            this.imgBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBar.Images.SetKeyName(0, "read32.png");
            this.imgBar.Images.SetKeyName(1, "downloaded32.png");
            this.imgBar.Images.SetKeyName(2, "updated.png");
            // 
            // btnRefresh
            // 
            this.btnRefresh.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRefresh.ImageIndex = 2;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "刷新";
            // 
            // btnRead
            // 
            this.btnRead.Name = "btnRead";
            this.btnRead.Text = "阅读";
            this.btnRead.Tooltip = "阅读";
            // 
            // btnDownload
            // 
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Text = "下载";
            this.btnDownload.Tooltip = "下载";
            // 
            // criProcess
            // 
            this.criProcess.Name = "criProcess";
            this.criProcess.Text = "未启动";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeBooks);
            this.panel1.Controls.Add(this.expandableSplitter1);
            this.panel1.Controls.Add(this.itemTop);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(744, 417);
            this.panel1.TabIndex = 5;
            // 
            // treeBooks
            // 
            this.treeBooks.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeBooks.AllowDrop = true;
            this.treeBooks.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.treeBooks.BackgroundStyle.Class = "TreeBorderKey";
            this.treeBooks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeBooks.Columns.Add(this.colIndex);
            this.treeBooks.Columns.Add(this.colBookName);
            this.treeBooks.Columns.Add(this.colTypeName);
            this.treeBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBooks.ExpandWidth = 5;
            this.treeBooks.HotTracking = true;
            this.treeBooks.ImageList = this.imageList1;
            this.treeBooks.Location = new System.Drawing.Point(124, 0);
            this.treeBooks.Name = "treeBooks";
            this.treeBooks.NodesConnector = this.nodeConnector1;
            this.treeBooks.NodeStyle = this.elementStyle1;
            this.treeBooks.PathSeparator = ";";
            this.treeBooks.Size = new System.Drawing.Size(620, 417);
            this.treeBooks.Styles.Add(this.elementStyle1);
            this.treeBooks.TabIndex = 5;
            this.treeBooks.Text = "advTree1";
            // 
            // colIndex
            // 
            this.colIndex.Name = "colIndex";
            this.colIndex.Text = "序号";
            this.colIndex.Width.Absolute = 150;
            // 
            // colBookName
            // 
            this.colBookName.Name = "colBookName";
            this.colBookName.Text = "书名";
            this.colBookName.Width.Absolute = 150;
            // 
            // colTypeName
            // 
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.Text = "类别";
            this.colTypeName.Width.Absolute = 150;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "book.png");
            this.imageList1.Images.SetKeyName(1, "bookNormal32.png");
            this.imageList1.Images.SetKeyName(2, "read32.png");
            this.imageList1.Images.SetKeyName(3, "downloaded32.png");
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
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Location = new System.Drawing.Point(118, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 417);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 4;
            this.expandableSplitter1.TabStop = false;
            // 
            // commandBook
            // 
            this.commandBook.Name = "commandBook";
            this.commandBook.Executed += new System.EventHandler(this.commandBook_Executed);
            // 
            // commangPage
            // 
            this.commangPage.Name = "commangPage";
            this.commangPage.Executed += new System.EventHandler(this.commangPage_Executed);
            // 
            // commandTop
            // 
            this.commandTop.Name = "commandTop";
            this.commandTop.Executed += new System.EventHandler(this.commandTop_Executed);
            // 
            // MyWebTopList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barPages);
            this.Controls.Add(this.tabMain);
            this.Name = "MyWebTopList";
            this.Size = new System.Drawing.Size(744, 468);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barPages)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.SuperTabStrip tabMain;
        private DevComponents.DotNetBar.ItemPanel itemTop;
        private DevComponents.DotNetBar.Bar barPages;
        private DevComponents.DotNetBar.ButtonItem btnRefresh;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.AdvTree.AdvTree treeBooks;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.ButtonItem btnRead;
        private DevComponents.DotNetBar.ButtonItem btnDownload;
        private DevComponents.DotNetBar.CircularProgressItem criProcess;
        private DevComponents.AdvTree.ColumnHeader colIndex;
        private DevComponents.AdvTree.ColumnHeader colBookName;
        private DevComponents.AdvTree.ColumnHeader colTypeName;
        private DevComponents.DotNetBar.Command commandBook;
        private DevComponents.DotNetBar.Command commangPage;
        private System.Windows.Forms.ImageList imgBar;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.Command commandTop;


    }
}
