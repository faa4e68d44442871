/*
 * Fetches and stores the chapter list of one book on the worker thread, then reports completion.
 * The fetch happens only when the book has no chapters or its chapters file is not marked
 * downloaded; otherwise DoWork goes straight to DownLoadFinish.
 */
using System;
using System.ComponentModel;
using System.Threading;
using CYVEREX.Book.WebSpider;
using System.Windows.Forms;
using CYVEREX.Book.Entity;


namespace CYVEREX.Spider
{
    public class GetChapterListWorker : AsyncOperation
    {
        #region events
        public delegate void MatchChapterListEvent(Book.Entity.Book book);
        public event MatchChapterListEvent DownLoadFinish;
        public event MatchChapterListEvent GetChapterList;
        #endregion

        private static ManualResetEvent mre = new ManualResetEvent(false);
        private Book.Entity.Book _book = null;
        public GetChapterListWorker(ISynchronizeInvoke isi,
            Book.Entity.Book book,WebCollection webs)
            : base(isi)
        {
            _book = book;
            _webs = webs;
        }
        private WebCollection _webs = null;
        public Book.Entity.Book DownloadBook
        {
            get
            {
                return _book;
            }
            set
            {
                _book = value;
            }
        }
        #region DoWork
        /// <summary>
        /// The failure and progress counters are reset in every case. The URL falls back from the
        /// detail parser to the book page. When a URL exists, the parsed list is saved to its file
        /// only if it is non-empty, while the book is marked not downloaded and saved either way.
        /// The finish event is raised before CompleteOperation ends the operation.
        /// </summary>
        protected override void DoWork()
        {
            _book.FaildChapterCount = 0;
            _book.ProcessValue = 0;
            if (null == _book.Chapters || _book.Chapters.Count <= 0 || !_book.IsDownloadChaptersFile)
            {

                _book.BookStatus = "获取目录中。。。";
                OnDownloadChapters(_book);
                if (_book.ChaptersUrl.Length <= 0)
                    _book.ChaptersUrl = BookDetailParser.GetChaptersUrl(_book);
                if (_book.ChaptersUrl.Length <= 0)
                    _book.ChaptersUrl = _book.BookUrl;
                string downLoadUrl = _book.ChaptersUrl;
            
                if (downLoadUrl.Length > 0)
                {
                    _book.ChaptersFileName = _book.GetChaptersFileName();
                    _book.Chapters = ChapterListParser.GetChapterCollection(_book);

                    if (null != _book.Chapters && _book.Chapters.Count > 0)
                    {
                        _book.Chapters.Save(_book.ChaptersFileName);
                    }
                    _book.IsDownload = false;
                    _book.Save();
                }
            }
            OnDownloadFinish(_book);
            CompleteOperation();
        }
        #endregion
        #region Fire
        /// <summary>
        /// Both raisers hand their event to the inherited FireAsync while holding a lock on this
        /// instance.
        /// </summary>
        private void OnDownloadFinish(Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(DownLoadFinish, book);
            }
        }
        private void OnDownloadChapters(Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(GetChapterList, book);
            }
        }
        #endregion
    }
}
