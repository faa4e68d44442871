namespace CYVEREX.Book.Windows
{
    partial class DayTop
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayTop));
            this.imgBookType = new System.Windows.Forms.ImageList(this.components);
            this.commangPage = new DevComponents.DotNetBar.Command(this.components);
            this.commandBook = new DevComponents.DotNetBar.Command(this.components);
            this.criProcess = new DevComponents.DotNetBar.CircularProgressItem();
            this.itemPager = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.treeBooks = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.itemBar = new DevComponents.DotNetBar.ItemContainer();
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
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
            // commangPage
            // 
            this.commangPage.Name = "commangPage";
            this.commangPage.Executed += new System.EventHandler(this.commangPage_Executed);
            // 
            // commandBook
            // 
            this.commandBook.Name = "commandBook";
            this.commandBook.Executed += new System.EventHandler(this.commandBook_Executed);
            // 
            // criProcess
            // 
            this.criProcess.BeginGroup = true;
            this.criProcess.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.criProcess.Name = "criProcess";
            // 
            // itemPager
            // 
            this.itemPager.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPager.ItemSpacing = 3;
            this.itemPager.Name = "itemPager";
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.ItemSpacing = 3;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6});
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.Text = "分页浏览：";
            // 
            // buttonItem4
            // 
            this.buttonItem4.BeginGroup = true;
            this.buttonItem4.Command = this.commangPage;
            this.buttonItem4.CommandParameter = "1";
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "<span width=\"40\"  align=\"center\">[首页]</span >";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Command = this.commangPage;
            this.buttonItem5.CommandParameter = "PrevPage";
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "<span width=\"40\"  align=\"center\">[上页]</span >";
            // 
            // buttonItem6
            // 
            this.buttonItem6.Command = this.commangPage;
            this.buttonItem6.CommandParameter = "NextPage";
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "<span width=\"40\"  align=\"center\">[下页]</span >";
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
            this.treeBooks.Location = new System.Drawing.Point(0, 26);
            this.treeBooks.Name = "treeBooks";
            this.treeBooks.NodeHorizontalSpacing = 10;
            this.treeBooks.NodesConnector = this.nodeConnector1;
            this.treeBooks.NodeSpacing = 10;
            this.treeBooks.NodeStyle = this.elementStyle1;
            this.treeBooks.PathSeparator = ";";
            this.treeBooks.Size = new System.Drawing.Size(660, 479);
            this.treeBooks.Styles.Add(this.elementStyle1);
            this.treeBooks.TabIndex = 2;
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
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.treeBooks);
            this.panelEx1.Controls.Add(this.itemPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(660, 505);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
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
            this.itemBar});
            this.itemPanel1.ItemSpacing = 3;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(660, 26);
            this.itemPanel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.itemPanel1.TabIndex = 1;
            this.itemPanel1.Text = "itemPanel1";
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
            // DayTop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "DayTop";
            this.Size = new System.Drawing.Size(660, 505);
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgBookType;
        private DevComponents.DotNetBar.Command commangPage;
        private DevComponents.DotNetBar.Command commandBook;
        private DevComponents.DotNetBar.CircularProgressItem criProcess;
        private DevComponents.DotNetBar.ItemContainer itemPager;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.AdvTree.AdvTree treeBooks;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ItemContainer itemBar;
    }
}
