/*
 * Refreshes four collection files in the application's Configure folder from an update address and
 * reports the outcome through two events. DoWork runs on the worker provided by the AsyncOperation
 * base: it downloads each file to a .tmp copy, swaps it into place and stops at the first failure.
 * The error or success subscribers are then raised through FireAsync while the instance is locked,
 * before the operation is completed.
 */
using System;
using System.Collections.Generic;
using CYVEREX.Spider;
using CYVEREX.Book.Entity.MyWeb;

namespace CYVEREX.Book.Windows
{
    public class DownloadFileWorker : AsyncOperation
    {
        public delegate void DownloadErrorEvent();//定义委托      
        public delegate void DownloadSuccessEvent();
        private DownloadErrorEvent _downloadError;//委托  
        private DownloadSuccessEvent _downloadSuccess;
        /// <summary>
        /// The custom add and remove keep subscribers in the private delegate fields, which the On
        /// methods hand to FireAsync.
        /// </summary>
        public event DownloadErrorEvent DownloadError
        {
            add { _downloadError = (DownloadErrorEvent)Delegate.Combine(_downloadError, value); }
            remove { _downloadError = (DownloadErrorEvent)Delegate.Remove(_downloadError, value); }
        }

        public event DownloadSuccessEvent DownloadSuccess
        {
            add { _downloadSuccess = (DownloadSuccessEvent)Delegate.Combine(_downloadSuccess, value); }
            remove { _downloadSuccess = (DownloadSuccessEvent)Delegate.Remove(_downloadSuccess, value); }
        }

        public DownloadFileWorker(System.ComponentModel.ISynchronizeInvoke isi)
            : base(isi)
        { }
        protected override void DoWork()
        {
            string local = AppDomain.CurrentDomain.BaseDirectory + "Configure\\";
            if (!System.IO.Directory.Exists(local))
                System.IO.Directory.CreateDirectory(local);
            bool result = false;
            string url = MyWebConst.UpdateWebCollectionUrl;
            string[] types = new[] { "WebCollection.sws", "SysWenXueCollection.sws", "SysZongHeCollection.sws", "SysUpdateCollection.sws" };
            for (int index = 0; index < types.Length; index++)
            {
                // Downloading to a .tmp path leaves the current file in place if the transfer
                // fails.
                string tmpPath = local + types[index] + ".tmp";
                string typeUrl = url + types[index];
                CYVEREX.HttpSocket.HttpRequest http = new CYVEREX.HttpSocket.HttpRequest();
                result = http.DownloadFile(tmpPath, typeUrl);
                if (result)
                {
                    string typePath = local + types[index];
                    // File.Move throws when the target already exists, so the old file is deleted
                    // first; File.Delete does nothing if no file is there.
                    System.IO.File.Delete(typePath);
                    System.IO.File.Move(tmpPath, local + types[index]);
                }
                else
                {
                    // Files after a failed one are not attempted, and those already swapped in
                    // stay replaced.
                    OnDownloadError();
                    break;
                }
            }
            // Because of the break, result is true here only when all four downloads succeeded.
            if (result)
                OnDownloadSuccess();
            base.CompleteOperation();
            if (base.CancelRequested)
            {
                base.AcknowledgeCancel();
            }
        }
        private void OnDownloadError()
        {
            lock (this)
            {
                FireAsync(_downloadError);
            }
        }
        private void OnDownloadSuccess()
        {
            lock (this)
            {
                FireAsync(_downloadSuccess);
            }
        }


    }
}
