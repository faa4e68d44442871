namespace CYVEREX.Book.Windows
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using CYVEREX.Book.Entity;
    using CYVEREX.Utilities;

    /// <summary>
    /// 正在阅读：打开书架上的书、网上的书或一凡电子书(.yfb)文件
    /// </summary>
    public partial class ReadBookDefault
    {
        /// <summary>
        /// 目录：双击一个章节就打开它
        /// </summary>
        private DevComponents.AdvTree.AdvTree treeChapters;

        /// <summary>
        /// Joins the parts the designer leaves apart: the text box fills the reading panel, the
        /// settings panel works on it, and the pager shows the chapter buttons and title.
        /// </summary>
        private void InitReadView()
        {
            richTxtConfigure1.TextRead = txtRead;
            timRefers.Tick += new EventHandler(timRefers_Tick);
            richTextBoxEx1.Visible = false;
            panMain.Dock = DockStyle.Fill;
            panMain.BringToFront();
            txtRead.Dock = DockStyle.Fill;
            txtRead.Text = "";
            btnPrevPage.Text = "上一章";
            btnPrevPage.Click += new EventHandler(btnPrevPage_Click);
            btnNextPage.Text = "下一章";
            btnNextPage.Click += new EventHandler(btnNextPage_Click);
            icPager.SubItems.Add(btnChapters);
            icPager.SubItems.Add(btnFullScreen);
            btnChapters.Click += new EventHandler(btnChapters_Click);
            treeChapters = new DevComponents.AdvTree.AdvTree();
            treeChapters.Dock = DockStyle.Right;
            treeChapters.Width = 260;
            treeChapters.Visible = false;
            treeChapters.ImageList = imgTreeChapter;
            treeChapters.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(treeChapters_NodeDoubleClick);
            panelEx1.Controls.Add(treeChapters);
            lblTitle.Font = labelItem1.Font;
            labelItem1.Visible = false;
            itemPanel1.Items.Add(lblTitle);
        }

        /// <summary>
        /// 阅读一本书：书架上有同名的书就读书架上的，否则加入书架，下载后阅读
        /// </summary>
        public void ReadBook(CYVEREX.Book.Entity.Book book)
        {
            if (book == null) return;
            int index = UiObserver.LocalBooks.FindIndex(b => b.BookName == book.BookName);
            if (index < 0)
            {
                DownloadAndRead(book);
                return;
            }
            CYVEREX.Book.Entity.Book local = UiObserver.LocalBooks[index];
            // The copy kept in the configuration holds the chapter read last.
            if (local != book && local.BookId == book.BookId)
                local.LastReadChapterId = book.LastReadChapterId;
            ReadLocalBook(local);
        }

        /// <summary>
        /// 阅读书架上的第 index 本书
        /// </summary>
        public void ReadBook(int index)
        {
            ReadLocalBook(UiObserver.LocalBooks[index]);
        }

        /// <summary>
        /// 导入一凡电子书文件，加入书架并阅读
        /// </summary>
        public void ReadBook(string path)
        {
            string bookName = GetYFBookName(path);
            FrmLoadBook frm = new FrmLoadBook();
            frm.ImportFileName = path;
            frm.Show();
            frm.LoadBook();
            if (bookName == null) return;
            int index = UiObserver.LocalBooks.FindIndex(b => b.BookName == bookName);
            if (index < 0) return;
            // The import wrote the chapter list again, so it is read from disk. Its paths are
            // those of the machine that exported the book, while the import unpacked the chapter
            // files into the book's folder plus its id.
            CYVEREX.Book.Entity.Book book = UiObserver.LocalBooks[index];
            book.Chapters = null;
            for (int i = 0; i < book.Chapters.Count; i++)
                book.Chapters[i].LocalHostPath = book.LocalHostPath + book.BookId + "\\";
            book.SaveChapters();
            UiObserver.SendMessageAppendBookToTree(index, this.ToString());
            ReadBook(index);
        }

        /// <summary>
        /// 清除正在阅读的书
        /// </summary>
        public void Clear()
        {
            RemoveBook();
            _currentChapter = null;
            _isLoadBook = false;
            lblBook.Text = "未加载书籍";
            treeChapters.Nodes.Clear();
        }

        /// <summary>
        /// The book name in the package's book record, or null when the file cannot be read.
        /// </summary>
        private string GetYFBookName(string path)
        {
            FileUnPack unPack = new FileUnPack();
            if (!unPack.LoadPack(path)) return null;
            byte[] fileData = unPack.UnPackSingleFileByte(1);
            if (fileData == null) return null;
            string info = new System.IO.StreamReader(new System.IO.MemoryStream(fileData), Encoding.Default).ReadToEnd();
            CYVEREX.Book.Entity.Book book = EntityConst.LoadBookFromString(info);
            return book == null ? null : book.BookName;
        }

        private void ReadLocalBook(CYVEREX.Book.Entity.Book book)
        {
            timRefers.Enabled = false;
            book.LastReadDate = DateTime.Now;
            book.Save();
            InitBook(book);
            BindChapters(book);
            if (book.Chapters.Count > 0)
            {
                LoadChapter(GetReadChapter(book));
            }
            else
            {
                // The chapter list is still being downloaded; the timer opens the book once it is
                // there.
                txtRead.Text = "";
                lblBook.Text = book.BookName + "请稍后，正在读取目录中";
                timRefers.Enabled = true;
            }
        }

        /// <summary>
        /// The chapter read last, or the first chapter.
        /// </summary>
        private Chapter GetReadChapter(CYVEREX.Book.Entity.Book book)
        {
            int index = book.Chapters.FindIndex(c => c.ChapterId == book.LastReadChapterId);
            if (index < 0) index = 0;
            return book.Chapters[index];
        }

        private void timRefers_Tick(object sender, EventArgs e)
        {
            // Waits until the chapter list has arrived and the chapter to read is downloaded.
            if (_book == null || _book.Chapters.Count == 0) return;
            Chapter chapter = GetReadChapter(_book);
            if (!chapter.IsDownload) return;
            timRefers.Enabled = false;
            InitBook(_book);
            BindChapters(_book);
            LoadChapter(chapter);
        }

        /// <summary>
        /// 生成目录; the node image is the chapter's download state, as on the shelf.
        /// </summary>
        private void BindChapters(CYVEREX.Book.Entity.Book book)
        {
            treeChapters.BeginUpdate();
            treeChapters.Nodes.Clear();
            for (int i = 0; i < book.Chapters.Count; i++)
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                node.Text = book.Chapters[i].ChapterName;
                node.DataKey = book.Chapters[i].ChapterId;
                node.ImageIndex = (int)book.Chapters[i].ChapterStatus;
                treeChapters.Nodes.Add(node);
            }
            treeChapters.EndUpdate();
        }

        /// <summary>
        /// Scrolls the text by this many lines, up when negative, as the page buttons and keys ask:
        /// the caret goes to the line that far past the visible lines and the box brings it into view.
        /// </summary>
        private void ScrollLines(int line)
        {
            int top = txtRead.GetLineFromCharIndex(txtRead.GetCharIndexFromPosition(new System.Drawing.Point(1, 1)));
            int end = txtRead.GetLineFromCharIndex(txtRead.GetCharIndexFromPosition(new System.Drawing.Point(txtRead.Width - 1, txtRead.Height - 1)));
            int index = txtRead.GetFirstCharIndexFromLine(Math.Max(0, line > 0 ? end + line : top + line));
            txtRead.Select(index < 0 ? txtRead.TextLength : index, 0);
            txtRead.ScrollToCaret();
        }

        private void btnChapters_Click(object sender, EventArgs e)
        {
            ShowChapters();
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            PageChapter(false);
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            PageChapter(true);
        }
    }
}
