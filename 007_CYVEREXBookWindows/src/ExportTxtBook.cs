/*
 * Lets the user pick chapters of a loaded book and export them. The export goes either through an
 * ExportTxtBookWorker (one text file, or one file per chapter) or, when chkYF is checked, by
 * packing the book's files with FilePack. LoadBook fills the chapter tree and tags each node with
 * its Chapter, and GetSelectChapters later reads the checked nodes back as the export list. The
 * path picked in txtLocalPath_ButtonCustomClick gates btnStart_Click, which hands the options to
 * the worker and starts it. The worker's title, detail, completed and cancelled events then drive
 * the progress bar and the Start/Stop buttons. _book, both dialogs and the path box are shared by
 * these handlers, and the path box is cleared whenever a run ends or is stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    #region 导出文本格式电子书 ExportTxtBook
    /// <summary>
    /// 导出文本格式电子书
    /// </summary>
    public partial class ExportTxtBook : UserControl
    {
        #region 构造函数...
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExportTxtBook()
        {
            InitializeComponent();
            // The tree's background follows the panel colour scheme instead of a fixed colour, so
            // it matches the surrounding group panels.
            this.treeChapters.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.treeChapters.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;

            //导出
            _export = new ExportTxtBookWorker(this);
            // Title sets the progress bar's range, Detail advances it, and Completed and Cancelled
            // restore the buttons.
            _export.ExportTxtBookTitle += new ExportTxtBookWorker.MatchExportEvent(_export_ExportTxtBookTitle);
            _export.ExportTxtBookDetail += new ExportTxtBookWorker.MatchExportEvent(_export_ExportTxtBookDetail);
            _export.Completed += new EventHandler(_export_Completed);
            _export.Cancelled += new EventHandler(_export_Cancelled);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 导出的电子书
        /// </summary>
        public CYVEREX.Book.Entity.Book ExportBook
        {
            get { return _book; }
            // Unlike LoadBook, setting this only stores the book and does not refill the chapter
            // tree, so GetSelectChapters still reads whatever nodes were loaded before.
            set { _book = value; }
        }
        #endregion

        #region 事件...
        #region HiddenMe 点击隐藏事件
        /// <summary>
        /// 隐藏事件
        /// </summary>
        public event EventHandler HiddenMe;
        /// <summary>
        /// 隐藏事件
        /// </summary>
        /// <param name="sender">触发类</param>
        /// <param name="e">事件参数</param>
        private void btnHidden_Click(object sender, EventArgs e)
        {
            // The control hides itself before raising HiddenMe, so a later Completed always shows
            // the alert, because that check also fires when the control is not visible.
            this.Visible = false;
            if (HiddenMe != null) HiddenMe(this, e);
        }
        #endregion

        #region txtLocalPath_ButtonCustomClick 选择导出路径
        /// <summary>
        /// 选择导出路径
        /// </summary>
        private void txtLocalPath_ButtonCustomClick(object sender, EventArgs e)
        {
            // The old path is cleared first, so cancelling either dialog leaves the box empty and
            // btnStart_Click then refuses to run.
            txtLocalPath.Text = "";
            // Single-file and YF exports need a file name, so they get the save dialog; the
            // per-chapter option falls through to the folder dialog.
            if (chkBook.Checked || chkYF.Checked)
            {
                if (chkBook.Checked)
                    sfDialog.Filter = "Text Document(*.txt)|*.txt|文件类型(*.txt)|*.txt";

                // This check runs after the txt one, so if both options were checked the yfb
                // filter would win.
                if (chkYF.Checked)
                    sfDialog.Filter = "Text Document(*.yfb)|*.yfb|文件类型(*.yfb)|*.yfb";

                sfDialog.FileName = "";
                sfDialog.ValidateNames = true;
                sfDialog.CheckPathExists = true;
                sfDialog.AddExtension = true;
                sfDialog.ShowDialog();
                // FileName was reset to empty above and ShowDialog's result is not checked, so an
                // empty name here is what marks that no file was picked.
                if (sfDialog.FileName == "") return;
                txtLocalPath.Text = sfDialog.FileName;
            }
            else
            {
                fbDialog.ShowNewFolderButton = true;
                if (fbDialog.ShowDialog() != DialogResult.OK) return;
                if (fbDialog.SelectedPath == "") return;
                txtLocalPath.Text = fbDialog.SelectedPath;
            }
        }
        #endregion

        #region btnStart_Click 导出电子书
        /// <summary>
        /// 导出电子书
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!chkYF.Checked)
            {
                // A second start is refused while the worker is still running; the user is told to
                // stop it first.
                if (!_export.IsRunning)
                {
                    //要下载的章节
                    this._export.ExportChapters = GetSelectChapters();
                    if (_book != null && txtLocalPath.Text.Length > 0 && this._export.ExportChapters.Count > 0)
                    {
                        //导出格式
                        this._export.ExportBook = _book;
                        // The worker receives both the folder dialog's last selection and the save
                        // dialog's file name, whichever mode is active, and IsMuchFile decides
                        // which one it uses.
                        this._export.Path = fbDialog.SelectedPath + "\\";
                        this._export.FileName = sfDialog.FileName;
                        this._export.IsChapterName = chkChapterName.Checked;
                        this._export.IsMuchFile = !chkBook.Checked;
                        // Custom books never trigger the two download options, whatever their
                        // check boxes show.
                        if (!_book.IsCustomBook)
                        {
                            //是否下载图片章节，转换为文字
                            this._export.AutoDownload = chkNoImage.Checked;
                            //是否下载转换未下载的章节
                            this._export.AutoDownloadTxt = chkAutoDown.Checked;
                        }
                        else
                        {
                            this._export.AutoDownload = false;
                            this._export.AutoDownloadTxt = false;
                        }
                        this._export.Start();
                        this.btnStart.Enabled = false;
                        this.btnStop.Enabled = true;
                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("请选择一本书，至少选择一个章节,并且选择导出路径！");
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("正在导出书籍，请先暂停！");
                }
            }
            else
            {
                ExportGarlaNia();
            }
        }
        #endregion

        #region ExportYFProgress 打包电子书进度
        /// <summary>
        /// 导出一凡电子书进度事件
        /// </summary>
        /// <param name="p_CurrentProgress">当前进度值</param>
        /// <param name="p_CurrentMessage">当前进度关联的消息</param>
        private void ExportYFProgress(int p_CurrentProgress, string p_CurrentMessage)
        {
            // This is the FilePack callback for YF packing; Maximum was set to the number of files
            // being packed.
            proExport.Value = p_CurrentProgress;
            // Start is re-enabled only once progress reaches Maximum; before that, each message is
            // shown in the bar's text.
            if (p_CurrentProgress >= proExport.Maximum)
            {
                this.btnStart.Enabled = true;
                proExport.Text = "导出完毕";
                txtLocalPath.Text = "";
            }
            else
            {
                proExport.Text = p_CurrentMessage;
            }
        }
        #endregion

        #region 导出一本书籍为一凡电子书
        /// <summary>
        /// 导出一凡电子书
        /// </summary>
        private void ExportGarlaNia()
        {
            CYVEREX.Book.Entity.ChapterCollection chapters = GetSelectChapters();

            if (_book != null && txtLocalPath.Text.Length > 0 && chapters.Count > 0)
            {
                this.proExport.Text = "开始导出书籍";
                FilePack yfpack = new FilePack();
                List<string> sourceList = new List<string>();
                String[] sources = null;

                // Packing requires both Book.bok and Chapters.chs in the book's folder; if either
                // is missing nothing is packed and an error is shown.
                if (System.IO.File.Exists(_book.LocalHostPath + "Book.bok")
                    && System.IO.File.Exists(_book.LocalHostPath + "Chapters.chs"))
                {
                    sourceList.Add(_book.LocalHostPath + "Book.bok");
                    sourceList.Add(_book.LocalHostPath + "Chapters.chs");

                    //压缩包里的文件数量
                    int fileCount = 2;

                    //如果是自定义书籍,找本地命名方式
                    for (int i = 0; i < chapters.Count; i++)
                    {
                        CYVEREX.Book.Entity.Chapter chapter = chapters[i];
                        string chapterName = "";
                        // For normal books the chapter file is built from the folder, the chapter
                        // id and the shared suffix; for a custom book LocalHostPath already names
                        // the chapter file itself.
                        if (!_book.IsCustomBook)
                            chapterName = chapter.LocalHostPath + chapter.ChapterId.ToString() + CYVEREX.Book.Entity.EntityConst.ChapterSuffixName;
                        else
                            chapterName = chapter.LocalHostPath;
                        // Selected chapters whose file does not exist are skipped without notice,
                        // so the pack may hold fewer chapters than were checked.
                        if (System.IO.File.Exists(chapterName))
                        {
                            sourceList.Add(chapterName);
                            fileCount++;
                        }
                    }
                    sources = new String[sourceList.Count];
                    for (int i = 0; i < sourceList.Count; i++)
                        sources[i] = sourceList[i];

                    // Example: with both metadata files present and 3 of 4 selected chapter files
                    // on disk, sourceList holds 5 entries and the bar's Maximum becomes 5.
                    proExport.Maximum = sourceList.Count;

                    String destFile = sfDialog.FileName;
                    this.btnStart.Enabled = false;
                    // Both buttons are disabled while packing, because the worker's Cancel does
                    // not apply to FilePack; ExportYFProgress re-enables Start at the end.
                    this.btnStop.Enabled = false;

                    yfpack.PackFile(sources, destFile, new ProgressHandle(ExportYFProgress));
                }
                else
                {
                    this.proExport.Text = "导出完毕";
                    DevComponents.DotNetBar.MessageBoxEx.Show("书籍错误!");
                }
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("请选择一本书，至少选择一个章节,并且选择导出路径！");
            }
            // This runs whichever branch was taken, so each YF export needs a fresh path.
            txtLocalPath.Text = "";
        }
        #endregion
        #endregion

        #region _export_...
        #region _export_ExportTxtBookTitle
        /// <summary>
        /// value is the total step count; it becomes the bar's Maximum and the bar restarts at 0
        /// for the new run.
        /// </summary>
        private void _export_ExportTxtBookTitle(String message, int value)
        {
            //加载书籍档名
            proExport.Maximum = value;
            proExport.Text = message;
            proExport.Value = 0;
        }
        #endregion

        #region _export_ExportTxtBookDetail
        /// <summary>
        /// value is an absolute position, not an increment, and is expected to stay within the
        /// Maximum set by the title event.
        /// </summary>
        private void _export_ExportTxtBookDetail(string message, int value)
        {
            //加载章节档名
            proExport.Value = value;
            proExport.Text = message;
        }
        #endregion

        #region _export_Completed
        private void _export_Completed(object sender, EventArgs e)
        {
            this.btnStart.Enabled = true;
            this.btnStop.Enabled = false;
            proExport.Text = "已经成功导出书籍！";

            //弹出一个消息窗口
            if (this._isShowMe || !this.Visible)
            {
                _alertMessage = new AlertCustom();
                Rectangle r = Screen.GetWorkingArea(this);
                _alertMessage.Location = new System.Drawing.Point(r.Right - _alertMessage.Width, r.Bottom - _alertMessage.Height);
                _alertMessage.AutoClose = true;
                _alertMessage.AutoCloseTimeOut = 10; //10秒后关闭
                _alertMessage.AlertAnimation = DevComponents.DotNetBar.eAlertAnimation.BottomToTop;
                _alertMessage.AlertAnimationDuration = 300;
                _alertMessage.Title = "已经成功导出书籍【" + _book.BookName + "】";
                // The path is read here, before it is cleared below, so this order must be kept.
                _alertMessage.Path = txtLocalPath.Text + "\\";
                _alertMessage.Message = this._export.ExportReport;
                _alertMessage.Show(false);
            }
            txtLocalPath.Text = "";
        }
        #endregion

        #region _export_Cancelled
        private void _export_Cancelled(object sender, EventArgs e)
        {
            this.btnStart.Enabled = true;
            this.btnStop.Enabled = false;
            proExport.Text = "已终止导出！";
            txtLocalPath.Text = "";
        }
        #endregion

        #region btnStop_Click
        /// <summary>
        /// 停止导出电子书
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only a request is sent here; the buttons are reset later by the Cancelled handler,
            // not by this click.
            this._export.Cancel();
            txtLocalPath.Text = "";
        }
        #endregion
        #endregion

        #region 控制方法...
        #region LoadBook 加载书籍
        /// <summary>
        /// 加载书籍
        /// </summary>
        /// <param name="book">书籍</param>
        public void LoadBook(CYVEREX.Book.Entity.Book book)
        {
            // A null book is ignored and leaves the current book and tree unchanged.
            if (book == null) return;
            this._book = book;
            //加载书籍章节
            this.grpBook.Text = "书籍章节[" + this._book.BookName + "]";
            // The tree is cleared even when the new book has no chapters, so stale nodes from a
            // previous book never remain.
            this.treeChapters.Nodes.Clear();
            if (this._book.Chapters != null && this._book.Chapters.Count > 0)
            {
                this.treeChapters.BeginUpdate();
                for (int i = 0; i < this._book.Chapters.Count; i++)
                {
                    DevComponents.AdvTree.Node treeNode = new DevComponents.AdvTree.Node();
                    String chapterName = "<h6><font color=\"#1F497D\">" + this._book.Chapters[i].ChapterName + "</font></h6>";
                    // Each chapter's Index is overwritten with its position in the book's list.
                    this._book.Chapters[i].Index = i;
                    treeNode.Text = chapterName;
                    treeNode.CheckBoxVisible = true;
                    // Every chapter starts checked, so by default the whole book is exported.
                    treeNode.Checked = true;
                    treeNode.Tag = this._book.Chapters[i];
                    this.treeChapters.Nodes.Add(treeNode);
                }
                this.treeChapters.EndUpdate();
            }
        }
        #endregion

        #region GetSelectChapters
        /// <summary>
        /// 获得选择的章节
        /// </summary>
        private CYVEREX.Book.Entity.ChapterCollection GetSelectChapters()
        {
            CYVEREX.Book.Entity.ChapterCollection chapters = new CYVEREX.Book.Entity.ChapterCollection();
            // Only top-level nodes are read, in tree order; with no checked nodes an empty
            // collection is returned, and both export paths reject that.
            for (int i = 0; i < this.treeChapters.Nodes.Count; i++)
            {
                if (this.treeChapters.Nodes[i].Checked)
                {
                    CYVEREX.Book.Entity.Chapter _chapter = (CYVEREX.Book.Entity.Chapter)this.treeChapters.Nodes[i].Tag;
                    chapters.Add(_chapter);
                }
            }
            return chapters;
        }
        #endregion

        #region comandBar_Executed
        private void comandBar_Executed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ICommandSource commandSource = sender as DevComponents.DotNetBar.ICommandSource;
            int i = 0;
            // The parameter strings come from the toolbar buttons in the designer; any other value
            // does nothing.
            switch (commandSource.CommandParameter.ToString())
            {
                case "All":
                    for (i = 0; i < this.treeChapters.Nodes.Count; i++) this.treeChapters.Nodes[i].Checked = true;
                    break;
                case "Fan":
                    for (i = 0; i < this.treeChapters.Nodes.Count; i++) this.treeChapters.Nodes[i].Checked = !this.treeChapters.Nodes[i].Checked;
                    break;
                case "NoRead":
                    // With no recorded last-read chapter the command returns before unchecking
                    // anything, so the current selection stays.
                    if (this._book.LastReadChapterId < 1) return;
                    for (i = 0; i < this.treeChapters.Nodes.Count; i++) this.treeChapters.Nodes[i].Checked = false;
                    // LastReadChapterId is used as a 1-based tree position; for example, 5 checks
                    // nodes at index 4 onward, and a value past the node count leaves all nodes
                    // unchecked.
                    i = this._book.LastReadChapterId - 1;
                    for (; i < this.treeChapters.Nodes.Count; i++) this.treeChapters.Nodes[i].Checked = true;
                    break;
            }
        }
        #endregion

        #region chkTip_CheckedChanged
        private void chkTip_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the check box; its default of true below matches the designer's initial
            // Checked state.
            this._isShowMe = this.chkTip.Checked;
        }
        #endregion
        #endregion

        #region 私有成员变量...
        /// <summary>
        /// 声明导出 类
        /// </summary>
        private ExportTxtBookWorker _export = null;

        /// <summary>
        /// 消息窗口
        /// </summary>
        private AlertCustom _alertMessage = null;

        /// <summary>
        /// 书籍
        /// </summary>
        private CYVEREX.Book.Entity.Book _book = null;

        private Boolean _isShowMe = true;
        #endregion
    }
    #endregion
}
