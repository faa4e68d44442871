using System.ComponentModel;
using System.Windows.Forms;

namespace CYVEREX.Book.Windows
{
    partial class FrmRegister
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
            this.lblLoginName = new System.Windows.Forms.Label();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordAgain = new System.Windows.Forms.Label();
            this.txtPasswordAgain = new System.Windows.Forms.TextBox();
            this.lblNickName = new System.Windows.Forms.Label();
            this.txtNickName = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cboSex = new System.Windows.Forms.ComboBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLoginName
            // 
            this.lblLoginName.Location = new System.Drawing.Point(20, 23);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(70, 20);
            this.lblLoginName.Text = "用户名：";
            // 
            // txtLoginName
            // 
            this.txtLoginName.Location = new System.Drawing.Point(95, 20);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(180, 21);
            this.txtLoginName.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 56);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 20);
            this.lblPassword.Text = "密码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(95, 53);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // lblPasswordAgain
            // 
            this.lblPasswordAgain.Location = new System.Drawing.Point(20, 89);
            this.lblPasswordAgain.Name = "lblPasswordAgain";
            this.lblPasswordAgain.Size = new System.Drawing.Size(70, 20);
            this.lblPasswordAgain.Text = "确认密码：";
            // 
            // txtPasswordAgain
            // 
            this.txtPasswordAgain.Location = new System.Drawing.Point(95, 86);
            this.txtPasswordAgain.Name = "txtPasswordAgain";
            this.txtPasswordAgain.PasswordChar = '*';
            this.txtPasswordAgain.Size = new System.Drawing.Size(180, 21);
            this.txtPasswordAgain.TabIndex = 2;
            // 
            // lblNickName
            // 
            this.lblNickName.Location = new System.Drawing.Point(20, 122);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(70, 20);
            this.lblNickName.Text = "昵称：";
            // 
            // txtNickName
            // 
            this.txtNickName.Location = new System.Drawing.Point(95, 119);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(180, 21);
            this.txtNickName.TabIndex = 3;
            // 
            // lblSex
            // 
            this.lblSex.Location = new System.Drawing.Point(20, 155);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(70, 20);
            this.lblSex.Text = "性别：";
            // 
            // cboSex
            // 
            this.cboSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSex.Items.AddRange(new object[] {
            "保密",
            "男",
            "女"});
            this.cboSex.Location = new System.Drawing.Point(95, 152);
            this.cboSex.Name = "cboSex";
            this.cboSex.Size = new System.Drawing.Size(180, 20);
            this.cboSex.TabIndex = 4;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(20, 185);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(255, 20);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(95, 212);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(85, 25);
            this.btnRegister.TabIndex = 5;
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(190, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmRegister
            // 
            this.AcceptButton = this.btnRegister;
            this.ClientSize = new System.Drawing.Size(300, 255);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPasswordAgain);
            this.Controls.Add(this.txtPasswordAgain);
            this.Controls.Add(this.lblNickName);
            this.Controls.Add(this.txtNickName);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.cboSex);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册新用户";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblLoginName;
        private TextBox txtLoginName;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblPasswordAgain;
        private TextBox txtPasswordAgain;
        private Label lblNickName;
        private TextBox txtNickName;
        private Label lblSex;
        private ComboBox cboSex;
        private Label lblMessage;
        private Button btnRegister;
        private Button btnCancel;
    }
}
