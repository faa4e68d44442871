// Stands in for the day-hot aggregators the program reads (002 DayHotWorker through the
// SysZongHeCollection entries): xiaoshuo.360.cn in the shape book360 reads and 123.sogou.com in the
// shape sougou reads. Both list the store's books as found on www.novel-a.example, most clicked
// this month first, ten to a page, with a genre menu and page-number links.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CYVEREX.Stubs.WebSite
{
    public static class DayHotList
    {
        public const int PageSize = 10;

        /// <summary>
        /// The books of one genre (cat, 0 for all) ordered by this month's clicks.
        /// </summary>
        public static List<StoreBook> Books(BookStore store, int category)
        {
            return Html.OrderBy(store.Books.Where(b => category <= 0 || b.CategoryId == category), b => b.MonthClickCount);
        }

        public static string NovelUrl(SiteContext context, string path)
        {
            return context.Url(WebSiteServer.NovelSiteHost, path);
        }
    }

    /// <summary>
    /// xiaoshuo.360.cn: /list?type=3[&amp;cat=N][&amp;page=P]. The genre menu is
    /// ul.nav-views (book360 reads each li's text as a genre); each book is a
    /// div.figure-horizontal with the cover's data-src and a div.cont holding the book link, the
    /// author (first dd), the latest chapter link (second dd) and the introduction (p).
    /// </summary>
    public class Hot360Site : ISite
    {
        public const string ListPath = "/list?type=3";
        public const string NavPath = ".//ul[@class='nav-views gclearfix']";
        public const string ItemPath = ".//div[@class='figure-horizontal figure-1']";

        private readonly BookStore _store;

        public Hot360Site(BookStore store)
        {
            _store = store;
        }

        private static string PageUrl(SiteContext context, int category, int page)
        {
            return context.Url(ListPath + (category > 0 ? "&cat=" + category : "") + (page > 1 ? "&page=" + page : ""));
        }

        public WebResponseData Handle(SiteContext context)
        {
            if (context.Path != "/list")
                return context.Path == "/" ? WebResponseData.Redirect(context.Url(ListPath)) : WebResponseData.NotFound();
            int category = Html.ParseInt(context.Request.QueryValue("cat"), 0);
            int pageIndex = Html.ParseInt(context.Request.QueryValue("page"), 1);
            List<StoreBook> books = DayHotList.Books(_store, category);
            int pageCount = Html.PageCount(books.Count, DayHotList.PageSize);
            if (pageIndex < 1 || pageIndex > pageCount) return WebResponseData.NotFound();

            StringBuilder body = new StringBuilder();
            body.Append("<ul class=\"nav-views gclearfix\">\n<li>").Append(Html.Link(PageUrl(context, 0, 1), "全部")).Append("</li>\n");
            foreach (StoreBook sample in _store.GenreSamples())
                body.Append("<li>").Append(Html.Link(PageUrl(context, sample.CategoryId, 1), sample.CategoryName)).Append("</li>\n");
            body.Append("</ul>\n<div class=\"list\">\n");
            foreach (StoreBook book in Html.Slice(books, pageIndex, DayHotList.PageSize))
            {
                string cover = DayHotList.NovelUrl(context, NovelSite.CoverPath(book));
                body.Append("<div class=\"figure-horizontal figure-1\">\n");
                body.Append("<div class=\"pic\"><img data-src=\"").Append(Html.Attribute(cover)).Append("\" src=\"").Append(Html.Attribute(cover)).Append("\" alt=\"\" /></div>\n");
                body.Append("<div class=\"cont\"><dl><dt>").Append(Html.Link(DayHotList.NovelUrl(context, NovelSite.BookPath(book)), book.BookName)).Append("</dt>\n");
                body.Append("<dd>").Append(Html.Encode(book.AuthorName)).Append("</dd>\n");
                body.Append("<dd>").Append(Html.Link(DayHotList.NovelUrl(context, NovelSite.ChapterPath(book, book.LastChapter)), book.LastChapter.Title)).Append("</dd></dl>\n");
                body.Append("<p>").Append(Html.Encode(book.Introduction)).Append("</p></div>\n</div>\n");
            }
            body.Append("</div>\n");
            body.Append(Html.Pager(pageIndex, pageCount, i => PageUrl(context, category, i)));
            return WebResponseData.Html(Html.Page("小说热榜", body.ToString()));
        }
    }

    /// <summary>
    /// 123.sogou.com: /xiaoshuo/c1/[?cat=N][&amp;page=P]. The genre menu is div.common_nav with
    /// a.left links; each book is an li.descr with the cover's _src and a div.list_info holding
    /// the book, author and latest chapter links and p.jianjie &gt; span (the introduction).
    /// </summary>
    public class HotSogouSite : ISite
    {
        public const string ListPath = "/xiaoshuo/c1/";
        public const string NavPath = ".//div[@class='common_nav']";
        public const string ItemPath = ".//li[@class='descr']";

        private readonly BookStore _store;

        public HotSogouSite(BookStore store)
        {
            _store = store;
        }

        private static string PageUrl(SiteContext context, int category, int page)
        {
            string query = (category > 0 ? "cat=" + category : "") + (page > 1 ? (category > 0 ? "&" : "") + "page=" + page : "");
            return context.Url(ListPath + (query.Length > 0 ? "?" + query : ""));
        }

        public WebResponseData Handle(SiteContext context)
        {
            if (context.Path != ListPath)
                return context.Path == "/xiaoshuo/" || context.Path == "/" ? WebResponseData.Redirect(context.Url(ListPath)) : WebResponseData.NotFound();
            int category = Html.ParseInt(context.Request.QueryValue("cat"), 0);
            int pageIndex = Html.ParseInt(context.Request.QueryValue("page"), 1);
            List<StoreBook> books = DayHotList.Books(_store, category);
            int pageCount = Html.PageCount(books.Count, DayHotList.PageSize);
            if (pageIndex < 1 || pageIndex > pageCount) return WebResponseData.NotFound();

            StringBuilder body = new StringBuilder();
            body.Append("<div class=\"common_nav\">\n");
            foreach (StoreBook sample in _store.GenreSamples())
                body.Append("<a class=\"left\" href=\"").Append(Html.Attribute(PageUrl(context, sample.CategoryId, 1))).Append("\">").Append(Html.Encode(sample.CategoryName)).Append("</a>\n");
            body.Append("</div>\n<ul class=\"book_list\">\n");
            foreach (StoreBook book in Html.Slice(books, pageIndex, DayHotList.PageSize))
            {
                string cover = DayHotList.NovelUrl(context, NovelSite.CoverPath(book));
                string byAuthor = NovelSite.SearchPath + "?searchtype=author&searchkey=" + Uri.EscapeDataString(book.AuthorName);
                body.Append("<li class=\"descr\">\n<div class=\"pic\"><img _src=\"").Append(Html.Attribute(cover)).Append("\" src=\"").Append(Html.Attribute(cover)).Append("\" alt=\"\" /></div>\n");
                body.Append("<div class=\"list_info\">").Append(Html.Link(DayHotList.NovelUrl(context, NovelSite.BookPath(book)), book.BookName)).Append('\n');
                body.Append(Html.Link(DayHotList.NovelUrl(context, byAuthor), book.AuthorName)).Append('\n');
                body.Append(Html.Link(DayHotList.NovelUrl(context, NovelSite.ChapterPath(book, book.LastChapter)), book.LastChapter.Title)).Append('\n');
                body.Append("<p class=\"jianjie\"><span>").Append(Html.Encode(book.Introduction)).Append("</span></p></div>\n</li>\n");
            }
            body.Append("</ul>\n");
            body.Append(Html.Pager(pageIndex, pageCount, i => PageUrl(context, category, i)));
            return WebResponseData.Html(Html.Page("搜狗小说", body.ToString()));
        }
    }
}
