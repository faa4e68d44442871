/*
 * Main window that hosts the bookshelf, reading, library, ranking, search, configuration and
 * writing tabs, and carries out requests sent by other screens. The constructor registers the form
 * with UiObserver, which passes UiMessage objects to Refresh; Refresh selects a tab and hands the
 * payload to the matching child control. On load, InitMainWindows restores state from the shared
 * UiObserver.Configure object (style, tint, full-screen flag, selected tab, current book, user),
 * starts the connectivity timer and logs in either the saved user or a guest through LoginWorker.
 * Most later actions write back to that same Configure object and call Save at once, so the next
 * start resumes from it. Minimizing hides the form behind the tray icon, and the icon or its menu
 * brings it back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CYVEREX.Spider;
using CYVEREX.Book.WebSpider;
namespace CYVEREX.Book.Windows
{
    public partial class FrmMain : Office2007RibbonForm, IUiObserver
    {
        /// <summary>
        /// The login worker currently or last in use; LoginWorker only starts a new one when this
        /// is null or no longer running, and a successful completion resets it to null.
        /// </summary>
        private LoginWorker _login = null;
        //是否装载过网络
        private bool _isLoadWeb = false;
        //导入Win32  网络IP接口
        [System.Runtime.InteropServices.DllImport("wininet")]
        private extern static bool InternetGetConnectedState(out int connectionDescription, int reservedValue);
        public FrmMain()
        {
            InitializeComponent();

            // Registration comes after InitializeComponent because Refresh uses the child
            // controls, which would still be null if a message arrived earlier.
            UiObserver.RegisterObserver(this);
        }

        /// <summary>
        /// Cases with a payload cast mes.Object to the type they expect (Book, BookUser, Web) or
        /// parse its ToString as an int, so a sender must supply that type or the cast or parse
        /// throws; a MessageType with no case is ignored.
        /// </summary>
        public void Refresh(UiMessage mes)
        {
            switch (mes.MessageType)
            {
                case UiMessageObjectType.ConfigureWebTableItem:
                    // The configuration tab is found by its Name, then configure1 is asked to open
                    // its own inner page by name.
                    this.tabMain.SelectedTab = (SuperTabItem)this.tabMain.Tabs["tabItemConfigure"];
                    this.configure1.LoadConfigure("tabItemWebConfigure");
                    break;
                case UiMessageObjectType.ConfigureDownloadItem:
                    this.tabMain.SelectedTab = (SuperTabItem)this.tabMain.Tabs["tabItemConfigure"];
                    this.configure1.LoadConfigure("tabItemDownload");
                    break;
                case UiMessageObjectType.ReadBook:
                    this.tabMain.SelectedTab = this.tabItemReadBook;
                    CYVEREX.Book.Entity.Book b= (Entity.Book)mes.Object;
                    this.readChapter1.ReadBook(b);
                    // Besides opening the book, its type id is passed to the shelf so the shelf
                    // lists that type.
                    this.myBooks1.AppendNewBookType(b.BookTypeId);
                    break;
                case UiMessageObjectType.ReadBookIndex:
                    this.tabMain.SelectedTab = this.tabItemReadBook;
                    // The payload may be a boxed int or a numeric string; anything non-numeric
                    // makes int.Parse throw.
                    int bi = int.Parse(mes.Object.ToString());
                    this.readChapter1.ReadBook(bi);
                    break;
                case UiMessageObjectType.DownloadBook:
                    CYVEREX.Book.Entity.Book bd = (Entity.Book)mes.Object;
                    this.myBooks1.myReadBook1.AppendNewBook(bd);
                    this.myBooks1.AppendNewBookType(bd.BookTypeId);
                    break;
                case UiMessageObjectType.AppendBookToTree:
                    int id = int.Parse(mes.Object.ToString());
                    this.myBooks1.myReadBook1.AppendBookToTree(id);
                    break;
                case UiMessageObjectType.SearchBook:
                    this.tabMain.SelectedTab = this.tableItemSearch;
                    CYVEREX.Book.Entity.Book bs = (Entity.Book)mes.Object;
                    this.search1.SearchBook(bs.BookName);
                    break;
                case UiMessageObjectType.FullScreen:
                    FullScreen();
                    break;
                case UiMessageObjectType.DeleteCurrentBook:
                    // Clearing and saving CurrentReadBook stops InitMainWindows from reopening
                    // this book on the next start.
                    UiObserver.Configure.CurrentReadBook = null;
                    UiObserver.Configure.Save();
                    this.readChapter1.Clear();
                    break;
                // Switches the ribbon from the login fields to the welcome label, as a successful
                // login does in _login_Completed, and stores the new user.
                case UiMessageObjectType.SuccessRegisterUser:
                    UiObserver.Configure.User = (CYVEREX.Book.Entity.BookUser)mes.Object;
                    this.btnLogin.Visible = false;
                    this.lblUser.Text = "欢迎您，" + UiObserver.Configure.User.NickName;
                    this.lblUser.Visible = true;
                    this.txtUserName.Visible = false;
                    this.txtPassword.Visible = false;
                    this.btnLog.Visible = false;
                    this.ribMain.Refresh();
                    UiObserver.Configure.Save();
                    break;
                case UiMessageObjectType.ExportTxt:
                    Entity.Book be = (CYVEREX.Book.Entity.Book)mes.Object;
                    this.myBooks1.ExportBook(be);
                    break;
                case UiMessageObjectType.MinSized:
                    MinSized();
                    break;
                case UiMessageObjectType.ScanWeb:
                    CYVEREX.Book.Entity.Web w = (CYVEREX.Book.Entity.Web)mes.Object;
                    this.tabMain.SelectedTab = (SuperTabItem)this.tabMain.Tabs["tabItemConfigure"];
                    // Opens the custom-site page of the configuration tab.
                    this.configure1.LoadConfigure("tabItemCustomWeb");
                    break;
                case UiMessageObjectType.LoadTopWeb:
                    this.topBrowse1.LoadWeb();
                    break;
                case UiMessageObjectType.DownloadConfigure:
                    this.myBooks1.myReadBook1.ReSetDownloadPorcess();
                    break;
                case UiMessageObjectType.ReadYFBook:
                    this.ReadBook(mes.Object.ToString());
                    break;
            }
        }

        /// <summary>
        /// Serves both kinds of items bound to SkinCommand: style entries, whose CommandParameter
        /// is an eStyle member name such as "Office2010Blue" parsed to that value, and colour
        /// swatches from InitColorPanel, whose CommandParameter is a Color. Picking a style stores
        /// Color.Empty as the colour, so an old tint is not reapplied on the next start; a string
        /// that is no eStyle name makes Enum.Parse throw.
        /// </summary>
        private void SkinCommand_Executed(object sender, EventArgs e)
        {
            ICommandSource source = sender as ICommandSource;
            if (source.CommandParameter is string)
            {
                eStyle style = (eStyle)Enum.Parse(typeof(eStyle), source.CommandParameter.ToString());
                StyleManager.ChangeStyle(style, Color.Empty);
                UiObserver.Configure.SystemStyle = style;
                UiObserver.Configure.SystemColor = Color.Empty;
            }
            else if (source.CommandParameter is Color)
            {
                StyleManager.ColorTint = (Color)source.CommandParameter;
                UiObserver.Configure.SystemColor = StyleManager.ColorTint;
            }
            UiObserver.Configure.Save();
        }

        /// <summary>
        /// Toggles on the stored flag: when false, readChapter1 is moved out of its tab panel onto
        /// the form and sized to the primary screen's working area; when true, it goes back into
        /// tabPanelReadBook docked Fill. The flag is flipped and saved afterwards, so it always
        /// names the mode just entered.
        /// </summary>
        private void FullScreen()
        {
            if (!UiObserver.Configure.FullScreen)
            {
                if (this.WindowState != FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Maximized;

                // Docking is dropped before the explicit Width and Height are set, since a docked
                // control would be resized by its parent.
                readChapter1.Dock = DockStyle.None;
                readChapter1.Parent = this;
                readChapter1.Width = Screen.PrimaryScreen.WorkingArea.Width;
                readChapter1.Height = Screen.PrimaryScreen.WorkingArea.Height;                
                readChapter1.BringToFront();
                readChapter1.Refresh();
            }
            else
            {
                readChapter1.Parent = this.tabPanelReadBook;
                readChapter1.Dock = DockStyle.Fill;
            }
            readChapter1.Focus();
            this.readChapter1.ShowFull();
            UiObserver.Configure.FullScreen = !UiObserver.Configure.FullScreen;
            UiObserver.Configure.Save();
        }

        /// <summary>
        /// Runs at startup and on every timer tick. While _isLoadWeb is false it checks the
        /// connection through wininet, fetches the site list and derives the update and ShouFa
        /// lists from it before initializing the library and ranking controls; once it is true,
        /// only the clock text in lblStatus is refreshed.
        /// </summary>
        private void LoadWebs()
        {
            string StatusLabel = "";
            if (!_isLoadWeb)
            {
                int hz = 0;
                if (FrmMain.InternetGetConnectedState(out hz, 0))
                {
                    App.IsConnectInternet = true;
                    App.AllWebs = App.GetOnlineWeb();
                    // A null site list leaves _isLoadWeb false, so the next tick tries again.
                    if (App.AllWebs != null)
                    {
                        App.UpdateWebs = App.AllWebs.Select(CYVEREX.Book.Entity.WebType.Update);
                        App.ShouFaWebs = App.AllWebs.Select(CYVEREX.Book.Entity.WebType.ShouFa);
                        this.libraryBrowse1.InitLibrary();
                        this.topBrowse1.LoadWeb();
                        _isLoadWeb = true;
                        StatusLabel = "";
                    }
                    else
                    {
                        _isLoadWeb = false;
                        StatusLabel = "---网络错误";
                    }
                }
                else
                {
                    App.IsConnectInternet = false;
                    _isLoadWeb = false;
                    StatusLabel = "---网络未连接,重新加载中";
                }
            }
            // The status shows the current time plus an error suffix, which is empty after a
            // successful load or once loading is done.
            this.lblStatus.Text = DateTime.Now.ToString() + StatusLabel;
            this.lblStatus.Refresh();
            this.ribMain.Refresh();
        }

        /// <summary>
        /// DoEvents lets the form paint before the slower start-up calls. LoadWebs runs once before
        /// the timer is enabled so the first attempt does not wait a full interval.
        /// </summary>
        public void InitMainWindows()
        {
            System.Windows.Forms.Application.DoEvents();
            UiObserver.LoadFont();
            UiObserver.InitApplication();
            UiObserver.RegFile("yf", "yfb", "yfbook.ico");
            UiObserver.CheckUpdate();
            lblStatus.Text = DateTime.Now.ToString();
            LoadWebs();
            timInternet.Enabled = true;
            StyleManager.ChangeStyle(UiObserver.Configure.SystemStyle, Color.Empty);
                // An Empty stored colour means no tint was chosen, so only the style is applied.
                if (UiObserver.Configure.SystemColor != Color.Empty)
                StyleManager.ColorTint = UiObserver.Configure.SystemColor;

            shuKu1.LoadData();
            myBooks1.myReadBook1.InitMyBooks();
            myBooks1.InitMyBooks();
            this.configure1.downloadConfigure1.InitDownloadConfigure();
            readChapter1.LoadSkinConfigure();
            InitColorPanel(btnColor);

            // The flag is inverted first because FullScreen toggles on it: a saved true becomes
            // false, FullScreen then enters full screen and sets it back to true.
            if (UiObserver.Configure.FullScreen == true)
            {
                UiObserver.Configure.FullScreen = !UiObserver.Configure.FullScreen;
                FullScreen();
            }

            // Restores the tab index that tabMain_SelectedTabChanged saved; negative values are
            // skipped.
            if (UiObserver.Configure.SelectTableIndex <= this.tabMain.Tabs.Count
               && UiObserver.Configure.SelectTableIndex >= 0)
                this.tabMain.SelectedTabIndex = UiObserver.Configure.SelectTableIndex;
            if (UiObserver.Configure.CurrentReadBook != null)
            {
                this.readChapter1.ReadBook(UiObserver.Configure.CurrentReadBook);
            }
            
            // A saved user gets the fields filled (the stored password is DES-decoded for the box)
            // and a type 1 login that shows progress. Otherwise a guest with fixed credentials
            // logs in as type 2, which leaves the ribbon alone until completion, and the register
            // button is shown.
            if (UiObserver.Configure.User != null)
            {
                this.txtUserName.Text = UiObserver.Configure.User.LoginName;
                this.txtPassword.Text = Utilities.EncryptString.DESDecode(UiObserver.Configure.User.Password);
                LoginWorker(UiObserver.Configure.User, 1);
            }
            else
            {
                var _user = new CYVEREX.Book.Entity.BookUser();
                _user.Ip = Utilities.Net.GetIpAddress();
                _user.Dns = Utilities.Net.GetDnsAddresses();
                _user.LoginName = "tempuser";
                _user.Password = "11111111";
                _user.Sex = 1;
                _user.NickName = "游客";
                LoginWorker(_user, 2);
                this.btnLogin.Visible = true;
                this.lblUser.Visible = false;
            }
            // Runs last so a book passed on the command line replaces the restored current book in
            // the reading tab.
            ReadYFBook();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            InitMainWindows();
            if (UiObserver.CanUpdateApplication)
            {
                // The update window is shown without blocking, after all initialization has run.
                FrmUpdate frm = new FrmUpdate();
                frm.ObjUpdate = UiObserver.UpdateApplaction;
                frm.Show();
            }
            this.Text = "一凡小说 V" + UiObserver.Version;
        }

        /// <summary>
        /// Only the first command-line argument is used, as a path for the reading tab; with no
        /// arguments the tab keeps what InitMainWindows restored.
        /// </summary>
        private void ReadYFBook()
        {
            string[] items = Program.Arguments;
            if (items.Length > 0)
            {
                string path = items[0];               
                this.tabMain.SelectedTab = this.tabItemReadBook;
                this.readChapter1.ReadBook(path);
            }
        }

        /// <summary>
        /// Serves the ReadYFBook message, which supplies the path as the message object.
        /// </summary>
        private void ReadBook(string path)
        {
            this.tabMain.SelectedTab = this.tabItemReadBook;
            this.readChapter1.ReadBook(path);
        }
        private void ci_Click(object sender, EventArgs e)
        {
            //改变颜色
            ColorItem ci = (ColorItem)sender;
            // Applies the tint straight away; storing it is left to SkinCommand.
            StyleManager.ColorTint = ci.Color;
        }
        /// <summary>
        /// 初始化菜单
        /// </summary>
        public void InitColorPanel(ButtonItem btnColor)
        {
            // Cleared first so a repeated call does not duplicate the menu entries.
            btnColor.SubItems.Clear();
            ItemContainer ic = new ItemContainer();
            ic.LayoutOrientation = eOrientation.Horizontal;
            ColorItem ci = null;
            var colors = Utilities.ColorUtils.GetWebColors();
            // Each colour group becomes one submenu button holding a vertical container of 100×20
            // swatches, one per colour; a group of five colours gives one button with five
            // swatches.
            for (int i = 0; i < colors.Count; i++)
            {
                ButtonItem item = new ButtonItem();
                item.Text = colors[i].ChnName;
                btnColor.SubItems.Add(item);

                ic = new ItemContainer();
                ic.LayoutOrientation = eOrientation.Vertical;
                ic.ItemSpacing = 3;
                for (int k = 0; k < colors[i].Colors.Count; k++)
                {
                    ci = new ColorItem();
                    Size size = new Size(100, 20);
                    ci.DesiredSize = size;
                    ci.CommandParameter = colors[i].Colors[k].Color;
                    // SkinCommand keeps the colour in Configure, so the next start restores it.
                    ci.Command = SkinCommand;
                    ci.Color = colors[i].Colors[k].Color;
                    ci.Tooltip = colors[i].Colors[k].ChnName;
                    ci.Click += new EventHandler(ci_Click);
                    ic.SubItems.Add(ci);
                }
                item.SubItems.Add(ic);
            }
        }

        private void tabMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Saved on every change, including the selections made in code by Refresh and
            // InitMainWindows.
            UiObserver.Configure.SelectTableIndex = tabMain.SelectedTabIndex;
            UiObserver.Configure.Save();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The registration window opens without blocking the main form.
            FrmRegister frm = new FrmRegister();
            frm.Show();
        }

        /// <summary>
        /// 登录者线程
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="loginType">登录类型，1为登录并显示登录状态，2 为游客</param>
        private void LoginWorker(CYVEREX.Book.Entity.BookUser user, int loginType = 1)
        {
            // While a login is still running the call does nothing, so overlapping logins are not
            // started.
            if (_login == null || _login.IsRunning == false)
            {
                if (loginType == 1)
                {
                    this.lblUser.Visible = true;
                    this.btnLogin.Visible = false;
                    this.btnLog.Enabled = false;
                    this.lblUser.Text = "正在登录......";
                    this.lblUser.Refresh();
                }
                // A new worker is created for each attempt, and Completed is attached before Start
                // so the completion is not missed.
                _login = new LoginWorker(this, user, loginType);
                _login.Completed += new EventHandler(_login_Completed);
                _login.Start();
            }
        }

        /// <summary>
        /// A Message of "error" means failure; anything else is read as a BookUser in JSON. A
        /// failure, or JSON that will not parse, shows the register button and re-enables login;
        /// _login is kept then, but since it is not running the next attempt may start.
        /// </summary>
        void _login_Completed(object sender, EventArgs e)
        {
            string message = _login.Message;
            if (message != "error")
            {
                _login = null;
                try
                {
                    CYVEREX.Book.Entity.BookUser _user = new Entity.BookUser();
                    _user = Newtonsoft.Json.JsonConvert.DeserializeObject<CYVEREX.Book.Entity.BookUser>(message);
                    // Guest logins end here too, so a successful guest login is also saved as
                    // Configure.User and takes the saved-user path on the next start.
                    UiObserver.Configure.User = _user;
                    UiObserver.Configure.Save();

                    this.lblUser.Text = "欢迎您," + UiObserver.Configure.User.NickName;
                    this.lblUser.Refresh();
                    this.txtPassword.Visible = false;
                    this.txtUserName.Visible = false;
                    this.btnLog.Visible = false;
                    this.ribMain.Refresh();
                }
                catch (Exception)
                {
                    this.lblUser.Visible = false;
                    this.btnLogin.Visible = true;
                    this.btnLog.Enabled = true;
                    this.ribMain.Refresh();
                }
            }
            else
            {
                this.lblUser.Visible = false;
                this.btnLogin.Visible = true;
                this.btnLog.Enabled = true;
                this.ribMain.Refresh();
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            CYVEREX.Book.Entity.BookUser _user = new CYVEREX.Book.Entity.BookUser();
            // Both fields must be non-blank after trimming. Single quotes are stripped from the
            // name, and the password is DES-encoded, the same form InitMainWindows decodes from
            // the saved user.
            if (this.txtUserName.Text.Trim().Length > 0 && this.txtPassword.Text.Trim().Length > 0)
            {
                this.btnLog.Enabled = false;
                _user.LoginName = this.txtUserName.Text.Trim().Replace("'", "");
                _user.Password = Utilities.EncryptString.DESEncode(this.txtPassword.Text.Trim());
                LoginWorker(_user, 1);
            }
            else
            {
                MessageBoxEx.Show("请输入用户名和密码!");
            }
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            MinSized();
        }

        /// <summary>
        /// Acts only when the window is minimized: the form is hidden and the tray icon becomes its
        /// way back. Called on every size change and by the MinSized message.
        /// </summary>
        private void MinSized()
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.Hide();
                this.notifyIcon1.Visible = true;
            }
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ShowMain();
            }
        }

        private void ShowMain()
        {
            // Always restores to maximized, whatever the state was before hiding, and removes the
            // tray icon.
            this.Visible = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.notifyIcon1.Visible = false;
        }

        private void menuShow_Click(object sender, EventArgs e)
        {
            ShowMain();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Closing the application raises FormClosed, which runs Exit.
            Application.Exit();
        }

        private void btnWeiBo_Click(object sender, EventArgs e)
        {
            CYVEREX.Utilities.IE.OpenUrlFromDefaultBorrow("http://weibo.com/novelreader");
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            CYVEREX.Utilities.IE.OpenUrlFromDefaultBorrow("http://www.novelreader.example/");
        }
        private void Exit()
        {
            // The tray icon is hidden first so it does not stay in the notification area after the
            // process ends; Environment.Exit then ends the process with the current exit code.
            this.notifyIcon1.Visible = false;
            Environment.Exit(Environment.ExitCode);
            this.Dispose();
            this.Close();
            Application.Exit(); 
        }
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Exit();
        }

        private void timInternet_Tick(object sender, EventArgs e)
        {
            // Fires every 1000 ms, so a failed or missing connection is retried each second.
            LoadWebs();
        }
    }
}
