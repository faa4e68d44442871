/*
 * A user control that shows one book's name, category, author, source site, cover image and
 * chapter list, and raises events when a chapter node is clicked or double-clicked. LoadBook fills
 * the labels through LoadBookDetail, then either rebuilds the chapter tree or, when the same
 * BookId is loaded again, reuses existing nodes through RefreshChapterStatus. For non-custom books
 * a BookDetail worker is started, and its Completed handler reads the local cover file into
 * picBook. Each chapter node stores its Chapter as Tag and its ChapterId as DataKey, which the
 * lookup and click methods depend on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using System.IO;
using DevComponents.DotNetBar.Controls;
using CYVEREX.Book.Entity;


namespace CYVEREX.Book.Windows
{
    public partial class BookDetails : UserControl
    {
        /// <summary>
        /// 双击章节事件定义，
        /// </summary>
        /// <param name="book"></param>
        /// <param name="chapter"></param>
        public delegate void EventChapterDoubleClick(Entity.Book book, Chapter chapter);
       
        #region myMenbers
        public BookDetails()
        {
            // The tree's background scheme parts are set after InitializeComponent so they replace
            // the designer values; the bundled book picture is the placeholder cover.
            InitializeComponent();
            treeChapters.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            treeChapters.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            picBook.Image = Properties.Resources.book;
        }

        public CYVEREX.Book.Entity.Book DetailBook
        {
            get
            {
                return _book;
            }
            set
            {
                // Setting this only swaps the stored book; labels and tree stay as they were until
                // LoadBook is called.
                _book = value;
            }
        }
        private void LoadBookImage(CYVEREX.Book.Entity.Book book)
        {
            // An earlier worker is cancelled before a new one starts, and _book is assigned first
            // so the Completed handler reads this book's image path.
            if (_bookDetailWorker != null) _bookDetailWorker.Cancel();
            _book = book;
            _bookDetailWorker = new BookDetail(this, book);
            _bookDetailWorker.Completed += new EventHandler(_bookDetailWorker_Completed);
            _bookDetailWorker.Start();
        }
        void _bookDetailWorker_Completed(object sender, EventArgs e)
        {
            try
            {
                // The cover is loaded only when the path is non-empty and the file exists;
                // otherwise the placeholder is shown, and any exception leaves the current picture
                // unchanged.
                if (_book.BookImageLocalFilePath.Length > 0
                    && System.IO.File.Exists(_book.BookImageLocalFilePath))
                {
                    Stream s = File.Open(_book.BookImageLocalFilePath, FileMode.Open);
                    // Copying into a new Bitmap lets the decoded image be disposed here while
                    // picBook keeps its own copy.
                    using (Image img = Image.FromStream(s)) picBook.Image = new Bitmap(img);
                    s.Close();
                }
                else
                {
                    picBook.Image = Properties.Resources.book;
                }
            }catch(Exception){
            }
        }
        /// <summary>
        /// Resets the display to its unloaded state; _book itself is kept, so a later LoadBook with
        /// the same BookId takes the refresh path.
        /// </summary>
        public void Clear()
        {
            lblBookName.Text = "未加载";
            lblType.Text = "【类别】";
            lblAuthor.Text = "【作者】";
            lblWeb.Text = "【来源网站】";
            treeChapters.Nodes.Clear();
            picBook.Image = Properties.Resources.book;
        }
        public void SetCurrentChapter(CYVEREX.Book.Entity.Chapter chapter)
        {
            // Nodes are found through the ChapterId stored in DataKey; a chapter with no node is
            // ignored.
            DevComponents.AdvTree.Node n = treeChapters.FindNodeByDataKey(chapter.ChapterId);
            if (n != null)
            {
                // Selects the node as a code action and updates its icon from the chapter status.
                treeChapters.SelectNode(n, DevComponents.AdvTree.eTreeAction.Code);
                n.ImageIndex = (int)chapter.ChapterStatus;
            }
        }
        //多用于章节状态的更改，在一个页面里
        public void SetCurrentChapterStatus(CYVEREX.Book.Entity.Chapter chapter)
        {
            // Same lookup as SetCurrentChapter but only the icon changes, leaving the selection
            // where it is.
            DevComponents.AdvTree.Node n = treeChapters.FindNodeByDataKey(chapter.ChapterId);
            if (n != null)
            {
                n.ImageIndex = (int)chapter.ChapterStatus;
            }
        }
        private void RefreshChapterStatus()
        {
            if (_book == null) return;
            treeChapters.BeginUpdate();

            for (int i = 0; i < _book.Chapters.Count; i++)
            {
                Node item = null;
                // Nodes are matched to chapters by position: with 10 nodes and 12 chapters, nodes
                // 0 to 9 are reused and two new ones are appended; extra nodes beyond the chapter
                // count are left as they are.
                if (treeChapters.Nodes.Count > i)
                    item = treeChapters.Nodes[i];
                else
                {
                    item = new Node();
                    string na = "<h6><font color=\"#1F497D\">" + _book.Chapters[i].ChapterName + "</font></h6>";
                    _book.Chapters[i].Index = i;
                    item.Text = na;
                    item.ImageIndex = (int)((CYVEREX.Book.Entity.Chapter)_book.Chapters[i]).ChapterStatus;
                    item.DataKey = _book.Chapters[i].ChapterId;
                    item.Tag = _book.Chapters[i];
                    treeChapters.Nodes.Add(item);
                }
                //update node status.
                item.ImageIndex = (int)_book.Chapters[i].ChapterStatus;
            }
            treeChapters.EndUpdate();
        } 
        private void LoadBookDetail()
        {
            lblBookName.Text = _book.BookName;
            lblType.Text = "【类别】" + _book.BookTypeName;
            lblAuthor.Text = "【作者】" + _book.AuthorName;
            lblWeb.Text = "【网站】" + _book.WebName;
            // Custom books skip the worker and show the placeholder cover directly.
            if (!_book.IsCustomBook)
                LoadBookImage(_book);
            else
            {
                picBook.Image = Properties.Resources.book;
            }
            
        }
        /// <summary>
        /// 加载一本书
        /// </summary>
        /// <param name="book"></param>
        public void LoadBook(CYVEREX.Book.Entity.Book book)
        {
            if (book == null) return;
            // Reloading the same BookId keeps the tree and only adds missing nodes and refreshes
            // icons; a different book clears and rebuilds it.
            if (_book != null && _book.BookId == book.BookId)
            {
                _book = book;
                LoadBookDetail();
                RefreshChapterStatus();
            }
            else
            {
                _book = book;
                LoadBookDetail();
                //chapters info
                treeChapters.Nodes.Clear();
                // A null or empty chapter list leaves the tree empty after the clear above.
                if (_book.Chapters != null && _book.Chapters.Count > 0)
                {
                    treeChapters.BeginUpdate();
                    for (int i = 0; i < _book.Chapters.Count; i++)
                    {
                        Node item = new Node();
                        string na = "<h6><font color=\"#1F497D\">" + _book.Chapters[i].ChapterName + "</font></h6>";
                        // Each chapter records its own position in the list.
                        _book.Chapters[i].Index = i;
                        item.Text = na;
                        item.ImageIndex = (int)((CYVEREX.Book.Entity.Chapter)_book.Chapters[i]).ChapterStatus;
                        item.DataKey = _book.Chapters[i].ChapterId;
                        item.Tag = _book.Chapters[i];
                        treeChapters.Nodes.Add(item);
                    }
                    treeChapters.EndUpdate();
                }
            }
        }

        #endregion

        public event System.EventHandler ChapterClick;

       

        public event EventChapterDoubleClick ChapterDoubleClick;

        private void treeChapters_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ChapterClick != null)
                {
                    // The clicked node's Chapter is passed as the sender, with null event
                    // arguments.
                    ChapterClick(e.Node.Tag,null);
                }
            }
        }

        private void treeChapters_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ChapterDoubleClick != null)
                {
                    // The Tag holds the Chapter set when the node was built, so the cast matches
                    // how nodes are created.
                    Chapter c = (Chapter)e.Node.Tag;
                    ChapterDoubleClick(_book, c);
                }
            }
        }

        private void lblBookName_Click(object sender, EventArgs e)
        {

        }

        
    }
}
