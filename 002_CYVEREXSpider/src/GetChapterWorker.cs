/*
 * Downloads one chapter in the background. It tries the chapter's own site with
 * ChapterParser.GetChapter first, and if that fails it uses the inherited search-engine fallback.
 * Before the fallback starts, it sets a status message on the book and raises GetChapter.
 */
using System.ComponentModel;
using CYVEREX.Book.WebSpider;
using CYVEREX.Book.Entity;
using System.Threading;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 后台线程加载
    /// </summary>
    public class GetChapterWorker:BaseGetChapterFromSearchWeb
    {        
        public GetChapterWorker(ISynchronizeInvoke isi, Book.Entity.Book book,Chapter chapter,Web web)
            : base(isi)
        {
            this._book = book;
            this._chapter = chapter;
            this._web = web;
        }

        /// <summary>
        /// 当前做下载窗体的章节
        /// </summary>
        private Chapter _chapter = null;

        /// <summary>
        /// 当前一本小说
        /// </summary>
        private Book.Entity.Book _book = null;

        /// <summary>
        /// 当前工作目录网站
        /// </summary>
        private Web _web = null;


        /// <summary>
        /// Lets the caller replace the chapter before the worker runs, because DoWork reads
        /// _chapter only when it executes.
        /// </summary>
        public Chapter DownloadChapter
        {
            get
            {
                return this._chapter;
            }
            set
            {
                this._chapter = value;
            }
        }

        protected override void DoWork()
        {
            //章节下载
            this._chapter.ChapterStatus = DownloadType.Root;            
            // The status is set to Root before the direct attempt, so the search fallback starts
            // from the same state.
            bool isOk = ChapterParser.GetChapter(this._chapter,this._web);            
            if (!isOk)
            {                
                //如果章节下载不成功，那么就从搜索网站搜索
                this._book.BookStatus = "源网站下载失败，正在从其他网站搜索。。。";
                this.OnDownloadChapter(this._book, this._chapter);
                isOk = this.DownloadChapterFromBaidu(this._book, this._chapter);               
            }            
            // The operation is completed whether or not either download succeeded; only a cancel
            // request skips completion.
            if (!this.CancelRequested)
                this.CompleteOperation();
        }

        static ManualResetEvent mre = new ManualResetEvent(false);        
    }    
}
