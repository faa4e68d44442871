namespace CYVEREX.Book.Windows.Configure
{
    partial class Configure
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
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.webConfigure1 = new CYVEREX.Book.Windows.Configure.WebConfigure();
            this.tabItemWebConfigure = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.downloadConfigure1 = new CYVEREX.Book.Windows.Configure.DownloadConfigure();
            this.tabItemDownload = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.newWeb1 = new CYVEREX.Book.Windows.Configure.NewWeb();
            this.tabItemCustomWeb = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.ControlBox.CloseBox.Name = "";
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.Controls.Add(this.superTabControlPanel1);
            this.tabMain.Controls.Add(this.superTabControlPanel2);
            this.tabMain.Controls.Add(this.superTabControlPanel3);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedTabIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1149, 479);
            this.tabMain.TabIndex = 0;
            this.tabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemWebConfigure,
            this.tabItemDownload,
            this.tabItemCustomWeb});
            this.tabMain.Text = "配置中心";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.webConfigure1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1149, 454);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabItemWebConfigure;
            // 
            // webConfigure1
            // 
            this.webConfigure1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webConfigure1.Location = new System.Drawing.Point(0, 0);
            this.webConfigure1.Name = "webConfigure1";
            this.webConfigure1.Size = new System.Drawing.Size(1149, 454);
            this.webConfigure1.TabIndex = 0;
            // 
            // tabItemWebConfigure
            // 
            this.tabItemWebConfigure.AttachedControl = this.superTabControlPanel1;
            this.tabItemWebConfigure.GlobalItem = false;
            this.tabItemWebConfigure.Name = "tabItemWebConfigure";
            this.tabItemWebConfigure.Text = "网站配置";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.downloadConfigure1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1149, 454);
            this.superTabControlPanel2.TabIndex = 2;
            this.superTabControlPanel2.TabItem = this.tabItemDownload;
            // 
            // downloadConfigure1
            // 
            this.downloadConfigure1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.downloadConfigure1.Location = new System.Drawing.Point(0, 0);
            this.downloadConfigure1.Name = "downloadConfigure1";
            this.downloadConfigure1.Size = new System.Drawing.Size(1149, 454);
            this.downloadConfigure1.TabIndex = 0;
            // 
            // tabItemDownload
            // 
            this.tabItemDownload.AttachedControl = this.superTabControlPanel2;
            this.tabItemDownload.GlobalItem = false;
            this.tabItemDownload.Name = "tabItemDownload";
            this.tabItemDownload.Text = "下载设置";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.newWeb1);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(1149, 454);
            this.superTabControlPanel3.TabIndex = 3;
            this.superTabControlPanel3.TabItem = this.tabItemCustomWeb;
            // 
            // newWeb1
            // 
            this.newWeb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newWeb1.Location = new System.Drawing.Point(0, 0);
            this.newWeb1.Name = "newWeb1";
            this.newWeb1.Size = new System.Drawing.Size(1149, 454);
            this.newWeb1.TabIndex = 0;
            // 
            // tabItemCustomWeb
            // 
            this.tabItemCustomWeb.AttachedControl = this.superTabControlPanel3;
            this.tabItemCustomWeb.GlobalItem = false;
            this.tabItemCustomWeb.Name = "tabItemCustomWeb";
            this.tabItemCustomWeb.Text = "自定义网站";
            // 
            // Configure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "Configure";
            this.Size = new System.Drawing.Size(1149, 479);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.SuperTabControl tabMain;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem tabItemWebConfigure;
        private DevComponents.DotNetBar.SuperTabItem tabItemDownload;
        private DevComponents.DotNetBar.SuperTabItem tabItemCustomWeb;
        private CYVEREX.Book.Windows.Configure.WebConfigure webConfigure1;
        public CYVEREX.Book.Windows.Configure.DownloadConfigure downloadConfigure1;
        private CYVEREX.Book.Windows.Configure.NewWeb newWeb1;
    }
}
