/*
 * Opens the same library page, chosen by topId and pageIndex, on every loaded site in parallel and
 * reports each result through Find together with its site. DoWork starts one Do thread for each
 * site whose IsLoad is true, plus one CheckWork thread. CheckWork polls the site threads and
 * completes the operation once all of them have ended. Each Do thread fetches its page with
 * LibraryBrowseParser.OpenLibraryPage and raises Find under a lock, so the events are raised one
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using CYVEREX.Book.WebSpider;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 后台线程加载
    /// </summary>
    public class LibraryBrowseWorker : AsyncOperation
    {        
        public LibraryBrowseWorker(ISynchronizeInvoke isi, WebCollection webs,int topId,int pageIndex)
            : base(isi)
        {
            this._topId = topId;
            this._webs = webs;
            this._pageIndex = pageIndex;                     
        }

        public delegate void MatchEvent(Page page, Web web);

        public event MatchEvent Find;        

        /// <summary>
        /// Passed with _pageIndex to LibraryBrowseParser.OpenLibraryPage for each site.
        /// </summary>
        private int _topId = 0;

        private int _pageIndex = -1;       

        WebCollection _webs = null;

        List<Thread> _threadList = new List<Thread>();

        protected override void DoWork()
        {
            int i = 0;
            Thread thread;
            for (; i < this._webs.Count; i++)
            {
                // Sites whose IsLoad is false get no thread, so they raise no Find event.
                if(this._webs[i].IsLoad)
                {
                    thread = new Thread(new ParameterizedThreadStart(this.Do));
                    thread.Start(this._webs[i]);

                    this._threadList.Add(thread);
                }                
            }            
            Thread checkThread = null;
            checkThread = new Thread(new ThreadStart(this.CheckWork));
            checkThread.Start();
            if (this.CancelRequested)
            {
                this.AcknowledgeCancel();
            }           
        }       

        private void Do(object obj)
        {
            Web web = (Web)obj;            
            Page page = LibraryBrowseParser.OpenLibraryPage(web,this._topId, this._pageIndex);
            this.OnFind(page,web);
            // The 300 ms pause keeps the thread alive after raising Find, which delays the point
            // at which CheckWork sees it as Stopped.
            System.Threading.Thread.Sleep(300);
        }

        private void OnFind(Page page,Web web)
        {
            lock (this)
            {
                FireAsync(Find, new object[] { page, web });
            }
        }

        /// <summary>
        /// Null entries and threads that are Aborted, Stopped, Unstarted or AbortRequested count as
        /// finished. If no site is loaded, the list is empty, 0 equals 0, and the operation
        /// completes on the first pass after 200 ms.
        /// </summary>
        private void CheckWork()
        {            
            while (!base.CancelRequested && !this.HasCompleted)
            {
                int count = 0;
                Thread.Sleep(200);
                for (int i = 0; i < this._threadList.Count; i++)
                {
                    Thread thread = this._threadList[i];
                    if (thread != null)
                    {
                        switch (thread.ThreadState)
                        {
                            case ThreadState.Aborted:
                                count++;
                                break;
                            case ThreadState.Stopped:
                                count++;
                                break;
                            case ThreadState.Unstarted:
                                count++;
                                break;
                            case ThreadState.AbortRequested:
                                count++;
                                break;
                        }
                    }
                    else
                        count++;
                }
                // For example, two loaded sites with one Stopped and one still Running give a
                // count of 1 out of 2, so the method sleeps another 200 ms and checks again.
                if (count == this._threadList.Count)
                {
                    this._threadList.Clear();
                    base.CompleteOperation();
                }
                else
                {
                    Thread.Sleep(200);
                }
            }            
        }
        static ManualResetEvent mre = new ManualResetEvent(false);        
    }
}
