/*
 * Walks the saved list pages of one site and downloads the details of each book on them that is
 * still pending, until cancelled. Two thread bodies take turns. DoFind rescans the site's Pages
 * folder every 3 seconds until qualifying pages appear, then starts a DoDownload thread.
 * DoDownload fetches one book per DownloadBook call until none is left, then starts a fresh DoFind
 * thread. The _loop and _doDown flags carry this handoff, and _pageIndex with _bookIndex forms the
 * cursor that GetBookIndex advances.
 */
using System;
using System.ComponentModel;
using System.Threading;
using CYVEREX.Book.WebSpider;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using System.Collections.Generic;

using CYVEREX.Utilities;
using System.IO;


namespace CYVEREX.Spider
{
    public class DownloadPageBookDetailWorker : AsyncOperation
    {
        #region events
        public delegate void DownloadStopEvent();
        public event DownloadStopEvent DownloadStop;
        
        public delegate void MatchEvent(CYVEREX.Book.Entity.Page page);
        public event MatchEvent SuccessDownLoadBook;

        public delegate void WaitEvent(string date);
        public event WaitEvent WaitDoEvent;
        #endregion
        private string _url;
        private Web _web;
        #region ÐÂÌí¼Ó=======================================
        private List<Page> _pages = null;
        private int _pageIndex = 0;
        private int _bookIndex = -1;
        private bool _checkAll = false;

        IBookSpider _obj = null;
        /// <summary>
        /// The spider object that fetches details is picked by the site's ObjectName; checkAll
        /// chooses how LoadPages decides that a page still needs work.
        /// </summary>
        public DownloadPageBookDetailWorker(ISynchronizeInvoke isi, Web web, bool checkAll = false)
            : base(isi)
        {
            _web = web;
            _obj = CYVEREX.Book.WebSpider.Factory.GetObject(_web.ObjectName);
            _checkAll = checkAll;
        }
        Thread _run = null;
        Thread _do = null;
        private bool _loop = true;
        private bool _doDown = false;
        /// <summary>
        /// Returns at once; the work runs on threads started from here, and each thread starts its
        /// successor before it ends.
        /// </summary>
        protected override void DoWork()
        {
            _run = new Thread(DoFind);
            _run.Start();
        }
        public bool CheckAll
        {
            get
            {
                return _checkAll;
            }
            set
            {
                _checkAll = value;
            }
        }
        #region DownloadBook
        private static ManualResetEvent mre = new ManualResetEvent(false);
        /// <summary>
        /// A null page means the cursor has passed the last page, so the flags switch back to
        /// scanning and the loop exits. A non-null page is reported even when that book's download
        /// failed.
        /// </summary>
        protected void DoDownload()
        {
            while (!CancelRequested && _doDown)
            {
                Page page = DownloadBook();
                if (null != page)
                {
                    OnSuccessDownloadBook(page);
                    Thread.Sleep(100);
                }
                else
                {
                    mre.Set();
                    _loop = true;
                    _doDown = false;
                    mre.Reset();
                }
            }
            if (CancelRequested)
            {
                OnDownloadStop();
                AcknowledgeCancel();
                CompleteOperation();
            }
            else
            {
                Thread.Sleep(300);
                _run = new Thread(DoFind);
                _run.Start();
            }
        }
        #endregion
        /// <summary>
        /// False when the Pages folder is missing or holds no qualifying page, which keeps DoFind
        /// waiting.
        /// </summary>
        private bool LoadPages()
        {
            string pathDirectory = _web.WebDirectory + @"Pages\";

            if (!Directory.Exists(pathDirectory))
                return false;
            LoadPages(pathDirectory);
            if (_pages.Count <= 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Rebuilds the list and rewinds the cursor; _bookIndex starts at -1 so the first search
        /// begins at book 0. Only files named number.extension are read, where the extension is
        /// EntityConst.PageFileName without its dots; a name such as 12.a.b splits into three parts
        /// and is skipped. With CheckAll a page is kept if any book has DownloadStatus below 1,
        /// otherwise if its DownloadPageStatus is below 1, so pages marked -2 return on later
        /// scans. The result is sorted by ascending PageIndex.
        /// </summary>
        public void LoadPages(string path)
        {
            _pages = new List<Page>();
            _pageIndex = 0;
            _bookIndex = -1;
            string[] fileEntries = Directory.GetFiles(path);
            string fileName;
            string[] files;
            string[] array;
            Page page;
            foreach (string fileFullName in fileEntries)
            {
                fileName = fileFullName;
                files = fileName.Split('\\', '/');
                fileName = files[files.Length - 1];
                array = fileName.Split('.');
                if (array.Length == 2)
                {
                    if (StringUtils.IsNumber(array[0]))
                    {
                        if (array[1] == EntityConst.PageFileName.Replace(".", ""))
                        {
                            page = EntityConst.LoadPageFromFile(fileFullName);
                            if (null != page)
                            {
                                if (_checkAll)
                                {
                                    for (int i = 0; i < page.Books.Count; i++)
                                    {
                                        if (page.Books[i].DownloadStatus < 1)
                                        {
                                            _pages.Add(page);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (page.DownloadPageStatus < 1)
                                    {
                                        _pages.Add(page);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            _pages.Sort((x, y) => { return x.PageIndex - y.PageIndex; });
        }
        /// <summary>
        /// When no page qualifies, it raises WaitDoEvent with the current time and retries after 3
        /// seconds. Finding pages sets _doDown and clears _loop, which ends the loop and hands over
        /// to a new DoDownload thread.
        /// </summary>
        protected void DoFind()
        {
            while (!CancelRequested && _loop)
            {
                mre.Set();
                _loop = LoadPages();
                mre.Reset();
                if (_loop)
                {
                    mre.Set();
                    _doDown = true;
                    _loop = false;
                    mre.Reset();
                    Thread.Sleep(300);
                }
                else
                {
                    OnWait(DateTime.Now.ToLongTimeString());
                    Thread.Sleep(3000);
                    _loop = true;
                }
            }
            if (CancelRequested)
            {
                OnDownloadStop();
                CompleteOperation();
                AcknowledgeCancel();
            }
            else
            {
                Thread.Sleep(300);
                _do = new Thread(DoDownload);
                _do.Start();
            }
        }
        #region ÏÂÔØË÷Òý
        /// <summary>
        /// Runs only when the chapters file is not marked downloaded. The URL falls back from the
        /// detail parser to the book page. The chapters file is written only for a non-empty list,
        /// and the book itself is not saved here.
        /// </summary>
        public void DownloadChaptersFromWeb(Book.Entity.Book book)
        {
            if (!book.IsDownloadChaptersFile)
            {
                if (book.ChaptersUrl.Length <= 0)
                    book.ChaptersUrl = BookDetailParser.GetChaptersUrl(book);
                if (book.ChaptersUrl.Length <= 0)
                    book.ChaptersUrl = book.BookUrl;
                string downLoadUrl = book.ChaptersUrl; 
                if (downLoadUrl.Length > 0)
                {
                    book.ChaptersFileName = book.GetChaptersFileName();
                    book.Chapters = ChapterListParser.GetChapterCollection(book);
                    if (book.Chapters != null && book.Chapters.Count > 0)
                    {
                        book.Chapters.Save(book.ChaptersFileName);
                    }
                    book.IsDownload = false;
                }
            }
        }
        #endregion

        #region DownloadBook
        /// <summary>
        /// Success sets DownloadStatus to 1 and bumps the page's detail count; a failure or an
        /// empty URL sets 0. The page file is saved per book only when the page has 30 or more
        /// books; otherwise GetBookIndex saves it once the page is finished.
        /// </summary>
        public Page DownloadBook()
        {
            bool flag = GetBookIndex();
            if (flag)
            {
                Book.Entity.Book book = _pages[_pageIndex].Books[_bookIndex];
                string url = book.BookUrl;
                if (url.Length > 0)
                {
                    flag = _obj.DownloadBookDetail(book);
                    if (flag)
                    {
                        book.DownloadStatus = 1;
                        _pages[_pageIndex].DownloadBookDetailCount += 1;
                        if (_pages[_pageIndex].Books.Count >= 30)
                            _pages[_pageIndex].Save();
                    }
                    else
                    {
                        book.DownloadStatus = 0;
                    }
                }
                else
                {
                    book.DownloadStatus = 0;
                }
                _pages[_pageIndex].CurrentBook = book;
                return _pages[_pageIndex];
            }
            return null;
        }
        /// <summary>
        /// Moves to the next book after _bookIndex with DownloadStatus below 1, crossing pages as
        /// needed, so books that failed in this batch wait for a later scan. An exhausted page is
        /// marked 1 if its detail count reaches half its books by integer division, and -2
        /// otherwise; it is then saved and reported. Example: 31 books need 15 successes, and a
        /// page with no books gets 1 since 0 &gt;= 0.
        /// </summary>
        private bool GetBookIndex()
        {
            while (_pageIndex < _pages.Count)
            {
                if (_bookIndex < _pages[_pageIndex].Books.Count && _pages[_pageIndex].Books.Count > 0)
                {
                    for (int i = _bookIndex + 1; i < _pages[_pageIndex].Books.Count; i++)
                    {
                        if (_pages[_pageIndex].Books[i].DownloadStatus < 1)
                        {
                            _bookIndex = i;
                            return true;
                        }
                    }
                }
                if (_pages[_pageIndex].DownloadBookDetailCount >= (_pages[_pageIndex].Books.Count / 2))
                    _pages[_pageIndex].DownloadPageStatus = 1;
                else
                {
                    _pages[_pageIndex].DownloadPageStatus = 0;
                    _pages[_pageIndex].DownloadPageStatus = -2;
                }
                _pages[_pageIndex].Save();
                OnSuccessDownloadBook(_pages[_pageIndex]);
                _bookIndex = -1;
                _pageIndex++;
            }
            return false;
        }
        #endregion
        #endregion
        
        #region Fire
        /// <summary>
        /// Each raiser passes its event to the inherited FireAsync under a lock on this instance.
        /// </summary>
        private void OnDownloadStop()
        {
            lock (this)
            {
                FireAsync(DownloadStop);
            }
        }
        private void OnWait(string date)
        {
            lock (this)
            {
                FireAsync(WaitDoEvent, date);
            }
        }
        private void OnSuccessDownloadBook(Book.Entity.Page page)
        {
            lock (this)
            {
                FireAsync(SuccessDownLoadBook, page);
            }
        }
        #endregion
    }
}
