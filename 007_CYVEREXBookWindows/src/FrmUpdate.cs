/*
 * Shows an available update's version and description and downloads it through an UpdateWorker
 * when the update button is pressed. The worker's events feed the status label and progress bar.
 * ObjUpdate must be set before the form loads. On success the form removes a configuration file,
 * restarts the YFBookUpdateClient executable from the application folder and exits. On error it
 * replaces the worker and re-enables the buttons. While a download runs, closing the form only
 * minimizes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    //升级窗口
    public partial class FrmUpdate : Office2007Form
    {
        //升级工具
        UpdateWorker _updateWork = null;
        //升级对象
        Entity.Update _update = null;
        //检查更新
        bool _check = false;

        /// <summary>
        /// The worker is built here while ObjUpdate is still unset, which is why btnUpdate_Click
        /// hands it the update just before starting it.
        /// </summary>
        public FrmUpdate()
        {
            InitializeComponent();
            NewUpdateWorker();
        }
        /// <summary>
        /// Makes the UpdateWorker and subscribes the four download events. A failed download
        /// makes a fresh one the same way, so its progress and results reach this form too.
        /// </summary>
        private void NewUpdateWorker()
        {
            _updateWork = new UpdateWorker(this, ObjUpdate);
            _updateWork.DownloadFiles += new UpdateWorker.DownloadFilesEvent(_updateWork_DownloadFiles);
            _updateWork.DownloadSuccess += new UpdateWorker.DownloadSuccessEvent(_updateWork_DownloadSuccess);
            _updateWork.DownloadError += new UpdateWorker.DownloadErrorEvent(_updateWork_DownloadError);
            _updateWork.DownloadFileProcess += new UpdateWorker.DownloadFilesProcessEvent(_updateWork_DownloadFileProcess);
        }
        //升级更新
        public Entity.Update ObjUpdate
        {
            get { return _update; }
            set { _update = value; }
        }
        //检查更新
        public bool Check
        {
            get { return _check; }
            set { _check = value; }
        }

        void _updateWork_DownloadFiles(string message)
        {
            lblMessage.Text = message;
        }

        private void _updateWork_DownloadFileProcess(string message, int value, int max)
        {
            // Maximum is written before Value so the new value is measured against the range the
            // worker just reported.
            proDownload.Maximum = max;
            proDownload.Value = value;
            proDownload.Text = message;
        }

        void _updateWork_DownloadSuccess()
        {
            // The saved web collection file is removed before the restart; File.Delete does not
            // throw when the file is already missing.
            string webcollectionPath = Application.StartupPath + @"\Configure\WebCollection.sws";
            File.Delete(webcollectionPath);
            // Running copies of the update client are ended first, so the one started below runs
            // alone.
            System.Diagnostics.Process[] processes = Process.GetProcessesByName("YFBookUpdateClient");
            foreach (Process process in processes)
                process.Kill();
            Process pro = new Process();
            pro.StartInfo.WorkingDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            // Named with its folder: Mono looks for a bare name in the current directory, and only for a
            // file marked executable.
            pro.StartInfo.FileName = System.AppDomain.CurrentDomain.BaseDirectory + "YFBookUpdateClient.exe";
            pro.StartInfo.UseShellExecute = false;
            pro.Start();
            // Environment.Exit ends this process at once with the current exit code, leaving only
            // the client just started.
            Environment.Exit(Environment.ExitCode);
            Application.Exit();
        }

        private void _updateWork_DownloadError()
        {
            lblMessage.Text = "下载更新文件错误";
            proDownload.Value = 0;
            // The failed worker is cancelled and replaced before the buttons are enabled again, so
            // a retry runs on a fresh worker.
            _updateWork.Cancel();
            NewUpdateWorker();
            btnUpdate.Enabled = true;
            btnExit.Enabled = true;
        }

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hPos, int x, int y, int cx, int cy, uint nflags);

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            // A handle of -1 is HWND_TOPMOST, and flags 3 combine SWP_NOSIZE and SWP_NOMOVE, so
            // the zero position and size are ignored and the window only becomes topmost.
            IntPtr TOP_WND = new IntPtr(-1);//设置提升位置   
            uint num = new uint();//设置SWP   
            num = 3;
            SetWindowPos(this.Handle, TOP_WND, 0, 0, 0, 0, num);//设置窗体位置   
            //显示版本号
            lblVersion.Text = "版本号:" + _update.VersionNum.ToString("F");
            txtDescript.Text = "  " + _update.UpdateDescript;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // While Check is true the button does nothing; IsRunning keeps the same worker from
            // being started twice.
            if (!Check)
            {
                if (!_updateWork.IsRunning)
                {
                    _updateWork.Update = ObjUpdate;
                    _updateWork.Start();
                    // Both buttons stay disabled until the error handler enables them; on success
                    // the process exits instead.
                    btnUpdate.Enabled = false;
                    btnExit.Enabled = false;
                }
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The title bar can still close the form while btnExit is disabled, so a running
            // download makes this cancel the close and minimize the window.
            if (_updateWork.IsRunning)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }
    }
}
