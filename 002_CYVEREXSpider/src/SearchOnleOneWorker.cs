/*
 * Searches every configured web source for one book title and reports each match. DoWork walks
 * _webs in order and gets a spider for each source from the factory by that source's ObjectName.
 * It runs the spider's search, tags each returned book with its source and downloads the book's
 * details. Find is raised only for books whose details downloaded successfully.
 */
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;


namespace CYVEREX.Spider
{
    /// <summary>
    /// 从搜索项中搜索
    /// </summary>
    /// <remarks>
    /// 每找到一本就通知主程序，进行显示
    /// </remarks>
    public class SearchOnleOneWorker : AsyncOperation
    {
        private string _bookName;
        private CYVEREX.Book.Entity.WebCollection _webs = null;

        public SearchOnleOneWorker(ISynchronizeInvoke isi, string bookName) :
            base(isi) 
        {
            _bookName = bookName;
        }

        public SearchOnleOneWorker(ISynchronizeInvoke isi, string bookName, CYVEREX.Book.Entity.WebCollection webs) :
            base(isi) 
        {
            _bookName = bookName;
            _webs = webs;
        }

        /// <summary>
        /// Leaves both the title and the sources unset; Webs must be assigned before DoWork runs,
        /// because the loop reads _webs.Count.
        /// </summary>
        public SearchOnleOneWorker(ISynchronizeInvoke isi) :
            base(isi) { }

        public delegate void MatchEvent(CYVEREX.Book.Entity.Book book, CYVEREX.Book.Entity.Web web);
        public event MatchEvent Find;

        public string BookName
        {
            get
            {
                return _bookName;
            }
            set
            {
                _bookName = value;
            }
        }

        public CYVEREX.Book.Entity.WebCollection Webs
        {
            get
            {
                return _webs;
            }
            set
            {
                _webs = value;
            }
        }

        protected override void DoWork()
        {
            int webCount = 0;
            Book.Entity.Book book = null;
            CYVEREX.Book.Entity.Web web = null;

            // Visits each source once, in index order, unless cancellation or the base class's
            // completion flag stops the loop early.
            while (!CancelRequested && !HasCompleted && webCount < _webs.Count)
            {
                web = _webs[webCount] as CYVEREX.Book.Entity.Web;
                CYVEREX.Book.WebSpider.IBookSpider spider = CYVEREX.Book.WebSpider.Factory.GetObject(web.ObjectName);
                BookCollection books = spider.Search(web, _bookName);
                // A null or empty search result just moves on to the next source.
                if (books != null && books.Count > 0)
                {
                    for (int i = 0; i < books.Count; i++)
                    {
                        book = (Book.Entity.Book)books[i];
                        ((CYVEREX.Book.Entity.BaseEntity)book).Web = web;
                        // A book whose details fail to download is skipped silently; no event is
                        // raised for it.
                        bool bResult = spider.DownloadBookDetail(book);
                        if (bResult)
                        {
                            OnFind(book, web);
                        }
                    }
                }
                webCount++;
            }
            
            // Cancellation is acknowledged, and CompleteOperation still runs afterwards on both
            // the cancelled and the normal path.
            if (CancelRequested)
            {
                AcknowledgeCancel();
            }
            
            //Complete Search!
            CompleteOperation();
        }

        /// <summary>
        /// Hands the book and its source to the base class's FireAsync under this instance's lock.
        /// </summary>
        private void OnFind(Book.Entity.Book book, CYVEREX.Book.Entity.Web web)
        {
            lock (this)
            {
                FireAsync(this.Find, book, web);
            }
            
        }
    }
}
