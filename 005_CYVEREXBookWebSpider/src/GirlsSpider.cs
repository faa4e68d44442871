using HtmlAgilityPack;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    /// <summary>
    /// 起点女生频道: books on the girls' channel host, whose detail page differs from qidian's.
    /// </summary>
    public class QidianGirlsSpider : qidian
    {
        public QidianGirlsSpider()
        {
            // Kind 3 is the girls' category group.
            this.Kind = 3;
        }

        public bool DownloadBookDetailMM(Book book, HtmlDocument doc)
        {
            return DownloadGirlsBookDetail(book, this.Kind);
        }

        /// <summary>
        /// The girls' pages carry no layout of their own to read, so the book gets the defaults,
        /// its kind, and the chapter list and cover address found by the generic detail parser.
        /// False when the chapter list cannot be found.
        /// </summary>
        internal static bool DownloadGirlsBookDetail(Book book, int kind)
        {
            BookUtils.SetDefault(book, book.BookUrl);
            book.Kind = kind;
            BookDetailParser.GetChaptersUrl(book);
            return book.ChaptersUrl != null && book.ChaptersUrl.Length > 0;
        }
    }

    /// <summary>
    /// 纵横女生频道
    /// </summary>
    public class ZonghengGirlsSpider : zongheng
    {
        public ZonghengGirlsSpider()
        {
            this.Kind = 3;
        }

        public bool DownloadBookDetailMM(Book book, HtmlDocument doc)
        {
            return QidianGirlsSpider.DownloadGirlsBookDetail(book, this.Kind);
        }
    }

    /// <summary>
    /// 纵横女生 (ObjectName "mmzh" in the site list).
    /// </summary>
    public class mmzh : ZonghengGirlsSpider
    {
    }
}
