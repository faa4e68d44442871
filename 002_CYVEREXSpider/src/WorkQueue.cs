/*
 * Holds spider tasks as untyped objects in a non-generic Queue. Enqueue and Dequeue each wait at
 * most one second for the queue's monitor. If the lock is not obtained in that time, Enqueue
 * leaves the item out and Dequeue returns null. Exceptions in both methods are caught and not
 * passed on. Count reads the size without locking.
 */
using System;
using System.Collections.Generic;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 用来保存爬虫任务的队列
    /// </summary>
    public class WorkQueue
    {
        public WorkQueue()
        {
        }

        /// <summary>
        /// The queue object also serves as the lock for Enqueue and Dequeue.
        /// </summary>
        private System.Collections.Queue _queue = new System.Collections.Queue();
        public int Count
        {
            get
            {
                return _queue.Count;
            }
        }
        public bool Enqueue(object page)
        {
            bool lockTaken = false;
            try
            {
                // Waits up to 1000 ms; on timeout nothing is added, and the method still returns
                // true.
                lockTaken = System.Threading.Monitor.TryEnter(_queue, 1000);
                if (lockTaken)
                {
                    _queue.Enqueue(page);
                    System.Threading.Monitor.Exit(_queue);
                }
            }
            catch (Exception)
            {
            }
            return true;

        }
        public object Dequeue()
        {
            object o = null;
            try
            {
                bool lockTaken = false;
                lockTaken = System.Threading.Monitor.TryEnter(_queue, 1000);
                if (lockTaken)
                {
                    // On an empty queue the lock is released and null is returned, so callers must
                    // handle null.
                    if (_queue != null && _queue.Count > 0)
                    {
                        o = _queue.Dequeue();
                        System.Threading.Monitor.Exit(_queue);
                    }
                    else
                    {
                        System.Threading.Monitor.Exit(_queue);
                    }
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
            return o;
        }

    }
}
