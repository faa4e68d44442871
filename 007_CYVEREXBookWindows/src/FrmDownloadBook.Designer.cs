using System.ComponentModel;
using System.Windows.Forms;

namespace CYVEREX.Book.Windows
{
    partial class FrmDownloadBook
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
            this.lblTip = new System.Windows.Forms.Label();
            this.lblOld = new System.Windows.Forms.Label();
            this.lblOldBook = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblNewBook = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnUpdated = new System.Windows.Forms.Button();
            this.btnNone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.Location = new System.Drawing.Point(20, 15);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(420, 20);
            this.lblTip.Text = "书架上已经有一本同名的书籍，请选择如何处理：";
            // 
            // lblOld
            // 
            this.lblOld.Location = new System.Drawing.Point(20, 45);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(80, 20);
            this.lblOld.Text = "原有的书：";
            // 
            // lblOldBook
            // 
            this.lblOldBook.Location = new System.Drawing.Point(100, 45);
            this.lblOldBook.Name = "lblOldBook";
            this.lblOldBook.Size = new System.Drawing.Size(340, 20);
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point(20, 75);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(80, 20);
            this.lblNew.Text = "新加的书：";
            // 
            // lblNewBook
            // 
            this.lblNewBook.Location = new System.Drawing.Point(100, 75);
            this.lblNewBook.Name = "lblNewBook";
            this.lblNewBook.Size = new System.Drawing.Size(340, 20);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(60, 110);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(110, 25);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "下载为新书";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnUpdated
            // 
            this.btnUpdated.Location = new System.Drawing.Point(180, 110);
            this.btnUpdated.Name = "btnUpdated";
            this.btnUpdated.Size = new System.Drawing.Size(110, 25);
            this.btnUpdated.TabIndex = 1;
            this.btnUpdated.Text = "更新原有的书";
            this.btnUpdated.Click += new System.EventHandler(this.btnUpdated_Click);
            // 
            // btnNone
            // 
            this.btnNone.Location = new System.Drawing.Point(300, 110);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(110, 25);
            this.btnNone.TabIndex = 2;
            this.btnNone.Text = "取消";
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // FrmDownloadBook
            // 
            this.CancelButton = this.btnNone;
            this.ClientSize = new System.Drawing.Size(460, 155);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblOld);
            this.Controls.Add(this.lblOldBook);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblNewBook);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnUpdated);
            this.Controls.Add(this.btnNone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDownloadBook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载书籍";
            this.ResumeLayout(false);
        }

        private Label lblTip;
        private Label lblOld;
        private Label lblOldBook;
        private Label lblNew;
        private Label lblNewBook;
        private Button btnDownload;
        private Button btnUpdated;
        private Button btnNone;
    }
}
