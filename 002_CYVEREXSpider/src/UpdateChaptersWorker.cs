/*
 * Refreshes a book's chapter list and downloads its missing chapters from several sources in turn.
 * DoWork queues the supplied sources, rebuilds and saves the chapter list, and marks the book
 * finished at once if every chapter is already downloaded. Otherwise it tries each queued source,
 * fetching that source's undownloaded chapters until a per-source failure limit is reached. Unless
 * cancelled, it then makes a last pass over the book's own chapter list with DownloadFromBaidu.
 * Progress goes out through the base class's OnDownloadChapter, and the end is reported through
 * UpdatedFinish only after the book has been saved.
 */
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using System;
using System.ComponentModel;
using System.Linq;


namespace CYVEREX.Spider
{
    public class UpdateChaptersWorker : BaseGetChapterFromSearchWeb
    {
        private CYVEREX.Book.Entity.Book _book;

        public UpdateChaptersWorker(ISynchronizeInvoke isi, Book.Entity.Book book, WebCollection webs) :
            base(isi) 
        {
            _book = book;
            // Replaces the empty collection made by the field initializer; a null argument here
            // would make LoadWeb throw.
            _webs = webs;
        }

        public delegate void MatchEventFinish(Book.Entity.Book book);


        public event MatchEventFinish UpdatedFinish;


        private WorkQueue _webQueue = new WorkQueue();
        private WebCollection _webs = new WebCollection();     
        /// <summary>
        /// Number of failed chapters tolerated on one source before giving it up; exposed as
        /// ChangeWebErrorCount, with a default of 5.
        /// </summary>
        private int _errorCount = 5;



        public int ChangeWebErrorCount
        {
            set
            {
                _errorCount = value;
            }
            get
            {
                return _errorCount;
            }
        }

        public CYVEREX.Book.Entity.Book UpdateBook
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

        protected bool LoadChapter()
        {
            // The saved chapters file is deleted first, so the list is rebuilt from the site
            // instead of being reused.
            if (System.IO.File.Exists(_book.ChaptersFileName))
            {
                System.IO.File.Delete(_book.ChaptersFileName);
            }
            // Fallback order: an empty ChaptersUrl is first looked up from the book's detail page,
            // and if that is still empty the book page itself is treated as the chapter list page.
            if(_book.ChaptersUrl.Length <= 0)
                _book.ChaptersUrl = BookDetailParser.GetChaptersUrl(_book);
            if(_book.ChaptersUrl.Length <= 0)
                _book.ChaptersUrl = _book.BookUrl;
            _book.Chapters = ChapterListParser.GetChapterCollection(_book); //获取章节列表
            _book.SaveChapters();
            int downloadCount = 0;
            for (int i = 0; i < _book.Chapters.Count; i++)
            {
                if (_book.Chapters[i].IsDownload)
                    downloadCount++;
            }
            // An empty chapter list gives 0 == 0 and counts as finished.
            if (downloadCount == _book.Chapters.Count)
                return true;
            else            
                return false;
        }

        protected override void DoWork()
        {
            #region 加载搜索源
            LoadWeb();       
            #endregion

            #region 加载章节列表
            bool bFinish = LoadChapter();            
            #endregion
            if (bFinish)
            {
                _book.BookStatus = "已完成";
                _book.CurrentStatus = CurrentStatusType.Succeed;
                _book.FaildChapterCount = 0;
                _book.LastUpdateDate = DateTime.Now;
                _book.IsDownloadNow = false;
                _book.ProcessValue = _book.Chapters.Count;
                _book.Save();
                OnUpdatedFinish(_book);
            }
            else
            {
                _book.CurrentStatus = CurrentStatusType.Downloading;
                #region 按搜索次序下载
                Web web = null;

                // Every queued source is visited, even after an earlier one has supplied all
                // chapters; only cancellation ends this loop early.
                while (!CancelRequested &&  _webQueue.Count > 0)
                {
                    // Both failure counters restart for each source, so the limit applies to each
                    // source separately.
                    _book.FaildChapterCount = 0;
                    int tempFaild = 0;
                    
                    web = (Web)_webQueue.Dequeue();

                    if (web != null)
                    {
                        _book.BookStatus = "正在【" + web.ChnName + "】上搜索更新";
                        OnDownloadChapter(_book, null);
                        
                        // These chapters come from the source's own search result, not from
                        // _book.Chapters; only those not yet downloaded are fetched.
                        ChapterCollection chapters = UpdateBookParser.FromSearchChapters(web, _book);
                        if (chapters != null && chapters.Count > 0)
                        {
                            _book.CurrentUpdateWebName = web.ChnName;
                            _book.Save();

                            int j = 0;
                            while (!CancelRequested && j < chapters.Count)
                            {
                                Chapter chapter = chapters[j];
                                if (!chapter.IsDownload)
                                {
                                    bool bResult = ChapterParser.GetChapter(chapter, web);
                                    if (bResult == false)
                                    {
                                        chapter.ChapterStatus = DownloadType.UnSuccess;
                                        _book.FaildChapterCount += 1;
                                        tempFaild++;
                                    }
                                }
                                _book.BookStatus = "在【" + web.ChnName + "】上更新:" + chapter.ChapterName;
                                // ProcessValue grows for every chapter visited on every source,
                                // whether it was downloaded, skipped or failed.
                                _book.ProcessValue += 1;
                                OnDownloadChapter(_book, chapter);
                                j++;

                                // With the default limit of 5, the fifth failure sets j to
                                // chapters.Count, which ends the inner loop and moves on to the
                                // next source.
                                if (tempFaild >= ChangeWebErrorCount)
                                    j = chapters.Count;
                            }
                        }
                        else
                        {
                            _book.BookStatus = "未能在【" + web.ChnName + "】上找到书籍";
                            OnDownloadChapter(_book, null);
                        }
                    }           
                }
                #endregion

                #region 从相关搜索源搜索下载
                // A cancelled run is marked as paused, but it is still saved and still reported
                // through UpdatedFinish before CompleteOperation.
                if (CancelRequested)
                {
                    _book.CurrentStatus = CurrentStatusType.UnSetup;
                    _book.BookStatus = "已暂停";
                    AcknowledgeCancel();
                }
                else
                {
                    _book.BookStatus = "开始最后搜索未能成功下载的章节，稍后";
                    OnDownloadChapter(_book, null);                    
                    DownloadFromBaidu();
                    // The book is marked as succeeded here however many chapters failed in the
                    // final pass.
                    _book.CurrentStatus = CurrentStatusType.Succeed;
                    _book.BookStatus = "已完成";
                }
                #endregion
                _book.LastUpdateDate = DateTime.Now;
                _book.IsDownloadNow = false;
                _book.Save();
                
                OnUpdatedFinish(_book);
            }
            CompleteOperation();
        }

        #region 从度娘上进行搜索
        protected void DownloadFromBaidu()
        {
            int tempIndex = 0;
            _book.FaildChapterCount = 0;
            int tempFaild = 0;

            // Final pass over the book's own list that retries only chapters still not downloaded,
            // using the base class's DownloadChapterFromBaidu.
            while (!CancelRequested && tempIndex < _book.Chapters.Count)
            {
                Chapter chapter = _book.Chapters[tempIndex] as Chapter;
                if (!chapter.IsDownload)
                {
                    bool bResult = DownloadChapterFromBaidu(_book, chapter);
                    if (bResult == false)
                    {
                        chapter.ChapterStatus = DownloadType.UnSuccess;
                        _book.FaildChapterCount += 1;
                        _book.BookStatus = chapter.ChapterName + "下载失败";
                        tempFaild++;
                    }
                    else
                    {
                        _book.BookStatus = chapter.ChapterName + "下载成功";
                    }
                    OnDownloadChapter(_book, chapter);
                }
                // When the limit is reached, tempIndex is set to Count and then incremented, which
                // ends the loop and leaves the remaining chapters undownloaded.
                if (tempFaild >= ChangeWebErrorCount)
                    tempIndex = _book.Chapters.Count;

                tempIndex++;
            }
        }
        #endregion

        #region 加载源列表
        protected void LoadWeb()
        {
            int webCount = _webs.Count;
            for (int i = 0; i < webCount; i++)
            {
                // Sources are queued in collection order, which is the order they are tried in.
                _webQueue.Enqueue(_webs[i]);
            }
        }
        #endregion

        /// <summary>
        /// Raises UpdatedFinish through the base class's FireAsync under this instance's lock.
        /// </summary>
        private void OnUpdatedFinish(Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(this.UpdatedFinish, book);
            }
        }   
    }
}
