using System.ComponentModel;
using System.Windows.Forms;

namespace CYVEREX.Book.Windows
{
    partial class AlertCustom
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
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lnkOpen = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.timAnimation = new System.Windows.Forms.Timer(this.components);
            this.timClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#1F497D");
            this.lblTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(250, 36);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(10, 50);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(280, 50);
            // 
            // lnkOpen
            // 
            this.lnkOpen.AutoEllipsis = true;
            this.lnkOpen.Location = new System.Drawing.Point(10, 108);
            this.lnkOpen.Name = "lnkOpen";
            this.lnkOpen.Size = new System.Drawing.Size(280, 20);
            this.lnkOpen.TabIndex = 0;
            this.lnkOpen.TabStop = true;
            this.lnkOpen.Text = "打开导出的文件夹";
            this.lnkOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpen_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(265, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "×";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timAnimation
            // 
            this.timAnimation.Interval = 15;
            this.timAnimation.Tick += new System.EventHandler(this.timAnimation_Tick);
            // 
            // timClose
            // 
            this.timClose.Tick += new System.EventHandler(this.timClose_Tick);
            // 
            // AlertCustom
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 135);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lnkOpen);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "AlertCustom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private Label lblTitle;
        private Label lblMessage;
        private LinkLabel lnkOpen;
        private Button btnClose;
        private Timer timAnimation;
        private Timer timClose;
    }
}
