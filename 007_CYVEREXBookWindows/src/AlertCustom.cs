/*
 * A pop-up form that slides up from below its resting place and shows a title and message. It
 * offers a link that opens the export folder and can close itself after a timeout. Show(bool)
 * records the current Top as the resting place, moves the window one height lower and starts
 * timAnimation, whose ticks raise it back. It then starts timClose, which closes the form on its
 * first tick. The Path setter and the link click both resolve the folder through ExportFolder, so
 * the label and the opened folder always agree.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 屏幕右下角弹出的消息窗口，可以打开 Path 所指的文件夹，到时自动关闭。
    /// </summary>
    public partial class AlertCustom : Form
    {
        private bool _autoClose = true;
        /// <summary>
        /// Seconds; a value of 0 or less means Show never starts the close timer.
        /// </summary>
        private int _autoCloseTimeOut = 10;
        private eAlertAnimation _alertAnimation = eAlertAnimation.BottomToTop;
        /// <summary>
        /// Milliseconds; 0 or less makes Show skip the slide, so the tick handler only runs when
        /// this is positive and can divide by it.
        /// </summary>
        private int _alertAnimationDuration = 300;
        private string _path = "";
        /// <summary>
        /// Read by ShowWithoutActivation, so it must hold its value before the form is first shown.
        /// </summary>
        private bool _focus = false;
        /// <summary>
        /// The top the window slides up to; it starts one window height lower.
        /// </summary>
        private int _top = 0;

        public AlertCustom()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 是否自动关闭
        /// </summary>
        public bool AutoClose
        {
            get { return _autoClose; }
            set { _autoClose = value; }
        }
        /// <summary>
        /// 自动关闭的时间，秒
        /// </summary>
        public int AutoCloseTimeOut
        {
            get { return _autoCloseTimeOut; }
            set { _autoCloseTimeOut = value; }
        }
        /// <summary>
        /// 弹出的动画
        /// </summary>
        public eAlertAnimation AlertAnimation
        {
            get { return _alertAnimation; }
            set { _alertAnimation = value; }
        }
        /// <summary>
        /// 动画的时间，毫秒
        /// </summary>
        public int AlertAnimationDuration
        {
            get { return _alertAnimationDuration; }
            set { _alertAnimationDuration = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }
        /// <summary>
        /// 导出的位置：文件夹，或导出的文件（后面可带分隔符）
        /// </summary>
        public string Path
        {
            get { return _path; }
            set
            {
                _path = value;
                // The label is rebuilt on every set, and ExportFolder checks the disk at that
                // moment, so a file created later is not noticed until Path is set again.
                lnkOpen.Text = "打开导出的文件夹：" + ExportFolder();
            }
        }

        /// <summary>
        /// The folder the export went to: Path itself, or the folder holding the file Path names.
        /// </summary>
        private string ExportFolder()
        {
            // Trailing separators are trimmed first, so "D:\Books\" becomes "D:\Books". If that
            // names an existing file, its parent folder is used. Anything else is returned
            // trimmed, even if it does not exist.
            string folder = _path.TrimEnd('\\', '/');
            if (System.IO.File.Exists(folder)) folder = System.IO.Path.GetDirectoryName(folder);
            return folder;
        }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }
        #endregion

        protected override bool ShowWithoutActivation
        {
            // True when no focus was asked for, so the window appears without taking activation
            // from the caller's window.
            get { return !_focus; }
        }

        /// <summary>
        /// 显示消息窗口
        /// </summary>
        /// <param name="balloonFocus">是否取得焦点</param>
        public void Show(bool balloonFocus)
        {
            // Set before this.Show() below, because ShowWithoutActivation is consulted when the
            // window is shown.
            _focus = balloonFocus;
            // The caller must position the form before calling; this Top becomes the final
            // position of the slide.
            _top = this.Top;
            if (_alertAnimation == eAlertAnimation.BottomToTop && _alertAnimationDuration > 0)
            {
                // Starts exactly one height lower, so the slide covers the full window height.
                this.Top = _top + this.Height;
                timAnimation.Enabled = true;
            }
            this.Show();
            if (_autoClose && _autoCloseTimeOut > 0)
            {
                // Seconds to the timer's milliseconds, e.g. 10 becomes 10000.
                timClose.Interval = _autoCloseTimeOut * 1000;
                timClose.Enabled = true;
            }
        }

        private void timAnimation_Tick(object sender, EventArgs e)
        {
            // One step per tick, so the whole height is covered in about AlertAnimationDuration.
            int step = Math.Max(1, this.Height * timAnimation.Interval / _alertAnimationDuration);
            // For example, Height 150 with a 10 ms interval and 300 ms duration gives a step of 5,
            // so 30 ticks. Max(1, …) keeps the window moving when integer division would give 0.
            // The last step snaps to _top and stops the timer, so the window never overshoots.
            if (this.Top - step <= _top)
            {
                this.Top = _top;
                timAnimation.Enabled = false;
            }
            else
                this.Top = this.Top - step;
        }

        private void timClose_Tick(object sender, EventArgs e)
        {
            // Disabled first so the close happens only once.
            timClose.Enabled = false;
            this.Close();
        }

        private void lnkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starting a folder path opens it in the shell. Any failure, including a folder
                // that does not exist, shows a message naming the folder instead of throwing.
                System.Diagnostics.Process.Start(ExportFolder());
            }
            catch (Exception)
            {
                MessageBoxEx.Show("无法打开文件夹：" + ExportFolder());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
