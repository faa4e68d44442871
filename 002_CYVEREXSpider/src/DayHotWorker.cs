/*
 * Loads one page of a category listing from every site in a WebCollection in parallel and reports
 * each page through Find. It then fetches cover images for that page's books on extra threads and
 * reports each book through FindImage. DoWork starts one Do thread per site plus a CheckWork
 * monitor. Each Do pushes its books into the shared WorkQueue and starts four DoImage threads that
 * drain it. Site threads and image threads are all kept in _threadList, which CheckWork polls
 * before calling CompleteOperation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using System.Threading;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 30天热门小说
    /// </summary>
    public class DayHotWorker:AsyncOperation
    {        
        /// <summary>
        /// typeName and pageIndex are passed unchanged to each site's spider in Do.
        /// </summary>
        public DayHotWorker(ISynchronizeInvoke isi, WebCollection webs, string typeName,int pageIndex)
            :base(isi)
        {                        
            this._typeName = typeName;            
            this._webs = webs;
            this._pageIndex = pageIndex;            
        }        

        public delegate void MatchEvent(Page page);

        public delegate void MatchEventGetImage(Book.Entity.Book book);
        
        public event MatchEvent Find;

        public event MatchEventGetImage FindImage;

        /// <summary>
        /// 文件工作队列
        /// </summary>
        private WorkQueue _queue = new WorkQueue();

        private string _typeName;

        private List<Thread> _threadList = new List<Thread>();

        private int _pageIndex = -1;

        WebCollection _webs = null;

        /// <summary>
        /// Returns right after starting the threads; completion is signalled later by CheckWork,
        /// not here.
        /// </summary>
        protected override void DoWork()
        {
            int i = 0;
            Thread thread;
            for (; i < this._webs.Count; i++)
            {
                thread = new Thread(new ParameterizedThreadStart(this.Do));
                thread.Start(this._webs[i]);
                this._threadList.Add(thread);
            }            
            Thread checkThread = null;
            checkThread = new Thread(new ThreadStart(this.CheckWork));
            checkThread.Start();
            if (this.CancelRequested)
            {
                this.AcknowledgeCancel();
            }           
        }

        protected void Do(object obj)
        {
            CYVEREX.Book.Entity.Web web = (CYVEREX.Book.Entity.Web)obj;            
            Page page = new Page();            
            // The spider is chosen by the site's ObjectName, so each site is read by its own
            // IBookSpider.
            IBookSpider spider = CYVEREX.Book.WebSpider.Factory.GetObject(web.ObjectName);
            page = spider.GetPage(web, this._typeName, this._pageIndex);
            // Find is raised before the null check, so subscribers also receive null when a site
            // returns no page.
            this.OnFind(page);
            if (page == null)
                return;
            // Books are queued for images only when the page's IsLoad is false.
            if (!page.IsLoad)
            {
                for (int i = 0; i < page.Books.Count; i++)
                {
                    this._queue.Enqueue(page.Books[i]);
                }
                mre.Set();
                // i runs from 0 to 3, so four image threads start for each site whose books are
                // queued. They all read the same queue, so one site's books may be handled by
                // threads started for another site.
                for(int i = 0;i <=3;i++)
                {
                    Thread thread = new Thread(new ThreadStart(this.DoImage));
                    thread.Start();

                    this._threadList.Add(thread);
                }
                mre.Reset();
            }
        }               

        private void OnFind(Page page)
        {
            lock(this)
            {
                FireAsync(Find, new object[] { page });
            }
        }

        private void OnFindImage(CYVEREX.Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(FindImage, new object[] { book });
            }
        }

        static ManualResetEvent mre = new ManualResetEvent(false);

        /// <summary>
        /// Dequeues books until the queue is empty or a cancel is requested, fills in the cover
        /// with BookDetailParser.GetBookImageObject, raises FindImage, and pauses 100 ms between
        /// books.
        /// </summary>
        protected void DoImage()
        {                        
            while(!base.CancelRequested && _queue.Count > 0)
            {
                Book.Entity.Book book = (Book.Entity.Book)_queue.Dequeue();                
                // A null item taken from the queue is skipped without raising FindImage.
                if (book != null)
                {
                    BookDetailParser.GetBookImageObject(book);
                    this.OnFindImage(book);
                }
                Thread.Sleep(100);
            }  
        }

        /// <summary>
        /// Polls every 200 ms, counting null entries and threads that are Aborted, Stopped,
        /// Unstarted or AbortRequested as finished. When that count equals the list size, it clears
        /// the list and completes the operation. The loop stops once HasCompleted or
        /// CancelRequested is true.
        /// </summary>
        private void CheckWork()
        {
            // The polling loop runs only if the queue is empty when this thread starts; otherwise
            // the method returns at once.
            if(this._queue.Count == 0)
            {
                while(!base.CancelRequested && !this.HasCompleted)
                {
                    int count = 0;
                    Thread.Sleep(200);
                    for(int i = 0;i < this._threadList.Count;i++)
                    {
                        Thread thread = this._threadList[i];
                        if(thread != null)
                        {
                            switch(thread.ThreadState)
                            {
                                case ThreadState.Aborted:
                                    count ++;
                                    break;
                                case ThreadState.Stopped:
                                    count ++;
                                    break;
                                case ThreadState.Unstarted:
                                    count ++;
                                    break;
                                case ThreadState.AbortRequested:
                                    count ++;
                                    break;
                            }
                        }else
                            count ++;
                    }
                    // For example, three sites with one page queued give 3 + 4 = 7 threads, so
                    // completion waits until all 7 are counted.
                    if(count == this._threadList.Count)
                    {
                        this._threadList.Clear();
                        base.CompleteOperation();
                    }else
                    {
                        Thread.Sleep(200);
                    }
                }
            }
        }       
    }
}
