/*
 * Splash form that does the startup work synchronously while it is shown, then closes itself. Its
 * Load handler updates a status label, loads fonts and initialises the application through
 * UiObserver. It then checks the network with the WinINet InternetGetConnectedState call and, when
 * connected, fetches the online site list into App. Last, it runs the update check and closes the
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    public class FrmSplash : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.LabelX lblMessage;
        private System.ComponentModel.IContainer components = null;

        [DllImport("wininet", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        public FrmSplash()
        {
            InitializeComponent();
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            // DoEvents lets pending window messages be handled so the splash is painted before the
            // blocking work begins; the Refresh call below repaints the label for the same reason.
            Application.DoEvents();

            lblMessage.Text = "正在初始化配置数据......";
            lblMessage.Refresh();
            UiObserver.LoadFont();

            /******先初始化配置******/
            UiObserver.InitApplication();
            UiObserver.RegFile("yf", "yfb", "yfbook.ico");

            int connectionDescription=0;
            /******获得配置以及网络状态，获得相关网站******/
            if (InternetGetConnectedState(out connectionDescription, 0))
            {
                // 你的计算机已连接到网络上
                App.IsConnectInternet = true;
                // GetOnlineWeb may return null, and in that case the update and new-book site
                // lists are left unchanged.
                App.AllWebs = App.GetOnlineWeb();
                if (App.AllWebs != null)
                {
                    App.UpdateWebs   = App.AllWebs.Select(Entity.WebType.UpdateWeb);
                    App.ShouFaWebs   = App.AllWebs.Select(Entity.WebType.ForNewBook);
                }
            }
            else
            {
                // 你的计算机未连接到网络上
                App.IsConnectInternet = false;
            }

            // 默认自动检查更新
            UiObserver.CheckUpdate();

            // 需要手动关闭
            this.Close();
        }

        /// <summary>
        /// Follows the same pattern as the load handler: set the text, then Refresh so it shows
        /// while the UI thread is busy.
        /// </summary>
        void _init_OnInitMessage(string messag)
        {
            lblMessage.Text = messag;
            lblMessage.Refresh();
        }

        void _init_Completed(object sender, EventArgs e)
        {
            // 需要手动关闭
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int connectionDescription;

            // 判断计算机是连接到网络的
            if (InternetGetConnectedState(out connectionDescription, 0))
                MessageBox.Show("Thylx提醒您：你的计算机已连接到网络上！");    
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so this manager exists when
        /// InitializeComponent reads the background image and icon.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplash)); 
        private void InitializeComponent()
        {
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblMessage.Location = new System.Drawing.Point(12, 330);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(300, 23);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "加载中";
            // 
            // FrmSplash
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(518, 378);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSplash";
            this.Load += new System.EventHandler(this.FrmSplash_Load);
            this.ResumeLayout(false);

        }

        #region Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
