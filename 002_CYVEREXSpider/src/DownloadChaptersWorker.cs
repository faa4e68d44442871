/*
 * Downloads the missing chapters of one book in stages on the worker thread. GetChapters refreshes
 * the chapter list from the book's chapter source and downloads pending chapters from the book's
 * own site. It then asks each site in the web collection for the chapters still missing, and
 * finally hands what is left to DownloadFromSearchWeb. GetDownloadChapters is called again between
 * stages and recounts the book's progress each time. All state lives on the shared book object,
 * which is saved and reported through the DownLoadChapters and DownLoadFinish events as the stages
 * advance.
 */
using System;
using System.ComponentModel;
using System.Threading;
using CYVEREX.Book.WebSpider;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using System.Collections.Generic;


namespace CYVEREX.Spider
{
    public class DownloadChaptersWorker : BaseGetChapterFromSearchWeb
    {
        #region events
        public delegate void MatchChapterListEvent(Book.Entity.Book book);
        public event MatchChapterListEvent DownLoadFinish;
        public event MatchChapterListEvent DownLoadChapters;
        #endregion
        private List<Thread> _threadList;
        #region Ö÷¶¯½áÊø
        private WorkQueue _downloadChapterQueue = new WorkQueue();
        #endregion
        private int _processCount = 3;
        private int _errorCount = 10;
        private int _currentErrorCount = 0;
        private bool _autoCancle = false;

        public bool IsGetChapterCollection = false;

        private Web _web = null;
        private WebCollection _webs = null;
        private WorkQueue _webQueue = new WorkQueue();
        private bool _isUpdateSourceWeb = true;
        /// <summary>
        /// A null webs argument leaves the field null, so LoadWeb later selects the sites that can
        /// update books.
        /// </summary>
        public DownloadChaptersWorker(ISynchronizeInvoke isi,
            Book.Entity.Book book,
            bool isUpdateSourceWeb,
            WebCollection webs = null)
            :base(isi)
        {
            if (null != webs)
                _webs = webs;
            _book = book;
            _isUpdateSourceWeb = isUpdateSourceWeb;
        }
        private Book.Entity.Book _book = null;
        public Book.Entity.Book DownloadBook
        {
            get
            {
                return _book;
            }
            set {
                _book = value;
            }
        }
        public int ProcessCount
        {
            get
            {
                return _processCount;
            }
            set
            {
                _processCount = value;
            }
        }
        /// <summary>
        /// Number of failed chapters within one DownloadChapter call at which that call gives up on
        /// its site; it defaults to 10. A value of 0 or less ends the call after its first entry
        /// even without a failure, because 0 &gt;= 0.
        /// </summary>
        public int ChangeWebErrorCount
        {
            get
            {
                return _errorCount;
            }
            set
            {
                _errorCount = value;
            }
        }
        /// <summary>
        /// Uses the sites returned by WebCollection.SelectWebs for book updating when no
        /// collection, or an empty one, was supplied; a non-empty supplied collection is used as
        /// is.
        /// </summary>
        private void LoadWeb()
        {
            if (null == _webs || _webs.Count <= 0)
            {
                _webs = new WebCollection();
                _webs = WebCollection.SelectWebs(WebCanDoType.UpdateBook);
            }
        }
        #region DoWork
        protected override void DoWork()
        {
            LoadWeb();
            GetChapters();
        }
        #endregion
        /// <summary>
        /// The source URL is resolved once and kept on the book: an empty value is filled from the
        /// detail-page parser, and if that is still empty the book page URL is used. When a URL
        /// exists, ChaptersUrl is copied from it before parsing. The parsed list replaces the
        /// book's chapters and is written to the chapters file, the cover image is fetched, and the
        /// book is marked not downloaded, saved and reported.
        /// </summary>
        private bool DownloadBookChapters(Book.Entity.Book book)
        {
            // Cleared here and set again by any successful chapter download, so at the end it
            // tells whether this run fetched anything.
            book.IsUpdated = false;
                if (book.ChaptersSourceUrl.Length <= 0)
                    book.ChaptersSourceUrl = BookDetailParser.GetChaptersUrl(book);
                if (book.ChaptersSourceUrl.Length <= 0)
                    book.ChaptersSourceUrl = book.BookUrl;
                string downLoadUrl = book.ChaptersSourceUrl;
                if (null == _book.Chapters)
                    _book.Chapters = new ChapterCollection();
                if (downLoadUrl.Length > 0)
                {
                    book.ChaptersFileName = book.GetChaptersFileName();
                    book.ChaptersUrl = book.ChaptersSourceUrl;
                    ChapterCollection temp = ChapterListParser.GetChapterCollection(book);

                    book.BookImageUrl = book.BookSourceImageUrl;
                    BookDetailParser.DownloadBookImage(book);

                    book.Chapters = temp;
                    book.Chapters.Save(book.ChaptersFileName);
                    book.IsDownload = false;
                    book.Save();
                    OnDownloadBook(book);
                }
            return false;
        }
        /// <summary>
        /// Recounts ProcessValue from zero while building the list of chapters still to fetch.
        /// Chapters already downloaded, and chapters whose name CanMuchChapterUrl rejects or whose
        /// Seq is 0 or less, only add to ProcessValue. Example: 10 chapters, with 6 downloaded and
        /// 1 having Seq 0, give ProcessValue 7 and a list of 3.
        /// </summary>
        private ChapterCollection GetDownloadChapters()
        {
            _book.ProcessValue = 0;
            ChapterCollection list = new ChapterCollection();
            for (int i = 0; i < _book.Chapters.Count; i++)
            {
                if (_book.Chapters[i].IsDownload)
                {
                    _book.ProcessValue = _book.ProcessValue + 1;
                    continue;
                }
                else
                {
                    Chapter temp = _book.Chapters[i];
                    if (ChapterListParser.CanMuchChapterUrl(temp.ChapterName) && temp.Seq > 0)
                        list.Add(_book.Chapters[i]);
                    else
                    {
                        _book.ProcessValue = _book.ProcessValue + 1;
                    }
                }
            }
            return list;
        }
        #region »»³É°Ù¶Èà½ÀÀ
        /// <summary>
        /// Last stage: tries each pending chapter through the base class's search download, pausing
        /// 300 ms between chapters. The loop runs while fail is at most 20, so it stops on a
        /// cancel, at the end of the list, or at the 21st failure; failures add up over the whole
        /// run rather than counting consecutive ones.
        /// </summary>
        protected void DownloadFromSearchWeb()
        {
            int index = 0;
            _book.FaildChapterCount = 0;
            ChapterCollection _chaps = GetDownloadChapters();
            int fail = 0;
            while (!CancelRequested && index < _chaps.Count && fail <= 20)
            {
                Book.Entity.Chapter chap = _chaps[index];
                bool flag = DownloadChapterFromBaidu(_book, chap);
                if (!flag)
                {
                    chap.ChapterStatus = DownloadType.Fail;
                    _book.FaildChapterCount++;
                    _book.BookStatus = chap.ChapterName + "下载失败";
                    fail++;
                }
                else
                {
                    _book.BookStatus = chap.ChapterName + "下载成功";
                    _book.IsUpdated = true;
                }
                OnDownloadChapter(_book,chap);
                Thread.Sleep(300);
                index++;
            }
            // A cancelled run reports a pause and does not save the book, but DownLoadFinish is
            // still raised below.
            if (CancelRequested)
            {
                _book.CurrentStatus = CurrentStatusType.DownPauseAll;
                _book.BookStatus = "已暂停";
                AcknowledgeCancel();
            }
            else
            {
                _book.BookStatus = "已完成，下载失败章节数" + _book.FaildChapterCount;

                // 19 or more failures mark the book for a site change with an error status instead
                // of the normal result.
                if (fail >= 19)
                {
                    _book.CurrentStatus = CurrentStatusType.ToChangeChaptersWebError;
                    _book.BookStatus = "下载错误章节过多已经暂停";
                }
                else
                {
                    _book.CurrentStatus = CurrentStatusType.NormalSlp;
                    // Recounting here also refreshes ProcessValue. More than 5 chapters still
                    // missing asks for another site; 5 or fewer count as a normal finish.
                    _chaps = GetDownloadChapters();
                    
                    if (_chaps.Count <= 0)
                    {
                        _book.CurrentStatus = CurrentStatusType.NormalSlp;
                    }
                    else
                    {
                        
                        if (_chaps.Count > 5)
                            _book.CurrentStatus = CurrentStatusType.ToChangeChaptersWebStill;
                        else
                            _book.CurrentStatus = CurrentStatusType.NormalSlp;
                    }
                    _book.IsDownload = true;
                    // For a DownloadStatus of 2000, the status set above is replaced by one that
                    // says whether this run fetched any chapter, and LastUpdateDate moves only on
                    // an update. For any other value the date is stamped and the earlier status is
                    // kept.
                    if (_book.DownloadStatus == 2000)
                    {
                        if (_book.IsUpdated)
                        {
                            _book.LastUpdateDate = DateTime.Now;
                            _book.CurrentStatus = CurrentStatusType.SuccessUpdateBook;
                        }
                        else
                        {
                            _book.CurrentStatus = CurrentStatusType.NoBookUpdateFinish;
                        }
                    }
                    else
                    {
                        _book.LastUpdateDate = DateTime.Now;
                    }
                }
                _book.IsDownloadNow = false;
                _book.Save();

            }
            OnDownloadFinish(_book);
        }
        #endregion
        #region ÏÂÔØÕÂ½Ú
        private static ManualResetEvent mre = new ManualResetEvent(false);
        /// <summary>
        /// Fetches each not-yet-downloaded chapter of chaps from one site and reports every
        /// non-null entry, including entries skipped as already downloaded. _currentErrorCount is
        /// reset only at the start, so failures add up across the call. Returns false when it gives
        /// up on the site, and true when the list ends or a cancel stops the loop.
        /// </summary>
        private bool DownloadChapter(Book.Entity.ChapterCollection chaps, Web web)
        {
            _book.FaildChapterCount = 0;
            _currentErrorCount = 0;
            int index = 0;
            while (!CancelRequested && index < chaps.Count)
            {
                Chapter chap = chaps[index];
                string temp = "成功";
                if (null != chap)
                {
                    bool success;
                    if (!chap.IsDownload) {
                        chap.Book = _book;
                            success = ChapterParser.GetChapter(chap, web);
                        if (!success)
                        {
                            chap.ChapterStatus = DownloadType.Fail;
                            _book.FaildChapterCount++;
                            _currentErrorCount++;
                            temp = "失败";
                        }
                        else
                        {
                            _book.ProcessValue = _book.ProcessValue + 1;
                            _book.IsUpdated = true;
                            temp = "[成功]";
                        }
                    }
                    string webName = chap.WebName;
                    _book.BookStatus = "在[" + webName + "]下载:" + chap.ChapterName + temp;
                    OnDownloadChapter(_book, chap);
                }
                // Checked after every entry. At the threshold the book is saved in Normal status
                // with IsDownload set and is reported, and the caller moves on. If the failing
                // site is the book's own site, and its name does not contain the excluded
                // substring, the book is also marked not to download from its source.
                if (_currentErrorCount >= ChangeWebErrorCount)
                {
                    if (_book.WebName == web.ChnName && !_book.WebName.Contains("ifeng"))
                        _book.IsDownloadFromSource = false;
                    _book.IsDownload = true;
                    _book.CurrentStatus = CurrentStatusType.Normal;
                    _book.Save();
                    _book.BookStatus = "下载失败章节过多，准备换网站下载!";
                    OnDownloadBook(_book);
                    return false;
                }
                index++;
            }
            return true;
        }
        #endregion
        protected void GetChapters()
        {
            _book.CurrentStatus = CurrentStatusType.Downloading;
            _book.FaildChapterCount = 0;
            _book.ProcessValue = 0;
            _book.BookStatus = "获取目录中";

            OnDownloadBook(_book);

            bool success = DownloadBookChapters(_book);
            if (null == _book.Chapters || _book.Chapters.Count <= 0)
            {
                // When the list is empty and the status is below Continen, the status is marked as
                // a site error; the finish event fires here and the later steps are skipped.
                if (_book.CurrentStatus < CurrentStatusType.Continen)
                {
                    _book.CurrentStatus = CurrentStatusType.ToChangeChaptersWebError;
                    OnDownloadFinish(_book);
                    return;
                }
            }

            // The pending list is taken before the pass over the book's own site, so the first
            // loop test uses that earlier count; it is refreshed at the end of each site
            // iteration.
            ChapterCollection _chaps = GetDownloadChapters();
            int index = 0;
            DownloadChapter(_book.Chapters, _book.Web);
            while (!CancelRequested && _chaps.Count > 0 && index < _webs.Count)
            {
                Web web = _webs[index];
                _book.BookStatus = "正在【" + web.ChnName + "】上搜索更新";
                _book.CurrentStatus = CurrentStatusType.Downloading;
                OnDownloadBook(_book);
                // A null or empty result only reports that this site had nothing, and the loop
                // moves to the next site.
                ChapterCollection temp = Book.WebSpider.UpdateBookParser.FromSearchChapters(web,_book);
                if (null != temp && temp.Count > 0)
                {
                    DownloadChapter(temp, web);
                }
                else
                {
                    _book.BookStatus = "未能在【" + web.ChnName + "】上找到任何可更新章节";
                    OnDownloadBook(_book);
                }
                _chaps = GetDownloadChapters();
                index++;
            }
            // A cancel during the site stage skips the search stage and raises both events before
            // acknowledging.
            if (!CancelRequested)
            {
                DownloadFromSearchWeb();
            }
            else
            {
                _book.CurrentStatus = CurrentStatusType.DownPauseAll;
                _book.BookStatus = "已暂停";
                OnDownloadBook(_book);
                OnDownloadFinish(_book);
                AcknowledgeCancel();
            }
        }
        #region Fire
        /// <summary>
        /// Both raisers pass their event to the inherited FireAsync while holding a lock on this
        /// instance.
        /// </summary>
        private void OnDownloadFinish(Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(DownLoadFinish, book);
            }
        }
        private void OnDownloadBook(Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(DownLoadChapters, book);
            }
        }
        #endregion
    }
}
