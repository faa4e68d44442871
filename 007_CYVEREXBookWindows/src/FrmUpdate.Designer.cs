namespace CYVEREX.Book.Windows
{
    partial class FrmUpdate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.proDownload = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.lblVersion = new DevComponents.DotNetBar.LabelX();
            this.txtDescript = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // proDownload
            // 
            this.proDownload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.proDownload.Location = new System.Drawing.Point(12, 188);
            this.proDownload.Name = "proDownload";
            this.proDownload.Size = new System.Drawing.Size(526, 23);
            this.proDownload.TabIndex = 0;
            this.proDownload.Text = "未启动下载";
            this.proDownload.TextVisible = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpdate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUpdate.Location = new System.Drawing.Point(120, 228);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(81, 23);
            this.btnUpdate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "立刻更新";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(296, 228);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "以后再说";
            this.btnExit.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(13, 159);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(525, 23);
            this.lblMessage.TabIndex = 3;
            // 
            // lblVersion
            // 
            this.lblVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVersion.Location = new System.Drawing.Point(3, 15);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(102, 23);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "版本号：";
            // 
            // txtDescript
            // 
            this.txtDescript.Border.Class = "TextBoxBorder";
            this.txtDescript.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDescript.Location = new System.Drawing.Point(120, 12);
            this.txtDescript.Multiline = true;
            this.txtDescript.Name = "txtDescript";
            this.txtDescript.Size = new System.Drawing.Size(418, 130);
            this.txtDescript.TabIndex = 5;
            // 
            // FrmUpdate
            // 
            this.ClientSize = new System.Drawing.Size(550, 261);
            this.Controls.Add(this.txtDescript);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.proDownload);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一凡小说在线升级[下载完毕将重启一凡小说软件]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ProgressBarX proDownload;
        private DevComponents.DotNetBar.ButtonX btnUpdate;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.LabelX lblVersion;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDescript;
    }
}
