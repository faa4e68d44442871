/*
 * A settings page that edits the download options held in UiObserver.Configure.
 * InitDownloadConfigure copies the stored values into the controls, and Save copies them back,
 * writes them and broadcasts a change message. If InitDownloadConfigure is not called first, the
 * controls keep their designer defaults (all counts 1, boxes unchecked, empty path), and saving
 * would store those.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows.Configure
{
    /// <summary>
    /// 下载设置：下载与更新的进程数、自动下载、更新间隔和默认的书本保存路径
    /// </summary>
    public partial class DownloadConfigure : UserControl
    {
        public DownloadConfigure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 装入当前的下载设置
        /// </summary>
        public void InitDownloadConfigure()
        {
            ApplicationConfigure configure = UiObserver.Configure;
            SetValue(numDownloadBook, configure.DownloadBookProcessCount);
            SetValue(numUpdatedBook, configure.UpdatedBookProcessCount);
            SetValue(numDownloadChapters, configure.DownloadChaptersProcessCount);
            SetValue(numChangeWeb, configure.ChangeWebSourceErrorCount);
            SetValue(numUpdateInterval, configure.UpdateInterval);
            chkCanAutoDownload.Checked = configure.CanAutoDownload;
            chkIsUpdateAllWeb.Checked = configure.IsUpdateAllWeb;
            chkIsUseDefauPath.Checked = configure.IsUseDefauPath;
            txtDefaultPath.Text = configure.DefaultMyBookDirectory;
        }

        /// <summary>
        /// A saved value outside the box's range shows as the nearest end of the range.
        /// </summary>
        private void SetValue(NumericUpDown num, int value)
        {
            // NumericUpDown rejects values outside Minimum–Maximum, so the value is clamped. With
            // a 1–20 range, a stored 0 shows as 1 and a stored 35 as 20.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            fbDialog.ShowNewFolderButton = true;
            // The dialog opens at the current text; cancelling leaves the text unchanged.
            fbDialog.SelectedPath = txtDefaultPath.Text;
            if (fbDialog.ShowDialog() == DialogResult.OK)
                txtDefaultPath.Text = fbDialog.SelectedPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ApplicationConfigure configure = UiObserver.Configure;
            // The boxes keep their values inside the designer ranges, so every stored count is at
            // least 1.
            configure.DownloadBookProcessCount = (int)numDownloadBook.Value;
            configure.UpdatedBookProcessCount = (int)numUpdatedBook.Value;
            configure.DownloadChaptersProcessCount = (int)numDownloadChapters.Value;
            configure.ChangeWebSourceErrorCount = (int)numChangeWeb.Value;
            configure.UpdateInterval = (int)numUpdateInterval.Value;
            configure.CanAutoDownload = chkCanAutoDownload.Checked;
            configure.IsUpdateAllWeb = chkIsUpdateAllWeb.Checked;
            configure.IsUseDefauPath = chkIsUseDefauPath.Checked;
            // Surrounding spaces are dropped; an empty text is stored as empty.
            configure.DefaultMyBookDirectory = txtDefaultPath.Text.Trim();
            // Written before the broadcast, so listeners receive the configuration object in its
            // saved state.
            configure.Save();
            // The shelf starts or stops downloads to match the new process count.
            UiObserver.SendMessageChanged(new UiMessage() { MessageType = UiMessageObjectType.DownloadConfigure, Object = configure, SendObjectName = this.ToString() });
            // The confirmation stays until the next save; nothing clears it.
            lblMessage.Text = "下载设置已保存";
        }
    }
}
