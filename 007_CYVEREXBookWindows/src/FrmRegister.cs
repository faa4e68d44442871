/*
 * Collects a new account's details, checks them on the UI thread, then hands a BookUser to a
 * RegisterWorker that does the registration. When the worker raises Completed, its Message is
 * parsed as JSON. A parsed user is passed on through UiObserver and the form closes; any other
 * outcome leaves an error line on the form. Only one worker runs at a time, guarded by its
 * IsRunning flag.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 注册新用户
    /// </summary>
    public partial class FrmRegister : Office2007Form
    {
        private RegisterWorker _register = null;

        public FrmRegister()
        {
            InitializeComponent();
            // 0 保密, 1 男, 2 女: the same order as the unknow48, boy48 and girl48 pictures.
            cboSex.SelectedIndex = 0;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // A second click while a registration is still running is ignored.
            if (_register != null && _register.IsRunning) return;
            // Single quotes are stripped from the login and nick names. Both are trimmed, so a
            // name made only of spaces counts as empty.
            string loginName = txtLoginName.Text.Trim().Replace("'", "");
            string password = txtPassword.Text.Trim();
            if (loginName.Length == 0 || password.Length == 0)
            {
                MessageBoxEx.Show("请输入用户名和密码!");
                return;
            }
            if (password != txtPasswordAgain.Text.Trim())
            {
                MessageBoxEx.Show("两次输入的密码不一致!");
                return;
            }
            BookUser user = new BookUser();
            user.LoginName = loginName;
            // The password travels DES-encoded, as in the login.
            user.Password = EncryptString.DESEncode(password);
            user.NickName = txtNickName.Text.Trim().Replace("'", "");
            // An empty nick name falls back to the login name.
            if (user.NickName.Length == 0) user.NickName = loginName;
            user.Sex = cboSex.SelectedIndex;
            user.Ip = Net.GetIpAddress();
            user.Dns = Net.GetDnsAddresses();

            // The button stays disabled until the Completed handler enables it again.
            btnRegister.Enabled = false;
            lblMessage.Text = "正在注册......";
            _register = new RegisterWorker(this, user);
            _register.Completed += new EventHandler(_register_Completed);
            _register.Start();
        }

        void _register_Completed(object sender, EventArgs e)
        {
            string message = _register.Message;
            btnRegister.Enabled = true;
            // The text "error" counts as failure. A reply that throws while parsing, or parses to
            // null, falls through to the same failure text below.
            if (message != "error")
            {
                try
                {
                    // The reply is the registered user, which the main window takes as the logged
                    // in user.
                    BookUser user = Newtonsoft.Json.JsonConvert.DeserializeObject<BookUser>(message);
                    if (user != null)
                    {
                        UiObserver.SendMessageSuccessRegister(user, this.ToString());
                        this.Close();
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
            lblMessage.Text = "注册失败，请检查网络或更换用户名!";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
