/*
 * Scans one site to find its search URL and its ranking-list URL, timing each step and reporting
 * progress. DoWork normalizes the site URL and starts DoTimer on a second thread. It then fetches
 * the home page, following one redirect marker, and asks WebParser first for the search URL and
 * then for the top-list URL. Along the way it raises Scan twice and FinishScan once, always with
 * the same ScanMessage instance. The two threads share _seconds, _newCount and _loop: DoTimer
 * counts elapsed milliseconds, while DoWork reads the count and clears _newCount so the timer
 * restarts from zero.
 */
using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;
using System;
using System.Threading;
using System.ComponentModel;


namespace CYVEREX.Spider
{
    /// <summary>
    /// 扫描网站
    /// </summary>
    /// <remarks>
    /// 主程序完成任务
    /// </remarks>
    public class ScanWebWorker : AsyncOperation
    {
        /// <summary>
        /// Second thread that runs DoTimer for the length of one scan.
        /// </summary>
        private Thread _runTime = null;
        private bool _loop = true;
        private bool _newCount = true;
        /// <summary>
        /// Approximate milliseconds since the last reset, raised by DoTimer in steps of 100.
        /// </summary>
        private int _seconds = 0;

        public ScanWebWorker(ISynchronizeInvoke isi, CYVEREX.Book.Entity.Web web) :
            base(isi) 
        {
            _web = web;
        }

        public delegate void MatchEvent(ScanMessage message);
        public event MatchEvent Scan;
        public event MatchEvent FinishScan;

        protected override void DoWork()
        {
            HtmlDocument doc = new HtmlDocument();

            string url = _web.Url;
            if(!url.Contains("http"))
                url = "http://" + url;
            if(!url.Trim().EndsWith("/"))
                url = url + "/";
            Uri uri = new Uri(url);
            IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Simple);

            // The timer starts before the first request, so the first measured time covers the
            // home-page fetch plus the search-URL parsing.
            _runTime = new Thread(new ThreadStart(this.DoTimer));
            _runTime.Start();


            ScanMessage message = new ScanMessage();
            message.Web = new CYVEREX.Book.Entity.Web();
            message.Web.Url = _web.Url;
            ChaptersReplace replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.HTMLEncodeUTF8;
            message.Web.ChapertsReplace = replace;
            message.Web.ChnName = _web.ChnName;
            message.Success = false;            
            message.Message = "开始扫描搜索项......请稍后！";
            message.SearchSuccess = 0;
            OnScan(message);

            string html = res.Get(url);
            string rs;
            // When the response holds the redirect marker, the text left after removing
            // "YFSocketRedirect=" is resolved against the current URL and fetched once with a new
            // socket object; a second marker is not followed.
            if(html.Contains("YFSocketRedirect"))
            {
                rs = html.Replace("YFSocketRedirect=", "");
                url = UriParse.GetAbsoluteUrl(rs, url);
                res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Simple);
                html = res.Get(url);
            }
            doc.LoadHtml(html);
            
            string searchUrl = WebParser.ScanSearchUrl(doc, url);
            string topUrl = "";
            // WebParser returns the string "No" when it finds nothing; SearchSuccess goes from 0
            // (started) to 1 (found) or 2 (not found).
            if(searchUrl != "No")
            {                
                mre.Set();
                message.SearchSuccess = 1;                
                message.Message = "搜索项检查成功，用时:【" + _seconds.ToString() + "毫秒】开始检查排行榜单";
                // Integer division truncates to whole seconds, so 2300 ms gives a SearchLevel of
                // 2.
                message.Web.SearchLevel = _seconds / 1000;
                // Clearing _newCount makes DoTimer set _seconds back to 0 on its next tick, so the
                // top-list step is timed on its own.
                _newCount = false;
                mre.Reset();
                message.Success = true;
                message.Web.SearchUrl = searchUrl;
            }            
            else
            {                
                mre.Set();
                message.SearchSuccess = 2;
                message.Message = "本次搜索项扫描失败，用时:【" + _seconds.ToString() + "毫秒】开始检查排行榜单";
                message.Web.SearchLevel = _seconds / 1000;
                _newCount = false;
                mre.Reset();
            }
            OnScan(message);

            // ScanTopUrl works from the URL string alone, not from the loaded document.
            topUrl = WebParser.ScanTopUrl(url);
            if(topUrl != "No")
            {
                mre.Set();
                message.Success = true;
                message.Message = "排行榜扫描成功！用时:【" + _seconds.ToString() + "毫秒】,扫描结束";
                message.Web.SpeedLevel = _seconds / 1000;
                _newCount = false;
                mre.Reset();
                message.TopSuccess = 1;
                message.Web.TopUrl = topUrl;
                OnFinish(message);
            }
            else
            {
                // On this path SpeedLevel and TopUrl are left unset and the timer is not reset.
                message.TopSuccess = 2;              
                message.Message = "排行榜扫描失败！扫描结束";
                OnFinish(message);
            }

            // The timer thread ends with the scan.
            _loop = false;
            if (CancelRequested)
            {
                AcknowledgeCancel();
            }
        }

        /// <summary>
        /// Ticks every 100 ms. Each tick either adds 100 to _seconds or, once DoWork has cleared
        /// _newCount, zeroes it and turns counting back on. Timing is therefore only as fine as 100
        /// ms, and time spent outside Sleep is not counted.
        /// </summary>
        protected void DoTimer()
        {
            // Stops on cancellation or when DoWork clears _loop at the end of the scan.
            while(!CancelRequested && _loop)
            {
                if(_newCount)
                    _seconds = _seconds + 100;
                else
                {         
                    mre.Set();
                    _seconds = 0;
                    _newCount = true;
                    mre.Reset();
                }
                Thread.Sleep(100);
            }

            if (CancelRequested)
            {
                AcknowledgeCancel();
            }
        }


        private static ManualResetEvent mre = new ManualResetEvent(false);

        /// <summary>
        /// Passes the message to the base class's FireAsync while holding this instance's lock, so
        /// OnScan and OnFinish never overlap on the same object.
        /// </summary>
        private void OnScan(ScanMessage message)
        {
            lock (this)
            {
                FireAsync(this.Scan, message);
            }
        }
        private void OnFinish(ScanMessage message)
        {
            lock (this)
            {
                FireAsync(this.FinishScan, message);
            }
        }

        private CYVEREX.Book.Entity.Web _web;       
    }
}
