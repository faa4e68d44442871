using System.ComponentModel;
using System.Windows.Forms;

namespace CYVEREX.Book.Windows.Configure
{
    partial class DownloadConfigure
    {
        private IContainer components = null;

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
            this.lblDownloadBook = new System.Windows.Forms.Label();
            this.numDownloadBook = new System.Windows.Forms.NumericUpDown();
            this.lblUpdatedBook = new System.Windows.Forms.Label();
            this.numUpdatedBook = new System.Windows.Forms.NumericUpDown();
            this.lblDownloadChapters = new System.Windows.Forms.Label();
            this.numDownloadChapters = new System.Windows.Forms.NumericUpDown();
            this.lblChangeWeb = new System.Windows.Forms.Label();
            this.numChangeWeb = new System.Windows.Forms.NumericUpDown();
            this.lblUpdateInterval = new System.Windows.Forms.Label();
            this.numUpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.chkCanAutoDownload = new System.Windows.Forms.CheckBox();
            this.chkIsUpdateAllWeb = new System.Windows.Forms.CheckBox();
            this.chkIsUseDefauPath = new System.Windows.Forms.CheckBox();
            this.txtDefaultPath = new System.Windows.Forms.TextBox();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblDownloadBook
            // 
            this.lblDownloadBook.Location = new System.Drawing.Point(20, 23);
            this.lblDownloadBook.Name = "lblDownloadBook";
            this.lblDownloadBook.Size = new System.Drawing.Size(200, 20);
            this.lblDownloadBook.Text = "同时下载的书籍数：";
            // 
            // numDownloadBook
            // 
            this.numDownloadBook.Location = new System.Drawing.Point(225, 20);
            this.numDownloadBook.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numDownloadBook.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDownloadBook.Name = "numDownloadBook";
            this.numDownloadBook.Size = new System.Drawing.Size(80, 21);
            this.numDownloadBook.TabIndex = 0;
            this.numDownloadBook.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblUpdatedBook
            // 
            this.lblUpdatedBook.Location = new System.Drawing.Point(20, 55);
            this.lblUpdatedBook.Name = "lblUpdatedBook";
            this.lblUpdatedBook.Size = new System.Drawing.Size(200, 20);
            this.lblUpdatedBook.Text = "同时更新的书籍数：";
            // 
            // numUpdatedBook
            // 
            this.numUpdatedBook.Location = new System.Drawing.Point(225, 52);
            this.numUpdatedBook.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numUpdatedBook.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpdatedBook.Name = "numUpdatedBook";
            this.numUpdatedBook.Size = new System.Drawing.Size(80, 21);
            this.numUpdatedBook.TabIndex = 1;
            this.numUpdatedBook.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblDownloadChapters
            // 
            this.lblDownloadChapters.Location = new System.Drawing.Point(20, 87);
            this.lblDownloadChapters.Name = "lblDownloadChapters";
            this.lblDownloadChapters.Size = new System.Drawing.Size(200, 20);
            this.lblDownloadChapters.Text = "每本书下载章节的线程数：";
            // 
            // numDownloadChapters
            // 
            this.numDownloadChapters.Location = new System.Drawing.Point(225, 84);
            this.numDownloadChapters.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numDownloadChapters.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDownloadChapters.Name = "numDownloadChapters";
            this.numDownloadChapters.Size = new System.Drawing.Size(80, 21);
            this.numDownloadChapters.TabIndex = 2;
            this.numDownloadChapters.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblChangeWeb
            // 
            this.lblChangeWeb.Location = new System.Drawing.Point(20, 119);
            this.lblChangeWeb.Name = "lblChangeWeb";
            this.lblChangeWeb.Size = new System.Drawing.Size(200, 20);
            this.lblChangeWeb.Text = "下载失败多少章后更换网站：";
            // 
            // numChangeWeb
            // 
            this.numChangeWeb.Location = new System.Drawing.Point(225, 116);
            this.numChangeWeb.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numChangeWeb.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numChangeWeb.Name = "numChangeWeb";
            this.numChangeWeb.Size = new System.Drawing.Size(80, 21);
            this.numChangeWeb.TabIndex = 3;
            this.numChangeWeb.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblUpdateInterval
            // 
            this.lblUpdateInterval.Location = new System.Drawing.Point(20, 151);
            this.lblUpdateInterval.Name = "lblUpdateInterval";
            this.lblUpdateInterval.Size = new System.Drawing.Size(200, 20);
            this.lblUpdateInterval.Text = "检查更新的间隔（小时）：";
            // 
            // numUpdateInterval
            // 
            this.numUpdateInterval.Location = new System.Drawing.Point(225, 148);
            this.numUpdateInterval.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.numUpdateInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUpdateInterval.Name = "numUpdateInterval";
            this.numUpdateInterval.Size = new System.Drawing.Size(80, 21);
            this.numUpdateInterval.TabIndex = 4;
            this.numUpdateInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chkCanAutoDownload
            // 
            this.chkCanAutoDownload.Location = new System.Drawing.Point(20, 180);
            this.chkCanAutoDownload.Name = "chkCanAutoDownload";
            this.chkCanAutoDownload.Size = new System.Drawing.Size(300, 20);
            this.chkCanAutoDownload.TabIndex = 5;
            this.chkCanAutoDownload.Text = "启动后自动下载和更新书籍";
            // 
            // chkIsUpdateAllWeb
            // 
            this.chkIsUpdateAllWeb.Location = new System.Drawing.Point(20, 210);
            this.chkIsUpdateAllWeb.Name = "chkIsUpdateAllWeb";
            this.chkIsUpdateAllWeb.Size = new System.Drawing.Size(300, 20);
            this.chkIsUpdateAllWeb.TabIndex = 6;
            this.chkIsUpdateAllWeb.Text = "从所有可更新的网站更新书籍";
            // 
            // chkIsUseDefauPath
            // 
            this.chkIsUseDefauPath.Location = new System.Drawing.Point(20, 240);
            this.chkIsUseDefauPath.Name = "chkIsUseDefauPath";
            this.chkIsUseDefauPath.Size = new System.Drawing.Size(300, 20);
            this.chkIsUseDefauPath.TabIndex = 7;
            this.chkIsUseDefauPath.Text = "使用默认的书本保存路径";
            // 
            // txtDefaultPath
            // 
            this.txtDefaultPath.Location = new System.Drawing.Point(40, 270);
            this.txtDefaultPath.Name = "txtDefaultPath";
            this.txtDefaultPath.Size = new System.Drawing.Size(300, 21);
            this.txtDefaultPath.TabIndex = 8;
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(345, 269);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(75, 23);
            this.btnSelectPath.TabIndex = 9;
            this.btnSelectPath.Text = "浏览...";
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 310);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保存设置";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(130, 315);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(200, 20);
            // 
            // DownloadConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDownloadBook);
            this.Controls.Add(this.numDownloadBook);
            this.Controls.Add(this.lblUpdatedBook);
            this.Controls.Add(this.numUpdatedBook);
            this.Controls.Add(this.lblDownloadChapters);
            this.Controls.Add(this.numDownloadChapters);
            this.Controls.Add(this.lblChangeWeb);
            this.Controls.Add(this.numChangeWeb);
            this.Controls.Add(this.lblUpdateInterval);
            this.Controls.Add(this.numUpdateInterval);
            this.Controls.Add(this.chkCanAutoDownload);
            this.Controls.Add(this.chkIsUpdateAllWeb);
            this.Controls.Add(this.chkIsUseDefauPath);
            this.Controls.Add(this.txtDefaultPath);
            this.Controls.Add(this.btnSelectPath);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMessage);
            this.Name = "DownloadConfigure";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblDownloadBook;
        private NumericUpDown numDownloadBook;
        private Label lblUpdatedBook;
        private NumericUpDown numUpdatedBook;
        private Label lblDownloadChapters;
        private NumericUpDown numDownloadChapters;
        private Label lblChangeWeb;
        private NumericUpDown numChangeWeb;
        private Label lblUpdateInterval;
        private NumericUpDown numUpdateInterval;
        private CheckBox chkCanAutoDownload;
        private CheckBox chkIsUpdateAllWeb;
        private CheckBox chkIsUseDefauPath;
        private TextBox txtDefaultPath;
        private Button btnSelectPath;
        private Button btnSave;
        private Label lblMessage;
        private FolderBrowserDialog fbDialog;
    }
}
