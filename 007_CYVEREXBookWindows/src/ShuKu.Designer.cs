namespace CYVEREX.Book.Windows
{
    partial class ShuKu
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShuKu));
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.cmdKind = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem18 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.cboSearchType = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.txtBookName = new DevComponents.DotNetBar.TextBoxItem();
            this.btnSearch = new DevComponents.DotNetBar.ButtonItem();
            this.iconKind = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.itemKind = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.iconCategory = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.itemCategory = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.itemDate = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.btnTimeNo = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLastUpdate = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.itemOrder = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.cmdSort = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.itemProcess = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.cmdStatus = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.itemBar = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.btnAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPager = new DevComponents.DotNetBar.ItemContainer();
            this.criProcess = new DevComponents.DotNetBar.CircularProgressItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeBooks = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.cmdButtonPage = new DevComponents.DotNetBar.Command(this.components);
            this.commandBook = new DevComponents.DotNetBar.Command(this.components);
            this.cmdCategory = new DevComponents.DotNetBar.Command(this.components);
            this.cmdCategorySecond = new DevComponents.DotNetBar.Command(this.components);
            this.imgBookType = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).BeginInit();
            this.SuspendLayout();
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.itemPanel1.BackgroundStyle.BackColorGradientAngle = 90;
            this.itemPanel1.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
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
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.iconKind,
            this.iconCategory,
            this.itemDate,
            this.itemOrder,
            this.itemProcess,
            this.itemBar});
            this.itemPanel1.ItemSpacing = 3;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(883, 174);
            this.itemPanel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.itemPanel1.TabIndex = 0;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.buttonItem17,
            this.buttonItem18,
            this.buttonItem19,
            this.labelItem2,
            this.itemContainer1});
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.Text = "频    道：";
            // 
            // buttonItem17
            // 
            this.buttonItem17.Checked = true;
            this.buttonItem17.Command = this.cmdKind;
            this.buttonItem17.CommandParameter = "1";
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.OptionGroup = "Kind";
            this.buttonItem17.Text = "<span width=\"80\" align=\"center\">文学</span >";
            // 
            // cmdKind
            // 
            this.cmdKind.Name = "cmdKind";
            this.cmdKind.Executed += new System.EventHandler(this.cmdKind_Executed);
            // 
            // buttonItem18
            // 
            this.buttonItem18.BeginGroup = true;
            this.buttonItem18.Command = this.cmdKind;
            this.buttonItem18.CommandParameter = "2";
            this.buttonItem18.Name = "buttonItem18";
            this.buttonItem18.OptionGroup = "Kind";
            this.buttonItem18.Text = "<span width=\"80\" align=\"center\">男频</span >";
            // 
            // buttonItem19
            // 
            this.buttonItem19.BeginGroup = true;
            this.buttonItem19.Command = this.cmdKind;
            this.buttonItem19.CommandParameter = "3";
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.OptionGroup = "Kind";
            this.buttonItem19.Text = "<span width=\"80\" align=\"center\">女频</span >";
            // 
            // labelItem2
            // 
            this.labelItem2.BeginGroup = true;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "      ";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.cboSearchType,
            this.txtBookName,
            this.btnSearch});
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = "选择搜索类型：";
            // 
            // cboSearchType
            // 
            this.cboSearchType.ComboWidth = 100;
            this.cboSearchType.DropDownHeight = 106;
            this.cboSearchType.ItemHeight = 16;
            this.cboSearchType.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.cboSearchType.Name = "cboSearchType";
            this.cboSearchType.Text = "comboBoxItem1";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "书名";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "作者";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "综合";
            // 
            // txtBookName
            // 
            this.txtBookName.KeyTips = "书名/作者/综合";
            this.txtBookName.Name = "txtBookName";
            this.txtBookName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBookName.TextBoxWidth = 100;
            this.txtBookName.Tooltip = "书名/作者/标签";
            this.txtBookName.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // btnSearch
            // 
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "立刻搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // iconKind
            // 
            this.iconKind.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iconKind.Name = "iconKind";
            this.iconKind.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9,
            this.itemKind});
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.Text = "分    类：";
            // 
            // itemKind
            // 
            this.itemKind.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemKind.Name = "itemKind";
            this.itemKind.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem6});
            // 
            // buttonItem6
            // 
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "不限";
            // 
            // iconCategory
            // 
            this.iconCategory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iconCategory.Name = "iconCategory";
            this.iconCategory.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.itemCategory});
            // 
            // labelItem10
            // 
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.Text = "详细分类：";
            // 
            // itemCategory
            // 
            this.itemCategory.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemCategory.BeginGroup = true;
            this.itemCategory.Name = "itemCategory";
            this.itemCategory.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem7});
            // 
            // buttonItem7
            // 
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "不限";
            // 
            // itemDate
            // 
            this.itemDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemDate.ItemSpacing = 3;
            this.itemDate.Name = "itemDate";
            this.itemDate.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.btnTimeNo,
            this.buttonItem2,
            this.buttonItem4,
            this.buttonItem8});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Text = "更新时间：";
            // 
            // btnTimeNo
            // 
            this.btnTimeNo.Checked = true;
            this.btnTimeNo.Command = this.cmdLastUpdate;
            this.btnTimeNo.CommandParameter = "0";
            this.btnTimeNo.Name = "btnTimeNo";
            this.btnTimeNo.OptionGroup = "UpdateDate";
            this.btnTimeNo.Text = "<span width=\"80\" align=\"center\">不限</span >";
            // 
            // cmdLastUpdate
            // 
            this.cmdLastUpdate.Name = "cmdLastUpdate";
            this.cmdLastUpdate.Executed += new System.EventHandler(this.cmdLastUpdate_Executed);
            // 
            // buttonItem2
            // 
            this.buttonItem2.BeginGroup = true;
            this.buttonItem2.Command = this.cmdLastUpdate;
            this.buttonItem2.CommandParameter = "1";
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.OptionGroup = "UpdateDate";
            this.buttonItem2.Text = "<span width=\"80\" align=\"center\">一周内</span >";
            // 
            // buttonItem4
            // 
            this.buttonItem4.BeginGroup = true;
            this.buttonItem4.Command = this.cmdLastUpdate;
            this.buttonItem4.CommandParameter = "2";
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.OptionGroup = "UpdateDate";
            this.buttonItem4.Text = "<span width=\"80\" align=\"center\">一月内</span >";
            // 
            // buttonItem8
            // 
            this.buttonItem8.BeginGroup = true;
            this.buttonItem8.Command = this.cmdLastUpdate;
            this.buttonItem8.CommandParameter = "3";
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.OptionGroup = "UpdateDate";
            this.buttonItem8.Text = "<span width=\"80\" align=\"center\">一年内</span >";
            // 
            // itemOrder
            // 
            this.itemOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemOrder.ItemSpacing = 3;
            this.itemOrder.Name = "itemOrder";
            this.itemOrder.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.buttonItem1,
            this.buttonItem9,
            this.buttonItem10,
            this.buttonItem11,
            this.buttonItem12,
            this.buttonItem13});
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "排序方式：";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Checked = true;
            this.buttonItem1.Command = this.cmdSort;
            this.buttonItem1.CommandParameter = "0";
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.OptionGroup = "Sort";
            this.buttonItem1.Text = "<span width=\"80\" align=\"center\">不限</span >";
            // 
            // cmdSort
            // 
            this.cmdSort.Name = "cmdSort";
            this.cmdSort.Executed += new System.EventHandler(this.cmdSort_Executed);
            // 
            // buttonItem9
            // 
            this.buttonItem9.BeginGroup = true;
            this.buttonItem9.Command = this.cmdSort;
            this.buttonItem9.CommandParameter = "score";
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.OptionGroup = "Sort";
            this.buttonItem9.Text = "<span width=\"80\" align=\"center\">评分</span >";
            // 
            // buttonItem10
            // 
            this.buttonItem10.BeginGroup = true;
            this.buttonItem10.Command = this.cmdSort;
            this.buttonItem10.CommandParameter = "clickcount";
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.OptionGroup = "Sort";
            this.buttonItem10.Text = "<span width=\"80\" align=\"center\">总点击</span >";
            // 
            // buttonItem11
            // 
            this.buttonItem11.BeginGroup = true;
            this.buttonItem11.Command = this.cmdSort;
            this.buttonItem11.CommandParameter = "monthclickcount";
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.OptionGroup = "Sort";
            this.buttonItem11.Text = "<span width=\"80\" align=\"center\">月点击</span >";
            // 
            // buttonItem12
            // 
            this.buttonItem12.BeginGroup = true;
            this.buttonItem12.Command = this.cmdSort;
            this.buttonItem12.CommandParameter = "recommended";
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.OptionGroup = "Sort";
            this.buttonItem12.Text = "<span width=\"80\" align=\"center\">总推荐</span >";
            // 
            // buttonItem13
            // 
            this.buttonItem13.BeginGroup = true;
            this.buttonItem13.Command = this.cmdSort;
            this.buttonItem13.CommandParameter = "monthrecommended";
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.OptionGroup = "Sort";
            this.buttonItem13.Text = "<span width=\"80\" align=\"center\">月推荐</span >";
            // 
            // itemProcess
            // 
            this.itemProcess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemProcess.ItemSpacing = 3;
            this.itemProcess.Name = "itemProcess";
            this.itemProcess.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.buttonItem14,
            this.buttonItem15,
            this.buttonItem16});
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "写作进度：";
            // 
            // buttonItem14
            // 
            this.buttonItem14.Checked = true;
            this.buttonItem14.Command = this.cmdStatus;
            this.buttonItem14.CommandParameter = "0";
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.OptionGroup = "Status";
            this.buttonItem14.Text = "<span width=\"80\" align=\"center\">不限</span >";
            // 
            // cmdStatus
            // 
            this.cmdStatus.Name = "cmdStatus";
            this.cmdStatus.Executed += new System.EventHandler(this.cmdStatus_Executed);
            // 
            // buttonItem15
            // 
            this.buttonItem15.BeginGroup = true;
            this.buttonItem15.Command = this.cmdStatus;
            this.buttonItem15.CommandParameter = "1";
            this.buttonItem15.Name = "buttonItem15";
            this.buttonItem15.OptionGroup = "Status";
            this.buttonItem15.Text = "<span width=\"80\" align=\"center\">连载中</span >";
            // 
            // buttonItem16
            // 
            this.buttonItem16.BeginGroup = true;
            this.buttonItem16.Command = this.cmdStatus;
            this.buttonItem16.CommandParameter = "2";
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.OptionGroup = "Status";
            this.buttonItem16.Text = "<span width=\"80\" align=\"center\">完本</span >";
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
            this.criProcess.Text = "还未加载任何书籍";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeBooks);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(883, 186);
            this.panel1.TabIndex = 1;
            // 
            // treeBooks
            // 
            this.treeBooks.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeBooks.AllowDrop = true;
            this.treeBooks.BackColor = System.Drawing.SystemColors.Window;
            this.treeBooks.BackgroundStyle.Class = "TreeBorderKey";
            this.treeBooks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBooks.DragDropEnabled = false;
            this.treeBooks.DragDropNodeCopyEnabled = false;
            this.treeBooks.HotTracking = true;
            this.treeBooks.Location = new System.Drawing.Point(0, 0);
            this.treeBooks.Name = "treeBooks";
            this.treeBooks.NodeHorizontalSpacing = 10;
            this.treeBooks.NodesConnector = this.nodeConnector1;
            this.treeBooks.NodeSpacing = 10;
            this.treeBooks.NodeStyle = this.elementStyle1;
            this.treeBooks.PathSeparator = ";";
            this.treeBooks.Size = new System.Drawing.Size(883, 186);
            this.treeBooks.Styles.Add(this.elementStyle1);
            this.treeBooks.TabIndex = 3;
            this.treeBooks.Text = "advTree1";
            this.treeBooks.TileSize = new System.Drawing.Size(550, 160);
            this.treeBooks.View = DevComponents.AdvTree.eView.Tile;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 10;
            this.elementStyle1.PaddingTop = 10;
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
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
            // cmdCategory
            // 
            this.cmdCategory.Name = "cmdCategory";
            this.cmdCategory.Executed += new System.EventHandler(this.cmdCategory_Executed);
            // 
            // cmdCategorySecond
            // 
            this.cmdCategorySecond.Name = "cmdCategorySecond";
            this.cmdCategorySecond.Executed += new System.EventHandler(this.cmdCategorySecond_Executed);
            // 
            // imgBookType
            // 
            this.imgBookType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBookType.ImageStream")));
            this.imgBookType.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBookType.Images.SetKeyName(0, "0.JPG");
            this.imgBookType.Images.SetKeyName(1, "10.JPG");
            this.imgBookType.Images.SetKeyName(2, "20.jpg");
            this.imgBookType.Images.SetKeyName(3, "30.jpg");
            this.imgBookType.Images.SetKeyName(4, "40.jpg");
            this.imgBookType.Images.SetKeyName(5, "50.jpg");
            this.imgBookType.Images.SetKeyName(6, "60.jpg");
            this.imgBookType.Images.SetKeyName(7, "70.JPG");
            this.imgBookType.Images.SetKeyName(8, "80.JPG");
            this.imgBookType.Images.SetKeyName(9, "90.jpg");
            this.imgBookType.Images.SetKeyName(10, "100.jpg");
            this.imgBookType.Images.SetKeyName(11, "110.jpg");
            this.imgBookType.Images.SetKeyName(12, "120.jpg");
            this.imgBookType.Images.SetKeyName(13, "130.jpg");
            this.imgBookType.Images.SetKeyName(14, "140.JPG");
            this.imgBookType.Images.SetKeyName(15, "150.JPG");
            this.imgBookType.Images.SetKeyName(16, "160.JPG");
            this.imgBookType.Images.SetKeyName(17, "170.JPG");
            this.imgBookType.Images.SetKeyName(18, "180.jpg");
            this.imgBookType.Images.SetKeyName(19, "190.JPG");
            this.imgBookType.Images.SetKeyName(20, "200.jpg");
            this.imgBookType.Images.SetKeyName(21, "210.jpg");
            this.imgBookType.Images.SetKeyName(22, "220.JPG");
            this.imgBookType.Images.SetKeyName(23, "230.jpg");
            this.imgBookType.Images.SetKeyName(24, "240.jpg");
            // 
            // ShuKu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itemPanel1);
            this.Name = "ShuKu";
            this.Size = new System.Drawing.Size(883, 360);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer itemProcess;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ItemContainer itemOrder;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer itemDate;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ItemContainer itemBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem btnAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ItemContainer itemPager;
        private DevComponents.DotNetBar.CircularProgressItem criProcess;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.Command cmdButtonPage;
        private DevComponents.DotNetBar.Command commandBook;
        private DevComponents.DotNetBar.ItemContainer iconKind;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ItemContainer itemKind;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ItemContainer iconCategory;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ItemContainer itemCategory;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.Command cmdKind;
        private DevComponents.DotNetBar.Command cmdCategory;
        private DevComponents.DotNetBar.Command cmdCategorySecond;
        private DevComponents.DotNetBar.ButtonItem btnTimeNo;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.AdvTree.AdvTree treeBooks;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ImageList imgBookType;
        private DevComponents.DotNetBar.Command cmdLastUpdate;
        private DevComponents.DotNetBar.Command cmdSort;
        private DevComponents.DotNetBar.Command cmdStatus;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ComboBoxItem cboSearchType;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.TextBoxItem txtBookName;
        private DevComponents.DotNetBar.ButtonItem btnSearch;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ButtonItem buttonItem18;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
    }
}
