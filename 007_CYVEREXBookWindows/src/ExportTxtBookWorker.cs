/*
 * A background worker that exports the chosen chapters of a book as plain text, either into one
 * file or one file per chapter. DoWork runs through the AsyncOperation base; progress events go
 * out through FireAsync, using the ISynchronizeInvoke given to the constructor. Chapter text comes
 * from ReadChapterText, which reads the local chapter file and, depending on two switches, first
 * fetches it from the book's site through ChapterParser. All properties must be set before the
 * operation starts. ExportReport is filled only when the loop ends, and the run finishes with
 * CompleteOperation or, if cancelled, AcknowledgeCancel.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using CYVEREX.Spider;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 导出文本格式电子书的后台处理类别：把选中的章节写成一个文本文件，或每章一个文本文件。
    /// </summary>
    public class ExportTxtBookWorker : CYVEREX.Spider.AsyncOperation
    {
        /// <summary>
        /// Both events carry a status text and a count.
        /// </summary>
        public delegate void MatchExportEvent(string message, int value);
        /// <summary>
        /// 开始导出，value 为要导出的章节数
        /// </summary>
        public event MatchExportEvent ExportTxtBookTitle;
        /// <summary>
        /// 导出一个章节，value 为已导出的章节数
        /// </summary>
        public event MatchExportEvent ExportTxtBookDetail;

        /// <summary>
        /// DoWork reads _chapters and _book without a null check, so both must be set before
        /// starting.
        /// </summary>
        private ChapterCollection _chapters = null;
        private CYVEREX.Book.Entity.Book _book = null;
        /// <summary>
        /// Joined directly to the file name with no separator added, so it must end with one.
        /// </summary>
        private string _path = "";
        private string _fileName = "";
        private bool _isChapterName = true;
        private bool _isMuchFile = false;
        private bool _autoDownload = false;
        private bool _autoDownloadTxt = false;
        /// <summary>
        /// Also filled when cancelled, and then counts only the chapters handled before the cancel.
        /// </summary>
        private string _exportReport = "";

        public ExportTxtBookWorker(ISynchronizeInvoke isi)
            : base(isi)
        { }

        #region 属性
        /// <summary>
        /// 要导出的章节
        /// </summary>
        public ChapterCollection ExportChapters
        {
            get { return _chapters; }
            set { _chapters = value; }
        }
        /// <summary>
        /// 导出的书籍
        /// </summary>
        public CYVEREX.Book.Entity.Book ExportBook
        {
            get { return _book; }
            set { _book = value; }
        }
        /// <summary>
        /// 每章一个文件时的导出目录，以分隔符结尾
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// 导出为一个文件时的文件名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        /// <summary>
        /// 标题（或文件名）是否带章节名称，否则只有章节序号
        /// </summary>
        public bool IsChapterName
        {
            get { return _isChapterName; }
            set { _isChapterName = value; }
        }
        /// <summary>
        /// 是否每章导出为一个文件
        /// </summary>
        public bool IsMuchFile
        {
            get { return _isMuchFile; }
            set { _isMuchFile = value; }
        }
        /// <summary>
        /// 是否把图片章节重新下载为文字
        /// </summary>
        public bool AutoDownload
        {
            get { return _autoDownload; }
            set { _autoDownload = value; }
        }
        /// <summary>
        /// 是否下载尚未下载的章节
        /// </summary>
        public bool AutoDownloadTxt
        {
            get { return _autoDownloadTxt; }
            set { _autoDownloadTxt = value; }
        }
        /// <summary>
        /// 导出结果的说明
        /// </summary>
        public string ExportReport
        {
            get { return _exportReport; }
        }
        #endregion

        protected override void DoWork()
        {
            // The download count is raised inside ReadChapterText through its ref parameter; fail
            // counts chapters that ended with no text.
            int success = 0, download = 0, fail = 0;
            OnExportTxtBookTitle("开始导出书籍【" + _book.BookName + "】", _chapters.Count);
            StreamWriter writer = null;
            try
            {
                if (!_isMuchFile)
                    writer = new StreamWriter(_fileName, false, Encoding.Default);
                int i = 0;
                // i is declared outside the loop so the report can use it. Cancellation is checked
                // before each chapter, so the chapter in progress is always finished.
                for (; i < _chapters.Count && !CancelRequested; i++)
                {
                    Chapter chapter = _chapters[i];
                    // The number is the chapter's place in the book, set when the chapter list
                    // was shown.
                    string title = (chapter.Index + 1).ToString();
                    if (_isChapterName) title += " " + chapter.ChapterName;
                    string text = ReadChapterText(chapter, ref download);
                    // A chapter with no text still gets its title and an empty body, so the order
                    // and numbering of the output stay whole.
                    if (text == null)
                    {
                        fail++;
                        text = "";
                    }
                    else
                        success++;
                    if (_isMuchFile)
                        File.WriteAllText(_path + GetFileName(title) + EntityConst.ChapterSuffixName, text, Encoding.Default);
                    else
                    {
                        // Each chapter is a title line, its text, then a blank line.
                        writer.WriteLine(title);
                        writer.WriteLine(text);
                        writer.WriteLine();
                    }
                    // i + 1 is the number of chapters handled so far, matching the total sent in
                    // the title event.
                    OnExportTxtBookDetail("正在导出：" + chapter.ChapterName, i + 1);
                }
                _exportReport = "共导出章节[" + i + "]，其中新下载[" + download + "]，未能导出内容[" + fail + "]";
            }
            finally
            {
                // Closed even if a chapter throws, so the single export file is never left open.
                if (writer != null) writer.Close();
            }
            if (CancelRequested)
                AcknowledgeCancel();
            else
                CompleteOperation();
        }

        /// <summary>
        /// 读取章节的文本；没有文本时按设置从网站下载，仍没有则返回 null
        /// </summary>
        private string ReadChapterText(Chapter chapter, ref int download)
        {
            // A custom book keeps each chapter under its own name.
            if (_book.IsCustomBook)
            {
                // A custom book is read only through LoadChapterContent and never downloaded; an
                // empty result counts as a failure.
                string content = chapter.LoadChapterContent();
                return content.Length > 0 ? content : null;
            }
            // For example, LocalHostPath plus ChapterId 123 plus the chapter suffix.
            string name = chapter.LocalHostPath + chapter.ChapterId.ToString() + EntityConst.ChapterSuffixName;
            if (!File.Exists(name) && _book.Web != null)
            {
                // IsDownload decides which switch applies: true needs AutoDownload, false needs
                // AutoDownloadTxt.
                bool isImage = chapter.IsDownload;
                // An image chapter is fetched again as text only; a missing chapter as the site
                // gives it.
                if ((isImage && _autoDownload) || (!isImage && _autoDownloadTxt))
                {
                    // Attaches the book before parsing.
                    chapter.Book = _book;
                    // Counted as a new download only if the fetch reports success and the file
                    // then exists.
                    if (ChapterParser.GetChapter(chapter, _book.Web, !isImage) && File.Exists(name))
                        download++;
                }
            }
            // Chapter files are written by the spiders in UTF-8, the same way the reader reads them.
            if (File.Exists(name))
                return File.ReadAllText(name);
            // Null tells DoWork to count a failure and write an empty body.
            return null;
        }

        /// <summary>
        /// 去掉文件名中不能使用的字符
        /// </summary>
        private string GetFileName(string title)
        {
            // Every character the file system forbids becomes '_', so "3 上/下" becomes "3 上_下".
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                title = title.Replace(c, '_');
            return title;
        }

        private void OnExportTxtBookTitle(string message, int value)
        {
            // The lock keeps the two event-firing paths from running at the same time on this
            // worker.
            lock (this)
            {
                FireAsync(ExportTxtBookTitle, message, value);
            }
        }

        private void OnExportTxtBookDetail(string message, int value)
        {
            lock (this)
            {
                FireAsync(ExportTxtBookDetail, message, value);
            }
        }
    }
}
