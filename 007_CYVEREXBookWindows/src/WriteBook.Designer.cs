namespace CYVEREX.Book.Windows
{
    partial class WriteBook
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WriteBook));
            this.imgBar = new System.Windows.Forms.ImageList(this.components);
            this.treeMyBook = new DevComponents.AdvTree.AdvTree();
            this.imgTreeMybook = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.cmdBar = new DevComponents.DotNetBar.Command(this.components);
            this.btnNewBook = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewDoc = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.cmdContentMenu = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemBookList = new DevComponents.DotNetBar.SuperTabItem();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnBookEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewChapter = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.btnReName = new DevComponents.DotNetBar.ButtonItem();
            this.btnDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnCloseAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.btnChapterMenu = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.openText = new System.Windows.Forms.OpenFileDialog();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.treeMyBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgBar
            // 
            this.imgBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBar.ImageStream")));
            this.imgBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBar.Images.SetKeyName(0, "newbook24.png");
            this.imgBar.Images.SetKeyName(1, "newchapter24.png");
            this.imgBar.Images.SetKeyName(2, "open.png");
            this.imgBar.Images.SetKeyName(3, "save24.png");
            this.imgBar.Images.SetKeyName(4, "saveall_24.png");
            this.imgBar.Images.SetKeyName(5, "delete32.png");
            this.imgBar.Images.SetKeyName(6, "open124.png");
            // 
            // treeMyBook
            // 
            this.treeMyBook.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeMyBook.AllowDrop = true;
            this.treeMyBook.BackColor = System.Drawing.SystemColors.Window;
            this.treeMyBook.BackgroundStyle.Class = "TreeBorderKey";
            this.treeMyBook.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeMyBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMyBook.ExpandWidth = 20;
            this.treeMyBook.HotTracking = true;
            this.treeMyBook.ImageList = this.imgTreeMybook;
            this.treeMyBook.Location = new System.Drawing.Point(0, 0);
            this.treeMyBook.Name = "treeMyBook";
            this.treeMyBook.NodesConnector = this.nodeConnector1;
            this.treeMyBook.NodeStyle = this.elementStyle1;
            this.treeMyBook.PathSeparator = ";";
            this.treeMyBook.Size = new System.Drawing.Size(214, 368);
            this.treeMyBook.Styles.Add(this.elementStyle1);
            this.treeMyBook.TabIndex = 19;
            this.treeMyBook.Text = "advTree1";
            this.treeMyBook.AfterCellEditComplete += new DevComponents.AdvTree.CellEditEventHandler(this.treeMyBook_AfterCellEditComplete);
            this.treeMyBook.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeMyBook_NodeClick);
            // 
            // imgTreeMybook
            // 
            this.imgTreeMybook.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTreeMybook.ImageStream")));
            this.imgTreeMybook.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTreeMybook.Images.SetKeyName(0, "mybook.png");
            this.imgTreeMybook.Images.SetKeyName(1, "txt32.png");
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
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Font = new System.Drawing.Font("宋体", 9F);
            this.bar1.Images = this.imgBar;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem11,
            this.btnNewBook,
            this.btnNewDoc,
            this.buttonItem1,
            this.buttonItem10,
            this.buttonItem4});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(669, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 22;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItem11
            // 
            this.buttonItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem11.Command = this.cmdBar;
            this.buttonItem11.CommandParameter = "OpenFile";
            this.buttonItem11.ImageIndex = 6;
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "打开";
            // 
            // cmdBar
            // 
            this.cmdBar.Name = "cmdBar";
            this.cmdBar.Executed += new System.EventHandler(this.cmdBar_Executed);
            // 
            // btnNewBook
            // 
            this.btnNewBook.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewBook.Command = this.cmdBar;
            this.btnNewBook.CommandParameter = "NewBook";
            this.btnNewBook.ImageIndex = 0;
            this.btnNewBook.Name = "btnNewBook";
            this.btnNewBook.Text = "新建作品·分类";
            // 
            // btnNewDoc
            // 
            this.btnNewDoc.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewDoc.Command = this.cmdBar;
            this.btnNewDoc.CommandParameter = "NewDoc";
            this.btnNewDoc.ImageIndex = 1;
            this.btnNewDoc.Name = "btnNewDoc";
            this.btnNewDoc.Text = "新建文档";
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Command = this.cmdContentMenu;
            this.buttonItem1.CommandParameter = "SaveChapter";
            this.buttonItem1.ImageIndex = 3;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "保存";
            // 
            // cmdContentMenu
            // 
            this.cmdContentMenu.Name = "cmdContentMenu";
            this.cmdContentMenu.Executed += new System.EventHandler(this.cmdContentMenu_Executed);
            // 
            // buttonItem10
            // 
            this.buttonItem10.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem10.Command = this.cmdBar;
            this.buttonItem10.CommandParameter = "SaveAll";
            this.buttonItem10.ImageIndex = 4;
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "全部保存";
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Command = this.cmdContentMenu;
            this.buttonItem4.CommandParameter = "DeleteChapter";
            this.buttonItem4.ImageIndex = 5;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "删除";
            // 
            // superTabControl1
            // 
            // 
            // 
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
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(214, 396);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 23;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemBookList});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.treeMyBook);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(214, 368);
            this.superTabControlPanel2.TabIndex = 1;
            this.superTabControlPanel2.TabItem = this.tabItemBookList;
            // 
            // tabItemBookList
            // 
            this.tabItemBookList.AttachedControl = this.superTabControlPanel2;
            this.tabItemBookList.GlobalItem = false;
            this.tabItemBookList.Name = "tabItemBookList";
            this.tabItemBookList.Text = "无书籍·分类";
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("宋体", 9F);
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBookEdit,
            this.btnChapterMenu});
            this.contextMenuBar1.Location = new System.Drawing.Point(160, 42);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(184, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 27;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // btnBookEdit
            // 
            this.btnBookEdit.AutoExpandOnClick = true;
            this.btnBookEdit.Name = "btnBookEdit";
            this.btnBookEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem13,
            this.btnNewChapter,
            this.buttonItem12,
            this.btnReName,
            this.btnDelete,
            this.btnCloseAll,
            this.buttonItem7});
            this.btnBookEdit.Text = "书籍";
            // 
            // buttonItem13
            // 
            this.buttonItem13.Command = this.cmdBar;
            this.buttonItem13.CommandParameter = "NewBook";
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "新建作品·分类";
            // 
            // btnNewChapter
            // 
            this.btnNewChapter.Command = this.cmdBar;
            this.btnNewChapter.CommandParameter = "NewDoc";
            this.btnNewChapter.Name = "btnNewChapter";
            this.btnNewChapter.Text = "新建文档";
            // 
            // buttonItem12
            // 
            this.buttonItem12.Command = this.cmdBar;
            this.buttonItem12.CommandParameter = "OpenFile";
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Text = "打开文档";
            // 
            // btnReName
            // 
            this.btnReName.Command = this.cmdContentMenu;
            this.btnReName.CommandParameter = "RenameBook";
            this.btnReName.Name = "btnReName";
            this.btnReName.Text = "重命名";
            // 
            // btnDelete
            // 
            this.btnDelete.Command = this.cmdContentMenu;
            this.btnDelete.CommandParameter = "DeleteBook";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            // 
            // btnCloseAll
            // 
            this.btnCloseAll.Command = this.cmdContentMenu;
            this.btnCloseAll.CommandParameter = "CloseBook";
            this.btnCloseAll.Name = "btnCloseAll";
            this.btnCloseAll.Text = "全部关闭";
            // 
            // buttonItem7
            // 
            this.buttonItem7.Command = this.cmdContentMenu;
            this.buttonItem7.CommandParameter = "OpenPath";
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "打开所在文件夹";
            // 
            // btnChapterMenu
            // 
            this.btnChapterMenu.AutoExpandOnClick = true;
            this.btnChapterMenu.Name = "btnChapterMenu";
            this.btnChapterMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3,
            this.buttonItem2,
            this.buttonItem5,
            this.buttonItem9,
            this.buttonItem6,
            this.buttonItem8});
            this.btnChapterMenu.Text = "章节";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Command = this.cmdContentMenu;
            this.buttonItem3.CommandParameter = "RenameBook";
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "重命名";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Command = this.cmdContentMenu;
            this.buttonItem2.CommandParameter = "SaveChapter";
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "保存";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Command = this.cmdContentMenu;
            this.buttonItem5.CommandParameter = "CloseChapter";
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "关闭";
            // 
            // buttonItem9
            // 
            this.buttonItem9.Command = this.cmdContentMenu;
            this.buttonItem9.CommandParameter = "DeleteChapter";
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "删除";
            // 
            // buttonItem6
            // 
            this.buttonItem6.Command = this.cmdContentMenu;
            this.buttonItem6.CommandParameter = "CloseExceptMe";
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "除此之外全部关闭";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Command = this.cmdContentMenu;
            this.buttonItem8.CommandParameter = "OpenPath";
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "打开所在文件夹";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.expandableSplitter1);
            this.panelEx1.Controls.Add(this.superTabControl1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(886, 396);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 25;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(214, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(3, 396);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 28;
            this.expandableSplitter1.TabStop = false;
            // 
            // openText
            // 
            this.openText.Filter = "txt|*.txt";
            this.openText.Multiselect = true;
            this.openText.Title = "请选择打开的文件（可多选）";
            // 
            // tabMain
            // 
            this.tabMain.CloseButtonOnTabsVisible = true;
            // 
            // 
            // 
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
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 33);
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = true;
            this.tabMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabMain.SelectedTabIndex = -1;
            this.tabMain.Size = new System.Drawing.Size(669, 363);
            this.tabMain.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.TabIndex = 29;
            this.tabMain.Text = "superTabControl2";
            this.tabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            this.tabMain.TabItemClose += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripTabItemCloseEventArgs>(this.tabMain_TabItemClose);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.contextMenuBar1);
            this.panel1.Controls.Add(this.tabMain);
            this.panel1.Controls.Add(this.bar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(217, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(669, 396);
            this.panel1.TabIndex = 30;
            // 
            // WriteBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "WriteBook";
            this.Size = new System.Drawing.Size(886, 396);
            ((System.ComponentModel.ISupportInitialize)(this.treeMyBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgBar;
        private DevComponents.AdvTree.AdvTree treeMyBook;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem btnNewDoc;
        private DevComponents.DotNetBar.ButtonItem btnNewBook;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem tabItemBookList;
        private DevComponents.DotNetBar.Command cmdBar;
        private System.Windows.Forms.ImageList imgTreeMybook;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem btnBookEdit;
        private DevComponents.DotNetBar.ButtonItem btnReName;
        private DevComponents.DotNetBar.ButtonItem btnDelete;
        private DevComponents.DotNetBar.ButtonItem btnChapterMenu;
        private DevComponents.DotNetBar.Command cmdContentMenu;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem btnCloseAll;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private System.Windows.Forms.OpenFileDialog openText;
        private DevComponents.DotNetBar.ButtonItem btnNewChapter;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.SuperTabControl tabMain;
    }
}
