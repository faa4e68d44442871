using System;
using System.ComponentModel;
using System.Threading;

namespace CYVEREX.Spider
{
    /// <summary>
    /// 异步工作线程的基类
    /// DoWork runs on a pool thread. Returning from DoWork does not end the run: a worker ends it
    /// with CompleteOperation or AcknowledgeCancel, often later from a thread of its own. Events
    /// are raised on the target's thread through FireAsync.
    /// </summary>
    public abstract class AsyncOperation
    {
        private ISynchronizeInvoke _target;
        /// <summary>
        /// True from Start until the run ends by completion, cancel or failure.
        /// </summary>
        protected bool isRunning = false;
        private bool _cancelRequested = false;
        private bool _completed = false;
        private bool _cancelAcknowledged = false;
        private bool _failed = false;

        /// <summary>
        /// 完成事件
        /// </summary>
        public event EventHandler Completed;
        /// <summary>
        /// 取消事件
        /// </summary>
        public event EventHandler Cancelled;

        /// <summary>
        /// The target is the control whose thread receives every event.
        /// </summary>
        protected AsyncOperation(ISynchronizeInvoke target)
        {
            _target = target;
        }

        /// <summary>
        /// 工作的具体实现
        /// </summary>
        protected abstract void DoWork();

        /// <summary>
        /// 启动线程; a worker that is still running throws AlreadyRunningException.
        /// </summary>
        public void Start()
        {
            lock (this)
            {
                if (isRunning)
                    throw new AlreadyRunningException();
                isRunning = true;
                _cancelRequested = false;
                _completed = false;
                _cancelAcknowledged = false;
                _failed = false;
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback(InternalStart));
        }

        /// <summary>
        /// An exception from DoWork ends the run as failed; it is not rethrown, since on a pool
        /// thread that would end the process.
        /// </summary>
        private void InternalStart(object state)
        {
            try
            {
                DoWork();
            }
            catch (Exception)
            {
                lock (this)
                {
                    if (!_completed && !_cancelAcknowledged)
                    {
                        _failed = true;
                        isRunning = false;
                    }
                }
            }
        }

        /// <summary>
        /// 请求取消; only sets the flag, the worker answers with AcknowledgeCancel.
        /// </summary>
        public void Cancel()
        {
            lock (this)
            {
                _cancelRequested = true;
            }
        }

        public bool IsRunning
        {
            get { lock (this) { return isRunning; } }
        }

        /// <summary>
        /// True once the run has completed, been cancelled or failed.
        /// </summary>
        public bool IsDone
        {
            get { lock (this) { return _completed || _cancelAcknowledged || _failed; } }
        }

        protected bool CancelRequested
        {
            get { lock (this) { return _cancelRequested; } }
        }

        protected bool HasCompleted
        {
            get { lock (this) { return _completed; } }
        }

        /// <summary>
        /// 完成; raises Completed once per run, however often it is called.
        /// </summary>
        protected void CompleteOperation()
        {
            lock (this)
            {
                if (_completed) return;
                _completed = true;
                isRunning = false;
            }
            FireAsync(Completed, this, EventArgs.Empty);
        }

        /// <summary>
        /// 确认取消; raises Cancelled once per run, however often it is called.
        /// </summary>
        protected void AcknowledgeCancel()
        {
            lock (this)
            {
                if (_cancelAcknowledged) return;
                _cancelAcknowledged = true;
                isRunning = false;
            }
            FireAsync(Cancelled, this, EventArgs.Empty);
        }

        /// <summary>
        /// Same as AcknowledgeCancel.
        /// </summary>
        protected void CancledOperation()
        {
            AcknowledgeCancel();
        }

        /// <summary>
        /// 在目标线程上异步调用委托; a null delegate (no handler) is skipped.
        /// </summary>
        protected void FireAsync(Delegate dlg, params object[] pList)
        {
            if (dlg != null)
            {
                _target.BeginInvoke(dlg, pList);
            }
        }
    }
}
