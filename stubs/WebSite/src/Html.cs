// Stands in for the author's web service and the novel sites: small helpers the sites share for
// writing pages, paging lists and sorting the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CYVEREX.Stubs.WebSite
{
    public static class Html
    {
        /// <summary>
        /// Escapes only &amp;, &lt;, &gt; and quotes; Chinese text stays as it is (the parsers
        /// compare link texts with book names without decoding character references).
        /// </summary>
        public static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// A link; the address is written as it stands (only quotes escaped), as HtmlAgilityPack
        /// hands attribute values to the parsers without decoding "&amp;amp;".
        /// </summary>
        public static string Link(string url, string text)
        {
            return "<a href=\"" + Attribute(url) + "\">" + Encode(text) + "</a>";
        }

        public static string Attribute(string url)
        {
            return (url ?? "").Replace("\"", "%22");
        }

        public static string Page(string title, string body)
        {
            return "<!DOCTYPE html>\n<html>\n<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n<title>"
                + Encode(title) + "</title>\n</head>\n<body>\n" + body + "\n</body>\n</html>\n";
        }

        public static string Date(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The chapter text as paragraphs, each led by two ideographic spaces and ended by two br.
        /// </summary>
        public static string ChapterText(StoreChapter chapter)
        {
            StringBuilder text = new StringBuilder();
            foreach (string paragraph in chapter.Paragraphs)
                text.Append("\u3000\u3000").Append(Encode(paragraph)).Append("<br />\n<br />\n");
            return text.ToString();
        }

        /// <summary>
        /// Links "1", "2", ... to every page of a list, written by pageUrl(number); the page shown
        /// is plain text in brackets.
        /// </summary>
        public static string Pager(int pageIndex, int pageCount, Func<int, string> pageUrl)
        {
            StringBuilder pager = new StringBuilder("<div class=\"pages\">");
            if (pageIndex > 1)
                pager.Append(Link(pageUrl(pageIndex - 1), "上一页")).Append(' ');
            for (int i = 1; i <= pageCount; i++)
            {
                if (i == pageIndex)
                    pager.Append("<strong>[").Append(i).Append("]</strong> ");
                else
                    pager.Append(Link(pageUrl(i), i.ToString())).Append(' ');
            }
            if (pageIndex < pageCount)
                pager.Append(Link(pageUrl(pageIndex + 1), "下一页"));
            pager.Append("</div>");
            return pager.ToString();
        }

        public static int PageCount(int rows, int pageSize)
        {
            return Math.Max(1, (rows + pageSize - 1) / pageSize);
        }

        public static List<T> Slice<T>(List<T> rows, int pageIndex, int pageSize)
        {
            return rows.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        public static int ParseInt(string text, int fallback)
        {
            int value;
            return int.TryParse(text, out value) ? value : fallback;
        }

        /// <summary>
        /// Books ordered by a count, largest first; equal counts keep BookId order.
        /// </summary>
        public static List<StoreBook> OrderBy(IEnumerable<StoreBook> books, Func<StoreBook, double> key)
        {
            return books.OrderByDescending(key).ThenBy(b => b.BookId).ToList();
        }
    }
}
