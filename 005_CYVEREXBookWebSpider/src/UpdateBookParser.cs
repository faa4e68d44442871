using CYVEREX.Book.Entity;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 从其它网站更新书籍章节
    /// </summary>
    public static class UpdateBookParser
    {
        /// <summary>
        /// Searches web for a book of exactly the same name, reads that copy's chapter list and
        /// returns the chapters the stored book still lacks, carrying the stored ChapterId and
        /// LocalHostPath (see WebBook.FindDownload). Null when the site does not have the book.
        /// </summary>
        public static ChapterCollection FromSearchChapters(Web web, Entity.Book book)
        {
            IBookSpider spider = Factory.GetObject(web.ObjectName);
            BookCollection books = spider.Search(web, book.BookName);
            if (books == null) return null;
            Entity.Book aimBook = books.Find(b => b.BookName == book.BookName);
            if (aimBook == null) return null;
            if (aimBook.Web == null) aimBook.Web = web;
            if (aimBook.ChaptersUrl == null || aimBook.ChaptersUrl.Length <= 0)
                BookDetailParser.GetChaptersUrl(aimBook);
            // New chapters are stored beside the book's own chapters.
            aimBook.LocalHostPath = book.LocalHostPath;
            aimBook.BookId = book.BookId;
            ChapterCollection chapters = ChapterListParser.GetChapterCollection(aimBook);
            if (chapters == null || chapters.Count <= 0) return null;
            aimBook.Chapters = chapters;
            return new WebBook().FindDownload(book, aimBook);
        }
    }
}
