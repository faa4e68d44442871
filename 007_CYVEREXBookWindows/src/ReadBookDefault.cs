/*
 * Shows one chapter of a book at a time, either as text in txtRead or as a .gif image in picRead,
 * and moves through it with keys, the mouse wheel and the page buttons. Paging stays inside the
 * chapter until the view reaches its first or last part, and then PageChapter loads the
 * neighbouring chapter from _book.Chapters through LoadChapter. LoadChapter decides which view is
 * visible, and NextPage and PrevPage use that to pick the text or picture paging routine. Every
 * chapter load writes the last-read chapter to the book and to UiObserver.Configure. Downloading
 * and full screen are requested by sending messages through UiObserver.
 */
namespace CYVEREX.Book.Windows
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYVEREX.Book.Entity;
    using CYVEREX.Utilities;
    using DevComponents.DotNetBar;
    using DotNetSpeech;
    using DevComponents.AdvTree;
    using CYVEREX.Book.WebSpider;
    using CYVEREX.HttpSocket;

    public partial class ReadBookDefault : UserControl
    {
        private bool _isLoadBook = false;
        /// <summary>
        /// Set by DownloadAndRead and InitBook and cleared by RemoveBook; PageChapter, LoadChapter
        /// and the tree handler index its Chapters list.
        /// </summary>
        private CYVEREX.Book.Entity.Book _book = null;
        /// <summary>
        /// Stays null until a chapter is loaded; while null, ProcessCmdKey lets every key pass on
        /// and PageChapter does nothing.
        /// </summary>
        private Chapter _currentChapter = null;
        private bool _isBegin = false;
        private SpVoice _voice = new SpVoice();
        public ReadBookDefault()
        {
            InitializeComponent();
            // The mouse-wheel handlers are attached here because the designer code does not wire
            // MouseWheel for either view.
            picRead.MouseWheel += new MouseEventHandler(picRead_MouseWheel);
            txtRead.MouseWheel += new MouseEventHandler(txtRead_MouseWheel);
            InitReadView();
        }
        private void panRead_SizeChanged(object sender, EventArgs e)
        {
            DockTreeChaptersPanel();
        }
        public void DownloadAndRead(CYVEREX.Book.Entity.Book book)
        {
            if (book == null) return;
            // A download is requested only when the book is not already downloading; either way
            // the view is cleared and the book is kept.
            if (!book.IsDownloadNow)
            {
                UiObserver.SendMessageChanged(new UiMessage() { MessageType = UiMessageObjectType.DownloadBook, Object = book, SendObjectName = this.ToString() });
                this.lblBook.Text = book.BookName + "请稍后，正在读取目录中";
            }
            txtRead.Text = "";
            picRead.Image = null;
            lblTitle.Text = "未加载书籍";
            _book = book;
            // The designer sets timRefers to a 300 ms interval; RemoveBook turns it off again.
            timRefers.Enabled = true;
        }
        public void RemoveBook()
        {
            txtRead.Text = "";
            picRead.Image = null;
            lblTitle.Text = "未加载书籍";
            _book = null;
            timRefers.Enabled = false;
        }
        private void InitBook(CYVEREX.Book.Entity.Book book)
        {
            lblBook.Text = book.BookName;
            lblTitle.Text = book.BookName;
            _book = book;
            _isLoadBook = true;
        }
        private void picRead_MouseWheel(object sender, MouseEventArgs e)
        {
            // Worked case: picRead 1000 high, panMain 394, so x = 606; a turn of -120 from Top 0
            // gives -120 and the picture moves up, while from Top -600 it gives -720, past 606,
            // and the next chapter loads; +120 from Top 0 gives 120 > 0 and the previous chapter
            // loads.
            int top = picRead.Top + e.Delta;
            int x = picRead.Height - panMain.Height;
            if (top <= 0 && Math.Abs(top) < x)
            {
                picRead.Top = picRead.Top + e.Delta;
            }
            else
            {
                if (Math.Abs(top) < x)
                {
                    PageChapter(false);
                }
                else
                {
                    PageChapter(true);
                }
            }
        }
        private void txtRead_MouseWheel(object sender, MouseEventArgs e)
        {
            TxtMouseWheelPageUp(e.Delta);
        }
        private void PicPageDown(bool down)
        {
            // One page step is the panel height less 20, so consecutive pages overlap by 20
            // pixels; a downward step is negative because the picture moves up.
            int top = panMain.Height - 20;
            if (down) top = -top;
            int newTop = picRead.Top + top;
            int x = picRead.Height;
            if (newTop <= 0 && Math.Abs(newTop) < x)
            {
                picRead.Top = picRead.Top + top;
            }
            else
            {
                // Reached when the new top is above 0 (scrolling up past the start) while its size
                // is below the picture height; e.g. Height 1000, step 374, Top 0, going up gives
                // 374 and the previous chapter loads, while going down from Top -748 gives -1122
                // and the next one loads.
                if (Math.Abs(newTop) < x)
                {
                    PageChapter(false);
                }
                else
                {
                    PageChapter(true);
                }

            }


        }
        private void TxtMouseWheelPageUp(int value)
        {
            // The characters under the upper-left and lower-right corners mark the first and last
            // visible text.
            int top = txtRead.GetCharIndexFromPosition(new Point(1, 1));
            int end = txtRead.GetCharIndexFromPosition(new Point(txtRead.Width - 1, txtRead.Height - 1));
            int x = Math.Abs(value) / txtRead.SelectionFont.Height;
            int y = 0;
            // When the last visible character is at or near the end of the text, y stays 0, which
            // marks the end of the chapter.
            if (end < txtRead.Text.Length - 1)
            {
                y = txtRead.GetLineFromCharIndex(end) - txtRead.GetLineFromCharIndex(top);
            }
            if (value > 0) x = -x;
            // Turning the wheel up (positive delta) with the first character in view loads the
            // previous chapter.
            if (top <= 1 && value > 0)
            {
                PageChapter(false);
            }
            else
            {
                // Turning it down with the end already visible loads the next chapter; every other
                // case is left to the text box's own scrolling.
                if (y == 0 && value < 0)
                {
                    bool z = true;
                    if (value > 0)
                    {
                        z = false;
                    }
                    else
                    {
                        z = true;
                    }
                    PageChapter(z);
                }
                else
                {
                }
            }
        }
        private void TxtPageUp()
        {
            int top = txtRead.GetCharIndexFromPosition(new Point(1, 1));
            int end = txtRead.GetCharIndexFromPosition(new Point(txtRead.Width - 1, txtRead.Height - 1));
            int line, bottom, y;
            Point pos = txtRead.GetPositionFromCharIndex(end);
            y = pos.Y;
            // A first visible character index of 0 or 1 means the chapter start is in view, so the
            // previous chapter loads instead of scrolling.
            if (top <= 1)
            {
                PageChapter(false);
            }
            else
            {
                if (y > txtRead.Height - txtRead.SelectionFont.Height)
                {
                    int h = txtRead.Height;
                    pos = txtRead.GetPositionFromCharIndex(end);
                    bottom = h - pos.Y;
                    bottom = bottom / txtRead.SelectionFont.Height - 1;
                    line = txtRead.GetLineFromCharIndex(top) - txtRead.GetLineFromCharIndex(end) - bottom;
                }
                else
                {

                    line = txtRead.GetLineFromCharIndex(top) - txtRead.GetLineFromCharIndex(end);
                }
                // The count is negative here, being the first line minus the last.
                ScrollLines(line);
            }
        }
        /// <summary>
        /// The chapter after or before the current one in _book.Chapters. With no current chapter,
        /// or past the first or last chapter, nothing happens.
        /// </summary>
        private void PageChapter(bool next)
        {
            if (_currentChapter != null)
            {
                // FindIndex gives -1 if the current chapter is no longer in the list, so moving
                // forward then loads the first chapter and moving back does nothing.
                int index = _book.Chapters.FindIndex(b => b.ChapterId == _currentChapter.ChapterId);
                if (next) index = index + 1; else index = index - 1;
                if (index >= 0)
                {
                    if (index < _book.Chapters.Count)
                    {
                        _currentChapter = _book.Chapters[index];
                        LoadChapter(_currentChapter);
                    }
                }
            }
        }
        public void LoadChapter(CYVEREX.Book.Entity.Chapter chp)
        {
            _currentChapter = chp;
            lblTitle.Text = _currentChapter.ChapterName;
            string text = "未能成功下载章节";
            // The chapter file name is the chapter's local folder path plus its id plus
            // EntityConst.ChapterSuffixName; a text file wins over a .gif with the same id.
            string name = chp.LocalHostPath + chp.ChapterId.ToString() + EntityConst.ChapterSuffixName;
            Image img;
            if (System.IO.File.Exists(name))
            {
                text = System.IO.File.ReadAllText(name);
                txtRead.Text = text;
                picRead.Visible = false;
                txtRead.Visible = true;
                txtRead.Focus();
            }
            else
            {
                name = chp.LocalHostPath + chp.ChapterId.ToString() + ".gif";
                if (System.IO.File.Exists(name))
                {
                    txtRead.Clear();
                    txtRead.Visible = false;
                    // Read through System.IO, as the cover is: GDI+ under Mono opens the file
                    // itself and takes the backslashes of the path literally.
                    img = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(name)));
                    this.panMain.Left = panMain.Left;
                    picRead.Height = panMain.Height;
                    picRead.Width = panMain.Width;
                    picRead.Top = panMain.Top;
                    picRead.Image = img;
                    // AutoSize makes the PictureBox take the image's own size, which the wheel and
                    // page routines compare with panMain.
                    picRead.SizeMode = PictureBoxSizeMode.AutoSize;
                    picRead.Visible = true;
                    picRead.Focus();
                }
                else
                {
                    // With neither file present, the failure message is shown in the text view.
                    txtRead.Text = text;
                    txtRead.Visible = true;
                    picRead.Visible = false;
                }
            }
            // The last-read chapter is saved on every load, even when the chapter failed to load,
            // also in the book's own file, from which the book is opened again.
            _book.LastReadChapterId = chp.ChapterId;
            _book.Save();
            UiObserver.Configure.CurrentReadBook = _book;
            UiObserver.Configure.Save();
        }
        private void ReadBookDefault_SizeChanged(object sender, EventArgs e)
        {
        }
        private void TxtPageDown()
        {
            int top = txtRead.GetCharIndexFromPosition(new Point(1, 1));
            int end = txtRead.GetCharIndexFromPosition(new Point(txtRead.Width - 1, txtRead.Height - 1));
            int line = 0;
            // line counts the visible lines; it stays 0 once the last visible character reaches
            // the end of the text, and then the next chapter loads.
            if (end < txtRead.Text.Length - 1)
            {
                line = txtRead.GetLineFromCharIndex(end) - txtRead.GetLineFromCharIndex(top);
            }

            if (line == 0)
            {
                PageChapter(true);
            }
            else
            {
                ScrollLines(line);
            }
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void NextPage()
        {
            // The visible view picks the routine: the text view when it shows, otherwise the
            // picture routine while panMain is visible.
            if (txtRead.Visible) TxtPageDown();
            else if (panMain.Visible) PicPageDown(true);
        }
        /// <summary>
        /// 上一页
        /// </summary>
        private void PrevPage()
        {
            // Same choice as NextPage, paging backwards.
            if (txtRead.Visible) TxtPageUp();
            else if (panMain.Visible) PicPageDown(false);
        }
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            PrevPage();
        }

        private void btnPageDown_Click(object sender, EventArgs e)
        {
            NextPage();
        }
        public void ShowFull()
        {
            // Called before the full-screen flag flips: the settings panel hides in full screen.
            richTxtConfigure1.Visible = UiObserver.Configure.FullScreen;
        }
        /// <summary>
        /// 全屏
        /// </summary>
        private void FullScreen()
        {
            // Only a message is sent; the full-screen flag and layout change in whatever handles
            // UiMessageObjectType.FullScreen.
            UiObserver.SendMessageChanged(new UiMessage() { MessageType = UiMessageObjectType.FullScreen, SendObjectName = this.ToString() });
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            FullScreen();
        }
        /// <summary>
        /// 捕获键盘事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning false before any chapter is loaded lets the keys go to their normal
            // handling.
            if (_currentChapter == null) return false;
            switch (keyData)
            {
                case Keys.Space:
                    NextPage();
                    break;
                case Keys.Enter:
                    NextPage();
                    break;
                case Keys.Up:
                    PrevPage();
                    break;
                case Keys.Down:
                    NextPage();
                    break;
                case Keys.Left:
                    PageChapter(false);
                    break;
                case Keys.Right:
                    PageChapter(true);
                    break;
                case Keys.PageUp:
                    PrevPage();
                    break;
                case Keys.PageDown:
                    NextPage();
                    break;
                case Keys.Escape:
                    // Escape sends the same toggle message, but only while already in full screen,
                    // so it never enters full screen.
                    if (UiObserver.Configure.FullScreen) FullScreen();
                    break;
            }
            // True is returned for every command key once a chapter is loaded, including keys not
            // listed, so none reach their default handling.
            return true;
        }
        public void LoadSkinConfigure()
        {
            richTxtConfigure1.LoadSkinConfigure();
        }
        public void DockTreeChaptersPanel()
        {
        }
        private void treeChapters_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // The node's DataKey must hold a chapter id that int.Parse accepts; an unknown id
            // loads nothing.
            int index = _book.Chapters.FindIndex(b => b.ChapterId == int.Parse(e.Node.DataKey.ToString()));
            if (index >= 0) LoadChapter(_book.Chapters[index]);
            // The tree's visibility is toggled after every double-click, whether or not a chapter
            // was found.
            ShowChapters();
        }

        private void ShowChapters()
        {
            treeChapters.Visible = !treeChapters.Visible;
        }
    }
}
