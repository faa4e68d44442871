/*
 * Searches a list of web sites for one book title on background threads. DoWork puts every Web
 * from the collection into the shared WorkQueue. It then starts up to eight worker threads that
 * run Do, plus one monitor thread that runs CheckWork. Each worker takes sites from the queue,
 * calls SearchParser.Search with the book name and raises Find with the result through the base
 * class's FireAsync. Once the queue is empty, CheckWork polls the worker thread states and calls
 * CompleteOperation, or calls CancledOperation after a cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYVEREX.Book.Entity;
using System.Threading;
using CYVEREX.Book.WebSpider;

namespace CYVEREX.Spider
{
    public class SearchWorker : CYVEREX.Spider.AsyncOperation
    {
        
        /// <summary>
        /// Handler signature for Find: the books parsed from one site, passed together with that
        /// site.
        /// </summary>
        public delegate void MatchEvent(CYVEREX.Book.Entity.BookCollection books,CYVEREX.Book.Entity.Web web);
        public event MatchEvent Find;
        /// <summary>
        /// Shared by all worker threads. DoWork fills it before any worker starts, so workers only
        /// ever take items out of it.
        /// </summary>
        private WorkQueue _queue = new WorkQueue();
        //队列工作的线程数
        private int _processCount = 1;
        /// <summary>
        /// Holds the workers started by DoWork; CheckWork reads their states to decide whether the
        /// search has finished.
        /// </summary>
        private List<System.Threading.Thread> _threadList = new List<System.Threading.Thread>();
        /// <summary>
        /// Pause each worker takes after every site; DoWork raises it to 500 ms when more than
        /// eight sites are queued.
        /// </summary>
        private int _sleepTime = 100;
        /// <summary>
        /// 爬虫工作辅助类构造
        /// </summary>
        /// <param name="isi"></param>
        public SearchWorker(System.ComponentModel.ISynchronizeInvoke isi,string bookName)
            : base(isi)
        {
            // This constructor leaves _webs null, so DoWork queues nothing and starts no workers.
            _bookName = bookName;
        }
        private string _bookName;
        private WebCollection _webs = null;
        public SearchWorker(System.ComponentModel.ISynchronizeInvoke isi, string bookName, CYVEREX.Book.Entity.WebCollection webs)
            : base(isi)
        {
            _bookName = bookName;
            _webs = webs;
        }
        protected override void DoWork()
        {

            
            // A null collection counts as zero sites.
            int webCount = _webs == null ? 0 : _webs.Count;
            for (int i = 0; i < webCount; i++)
            {
                _queue.Enqueue(_webs[i]);
            }
            // Caps the thread count at eight: 20 sites give 8 workers sleeping 500 ms each, while
            // 3 sites give 3 workers sleeping 100 ms.
            if (webCount > 8)
            {
                ProcessCount = 8;
                _sleepTime = 500;
            }
            else
                ProcessCount = webCount;
            for (int i = 0; i < ProcessCount; i++)
            {
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(Do));
                th.Name = i.ToString();
                th.Start();
                _threadList.Add(th);
            }
            //检查工作线程是否全部完成：
            //队列是否为空、工作线程是否都是空何都已关闭
            System.Threading.Thread th1 = null;
            // Completion is watched on its own thread, so DoWork returns right after starting the
            // workers.
            th1 = new System.Threading.Thread(new System.Threading.ThreadStart(CheckWork));
            th1.Start();
            if (this.CancelRequested)
            {
                this.AcknowledgeCancel();
            }
        }

        private void CheckWork()
        {
            while (!CancelRequested && !HasCompleted)
            {
                if (_queue.Count == 0)
                {

                    bool end = false;
                    // With no workers there is nothing to wait for, which is the zero-site case.
                    if (_threadList.Count <= 0)
                        end = true;
                    // The scan stops at the first thread that is not Aborted, Stopped or
                    // Unstarted. A worker inside Thread.Sleep reports WaitSleepJoin, which falls
                    // to default and counts as still working.
                    for (int i = 0; i < _threadList.Count; i++)
                    {
                        Thread th = _threadList[i];
                        switch (th.ThreadState)
                        {
                            case System.Threading.ThreadState.Aborted:
                                end = true;
                                break;
                            case System.Threading.ThreadState.Stopped:
                                end = true;
                                break;
                            case System.Threading.ThreadState.Running:
                                end = false;
                                break;
                            case System.Threading.ThreadState.Unstarted:
                                end = true;
                                break;
                            default:
                                end = false;
                                break;
                        }
                        if (!end)
                            break;
                    }
                    // Otherwise the check repeats after 500 ms.
                    if (end)
                        this.CompleteOperation();
                    else
                        Thread.Sleep(500);
                }
            }
            if (this.CancelRequested)
            {
                this.CancledOperation();
            }
        }
        private static Mutex mut = new Mutex();
        private static ManualResetEvent mre = new ManualResetEvent(false);
        private void Do()
        {
            // Another worker may empty the queue between this Count check and Dequeue. Dequeue
            // then returns null, which is skipped below.
            while (!CancelRequested && _queue.Count > 0)
            {
                Web task = (Web)_queue.Dequeue();
                if (task != null)
                {

                    // The search runs synchronously on this worker thread.
                    BookCollection books = CYVEREX.Book.WebSpider.SearchParser.Search(task,_bookName);

                    this.OnFind(books, task);
                }//线程休眠一段时间
                System.Threading.Thread.Sleep(_sleepTime);
            }
        }
        /// <summary>
        /// DoWork overwrites this from the site count before starting threads.
        /// </summary>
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

        private void OnFind(CYVEREX.Book.Entity.BookCollection books,CYVEREX.Book.Entity.Web web)
        {
            // Locking on this instance keeps concurrent workers from calling FireAsync at the same
            // time.
            lock (this)
            {
                FireAsync(this.Find, books,web);
            }
        }




    }
}
