namespace CYVEREX.Book.Windows
{
    partial class LibraryBrowse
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibraryBrowse));
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.itemAll = new DevComponents.DotNetBar.SuperTabItem();
            this.imgWeb = new System.Windows.Forms.ImageList(this.components);
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemWord = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemProcess = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.itemOrder = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemDate = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.itemWeb = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.itemBar = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.btnAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPager = new DevComponents.DotNetBar.ItemContainer();
            this.criProcess = new DevComponents.DotNetBar.CircularProgressItem();
            this.comPage = new DevComponents.DotNetBar.Command(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeBooks = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader7 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.cmdWeb = new DevComponents.DotNetBar.Command(this.components);
            this.cmdButtonPage = new DevComponents.DotNetBar.Command(this.components);
            this.commandBook = new DevComponents.DotNetBar.Command(this.components);
            this.itemPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).BeginInit();
            this.SuspendLayout();
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.itemPanel1.BackgroundStyle.BackColorGradientAngle = 90;
            this.itemPanel1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.itemPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Controls.Add(this.tabMain);
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.Images = this.imgWeb;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.itemWord,
            this.itemProcess,
            this.itemOrder,
            this.itemDate,
            this.itemWeb,
            this.itemBar});
            this.itemPanel1.ItemSpacing = 3;
            this.itemPanel1.ItemTemplate = this.tabMain.ControlBox.CloseBox;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(883, 216);
            this.itemPanel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.itemPanel1.TabIndex = 0;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // tabMain.ControlBox
            // 
            this.tabMain.ControlBox.CloseBox.GlobalItem = false;
            this.tabMain.ControlBox.CloseBox.Name = "";
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Location = new System.Drawing.Point(72, 2);
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = true;
            this.tabMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabMain.SelectedTabIndex = -1;
            this.tabMain.Size = new System.Drawing.Size(722, 57);
            this.tabMain.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.TabIndex = 0;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemAll});
            this.tabMain.Text = "superTabControl1";
            this.tabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.buttonX1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(722, 29);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.itemAll;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonX1.Location = new System.Drawing.Point(4, 4);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(63, 20);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.buttonX1.TabIndex = 0;
            this.buttonX1.Text = "全部";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // itemAll
            // 
            this.itemAll.AttachedControl = this.superTabControlPanel1;
            this.itemAll.GlobalItem = false;
            this.itemAll.Name = "itemAll";
            this.itemAll.Text = "全部";
            // 
            // imgWeb
            // 
            this.imgWeb.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWeb.ImageStream")));
            this.imgWeb.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWeb.Images.SetKeyName(0, "common_24.png");
            this.imgWeb.Images.SetKeyName(1, "have24.png");
            this.imgWeb.Images.SetKeyName(2, "no24.png");
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.controlContainerItem1});
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = "小说分类：";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.BeginGroup = true;
            this.controlContainerItem1.Control = this.tabMain;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            this.controlContainerItem1.Text = "controlContainerItem1";
            // 
            // itemWord
            // 
            this.itemWord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemWord.ItemSpacing = 3;
            this.itemWord.Name = "itemWord";
            this.itemWord.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "小说字数：";
            // 
            // itemProcess
            // 
            this.itemProcess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemProcess.ItemSpacing = 3;
            this.itemProcess.Name = "itemProcess";
            this.itemProcess.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3});
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "写作进度：";
            // 
            // itemOrder
            // 
            this.itemOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemOrder.ItemSpacing = 3;
            this.itemOrder.Name = "itemOrder";
            this.itemOrder.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1});
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "排序方式：";
            // 
            // itemDate
            // 
            this.itemDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemDate.ItemSpacing = 3;
            this.itemDate.Name = "itemDate";
            this.itemDate.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Text = "更新时间：";
            // 
            // itemWeb
            // 
            this.itemWeb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemWeb.ItemSpacing = 3;
            this.itemWeb.Name = "itemWeb";
            this.itemWeb.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6});
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.Text = "网站实时：";
            // 
            // itemBar
            // 
            this.itemBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemBar.Name = "itemBar";
            this.itemBar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.itemPager,
            this.criProcess});
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.ItemSpacing = 3;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.btnAll,
            this.buttonItem3,
            this.buttonItem5});
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.Text = "分页浏览：";
            // 
            // btnAll
            // 
            this.btnAll.BeginGroup = true;
            this.btnAll.Name = "btnAll";
            this.btnAll.Text = "<span width=\"40\"  align=\"center\">[首页]</span >";
            this.btnAll.Visible = false;
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "<span width=\"40\"  align=\"center\">[上页]</span >";
            this.buttonItem3.Visible = false;
            // 
            // buttonItem5
            // 
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "<span width=\"40\"  align=\"center\">[下页]</span >";
            this.buttonItem5.Visible = false;
            // 
            // itemPager
            // 
            this.itemPager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPager.ItemSpacing = 3;
            this.itemPager.Name = "itemPager";
            // 
            // criProcess
            // 
            this.criProcess.BeginGroup = true;
            this.criProcess.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.criProcess.Name = "criProcess";
            // 
            // comPage
            // 
            this.comPage.Name = "comPage";
            this.comPage.Executed += new System.EventHandler(this.comPage_Executed);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeBooks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 216);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(883, 144);
            this.panel1.TabIndex = 1;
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
            this.treeBooks.Columns.Add(this.columnHeader1);
            this.treeBooks.Columns.Add(this.columnHeader2);
            this.treeBooks.Columns.Add(this.columnHeader7);
            this.treeBooks.Columns.Add(this.columnHeader6);
            this.treeBooks.Columns.Add(this.columnHeader3);
            this.treeBooks.Columns.Add(this.columnHeader4);
            this.treeBooks.Columns.Add(this.columnHeader5);
            this.treeBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBooks.DragDropEnabled = false;
            this.treeBooks.DragDropNodeCopyEnabled = false;
            this.treeBooks.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this.treeBooks.ExpandWidth = 20;
            this.treeBooks.HotTracking = true;
            this.treeBooks.Location = new System.Drawing.Point(0, 0);
            this.treeBooks.Name = "treeBooks";
            this.treeBooks.NodesConnector = this.nodeConnector1;
            this.treeBooks.NodeSpacing = 10;
            this.treeBooks.NodeStyle = this.elementStyle1;
            this.treeBooks.PathSeparator = ";";
            this.treeBooks.Size = new System.Drawing.Size(883, 144);
            this.treeBooks.Styles.Add(this.elementStyle1);
            this.treeBooks.TabIndex = 15;
            this.treeBooks.Text = "advTree1";
            this.treeBooks.TileSize = new System.Drawing.Size(184, 50);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "作品名称";
            this.columnHeader1.Width.Absolute = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "作品类别";
            this.columnHeader2.Width.Absolute = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.Text = "网站";
            this.columnHeader7.Width.Absolute = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Text = "最新章节";
            this.columnHeader6.Width.Absolute = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "作者";
            this.columnHeader3.Width.Absolute = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "更新时间";
            this.columnHeader4.Width.Absolute = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "字数";
            this.columnHeader5.Width.Absolute = 100;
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
            // cmdWeb
            // 
            this.cmdWeb.Name = "cmdWeb";
            this.cmdWeb.Executed += new System.EventHandler(this.cmdWeb_Executed);
            // 
            // cmdButtonPage
            // 
            this.cmdButtonPage.Name = "cmdButtonPage";
            this.cmdButtonPage.Executed += new System.EventHandler(this.cmdButtonPage_Executed);
            // 
            // commandBook
            // 
            this.commandBook.Name = "commandBook";
            this.commandBook.Executed += new System.EventHandler(this.commandBook_Executed);
            // 
            // LibraryBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itemPanel1);
            this.Name = "LibraryBrowse";
            this.Size = new System.Drawing.Size(883, 360);
            this.Load += new System.EventHandler(this.LibraryBrowse_Load);
            this.Resize += new System.EventHandler(this.LibraryBrowse_Resize);
            this.itemPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemWord;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemProcess;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.SuperTabControl tabMain;
        private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
        private DevComponents.DotNetBar.ItemContainer itemOrder;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ItemContainer itemDate;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.AdvTree.AdvTree treeBooks;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.Command comPage;
        private DevComponents.DotNetBar.ItemContainer itemWeb;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private System.Windows.Forms.ImageList imgWeb;
        private DevComponents.DotNetBar.ItemContainer itemBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem btnAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ItemContainer itemPager;
        private DevComponents.DotNetBar.CircularProgressItem criProcess;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.ColumnHeader columnHeader6;
        private DevComponents.DotNetBar.Command cmdWeb;
        private DevComponents.AdvTree.ColumnHeader columnHeader7;
        private DevComponents.DotNetBar.Command cmdButtonPage;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.SuperTabItem itemAll;
        private DevComponents.DotNetBar.Command commandBook;
    }
}
