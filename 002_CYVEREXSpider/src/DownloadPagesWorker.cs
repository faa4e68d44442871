/*
 * Downloads a site's listing pages one index at a time: for each index the site's IBookSpider
 * builds the page URL and parses the loaded HTML into a Page, which is saved under the site's
 * Pages folder, and the reached index is stored in the Web object saved to a .jon file. Without
 * checkAll it resumes from the index in that file; with checkAll it starts at 1 and skips indexes
 * whose page file already exists. Each saved page raises SuccessDownLoad; when the loop ends
 * StopDownload reports the next index, then CompleteOperation is called.
 */
using System;
using CYVEREX.Book.Entity;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 下载分页信息线程
    /// </summary>
    public class DownloadPagesWorker : AsyncOperation
    {
        public event MatchEvent SuccessDownLoad;
        public event MatchEventStopDownload StopDownload;

        private string _url;
        private Web _web;
        private bool _checkAll = false;
        private CYVEREX.Book.WebSpider.IBookSpider _obj = null;
        private int _index = 0;
        private int _errorTime = 0;


        public DownloadPagesWorker(System.ComponentModel.ISynchronizeInvoke isi, Web web,bool checkAll=false)
            : base(isi)
        {
            this._web = web;
            this._checkAll = checkAll;
           
        }
        protected override void DoWork()
        {
          
            bool isContinue = true;
            this._url = this._web.DownloadStartUrl;          
            string localDir = this._web.WebDirectory + @"Pages\";
            string jonFile = this._web.WebDirectory + this._web.ObjectName.ToString() + ".jon";
            // Resume applies only when not checking all pages; a missing file or an index of zero
            // or less starts at 1.
            if (!this._checkAll)
            {
                if (System.IO.File.Exists(jonFile))
                {
                    Web web = Web.LoadFromFile(jonFile);
                    if (web != null) this._index = web.CurrentDownloadPageIndex;
                }
            }
            if (this._index <= 0)
            {
                this._index = 1;
            }
            this._obj = CYVEREX.Book.WebSpider.Factory.GetObject(this._web.ObjectName);
            while (!CancelRequested && isContinue)
            {                
                bool existing = false;
                // A skipped index moves on without fetching or sleeping, so the next pass checks
                // the following index at once.
                if (this._checkAll)
                {
                    string pageFile = localDir + this._index.ToString() + EntityConst.PageFileName;
                    if (System.IO.File.Exists(pageFile))
                    {
                        this._index++;
                        existing = true;
                    }
                }
                if (!existing)
                {
                    string pagerUrl =
                            this._obj.GetPagerUrl(this._index.ToString(), this._url);
                    Page p = null;
                    if (pagerUrl.Length > 0)
                    {
                        HtmlAgilityPack.HtmlDocument document = CYVEREX.Book.WebSpider.HtmlDocumentUtils.LoadDocument(pagerUrl);
                        p =
                              this._obj.GetPage(this._web, document, pagerUrl);
                        if (p != null)
                        {

                            p.LocalHostPath = localDir;
                            p.PageIndex = this._index;
                            p.PageUrl = pagerUrl;
                            p.DownloadDate = DateTime.Now;
                            CYVEREX.Utilities.ObjectUtils.Save(p, p.LocalHostPath + p.PageIndex.ToString() + CYVEREX.Book.Entity.EntityConst.PageFileName);
                            this._web.CurrentDownloadPageIndex = this._index;
                            CYVEREX.Utilities.ObjectUtils.Save(this._web, this._web.WebDirectory + this._web.ObjectName.ToString() + ".jon");
                        }

                    }
                    // A page that can't be built or parsed counts as a failure. The loop ends only
                    // after more than 10 failures over the whole run and at an index at or beyond
                    // MaxPageCount. Example: MaxPageCount 100 and 11 failures already: the first
                    // failed index of 100 or more ends the run.
                    if (p != null)
                    {
                        isContinue = true;
                        OnSuccessDownload(p, this._index);
                    }
                    else
                    {
                        this._errorTime++;
                        if (this._errorTime > 10)
                            if (this._index >= this._web.MaxPageCount)
                                isContinue = false;
                    }
                    // The index advances on failure too, so a failed page is not retried.
                    this._index++;
                    System.Threading.Thread.Sleep(500);
                }

            }
           
            // Reports the index after the last one attempted or skipped.
            OnStopDownload(this._index);
            if (CancelRequested)
            {
                AcknowledgeCancel();
            }
            CompleteOperation();
            
        }
        private void OnStopDownload(int index)
        {
            lock (this)
            {
                FireAsync(this.StopDownload, index);
            }
        }

        private void OnSuccessDownload(Page page, int index)
        {
            lock (this)
            {
                FireAsync(this.SuccessDownLoad, page, index);
            }
        }

        public delegate void MatchEvent(Page page, int index);
        public delegate void MatchEventStopDownload(int index);


    }
}
