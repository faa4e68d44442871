/*
 * Downloads a list of update files into an Update folder under the application directory,
 * reporting progress and the result through events. DoWork clears and recreates the folder,
 * fetches each URL in Update.UpdateFiles in order and stops at the first file whose copy fails.
 * Every event is raised through the base FireAsync under a lock on this instance, using the
 * ISynchronizeInvoke given to the constructor. After the success or error event, DoWork calls
 * CompleteOperation and then, if a cancel was requested, AcknowledgeCancel.
 */
using System;
using System.ComponentModel;
using CYVEREX.Spider;
using System.Net;
using System.IO;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    public class UpdateWorker : CYVEREX.Spider.AsyncOperation
    {

        // 定义委托类型，将事件发送到UI界面主线程
        public delegate void DownloadFilesEvent(string  message);
        public event DownloadFilesEvent DownloadFiles;

        public delegate void DownloadFilesProcessEvent(string message, int value, int max);
        public event DownloadFilesProcessEvent DownloadFileProcess;

        public delegate void DownloadErrorEvent();
        public event DownloadErrorEvent DownloadError;

        public delegate void DownloadSuccessEvent();
        public event DownloadSuccessEvent DownloadSuccess;

        private Update _update = null;

        /// <summary>
        /// The isi target goes to the base class for raising events; update supplies the file URLs
        /// and can be replaced through the Update property before DoWork runs.
        /// </summary>
        public UpdateWorker(ISynchronizeInvoke isi,Update update)
            : base(isi)
        {
            this._update = update;
        }

        public CYVEREX.Book.Entity.Update Update
        {
            get { return _update; }
            set { _update = value; }
        }

        protected override void DoWork()
        {
            // 执行目录
            string appDir = AppDomain.CurrentDomain.BaseDirectory+"Update\\";
            // 删除原先目录
            if (Directory.Exists(appDir))
                Directory.Delete(appDir, true);
            // 创建一个Update目录
            Directory.CreateDirectory(appDir);

            // Stays false when UpdateFiles is empty, so an empty list ends with DownloadError
            // rather than DownloadSuccess.
            bool isSuccess = false;

            // 循环下载每个文件
            for (int i = 0; i < _update.UpdateFiles .Count; i++)
            {
                // 下载相应的文件
                this.OnDownloadFilesDetail("共有文件"+_update .UpdateFiles .Count .ToString ()+"个,正在下载第"+(i+1).ToString ()+"个文件");
                // Reports 0 of 0 before each file so a progress display resets between files.
                this.OnDownloadFileProcess("", 0, 0);

                    #region 开始下载文件

                    // 下载的文件
                    string[] temps = _update.UpdateFiles[i].Split('/');
                    // The local name is the text after the last '/', so a URL ending in
                    // /bin/app.dll is saved as app.dll in the Update folder; two URLs with the
                    // same last segment write the same file.
                    string fileName = appDir + temps[temps.Length - 1];

                    // 路径
                    string DownloadUrl = _update.UpdateFiles[i];

                    // 下载请求
                    HttpWebRequest rFileReq = (HttpWebRequest)WebRequest.Create(DownloadUrl);
                    HttpWebResponse resp = (HttpWebResponse)rFileReq.GetResponse();
                    Stream stream = resp.GetResponseStream();

                    // 使用硬盘文件流
                    Stream stream2 = new FileStream(fileName, FileMode.Create);

                    // 计算下载文件的长度
                    int length = (int)resp.ContentLength;

                    // Reads in 1024-byte blocks, and Lsum is the running byte total reported
                    // against ContentLength, so a 3000-byte file reports 1024, 2048, then 3000.
                    byte[] buffer = new byte[1024];
                    int TempNum = stream.Read(buffer, 0, buffer.Length);
                    long Lsum = 0;
                    try
                    {
                        while (TempNum > 0)
                        {
                            Lsum = TempNum + Lsum;
                            stream2.Write(buffer, 0, TempNum);
                            // 返回下载的数量
                            this.OnDownloadFileProcess("", (int)Lsum, length);
                            TempNum = stream.Read(buffer, 0, buffer.Length);
                        }
                        stream2.Close();
                        stream.Close();
                        //下载成功
                        isSuccess = true;
                    }
                    catch (Exception)
                    {
                        isSuccess = false;
                        // A failed copy stops the loop, leaving isSuccess false so the error event
                        // is raised.
                        break;
                    }
                    #endregion

                    if (isSuccess == false)
                    {
                        break;
                    }
            }

            // 判断是否下载完成
            if(isSuccess==true )
            {
                this.OnDownloadSuccess();
            }else
            {
                this.OnDownloadError();
            }

            // 线程已经运行完成
            this.CompleteOperation();
            if (this.CancelRequested)
            {
                this.AcknowledgeCancel();
            }
        }

        /// <summary>
        /// The four On methods lock this instance so events are handed to FireAsync one at a time.
        /// </summary>
        private void OnDownloadFilesDetail(string message)
        {
            lock (this)
            {
                base.FireAsync(DownloadFiles, message);
            }
        }

        private void OnDownloadFileProcess(string message, int value, int max)
        {
            lock (this)
            {
                base.FireAsync(DownloadFileProcess, message, value, max);
            }
        }

        private void OnDownloadError()
        {
            lock (this)
            {
                base.FireAsync(DownloadError);
            }
        }

        private void OnDownloadSuccess()
        {
            lock (this)
            {
                base.FireAsync(DownloadSuccess);
            }
        }
    }
}
