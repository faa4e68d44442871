namespace CYVEREX.Book.Windows
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.ribbonTabItemGroup1 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonTabItemGroup2 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonTabItemGroup3 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribbonTabItemGroup4 = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.ribMain = new DevComponents.DotNetBar.RibbonControl();
            this.imgToolBar = new System.Windows.Forms.ImageList(this.components);
            this.imgLarge = new System.Windows.Forms.ImageList(this.components);
            this.txtUserName = new DevComponents.DotNetBar.TextBoxItem();
            this.txtPassword = new DevComponents.DotNetBar.TextBoxItem();
            this.btnLog = new DevComponents.DotNetBar.ButtonItem();
            this.btnLogin = new DevComponents.DotNetBar.ButtonItem();
            this.lblUser = new DevComponents.DotNetBar.LabelItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.lblStatus = new DevComponents.DotNetBar.LabelItem();
            this.btnHome = new DevComponents.DotNetBar.ButtonItem();
            this.btnWeiBo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonChangeStyle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2010Blue = new DevComponents.DotNetBar.ButtonItem();
            this.SkinCommand = new DevComponents.DotNetBar.Command(this.components);
            this.buttonStyleOffice2010Silver = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2010Black = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleVS2010 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.btnColor = new DevComponents.DotNetBar.ButtonItem();
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemMyBook = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemConfigure = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tableItemTop = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelReadBook = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemReadBook = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tableItemWrite = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tableItemSearch = new DevComponents.DotNetBar.SuperTabItem();
            this.imgTable = new System.Windows.Forms.ImageList(this.components);
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timInternet = new System.Windows.Forms.Timer(this.components);
            this.myBooks1 = new CYVEREX.Book.Windows.MyBooks();
            this.configure1 = new CYVEREX.Book.Windows.Configure.Configure();
            this.topBrowse1 = new CYVEREX.Book.Windows.TopBrowse();
            this.readChapter1 = new CYVEREX.Book.Windows.ReadBookDefault();
            this.libraryBrowse1 = new CYVEREX.Book.Windows.LibraryBrowse();
            this.shuKu1 = new CYVEREX.Book.Windows.ShuKu();
            this.writeBook1 = new CYVEREX.Book.Windows.WriteBook();
            this.search1 = new CYVEREX.Book.Windows.Search();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.tabPanelReadBook.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel9.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonTabItemGroup1
            // 
            this.ribbonTabItemGroup1.GroupTitle = "New Group";
            this.ribbonTabItemGroup1.Name = "ribbonTabItemGroup1";
            this.ribbonTabItemGroup1.Style.BackColor = System.Drawing.Color.FromArgb(174, 109, 148);
            this.ribbonTabItemGroup1.Style.BackColor2 = System.Drawing.Color.FromArgb(144, 72, 123);
            this.ribbonTabItemGroup1.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderColor = System.Drawing.Color.FromArgb(154, 58, 59);
            this.ribbonTabItemGroup1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup1.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup1.Style.TextColor = System.Drawing.Color.White;
            this.ribbonTabItemGroup1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup1.Style.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup1.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // ribbonTabItemGroup2
            // 
            this.ribbonTabItemGroup2.GroupTitle = "New Group";
            this.ribbonTabItemGroup2.Name = "ribbonTabItemGroup2";
            this.ribbonTabItemGroup2.Style.BackColor = System.Drawing.Color.FromArgb(174, 109, 148);
            this.ribbonTabItemGroup2.Style.BackColor2 = System.Drawing.Color.FromArgb(144, 72, 123);
            this.ribbonTabItemGroup2.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderColor = System.Drawing.Color.FromArgb(154, 58, 59);
            this.ribbonTabItemGroup2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup2.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup2.Style.TextColor = System.Drawing.Color.White;
            this.ribbonTabItemGroup2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup2.Style.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup2.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // ribbonTabItemGroup3
            // 
            this.ribbonTabItemGroup3.GroupTitle = "New Group";
            this.ribbonTabItemGroup3.Name = "ribbonTabItemGroup3";
            this.ribbonTabItemGroup3.Style.BackColor = System.Drawing.Color.FromArgb(174, 109, 148);
            this.ribbonTabItemGroup3.Style.BackColor2 = System.Drawing.Color.FromArgb(144, 72, 123);
            this.ribbonTabItemGroup3.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderColor = System.Drawing.Color.FromArgb(154, 58, 59);
            this.ribbonTabItemGroup3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup3.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup3.Style.TextColor = System.Drawing.Color.White;
            this.ribbonTabItemGroup3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup3.Style.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup3.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // ribbonTabItemGroup4
            // 
            this.ribbonTabItemGroup4.GroupTitle = "New Group";
            this.ribbonTabItemGroup4.Name = "ribbonTabItemGroup4";
            this.ribbonTabItemGroup4.Style.BackColor = System.Drawing.Color.FromArgb(174, 109, 148);
            this.ribbonTabItemGroup4.Style.BackColor2 = System.Drawing.Color.FromArgb(144, 72, 123);
            this.ribbonTabItemGroup4.Style.BackColorGradientAngle = 90;
            this.ribbonTabItemGroup4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup4.Style.BorderBottomWidth = 1;
            this.ribbonTabItemGroup4.Style.BorderColor = System.Drawing.Color.FromArgb(154, 58, 59);
            this.ribbonTabItemGroup4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup4.Style.BorderLeftWidth = 1;
            this.ribbonTabItemGroup4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup4.Style.BorderRightWidth = 1;
            this.ribbonTabItemGroup4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ribbonTabItemGroup4.Style.BorderTopWidth = 1;
            this.ribbonTabItemGroup4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonTabItemGroup4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ribbonTabItemGroup4.Style.TextColor = System.Drawing.Color.White;
            this.ribbonTabItemGroup4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.ribbonTabItemGroup4.Style.TextShadowColor = System.Drawing.Color.Black;
            this.ribbonTabItemGroup4.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // ribMain
            // 
            this.ribMain.BackColor = System.Drawing.Color.White;
            this.ribMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribMain.CaptionVisible = true;
            this.ribMain.CategorizeMode = DevComponents.DotNetBar.eCategorizeMode.Categories;
            this.ribMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribMain.EnableQatPlacement = false;
            this.ribMain.Expanded = false;
            this.ribMain.ForeColor = System.Drawing.Color.Black;
            this.ribMain.Images = this.imgToolBar;
            this.ribMain.ImagesLarge = this.imgLarge;
            this.ribMain.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribMain.Location = new System.Drawing.Point(5, 1);
            this.ribMain.Name = "ribMain";
            this.ribMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribMain.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.txtUserName,
            this.txtPassword,
            this.btnLog,
            this.btnLogin,
            this.lblUser,
            this.qatCustomizeItem1,
            this.lblStatus,
            this.btnHome,
            this.btnWeiBo,
            this.buttonChangeStyle});
            this.ribMain.Size = new System.Drawing.Size(1149, 58);
            this.ribMain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribMain.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribMain.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribMain.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribMain.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribMain.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribMain.SystemText.QatDialogAddButton = "&Add >>";
            this.ribMain.SystemText.QatDialogCancelButton = "Cancel";
            this.ribMain.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribMain.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribMain.SystemText.QatDialogOkButton = "OK";
            this.ribMain.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribMain.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribMain.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribMain.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribMain.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribMain.TabGroupHeight = 14;
            this.ribMain.TabIndex = 0;
            this.ribMain.Text = "ribbonControl1";
            // 
            // imgToolBar
            // 
            this.imgToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolBar.ImageStream")));
            this.imgToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolBar.Images.SetKeyName(0, "skin.png");
            this.imgToolBar.Images.SetKeyName(1, "chat24.png");
            this.imgToolBar.Images.SetKeyName(2, "search24.png");
            this.imgToolBar.Images.SetKeyName(3, "home.png");
            // 
            // imgLarge
            // 
            this.imgLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLarge.ImageStream")));
            this.imgLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLarge.Images.SetKeyName(0, "unknow48.png");
            this.imgLarge.Images.SetKeyName(1, "boy48.png");
            this.imgLarge.Images.SetKeyName(2, "girl48.png");
            // 
            // txtUserName
            // 
            this.txtUserName.AlwaysShowCaption = true;
            this.txtUserName.Caption = "用户名:";
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUserName.TextBoxWidth = 150;
            this.txtUserName.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // txtPassword
            // 
            this.txtPassword.AlwaysShowCaption = true;
            this.txtPassword.Caption = "密码:";
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.TextBoxWidth = 100;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // btnLog
            // 
            this.btnLog.Name = "btnLog";
            this.btnLog.Text = "登录";
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Text = "注册";
            this.btnLogin.Visible = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("宋体", 10F);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "欢迎您，";
            this.lblUser.Visible = false;
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            this.qatCustomizeItem1.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "正常";
            // 
            // btnHome
            // 
            this.btnHome.ImageIndex = 3;
            this.btnHome.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnHome.Name = "btnHome";
            this.btnHome.Text = "网站首页";
            this.btnHome.Tooltip = "网站首页";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnWeiBo
            // 
            this.btnWeiBo.ImageIndex = 1;
            this.btnWeiBo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnWeiBo.Name = "btnWeiBo";
            this.btnWeiBo.Text = "buttonItem7";
            this.btnWeiBo.Tooltip = "关注微博";
            this.btnWeiBo.Click += new System.EventHandler(this.btnWeiBo_Click);
            // 
            // buttonChangeStyle
            // 
            this.buttonChangeStyle.AutoExpandOnClick = true;
            this.buttonChangeStyle.ImageIndex = 0;
            this.buttonChangeStyle.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonChangeStyle.Name = "buttonChangeStyle";
            this.buttonChangeStyle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonStyleOffice2010Blue,
            this.buttonStyleOffice2010Silver,
            this.buttonStyleOffice2010Black,
            this.buttonStyleVS2010,
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6,
            this.btnColor});
            this.buttonChangeStyle.Text = "风格";
            this.buttonChangeStyle.Tooltip = "更换皮肤";
            // 
            // buttonStyleOffice2010Blue
            // 
            this.buttonStyleOffice2010Blue.Checked = true;
            this.buttonStyleOffice2010Blue.Command = this.SkinCommand;
            this.buttonStyleOffice2010Blue.CommandParameter = "Office2007Blue";
            this.buttonStyleOffice2010Blue.Name = "buttonStyleOffice2010Blue";
            this.buttonStyleOffice2010Blue.OptionGroup = "style";
            this.buttonStyleOffice2010Blue.Text = "Office  经典蓝色";
            // 
            // SkinCommand
            // 
            this.SkinCommand.Checked = true;
            this.SkinCommand.Name = "SkinCommand";
            this.SkinCommand.Executed += new System.EventHandler(this.SkinCommand_Executed);
            // 
            // buttonStyleOffice2010Silver
            // 
            this.buttonStyleOffice2010Silver.Checked = true;
            this.buttonStyleOffice2010Silver.Command = this.SkinCommand;
            this.buttonStyleOffice2010Silver.CommandParameter = "Office2007Silver";
            this.buttonStyleOffice2010Silver.Name = "buttonStyleOffice2010Silver";
            this.buttonStyleOffice2010Silver.OptionGroup = "style";
            this.buttonStyleOffice2010Silver.Text = "Office 银色品质";
            // 
            // buttonStyleOffice2010Black
            // 
            this.buttonStyleOffice2010Black.Checked = true;
            this.buttonStyleOffice2010Black.Command = this.SkinCommand;
            this.buttonStyleOffice2010Black.CommandParameter = "Office2007Black";
            this.buttonStyleOffice2010Black.Name = "buttonStyleOffice2010Black";
            this.buttonStyleOffice2010Black.OptionGroup = "style";
            this.buttonStyleOffice2010Black.Text = "Office 黑色幻想";
            // 
            // buttonStyleVS2010
            // 
            this.buttonStyleVS2010.Checked = true;
            this.buttonStyleVS2010.Command = this.SkinCommand;
            this.buttonStyleVS2010.CommandParameter = "Office2007VistaGlass";
            this.buttonStyleVS2010.Name = "buttonStyleVS2010";
            this.buttonStyleVS2010.OptionGroup = "style";
            this.buttonStyleVS2010.Text = "visita 深蓝";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Checked = true;
            this.buttonItem2.Command = this.SkinCommand;
            this.buttonItem2.CommandParameter = "Office2010Silver";
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.OptionGroup = "style";
            this.buttonItem2.Text = "Office2010银色品质";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Checked = true;
            this.buttonItem3.Command = this.SkinCommand;
            this.buttonItem3.CommandParameter = "Office2010Blue";
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.OptionGroup = "style";
            this.buttonItem3.Text = "Office2010天空蓝";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Checked = true;
            this.buttonItem4.Command = this.SkinCommand;
            this.buttonItem4.CommandParameter = "Office2010Black";
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.OptionGroup = "style";
            this.buttonItem4.Text = "Office2010黑色";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Checked = true;
            this.buttonItem5.Command = this.SkinCommand;
            this.buttonItem5.CommandParameter = "Windows7Blue";
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.OptionGroup = "style";
            this.buttonItem5.Text = "Windows7";
            // 
            // buttonItem6
            // 
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "window7淡紫";
            // 
            // btnColor
            // 
            this.btnColor.Name = "btnColor";
            this.btnColor.Text = "主题颜色";
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.White;
            this.tabMain.ControlBox.CloseBox.Name = "";
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Controls.Add(this.superTabControlPanel2);
            this.tabMain.Controls.Add(this.superTabControlPanel4);
            this.tabMain.Controls.Add(this.tabPanelReadBook);
            this.tabMain.Controls.Add(this.superTabControlPanel6);
            this.tabMain.Controls.Add(this.superTabControlPanel9);
            this.tabMain.Controls.Add(this.superTabControlPanel5);
            this.tabMain.Controls.Add(this.superTabControlPanel8);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ForeColor = System.Drawing.Color.Black;
            this.tabMain.ImageList = this.imgTable;
            this.tabMain.Location = new System.Drawing.Point(5, 59);
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = true;
            this.tabMain.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabMain.SelectedTabIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1149, 479);
            this.tabMain.TabFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.TabHorizontalSpacing = 10;
            this.tabMain.TabIndex = 1;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemMyBook,
            this.tabItemReadBook,
            this.superTabItem4,
            this.tableItemTop,
            this.superTabItem2,
            this.tableItemSearch,
            this.tabItemConfigure,
            this.tableItemWrite});
            this.tabMain.TabVerticalSpacing = 1;
            this.tabMain.Text = "书籍下载";
            this.tabMain.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.myBooks1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 40);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1149, 439);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabItemMyBook;
            // 
            // tabItemMyBook
            // 
            this.tabItemMyBook.AttachedControl = this.superTabControlPanel1;
            this.tabItemMyBook.GlobalItem = false;
            this.tabItemMyBook.ImageIndex = 2;
            this.tabItemMyBook.Name = "tabItemMyBook";
            this.tabItemMyBook.Text = "我的书架";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.configure1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1149, 479);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.tabItemConfigure;
            // 
            // tabItemConfigure
            // 
            this.tabItemConfigure.AttachedControl = this.superTabControlPanel2;
            this.tabItemConfigure.GlobalItem = false;
            this.tabItemConfigure.ImageIndex = 1;
            this.tabItemConfigure.Name = "tabItemConfigure";
            this.tabItemConfigure.Text = "配置中心";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.topBrowse1);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(1149, 479);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.tableItemTop;
            // 
            // tableItemTop
            // 
            this.tableItemTop.AttachedControl = this.superTabControlPanel4;
            this.tableItemTop.GlobalItem = false;
            this.tableItemTop.ImageIndex = 8;
            this.tableItemTop.Name = "tableItemTop";
            this.tableItemTop.Text = "排行大全";
            // 
            // tabPanelReadBook
            // 
            this.tabPanelReadBook.Controls.Add(this.readChapter1);
            this.tabPanelReadBook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelReadBook.Location = new System.Drawing.Point(0, 0);
            this.tabPanelReadBook.Name = "tabPanelReadBook";
            this.tabPanelReadBook.Size = new System.Drawing.Size(1149, 479);
            this.tabPanelReadBook.TabIndex = 0;
            this.tabPanelReadBook.TabItem = this.tabItemReadBook;
            // 
            // tabItemReadBook
            // 
            this.tabItemReadBook.AttachedControl = this.tabPanelReadBook;
            this.tabItemReadBook.GlobalItem = false;
            this.tabItemReadBook.ImageIndex = 4;
            this.tabItemReadBook.Name = "tabItemReadBook";
            this.tabItemReadBook.Text = "正在阅读";
            // 
            // superTabControlPanel6
            // 
            this.superTabControlPanel6.Controls.Add(this.libraryBrowse1);
            this.superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel6.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel6.Name = "superTabControlPanel6";
            this.superTabControlPanel6.Size = new System.Drawing.Size(1149, 479);
            this.superTabControlPanel6.TabIndex = 0;
            this.superTabControlPanel6.TabItem = this.superTabItem2;
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel6;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.ImageIndex = 12;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.Text = "书库大全";
            // 
            // superTabControlPanel9
            // 
            this.superTabControlPanel9.Controls.Add(this.shuKu1);
            this.superTabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel9.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel9.Name = "superTabControlPanel9";
            this.superTabControlPanel9.Size = new System.Drawing.Size(1149, 479);
            this.superTabControlPanel9.TabIndex = 0;
            this.superTabControlPanel9.TabItem = this.superTabItem4;
            // 
            // superTabItem4
            // 
            this.superTabItem4.AttachedControl = this.superTabControlPanel9;
            this.superTabItem4.GlobalItem = false;
            this.superTabItem4.ImageIndex = 11;
            this.superTabItem4.Name = "superTabItem4";
            this.superTabItem4.Text = "一凡书库";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.writeBook1);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(1149, 479);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.tableItemWrite;
            // 
            // tableItemWrite
            // 
            this.tableItemWrite.AttachedControl = this.superTabControlPanel5;
            this.tableItemWrite.GlobalItem = false;
            this.tableItemWrite.ImageIndex = 3;
            this.tableItemWrite.Name = "tableItemWrite";
            this.tableItemWrite.Text = "写作助手";
            // 
            // superTabControlPanel8
            // 
            this.superTabControlPanel8.Controls.Add(this.search1);
            this.superTabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel8.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel8.Name = "superTabControlPanel8";
            this.superTabControlPanel8.Size = new System.Drawing.Size(1149, 479);
            this.superTabControlPanel8.TabIndex = 0;
            this.superTabControlPanel8.TabItem = this.tableItemSearch;
            // 
            // tableItemSearch
            // 
            this.tableItemSearch.AttachedControl = this.superTabControlPanel8;
            this.tableItemSearch.GlobalItem = false;
            this.tableItemSearch.ImageIndex = 10;
            this.tableItemSearch.Name = "tableItemSearch";
            this.tableItemSearch.Text = "找小说";
            // 
            // imgTable
            // 
            this.imgTable.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTable.ImageStream")));
            this.imgTable.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTable.Images.SetKeyName(0, "bookLibrary.png");
            this.imgTable.Images.SetKeyName(1, "configure.png");
            this.imgTable.Images.SetKeyName(2, "mulu1.png");
            this.imgTable.Images.SetKeyName(3, "mulu.png");
            this.imgTable.Images.SetKeyName(4, "reading1.png");
            this.imgTable.Images.SetKeyName(5, "reading3.png");
            this.imgTable.Images.SetKeyName(6, "reading.png");
            this.imgTable.Images.SetKeyName(7, "settings.png");
            this.imgTable.Images.SetKeyName(8, "top.png");
            this.imgTable.Images.SetKeyName(9, "downloadBook.png");
            this.imgTable.Images.SetKeyName(10, "Search32.png");
            this.imgTable.Images.SetKeyName(11, "hot32.png");
            this.imgTable.Images.SetKeyName(12, "library32.png");
            this.imgTable.Images.SetKeyName(13, "wenxue32.png");
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Windows7Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.BlueViolet);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "一凡小说";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShow,
            this.menuExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 48);
            // 
            // menuShow
            // 
            this.menuShow.Name = "menuShow";
            this.menuShow.Size = new System.Drawing.Size(94, 22);
            this.menuShow.Text = "显示";
            this.menuShow.Click += new System.EventHandler(this.menuShow_Click);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new System.Drawing.Size(94, 22);
            this.menuExit.Text = "退出";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // timInternet
            // 
            this.timInternet.Interval = 1000;
            this.timInternet.Tick += new System.EventHandler(this.timInternet_Tick);
            // 
            // myBooks1
            // 
            this.myBooks1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myBooks1.Location = new System.Drawing.Point(0, 0);
            this.myBooks1.Name = "myBooks1";
            this.myBooks1.Size = new System.Drawing.Size(1149, 439);
            this.myBooks1.TabIndex = 0;
            // 
            // configure1
            // 
            this.configure1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configure1.Location = new System.Drawing.Point(0, 0);
            this.configure1.Name = "configure1";
            this.configure1.Size = new System.Drawing.Size(1149, 479);
            this.configure1.TabIndex = 0;
            // 
            // topBrowse1
            // 
            this.topBrowse1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topBrowse1.Location = new System.Drawing.Point(0, 0);
            this.topBrowse1.Name = "topBrowse1";
            this.topBrowse1.Size = new System.Drawing.Size(1149, 479);
            this.topBrowse1.TabIndex = 0;
            // 
            // readChapter1
            // 
            this.readChapter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.readChapter1.Location = new System.Drawing.Point(0, 0);
            this.readChapter1.Name = "readChapter1";
            this.readChapter1.Size = new System.Drawing.Size(1149, 479);
            this.readChapter1.TabIndex = 0;
            // 
            // libraryBrowse1
            // 
            this.libraryBrowse1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.libraryBrowse1.Location = new System.Drawing.Point(0, 0);
            this.libraryBrowse1.Name = "libraryBrowse1";
            this.libraryBrowse1.Size = new System.Drawing.Size(1149, 479);
            this.libraryBrowse1.TabIndex = 0;
            // 
            // shuKu1
            // 
            this.shuKu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shuKu1.Location = new System.Drawing.Point(0, 0);
            this.shuKu1.Name = "shuKu1";
            this.shuKu1.Size = new System.Drawing.Size(1149, 479);
            this.shuKu1.TabIndex = 0;
            // 
            // writeBook1
            // 
            this.writeBook1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.writeBook1.Location = new System.Drawing.Point(0, 0);
            this.writeBook1.Name = "writeBook1";
            this.writeBook1.Size = new System.Drawing.Size(1149, 479);
            this.writeBook1.TabIndex = 0;
            // 
            // search1
            // 
            this.search1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.search1.Location = new System.Drawing.Point(0, 0);
            this.search1.Name = "search1";
            this.search1.Size = new System.Drawing.Size(1149, 479);
            this.search1.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1159, 540);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.ribMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "一凡小说";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.tabPanelReadBook.ResumeLayout(false);
            this.superTabControlPanel6.ResumeLayout(false);
            this.superTabControlPanel9.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.superTabControlPanel8.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup1;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup2;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup3;
        private DevComponents.DotNetBar.RibbonTabItemGroup ribbonTabItemGroup4;
        private DevComponents.DotNetBar.RibbonControl ribMain;
        private DevComponents.DotNetBar.ButtonItem btnLogin;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.SuperTabControl tabMain;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabItemMyBook;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private CYVEREX.Book.Windows.Configure.Configure configure1;
        private DevComponents.DotNetBar.SuperTabItem tabItemConfigure;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem tableItemTop;
        private System.Windows.Forms.ImageList imgTable;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem tableItemWrite;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelReadBook;
        private DevComponents.DotNetBar.SuperTabItem tabItemReadBook;
        private System.Windows.Forms.ImageList imgToolBar;
        private DevComponents.DotNetBar.ButtonItem buttonChangeStyle;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2010Blue;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2010Silver;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2010Black;
        private DevComponents.DotNetBar.ButtonItem buttonStyleVS2010;
        private DevComponents.DotNetBar.Command SkinCommand;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.SuperTabItem tableItemSearch;
        private Search search1;
        private MyBooks myBooks1;
        private TopBrowse topBrowse1;
        private System.Windows.Forms.ImageList imgLarge;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.LabelItem lblUser;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private LibraryBrowse libraryBrowse1;
        private DevComponents.DotNetBar.ButtonItem btnColor;
        private ReadBookDefault readChapter1;
        private WriteBook writeBook1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem btnWeiBo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuShow;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private DevComponents.DotNetBar.ButtonItem btnHome;
        private DevComponents.DotNetBar.ButtonItem btnLog;
        private DevComponents.DotNetBar.TextBoxItem txtUserName;
        private DevComponents.DotNetBar.TextBoxItem txtPassword;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem superTabItem4;
        private ShuKu shuKu1;
        private System.Windows.Forms.Timer timInternet;
        private DevComponents.DotNetBar.LabelItem lblStatus;
    }
}
