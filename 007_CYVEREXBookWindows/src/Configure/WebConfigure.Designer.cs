namespace CYVEREX.Book.Windows.Configure
{
    partial class WebConfigure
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebConfigure));
            this.treeWebs = new DevComponents.AdvTree.AdvTree();
            this.colName = new DevComponents.AdvTree.ColumnHeader();
            this.colTypeName = new DevComponents.AdvTree.ColumnHeader();
            this.colSearch = new DevComponents.AdvTree.ColumnHeader();
            this.colUpdate = new DevComponents.AdvTree.ColumnHeader();
            this.colTop = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.imgBar = new System.Windows.Forms.ImageList(this.components);
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.chkAll = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkShouFa = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkMianFei = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.chkTypeAll = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkSearch = new DevComponents.DotNetBar.CheckBoxItem();
            this.chkUpdate = new DevComponents.DotNetBar.CheckBoxItem();
            this.chTop = new DevComponents.DotNetBar.CheckBoxItem();
            this.btnSearch = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.txtSearch = new DevComponents.DotNetBar.TextBoxItem();
            this.btnDefault = new DevComponents.DotNetBar.ButtonItem();
            this.btnReloadTop = new DevComponents.DotNetBar.ButtonItem();
            this.btnDownConfig = new DevComponents.DotNetBar.ButtonItem();
            this.cirDown = new DevComponents.DotNetBar.CircularProgressItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdSwich = new DevComponents.DotNetBar.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeWebs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeWebs
            // 
            this.treeWebs.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineItem;
            this.treeWebs.AllowDrop = true;
            this.treeWebs.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.treeWebs.BackgroundStyle.Class = "TreeBorderKey";
            this.treeWebs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeWebs.Columns.Add(this.colName);
            this.treeWebs.Columns.Add(this.colTypeName);
            this.treeWebs.Columns.Add(this.colSearch);
            this.treeWebs.Columns.Add(this.colUpdate);
            this.treeWebs.Columns.Add(this.colTop);
            this.treeWebs.Columns.Add(this.columnHeader1);
            this.treeWebs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeWebs.HotTracking = true;
            this.treeWebs.Location = new System.Drawing.Point(0, 0);
            this.treeWebs.Name = "treeWebs";
            this.treeWebs.NodesConnector = this.nodeConnector3;
            this.treeWebs.NodeSpacing = 10;
            this.treeWebs.NodeStyle = this.elementStyle3;
            this.treeWebs.PathSeparator = ";";
            this.treeWebs.Size = new System.Drawing.Size(1301, 440);
            this.treeWebs.Styles.Add(this.elementStyle3);
            this.treeWebs.Styles.Add(this.elementStyle1);
            this.treeWebs.Styles.Add(this.elementStyle2);
            this.treeWebs.TabIndex = 4;
            this.treeWebs.Text = "advTree1";
            // 
            // colName
            // 
            this.colName.Image = global::CYVEREX.Book.Windows.Properties.Resources.rating32;
            this.colName.Name = "colName";
            this.colName.SortingEnabled = false;
            this.colName.Text = "网站名称";
            this.colName.Width.Absolute = 200;
            // 
            // colTypeName
            // 
            this.colTypeName.Image = global::CYVEREX.Book.Windows.Properties.Resources.rating32;
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.Text = "网站类型";
            this.colTypeName.Width.Absolute = 200;
            // 
            // colSearch
            // 
            this.colSearch.Image = ((System.Drawing.Image)(resources.GetObject("colSearch.Image")));
            this.colSearch.Name = "colSearch";
            this.colSearch.SortingEnabled = false;
            this.colSearch.Text = "搜索功能";
            this.colSearch.Width.Absolute = 130;
            this.colSearch.Click += new System.EventHandler(this.colSearch_Click);
            // 
            // colUpdate
            // 
            this.colUpdate.Image = global::CYVEREX.Book.Windows.Properties.Resources.On;
            this.colUpdate.Name = "colUpdate";
            this.colUpdate.SortingEnabled = false;
            this.colUpdate.Text = "可更新";
            this.colUpdate.Width.Absolute = 130;
            this.colUpdate.Click += new System.EventHandler(this.colUpdate_Click);
            // 
            // colTop
            // 
            this.colTop.Image = global::CYVEREX.Book.Windows.Properties.Resources.On;
            this.colTop.Name = "colTop";
            this.colTop.SortingEnabled = false;
            this.colTop.Text = "排行榜";
            this.colTop.Width.Absolute = 150;
            this.colTop.Click += new System.EventHandler(this.colTop_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "删除";
            this.columnHeader1.Width.Absolute = 150;
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle1.BackColorGradientAngle = 90;
            this.elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderBottomWidth = 1;
            this.elementStyle1.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle1.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderLeftWidth = 1;
            this.elementStyle1.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderRightWidth = 1;
            this.elementStyle1.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle1.BorderTopWidth = 1;
            this.elementStyle1.CornerDiameter = 4;
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Description = "Blue";
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.PaddingBottom = 1;
            this.elementStyle1.PaddingLeft = 1;
            this.elementStyle1.PaddingRight = 1;
            this.elementStyle1.PaddingTop = 1;
            this.elementStyle1.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.bar1.Font = new System.Drawing.Font("宋体", 9F);
            this.bar1.Images = this.imgBar;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.labelItem1,
            this.itemContainer2,
            this.btnSearch,
            this.btnDownConfig,
            this.cirDown,
            this.labelItem2,
            this.txtSearch,
            this.btnDefault,
            this.btnReloadTop});
            this.bar1.Location = new System.Drawing.Point(0, 1);
            this.bar1.Name = "bar1";
            this.bar1.PaddingLeft = 10;
            this.bar1.Size = new System.Drawing.Size(1301, 33);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bar1.TabIndex = 5;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // imgBar
            // 
            this.imgBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBar.ImageStream")));
            this.imgBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBar.Images.SetKeyName(0, "loadDefault24.png");
            this.imgBar.Images.SetKeyName(1, "search24.png");
            this.imgBar.Images.SetKeyName(2, "upload32.png");
            this.imgBar.Images.SetKeyName(3, "redownload32.png");
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkAll,
            this.chkShouFa,
            this.chkMianFei});
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // chkAll
            // 
            this.chkAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "全部网站";
            // 
            // chkShouFa
            // 
            this.chkShouFa.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkShouFa.Name = "chkShouFa";
            this.chkShouFa.Text = "首发原创";
            // 
            // chkMianFei
            // 
            this.chkMianFei.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkMianFei.Name = "chkMianFei";
            this.chkMianFei.Text = "自定义";
            // 
            // labelItem1
            // 
            this.labelItem1.BeginGroup = true;
            this.labelItem1.Name = "labelItem1";
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkTypeAll,
            this.chkSearch,
            this.chkUpdate,
            this.chTop});
            this.itemContainer2.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // chkTypeAll
            // 
            this.chkTypeAll.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTypeAll.Checked = true;
            this.chkTypeAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTypeAll.Name = "chkTypeAll";
            this.chkTypeAll.Text = "全部";
            // 
            // chkSearch
            // 
            this.chkSearch.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSearch.Name = "chkSearch";
            this.chkSearch.Text = "可搜索";
            // 
            // chkUpdate
            // 
            this.chkUpdate.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Text = "可更新";
            // 
            // chTop
            // 
            this.chTop.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chTop.Name = "chTop";
            this.chTop.Text = "可排行";
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSearch.ImageIndex = 1;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // labelItem2
            // 
            this.labelItem2.BeginGroup = true;
            this.labelItem2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "筛选";
            // 
            // txtSearch
            // 
            this.txtSearch.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSearch.TextBoxWidth = 100;
            this.txtSearch.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnDefault
            // 
            this.btnDefault.BeginGroup = true;
            this.btnDefault.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDefault.ImageIndex = 0;
            this.btnDefault.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Text = "恢复系统默认";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnReloadTop
            // 
            this.btnReloadTop.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReloadTop.ImageIndex = 2;
            this.btnReloadTop.Name = "btnReloadTop";
            this.btnReloadTop.Text = "刷新排行大全";
            this.btnReloadTop.Click += new System.EventHandler(this.btnReloadTop_Click);
            // 
            // btnDownConfig
            // 
            this.btnDownConfig.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDownConfig.ImageIndex = 3;
            this.btnDownConfig.Name = "btnDownConfig";
            this.btnDownConfig.Text = "下载最新网站配置";
            this.btnDownConfig.Click += new System.EventHandler(this.btnDownConfig_Click);
            // 
            // cirDown
            // 
            this.cirDown.Name = "cirDown";
            this.cirDown.Text = "正在下载中";
            this.cirDown.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeWebs);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1301, 440);
            this.panel1.TabIndex = 6;
             
            // 
            // cmdSwich
            // 
            this.cmdSwich.Enabled = true;
            this.cmdSwich.Name = "cmdSwich";
            // 
            // WebConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar1);
            this.Name = "WebConfigure";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.Size = new System.Drawing.Size(1301, 474);
            ((System.ComponentModel.ISupportInitialize)(this.treeWebs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.AdvTree.AdvTree treeWebs;
        private DevComponents.AdvTree.ColumnHeader colName;
        private DevComponents.AdvTree.ColumnHeader colSearch;
        private DevComponents.AdvTree.ColumnHeader colTop;
        private DevComponents.AdvTree.ColumnHeader colUpdate;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Bar bar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imgBar;
        private DevComponents.AdvTree.ColumnHeader colTypeName;
        private DevComponents.DotNetBar.Command cmdSwich;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.CheckBoxItem chkAll;
        private DevComponents.DotNetBar.CheckBoxItem chkShouFa;
        private DevComponents.DotNetBar.CheckBoxItem chkMianFei;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.CheckBoxItem chkSearch;
        private DevComponents.DotNetBar.CheckBoxItem chkUpdate;
        private DevComponents.DotNetBar.CheckBoxItem chTop;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.TextBoxItem txtSearch;
        private DevComponents.DotNetBar.ButtonItem btnDefault;
        private DevComponents.DotNetBar.ButtonItem btnSearch;
        private DevComponents.DotNetBar.CheckBoxItem chkTypeAll;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.DotNetBar.ButtonItem btnReloadTop;
        private DevComponents.DotNetBar.ButtonItem btnDownConfig;
        private DevComponents.DotNetBar.CircularProgressItem cirDown;
    }
}
