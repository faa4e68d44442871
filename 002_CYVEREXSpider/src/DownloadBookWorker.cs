/*
 * Downloads books on background threads. AddBook queues a book and starts the operation if needed,
 * and DoWork launches two loops: Begin, which hands queued books to per-book threads, and
 * CheckWork, which watches for the end of all work. Each book thread (DownLoadBook) fetches and
 * saves the chapter list, then downloads every chapter not yet downloaded, raising DownloadBook,
 * DownloadChapters and DownloadCompleted through FireAsync as it goes. StopBook records a book id
 * in _stopBook; book threads and ReStart compare against it to end or skip that book. CheckWork
 * clears the book list and calls CompleteOperation once the queue is empty and no tracked thread
 * is still running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace CYVEREX.Spider
{
    using CYVEREX.Book.Entity;

    /// <summary>
    /// 下载书籍线程
    /// </summary>
    public class DownloadBookWorker : AsyncOperation
    {

        private static Mutex mut = new Mutex();
        /// <summary>
        /// Static, so one instance is shared by every worker; set and reset around the book-list
        /// and stop-marker changes below.
        /// </summary>
        private static ManualResetEvent mre = new ManualResetEvent(false);     

        public event MatchEventBook DownloadBook;
        public event MatchEventBook DownloadCompleted;
        public event MatchEventChapters DownloadChapters;

        private BookCollection _downloadBooks;
        /// <summary>
        /// Id of the book whose download should end; null means no stop is pending.
        /// </summary>
        private Book _stopBook;
        /// <summary>
        /// Per-book download threads, each named by its BookId; created in DoWork, with stopped
        /// entries removed by Begin.
        /// </summary>
        private ArrayList _threadList;

        /// <summary>
        /// Books waiting for a thread: filled by AddBook, drained one at a time by ReStart.
        /// </summary>
        private WorkQueue _queue = new WorkQueue();
        private Web _web = null;
        /// <summary>
        /// Number of tracked threads at which Begin stops launching new ones and only replaces
        /// threads that have stopped.
        /// </summary>
        private int _processCount = 5;

        public DownloadBookWorker(System.ComponentModel.ISynchronizeInvoke isi, Web web)
            : base(isi)
        {
            this._downloadBooks = new BookCollection();
            this._stopBook = new Book();
            this._web = web;
        }

        /// <summary>
        /// When the queue is empty it sleeps about two seconds per check, otherwise one, and keeps
        /// looping until cancellation, so CompleteOperation can be reached again after later books
        /// finish.
        /// </summary>
        private void CheckWork()
        {           
            while (!CancelRequested)
            {
                if (this._queue.Count == 0)
                {
                    bool isAllStopped = true;
                    Thread.Sleep(1000);
                    // Any thread that has not stopped clears isAllStopped, so the result covers
                    // every non-null thread in the list.
                    for (int i = 0; i < this._threadList.Count; i++)
                    {
                        Thread t = (Thread)this._threadList[i];
                        if (t != null)
                        {
                            // ThreadState is a flag set, so combined values fall to default and
                            // count as busy. Example: a book thread inside Thread.Sleep(300)
                            // reports WaitSleepJoin, which keeps the worker from completing.
                            switch (t.ThreadState)
                            {
                                case ThreadState.Aborted:
                                    break;
                                case ThreadState.Stopped:
                                    break;
                                case ThreadState.Running:
                                    isAllStopped = false;
                                    break;
                                case ThreadState.Unstarted:
                                    break;
                                default:
                                    isAllStopped = false;
                                    break;
                            }
                        }
                    }
                    // An empty thread list also counts as finished, e.g. when every queued book
                    // was skipped as stopped.
                    if (isAllStopped || this._threadList.Count == 0)
                    {
                        lock (this._downloadBooks) _downloadBooks.Clear();
                        CompleteOperation();
                    }
                    else
                    {

                    }
                }
                Thread.Sleep(1000);
            }
        }     

        #region properties
        public int ProcessCount
        {
            get
            {
                return this._processCount;
            }

            set
            {
                _processCount = value;
            }
        }
        #endregion

        /// <summary>
        /// _threadList must exist before Begin and CheckWork start, because both index into it.
        /// DoWork returns at once; the two threads carry the work.
        /// </summary>
        protected override void DoWork()
        {
            
            _threadList = new ArrayList();

            Thread _thread = new Thread(new ThreadStart(this.Begin));
            _thread.Start();
            Thread thread = null;
            thread = new Thread(new ThreadStart(this.CheckWork));
            thread.Start();
        }

        /// <summary>
        /// 添加书籍
        /// </summary>
        /// <param name="book"></param>
        public void AddBook(Book book)
        {
            // The lock covers both the duplicate check and the add, so a BookId already queued or
            // downloading is ignored.
            lock (this._downloadBooks)
            {
                Book b = this._downloadBooks.Find(p => p.BookId == book.BookId);
                if (b == null)
                {
                    // A book that was stopped earlier and whose old thread has exited gets its
                    // stop marker cleared; otherwise ReStart would drop it again at once.
                    if (this._stopBook != null && this._stopBook.BookId == book.BookId && !this.IsBookThreadAlive(book)) this._stopBook = null;
                    this._queue.Enqueue(book);
                    this._downloadBooks.Add(book);
                    book.BookStatus = "已进入下载队列";
                    book.CurrentStatus = CurrentStatusType.InDownload;
                    OnDownload(book, null);
                }
            }
            // Starts the operation only when it is not already running, so the first AddBook sets
            // the loops going.
            if (!this.isRunning) this.Start();
        }

        /// <summary>
        /// 删除书籍
        /// </summary>
        /// <param name="book"></param>
        public void RemoveBook(Book book)
        {
            // Only takes the book out of _downloadBooks by BookId; the queue and any running
            // thread are untouched. Freeing the id lets AddBook accept the book again.
            mre.Set();
            lock (this._downloadBooks)
            {
                int index = this._downloadBooks.FindIndex(p => p.BookId == book.BookId);
                if (index >= 0)
                {
                    this._downloadBooks.RemoveAt(index);
                }
            }
            mre.Reset();
        }


        /// <summary>
        /// 终止下载书籍
        /// </summary>
        /// <param name="book"></param>
        public void StopBook(Book book)
        {
            // The stop marker is a fresh Book holding just the id and name, not the caller's
            // instance. A running thread notices it after its current chapter; a still-queued book
            // is dropped by ReStart.
            mre.Set();
            this._stopBook = new Book();
             _stopBook.BookId = book.BookId;
            _stopBook.BookName = book.BookName;
            this.RemoveBook(_stopBook);
            mre.Reset();
        }
        void DeleteStopBook()
        {
            mre.Set();
            this._stopBook = null;
            mre.Reset();
        }

        /// <summary>
        /// Matches threads by Name, which ReStart sets to the BookId. The ToArray snapshot keeps
        /// the foreach valid while Begin removes entries.
        /// </summary>
        private bool IsBookThreadAlive(Book book)
        {
            if (this._threadList == null) return false;
            foreach (object o in this._threadList.ToArray())
            {
                Thread t = o as Thread;
                if (t != null && t.IsAlive && t.Name == book.BookId.ToString()) return true;
            }
            return false;
        }

        /// <summary>
        /// Takes one book from the queue; a null result does nothing. A book matching _stopBook is
        /// dropped instead of started, and the marker is cleared if no thread for it is still
        /// alive. Otherwise the thread is added to _threadList before it starts, so the limit check
        /// in Begin sees it.
        /// </summary>
        private void ReStart()
        {
            mre.Set();
            Book book = (Book)this._queue.Dequeue();

            if (book != null)
            {
                if (this._stopBook != null && book.BookId == this._stopBook.BookId)
                {
                    this.RemoveBook(book);
                    if (!this.IsBookThreadAlive(book)) this._stopBook = null;
                }
                else
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(this.DownLoadBook));
                    thread.Name = book.BookId.ToString();
                    this._threadList.Add(thread);

                    book.BookStatus = "连接中，准备下载";
                    book.CurrentStatus = CurrentStatusType.Connect;
                    thread.Start(book);
                    OnDownload(book, null);
                }
            }
            mre.Reset();
        }

        /// <summary>
        /// Below ProcessCount it starts one queued book per second. At or above it, it checks each
        /// thread every 500 ms and replaces a Stopped one with the next queued book. Example: limit
        /// 5, five threads, the second stopped: it is removed and ReStart appends a new thread.
        /// </summary>
        private void Begin()
        {
            while (!CancelRequested)
            {
                if (this._threadList.Count >= this._processCount)
                {
                    for (int i = 0; i < this._threadList.Count; i++)
                    {
                        Thread thread = (Thread)this._threadList[i];
                        ThreadState state = thread.ThreadState;
                        if (state == ThreadState.Stopped)
                        {
                            // Removing at index i shifts later threads down one slot; the one that
                            // moves into slot i is checked on a later pass.
                            this._threadList.Remove(thread);
                            this.ReStart();
                        }
                        else
                        {
                        }
                        Thread.Sleep(500);
                    }
                }
                else
                {
                    this.ReStart();
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 下载书籍章节
        /// </summary>
        /// <param name="book"></param>
        private void DownloadBookChapters(Book book)
        {
           
            // The list is fetched only when no chapter file exists yet. The URL falls back from
            // the stored one to the parsed one to the book's own URL. Chapters are saved only when
            // the list is non-empty, but the book is saved with IsDownload false either way.
            if (!book.IsDownloadChaptersFile)
            {
                if (book.ChaptersUrl.Length < 1) book.ChaptersUrl = CYVEREX.Book.WebSpider.BookDetailParser.GetChaptersUrl(book);
                if (book.ChaptersUrl.Length < 1) book.ChaptersUrl = book.BookUrl;
                string url = book.ChaptersUrl;
                if (url.Length > 0)
                {
                    book.ChaptersFileName = book.GetChaptersFileName();
                    book.Chapters = CYVEREX.Book.WebSpider.ChapterListParser.GetChapterCollection(book);
                    if (book.Chapters != null && book.Chapters.Count > 0)
                    {
                        book.Chapters.Save(book.ChaptersFileName);
                    }

                    book.IsDownload = false;
                    book.Save();
                }
            }
        }


        /// <summary>
        /// Runs on its own thread per book. Chapters already downloaded are skipped; a failed
        /// chapter increments FaildChapterCount and the loop carries on. The stop marker is checked
        /// after each chapter, with a 300 ms pause between chapters.
        /// </summary>
        private void DownLoadBook(Object obj)
        {
            Book book = (Book)obj;
            book.CurrentStatus = CurrentStatusType.Connect;
            book.BookStatus = "正在获取目录......";
            OnDownload(book, null);
            DownloadBookChapters(book);
            book.BookStatus = "目录获取完毕......";
            book.CurrentStatus = CurrentStatusType.Connect;
            this.OnDownloadChapters(book);
            ChapterCollection chapters = book.Chapters;
            int i = 0;
            if (chapters != null  && chapters.Count > 0)
            {
                bool isContinue = true;
                while (!CancelRequested && i < chapters.Count && isContinue)
                {
                    book.BookStatus = "正在下载章节内容......";
                    if (!chapters[i].IsDownload)
                    {
                        bool isSuccess =
                            CYVEREX.Book.WebSpider.ChapterParser.GetChapter(chapters[i], book.Web);
                            if (!isSuccess)
                            {
                                book.FaildChapterCount += 1;
                            }
                        OnDownload(book, chapters[i]);
                    }
                    else
                    {

                    }
                    // Holds the index of the last handled chapter: with 10 chapters it ends at 9,
                    // then becomes 10 in the success branch.
                    book.ProcessValue = i;
                    i++;
                    if (this._stopBook != null && this._stopBook.BookId == book.BookId)
                        isContinue = false;
                    else
                        isContinue = true;
                    Thread.Sleep(300);
                }
                // The stop check runs after i++, so chapters[i] is the next chapter not handled,
                // or null when the stop came after the last one.
                if (!isContinue)
                {
                    this.DeleteStopBook();
                    book.BookStatus =  "已终止";
                    book.CurrentStatus = CurrentStatusType.Stop;
                    this.RemoveBook(book);
                    OnDownload(book, i < chapters.Count ? chapters[i] : null);
                }
                else
                {
                    // If cancellation ended the loop early, i is below the count and neither
                    // branch runs; only AcknowledgeCancel follows.
                    if (i >= chapters.Count)
                    {
                        book.BookStatus =  "已完成";
                        book.CurrentStatus = CurrentStatusType.Success;
                        book.ProcessValue = book.Chapters.Count;
                        this.RemoveBook(book);
                        OnCompletedDownload(book, null);

                        this.RemoveBook(book);
                    }
                }

                if (CancelRequested)
                {
                    AcknowledgeCancel();
                }
                Thread.Sleep(100);
            }
            else
            {
                // A book with no chapter list is reported complete with CurrentStatus Cancel and a
                // DownloadCompleted event.
                book.BookStatus =  "无章节信息";
                book.BookStatus =  "已完成";
                book.CurrentStatus = CurrentStatusType.Cancel;
                this.RemoveBook(book);
                OnCompletedDownload(book, null);
            }
        }


        private void OnDownloadChapters(Book book)
        {
            // Locking on the worker makes raising events one at a time across all book threads.
            lock (this)
            {
                FireAsync(this.DownloadChapters, book);
            }
        }


        private void OnCompletedDownload(Book book, Chapter chapter)
        {
            lock (this)
            {
                FireAsync(this.DownloadCompleted, book, chapter);
            }
        }

        private void OnDownload(Book book, Chapter chapter)
        {
            lock (this)
            {
                FireAsync(this.DownloadBook, book, chapter);
            }
        }

        /// <summary>
        /// The chapter argument is null for book-level notifications.
        /// </summary>
        public delegate void MatchEventBook(Book book, Chapter chapter);
        public delegate void MatchEventChapters(Book book);

    }
}
