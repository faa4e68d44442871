namespace CYVEREX.Book.Windows
{
    partial class WebTop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebTop));
            this.itemType = new DevComponents.DotNetBar.ItemPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imgBar = new System.Windows.Forms.ImageList(this.components);
            this.commandBook = new DevComponents.DotNetBar.Command(this.components);
            this.commangPage = new DevComponents.DotNetBar.Command(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.treeBooks = new DevComponents.AdvTree.AdvTree();
            this.panTop = new DevComponents.DotNetBar.PanelEx();
            this.itemTop = new DevComponents.DotNetBar.ItemPanel();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.ipBookType = new DevComponents.DotNetBar.ItemContainer();
            this.ipPagerAndButton = new DevComponents.DotNetBar.ItemContainer();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.ipPager = new DevComponents.DotNetBar.ItemContainer();
            this.criProcess = new DevComponents.DotNetBar.CircularProgressItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdTop = new DevComponents.DotNetBar.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).BeginInit();
            this.panTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemType
            // 
            this.itemType.AutoScroll = true;
            // 
            // 
            // 
            this.itemType.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.itemType.BackgroundStyle.BackColorGradientAngle = 90;
            this.itemType.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.itemType.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemType.BackgroundStyle.BorderBottomWidth = 1;
            this.itemType.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.itemType.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemType.BackgroundStyle.BorderLeftWidth = 1;
            this.itemType.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemType.BackgroundStyle.BorderRightWidth = 1;
            this.itemType.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemType.BackgroundStyle.BorderTopWidth = 1;
            this.itemType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemType.ContainerControlProcessDialogKey = true;
            this.itemType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.itemType.ItemSpacing = 5;
            this.itemType.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemType.Location = new System.Drawing.Point(0, 0);
            this.itemType.Name = "itemType";
            this.itemType.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.itemType.Size = new System.Drawing.Size(177, 400);
            this.itemType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.itemType.TabIndex = 9;
            this.itemType.Text = "排行榜";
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
            // imgBar
            // 
            this.imgBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBar.ImageStream")));
            this.imgBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBar.Images.SetKeyName(0, "read32.png");
            this.imgBar.Images.SetKeyName(1, "downloaded32.png");
            this.imgBar.Images.SetKeyName(2, "updated.png");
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
            this.treeBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBooks.ExpandWidth = 10;
            this.treeBooks.HotTracking = true;
            this.treeBooks.Location = new System.Drawing.Point(0, 0);
            this.treeBooks.Name = "treeBooks";
            this.treeBooks.NodesConnector = this.nodeConnector1;
            this.treeBooks.NodeSpacing = 10;
            this.treeBooks.NodeStyle = this.elementStyle1;
            this.treeBooks.PathSeparator = ";";
            this.treeBooks.Size = new System.Drawing.Size(632, 400);
            this.treeBooks.Styles.Add(this.elementStyle1);
            this.treeBooks.TabIndex = 14;
            this.treeBooks.Text = "advTree1";
            // 
            // panTop
            // 
            this.panTop.CanvasColor = System.Drawing.SystemColors.Control;
            this.panTop.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panTop.Controls.Add(this.itemTop);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.panTop.Size = new System.Drawing.Size(809, 69);
            // 
            // 
            // 
            this.panTop.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panTop.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTop.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panTop.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panTop.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTop.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panTop.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTop.Style.GradientAngle = 90;
            this.panTop.TabIndex = 16;
            // 
            // itemTop
            // 
            // 
            // 
            // 
            this.itemTop.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.itemTop.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.itemTop.BackgroundStyle.Class = "SlideOutButtonKey";
            this.itemTop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemTop.ContainerControlProcessDialogKey = true;
            this.itemTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemTop.FitButtonsToContainerWidth = true;
            this.itemTop.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.ipPagerAndButton});
            this.itemTop.ItemSpacing = 3;
            this.itemTop.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemTop.Location = new System.Drawing.Point(10, 10);
            this.itemTop.Name = "itemTop";
            this.itemTop.Size = new System.Drawing.Size(799, 59);
            this.itemTop.TabIndex = 0;
            this.itemTop.Text = "itemPanel1";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.ItemSpacing = 3;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.ipBookType});
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "书籍分类：";
            // 
            // ipBookType
            // 
            this.ipBookType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipBookType.Name = "ipBookType";
            // 
            // ipPagerAndButton
            // 
            this.ipPagerAndButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPagerAndButton.ItemSpacing = 3;
            this.ipPagerAndButton.Name = "ipPagerAndButton";
            this.ipPagerAndButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnRefresh,
            this.ipPager,
            this.criProcess});
            // 
            // btnRefresh
            // 
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "[刷新]";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ipPager
            // 
            this.ipPager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipPager.Name = "ipPager";
            // 
            // criProcess
            // 
            this.criProcess.Name = "criProcess";
            this.criProcess.Text = "未加载";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.expandableSplitter1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 400);
            this.panel1.TabIndex = 18;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(177, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(5, 400);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 21;
            this.expandableSplitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.treeBooks);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(177, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(632, 400);
            this.panel3.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.itemType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(177, 400);
            this.panel2.TabIndex = 19;
            // 
            // cmdTop
            // 
            this.cmdTop.Name = "cmdTop";
            this.cmdTop.Executed += new System.EventHandler(this.cmdTop_Executed);
            // 
            // WebTop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panTop);
            this.Name = "WebTop";
            this.Size = new System.Drawing.Size(809, 469);
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
