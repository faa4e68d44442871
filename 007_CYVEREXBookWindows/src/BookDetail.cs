using System;
using System.ComponentModel;
using CYVEREX.Spider;
using CYVEREX.Book.WebSpider;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 后台下载书籍的封面；完成后封面文件的路径在 BookImageLocalFilePath 中。
    /// </summary>
    public class BookDetail : CYVEREX.Spider.AsyncOperation
    {
        private CYVEREX.Book.Entity.Book _book = null;

        public BookDetail(ISynchronizeInvoke isi, CYVEREX.Book.Entity.Book book)
            : base(isi)
        {
            _book = book;
        }

        protected override void DoWork()
        {
            // A cover already saved beside the book is shown as it is; only a missing one is
            // fetched, from the image in memory, the image url or the detail page.
            if (_book.BookImageLocalFilePath == null || _book.BookImageLocalFilePath.Length == 0
                || !System.IO.File.Exists(_book.BookImageLocalFilePath))
            {
                try
                {
                    BookDetailParser.GetBookImage(_book);
                }
                catch (Exception)
                {
                    // Without a cover the caller shows the default picture.
                }
            }
            // A cancelled worker belongs to a book that is no longer shown, so it raises no
            // Completed.
            if (CancelRequested)
                AcknowledgeCancel();
            else
                CompleteOperation();
        }
    }
}
