/*
 * Fetches one top page for a single site in the background with TopParser.OpenTopPage, using the
 * given URL and pager flag. It then raises SuccessDownLoad with the result and completes the
 * operation.
 */
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using System.ComponentModel;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 后台线程加载
    /// </summary>
    public class TopBrowseWorker:AsyncOperation
    {        
        public TopBrowseWorker(ISynchronizeInvoke isi, Web web,string url, bool isPager)
            : base(isi)
        {
            this._url = url;
            this._isPager = isPager;
            this._web = web;
        }

        public delegate void MatchEvent(Page page);

        public event MatchEvent SuccessDownLoad;

        private bool _isPager = false;

        private string _url;

        private Book.Entity.Web _web;

        /// <summary>
        /// The page is passed on without a null check, so subscribers get whatever OpenTopPage
        /// returns. Completion is called before the cancel check, so a cancel is acknowledged only
        /// after the operation has completed.
        /// </summary>
        protected override void DoWork()
        {
            Page page = TopParser.OpenTopPage(this._web,this._url, this._isPager);
            this.OnSuccessDownload(page);
            this.CompleteOperation();
            if (this.CancelRequested)
            {
                this.AcknowledgeCancel();
            }
        }

        /// <summary>
        /// Raises SuccessDownLoad under a lock on the worker, so calls from different threads fire
        /// one at a time.
        /// </summary>
        private void OnSuccessDownload(Page page)
        {
            lock (this)
            {
                FireAsync(SuccessDownLoad, new object[] { page});
            }
        }
    }
}
