/*
 * Falls back to web search results when a chapter has to be fetched from somewhere other than its
 * own site. DownloadChapterFromBaidu asks four ISearchWeb parsers for result pages 0 to 2. It
 * tries each hit that is not a chapter list with ChapterParser.GetChapter and copies the first
 * successful hit's URL, status and site back into the caller's chapter. Each attempt is announced
 * through the GetChapter event before its download starts. Subclasses call it from their DoWork,
 * and the loops check CancelRequested before each page, engine and hit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYVEREX.Book.WebSpider;
using CYVEREX.Book.Entity;

namespace CYVEREX.Spider
{
    public abstract class BaseGetChapterFromSearchWeb : AsyncOperation
    {
        public BaseGetChapterFromSearchWeb(ISynchronizeInvoke isi)
            : base(isi)
        {

        }

        public delegate void MatchChapterEvent(Book.Entity.Book book,Chapter chapter);

        public event MatchChapterEvent GetChapter;

        /// <summary>
        /// Returns true as soon as one hit downloads, and false once all three pages of every
        /// engine give nothing or a cancel request stops the loops. The page loop is outermost, so
        /// engines take turns on each page in swList order: page 0 from all four, then page 1 from
        /// all four, then page 2.
        /// </summary>
        protected virtual bool DownloadChapterFromBaidu(Book.Entity.Book book, Chapter chapter)
        {
            List<ISearchWeb> swList = new List<ISearchWeb>();
            ISearchWeb searchWeb = null;
            searchWeb = new SearchSogouParser();
            swList.Add(searchWeb);
            searchWeb = new SearchBaiduParser();
            swList.Add(searchWeb);
            searchWeb = new SearchSoParser();
            swList.Add(searchWeb);
            searchWeb = new SearchSosoParser();            
            swList.Add(searchWeb);
            //搜索三页
            int pageIndex = 0;
            // The caller's chapter is marked Root here and only changes when a hit succeeds.
            chapter.ChapterStatus = DownloadType.Root;
            ChapterCollection collection = new ChapterCollection();
            while (pageIndex < 3 && !this.CancelRequested)
            {
                //循环多个搜索网站
                int j = 0;
                bool isDone = true;
                while (j < swList.Count && !this.CancelRequested && isDone)
                {
                    searchWeb = swList[j];
                    // A null result is skipped, and the next engine is asked for the same page.
                    ChapterCollection newChapters = searchWeb.Search(book, chapter, pageIndex);
                    if (newChapters != null)
                    {
                        int i = 0;
                        while (i < newChapters.Count && !this.CancelRequested && isDone)
                        {
                            //设置章节的下载值
                            newChapters[i].LocalHostPath = chapter.LocalHostPath;
                            newChapters[i].KeyWork = chapter.KeyWork;
                            newChapters[i].Seq = chapter.Seq;
                            newChapters[i].ChapterId = chapter.ChapterId;
                            newChapters[i].ChapterStatus = DownloadType.Root;
                            newChapters[i].LocalHostPath = chapter.LocalHostPath;
                            // Hits flagged as chapter-list URLs are not downloaded; they are added
                            // to collection instead.
                            if (!newChapters[i].IsChapterListUrl)
                            {
                                //显示下载状态
                                book.BookStatus = "正在从【" + newChapters[i].WebName + "】下载" + chapter.ChapterName + "，请稍后";
                                this.OnDownloadChapter(book, newChapters[i]);
                                bool isDownload = ChapterParser.GetChapter(newChapters[i], newChapters[i].Web,true);
                                if (isDownload)
                                {
                                    // Only the source fields (content URL, status and site) are
                                    // copied back; the caller's id and sequence are left as they
                                    // were.
                                    chapter.ContentUrl = newChapters[i].ContentUrl;
                                    chapter.ChapterStatus = newChapters[i].ChapterStatus;                                    
                                    chapter.Web = newChapters[i].Web;                                    
                                    // ProcessValue goes up by one for each chapter that this
                                    // search fallback fetches.
                                    book.ProcessValue += 1;
                                    isDone = false;
                                    return true;
                                }
                            }
                            else
                            {
                                //如果是列表，则需要把章节和URL存进来
                                collection.Add(newChapters[i]);
                            }
                            i++;
                        }
                    }
                    j++;
                }
                pageIndex = pageIndex + 1;
            }

            return false;
        }
        /// <summary>
        /// Locking the worker makes calls coming from different threads raise GetChapter one at a
        /// time, each carrying the book and the hit about to be tried.
        /// </summary>
        protected void OnDownloadChapter(CYVEREX.Book.Entity.Book book, Chapter chapter)
        {
            lock (this)
            {
                this.FireAsync(this.GetChapter, new object[] { book, chapter });
            }
        }
    }
}
