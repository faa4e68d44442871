// Stands in for the novel sites the program reads: www.novel-a.example, one generic "WebBook" site
// (search, book page, chapter list, chapters, rankings, library with its filters and pagers,
// covers), laid out the way the generic parsers of 005 read a site (SearchParser, BookDetailParser,
// ChapterListParser, ChapterParser, TopParser, LibraryBrowseParser/PageParser). Its Web entry is
// SiteEntries.NovelSite. The same pages, under another name and with the rankings at
// toplist.php?sort=, stand for www.mingyuege.com, the built-in entry 明月阁 (WebId 270) of the
// program's own site list, which sets no element paths.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVEREX.Stubs.WebSite
{
    /// <summary>
    /// Routes each request path, by exact match or regular expression, to a builder that renders
    /// HTML from the shared BookStore. Unknown paths, unknown ranking or library keys, and page
    /// numbers outside 1 to the page count all give NotFound. Ranking and library lists show
    /// PageSize books per page, and RankingCount picks the value each order sorts by. The library
    /// applies only one key, checking filters, then sorts, then genres, and only "all" passes
    /// unfiltered. The random button depends on the current day of the year. A chapter page finds
    /// its neighbours by ChapterId plus or minus one, so chapter ids are expected to be
    /// consecutive.
    /// </summary>
    public class NovelSite : ISite
    {
        public const string ChnName = "甲子书阁";
        public const int PageSize = 10;

        /// <summary>
        /// The rankings: url name, link text (read by TopParser as a ranking), and the count.
        /// </summary>
        private static readonly string[][] Rankings = new string[][]
        {
            new string[] { "allvisit", "总点击榜" },
            new string[] { "monthvisit", "月点击榜" },
            new string[] { "allvote", "总推荐榜" },
            new string[] { "goodnum", "总收藏榜" },
            new string[] { "size", "字数榜" },
            new string[] { "lastupdate", "最近更新榜" },
        };

        /// <summary>
        /// The library's filter links: url key, link text (read by LibraryBrowseParser through the
        /// keyword tables of LibraryTopTypeCollection), and the books it keeps.
        /// </summary>
        private static readonly List<Tuple<string, string, Func<StoreBook, bool>>> LibraryFilters = new List<Tuple<string, string, Func<StoreBook, bool>>>
        {
            Filter("w1", "30万以下", b => b.WordCount < 300000),
            Filter("w2", "30万-50万", b => b.WordCount >= 300000 && b.WordCount < 500000),
            Filter("w3", "50万-100万", b => b.WordCount >= 500000 && b.WordCount < 1000000),
            Filter("w4", "100万-200万", b => b.WordCount >= 1000000 && b.WordCount < 2000000),
            Filter("w5", "200万以上", b => b.WordCount >= 2000000),
            Filter("p1", "连载中", b => b.Status != 2),
            Filter("p2", "已经完本", b => b.Status == 2),
            Filter("d3", "三日内", b => b.UpdatedDaysAgo <= 3),
            Filter("d7", "七日内", b => b.UpdatedDaysAgo <= 7),
            Filter("d15", "半月内", b => b.UpdatedDaysAgo <= 15),
            Filter("d30", "一月内", b => b.UpdatedDaysAgo <= 30),
        };

        /// <summary>
        /// The library's sort links: url key (a ranking's order), link text.
        /// </summary>
        private static readonly string[][] LibraryOrders = new string[][]
        {
            new string[] { "size", "总字数" },
            new string[] { "allvisit", "总点击" },
            new string[] { "monthvisit", "月点击" },
            new string[] { "goodnum", "总收藏" },
            new string[] { "allvote", "总推荐" },
        };

        private static Tuple<string, string, Func<StoreBook, bool>> Filter(string key, string text, Func<StoreBook, bool> keep)
        {
            return Tuple.Create(key, text, keep);
        }

        private readonly BookStore _store;
        private readonly string _chnName;
        private readonly Func<string, int, string> _topPath;

        public NovelSite(BookStore store)
            : this(store, ChnName, TopPath)
        {
        }

        /// <summary>
        /// The same site under another name, its rankings at topPath(order, page).
        /// </summary>
        public NovelSite(BookStore store, string chnName, Func<string, int, string> topPath)
        {
            _store = store;
            _chnName = chnName;
            _topPath = topPath;
        }

        public static string BookPath(StoreBook book) { return "/book/" + book.BookId + ".html"; }
        public static string ChaptersPath(StoreBook book) { return "/html/" + book.BookId + "/"; }
        public static string ChapterPath(StoreBook book, StoreChapter chapter) { return "/html/" + book.BookId + "/" + chapter.ChapterId + ".html"; }
        public static string CoverPath(StoreBook book) { return "/cover/" + book.BookId + ".jpg"; }
        public static string TopPath(string order, int page) { return "/top/" + order + "_" + page + ".html"; }
        public static string LibraryPath(int page) { return LibraryPath("all", page); }
        public static string LibraryPath(string key, int page) { return "/library/" + key + "_" + page + ".html"; }
        public const string SearchPath = "/modules/article/search.php";
        public const string ToplistPath = "/modules/article/toplist.php";
        public static string ToplistUrl(string order, int page) { return ToplistPath + "?sort=" + order + (page > 1 ? "&page=" + page : ""); }

        public WebResponseData Handle(SiteContext context)
        {
            string path = context.Path;
            Match m;
            if (path == "/" || path == "/index.html")
                return Home(context);
            if (path == SearchPath)
                return Search(context);
            if (path == RandomPath)
                return Random(_store, context, BookPath);
            if ((m = Regex.Match(path, @"^/book/(\d+)\.html$")).Success)
                return _store.WithBook(m, book => BookPage(context, book));
            if ((m = Regex.Match(path, @"^/html/(\d+)/?$")).Success)
                return _store.WithBook(m, book => ChapterList(context, book));
            if ((m = Regex.Match(path, @"^/html/(\d+)/(\d+)\.html$")).Success)
                return _store.WithChapter(m, (book, chapter) => ChapterPage(context, book, chapter));
            if ((m = Regex.Match(path, @"^/cover/(\d+)\.jpg$")).Success)
                return _store.WithBook(m, book => WebResponseData.File(_store.CoverPath(book.BookId), "image/jpeg"));
            if ((m = Regex.Match(path, @"^/top/([a-z]+)_(\d+)\.html$")).Success)
                return Ranking(context, m.Groups[1].Value, int.Parse(m.Groups[2].Value));
            if (path == ToplistPath)
                return Ranking(context, context.Request.QueryValue("sort"), Html.ParseInt(context.Request.QueryValue("page"), 1));
            if ((m = Regex.Match(path, @"^/library/([a-z0-9]+)_(\d+)\.html$")).Success)
                return Library(context, m.Groups[1].Value, int.Parse(m.Groups[2].Value));
            return WebResponseData.NotFound();
        }

        private string Navigation(SiteContext context)
        {
            return "<div class=\"nav\">" + Html.Link(context.Url("/"), "首页") + " " + Html.Link(context.Url(_topPath("allvisit", 1)), "排行")
                + " " + Html.Link(context.Url(LibraryPath(1)), "书库") + "</div>\n"
                + "<form action=\"" + Html.Attribute(context.Url(SearchPath)) + "\" method=\"get\"><input type=\"text\" name=\"searchkey\" />"
                + "<input type=\"hidden\" name=\"searchtype\" value=\"articlename\" /><input type=\"submit\" value=\"搜索\" /></form>\n"
                + RandomForm(context.Url(RandomPath));
        }

        public const string RandomPath = "/random.php";

        /// <summary>
        /// A second form, a button only, as the sites' pages had; WebParser takes a form's
        /// controls from its start tag to the next "&lt;/form&gt;" after it, so a search form is only
        /// read when another form follows.
        /// </summary>
        public static string RandomForm(string action)
        {
            return "<form action=\"" + Html.Attribute(action) + "\" method=\"get\"><input type=\"submit\" value=\"随便看看\" /></form>\n";
        }

        /// <summary>
        /// The "随便看看" button: a redirect to the book of the day (the day of the year picks it).
        /// </summary>
        public static WebResponseData Random(BookStore store, SiteContext context, Func<StoreBook, string> bookPath)
        {
            StoreBook book = store.Books[DateTime.Now.DayOfYear % store.Books.Count];
            return WebResponseData.Redirect(context.Url(bookPath(book)));
        }

        private WebResponseData Home(SiteContext context)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<h1>").Append(_chnName).Append("</h1>\n").Append(Navigation(context));
            body.Append("<h2>最近更新</h2>\n<ul>\n");
            foreach (StoreBook book in _store.Books.OrderBy(b => b.UpdatedDaysAgo).ThenBy(b => b.BookId))
                body.Append("<li>").Append(Html.Link(context.Url(BookPath(book)), book.BookName)).Append(" ")
                    .Append(Html.Encode(book.AuthorName)).Append("</li>\n");
            body.Append("</ul>\n");
            return WebResponseData.Html(Html.Page(_chnName, body.ToString()));
        }

        /// <summary>
        /// The books whose name (or, with searchtype=author, whose author) contains searchkey, one
        /// table row each: the genre, the book link (its text the book name), the latest chapter
        /// link, author, word count, date and status.
        /// </summary>
        private WebResponseData Search(SiteContext context)
        {
            Dictionary<string, string> query = context.Request.Fields();
            string key;
            query.TryGetValue("searchkey", out key);
            key = (key ?? "").Trim();
            string type;
            query.TryGetValue("searchtype", out type);
            bool byAuthor = type == "author";
            List<StoreBook> found = key.Length == 0 ? new List<StoreBook>()
                : _store.Books.FindAll(b => byAuthor ? b.AuthorName.Contains(key) : b.BookName.Contains(key));

            StringBuilder body = new StringBuilder();
            body.Append("<h1>").Append(_chnName).Append("</h1>\n");
            body.Append("<div id=\"content\">\n");
            if (found.Count == 0)
                body.Append("<p>没有找到相关小说，请更换关键字。</p>\n");
            else
                body.Append(BookTable(context, found));
            body.Append("</div>\n");
            return WebResponseData.Html(Html.Page("搜索结果 - " + _chnName, body.ToString()));
        }

        private WebResponseData BookPage(SiteContext context, StoreBook book)
        {
            StringBuilder body = new StringBuilder();
            body.Append(Navigation(context));
            body.Append("<div id=\"bookimg\"><img src=\"").Append(Html.Attribute(context.Url(CoverPath(book)))).Append("\" alt=\"").Append(Html.Encode(book.BookName)).Append("\" /></div>\n");
            body.Append("<div id=\"info\">\n<h1>").Append(Html.Encode(book.BookName)).Append("</h1>\n");
            body.Append("<p>作者：").Append(Html.Encode(book.AuthorName)).Append("</p>\n");
            body.Append("<p>类别：").Append(Html.Encode(book.CategoryName)).Append("</p>\n");
            body.Append("<p>状态：").Append(book.StatusName).Append("</p>\n");
            body.Append("<p>字数：").Append(book.WordCount).Append("</p>\n");
            body.Append("<p>最后更新：").Append(Html.Date(book.LastUpdate)).Append("</p>\n");
            body.Append("<p>最新章节：").Append(Html.Link(context.Url(ChapterPath(book, book.LastChapter)), book.LastChapter.Title)).Append("</p>\n</div>\n");
            body.Append("<div id=\"intro\">").Append(Html.Encode(book.Introduction)).Append("</div>\n");
            body.Append("<div class=\"btn\"><a id=\"btnRead\" href=\"").Append(Html.Attribute(context.Url(ChaptersPath(book)))).Append("\">点击阅读</a></div>\n");
            return WebResponseData.Html(Html.Page(book.BookName + " - " + _chnName, body.ToString()));
        }

        private WebResponseData ChapterList(SiteContext context, StoreBook book)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<div class=\"nav\">").Append(Html.Link(context.Url(BookPath(book)), "返回书页")).Append("</div>\n");
            body.Append("<h1>").Append(Html.Encode(book.BookName)).Append("</h1>\n<p>作者：").Append(Html.Encode(book.AuthorName)).Append("</p>\n");
            body.Append("<div id=\"list\">\n<dl>\n<dt>正文</dt>\n");
            foreach (StoreChapter chapter in book.Chapters)
                body.Append("<dd>").Append(Html.Link(context.Url(ChapterPath(book, chapter)), chapter.Title)).Append("</dd>\n");
            body.Append("</dl>\n</div>\n");
            return WebResponseData.Html(Html.Page(book.BookName + "章节目录", body.ToString()));
        }

        private WebResponseData ChapterPage(SiteContext context, StoreBook book, StoreChapter chapter)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<div class=\"bookname\"><h1>").Append(Html.Encode(chapter.Title)).Append("</h1></div>\n");
            body.Append("<div id=\"content\">\n").Append(Html.ChapterText(chapter)).Append("</div>\n");
            body.Append("<div class=\"bottem\">");
            StoreChapter previous = book.Chapters.Find(c => c.ChapterId == chapter.ChapterId - 1);
            StoreChapter next = book.Chapters.Find(c => c.ChapterId == chapter.ChapterId + 1);
            if (previous != null)
                body.Append(Html.Link(context.Url(ChapterPath(book, previous)), "上一章")).Append(' ');
            body.Append(Html.Link(context.Url(ChaptersPath(book)), "章节目录"));
            if (next != null)
                body.Append(' ').Append(Html.Link(context.Url(ChapterPath(book, next)), "下一章"));
            body.Append("</div>\n");
            return WebResponseData.Html(Html.Page(chapter.Title + " - " + book.BookName, body.ToString()));
        }

        private static double RankingCount(StoreBook book, string order)
        {
            switch (order)
            {
                case "monthvisit": return book.MonthClickCount;
                case "allvote": return book.Recommended;
                case "goodnum": return book.CollectionCount;
                case "size": return book.WordCount;
                case "lastupdate": return -book.UpdatedDaysAgo;
                default: return book.ClickCount;
            }
        }

        private WebResponseData Ranking(SiteContext context, string order, int pageIndex)
        {
            string[] ranking = Rankings.FirstOrDefault(r => r[0] == order);
            if (ranking == null) return WebResponseData.NotFound();
            List<StoreBook> books = Html.OrderBy(_store.Books, b => RankingCount(b, order));
            int pageCount = Html.PageCount(books.Count, PageSize);
            if (pageIndex < 1 || pageIndex > pageCount) return WebResponseData.NotFound();

            StringBuilder body = new StringBuilder();
            body.Append(Navigation(context));
            body.Append("<div class=\"toplist\">");
            foreach (string[] r in Rankings)
                body.Append(Html.Link(context.Url(_topPath(r[0], 1)), r[1])).Append(' ');
            body.Append("</div>\n<h2>").Append(ranking[1]).Append("</h2>\n");
            body.Append(BookTable(context, Html.Slice(books, pageIndex, PageSize)));
            body.Append(Html.Pager(pageIndex, pageCount, i => context.Url(_topPath(order, i))));
            return WebResponseData.Html(Html.Page(ranking[1] + " - " + _chnName, body.ToString()));
        }

        /// <summary>
        /// The library: "all" (every book by id), a genre ("c" and its CategoryId), a filter of
        /// LibraryFilters or a sort of LibraryOrders; above the list, a link for each of them.
        /// </summary>
        private WebResponseData Library(SiteContext context, string key, int pageIndex)
        {
            List<StoreBook> books = _store.Books.OrderBy(b => b.BookId).ToList();
            string caption = "全部小说";
            Tuple<string, string, Func<StoreBook, bool>> filter = LibraryFilters.FirstOrDefault(f => f.Item1 == key);
            string[] order = LibraryOrders.FirstOrDefault(o => o[0] == key);
            StoreBook genre = _store.GenreSamples().FirstOrDefault(b => "c" + b.CategoryId == key);
            if (filter != null)
            {
                books = books.Where(filter.Item3).ToList();
                caption = filter.Item2;
            }
            else if (order != null)
            {
                books = Html.OrderBy(books, b => RankingCount(b, order[0]));
                caption = order[1];
            }
            else if (genre != null)
            {
                books = books.Where(b => b.CategoryId == genre.CategoryId).ToList();
                caption = genre.CategoryName;
            }
            else if (key != "all")
                return WebResponseData.NotFound();
            int pageCount = Html.PageCount(books.Count, PageSize);
            if (pageIndex < 1 || pageIndex > pageCount) return WebResponseData.NotFound();
            StringBuilder body = new StringBuilder();
            body.Append(Navigation(context));
            body.Append("<div class=\"filter\">\n<p>分类：");
            foreach (StoreBook sample in _store.GenreSamples())
                body.Append(Html.Link(context.Url(LibraryPath("c" + sample.CategoryId, 1)), sample.CategoryName)).Append(' ');
            body.Append("</p>\n<p>字数/进度/更新：");
            foreach (Tuple<string, string, Func<StoreBook, bool>> f in LibraryFilters)
                body.Append(Html.Link(context.Url(LibraryPath(f.Item1, 1)), f.Item2)).Append(' ');
            body.Append("</p>\n<p>排序：");
            foreach (string[] o in LibraryOrders)
                body.Append(Html.Link(context.Url(LibraryPath(o[0], 1)), o[1])).Append(' ');
            body.Append("</p>\n</div>\n<h2>").Append(caption).Append("</h2>\n");
            body.Append(BookTable(context, Html.Slice(books, pageIndex, PageSize)));
            body.Append(Html.Pager(pageIndex, pageCount, i => context.Url(LibraryPath(key, i))));
            return WebResponseData.Html(Html.Page("书库 - " + _chnName, body.ToString()));
        }

        /// <summary>
        /// A list table: a header row of column titles (read by TitleParser) and one row of as many
        /// cells per book (read by PageParser, which needs ten rows or more; the search result reads
        /// any number).
        /// </summary>
        private static string BookTable(SiteContext context, List<StoreBook> books)
        {
            StringBuilder table = new StringBuilder();
            table.Append("<table class=\"grid\">\n<tr><th>类别</th><th>书名</th><th>最新章节</th><th>作者</th><th>字数</th><th>更新时间</th><th>状态</th></tr>\n");
            foreach (StoreBook book in books)
            {
                table.Append("<tr><td>").Append(Html.Encode(book.CategoryName)).Append("</td>")
                    .Append("<td>").Append(Html.Link(context.Url(BookPath(book)), book.BookName)).Append("</td>")
                    .Append("<td>").Append(Html.Link(context.Url(ChapterPath(book, book.LastChapter)), book.LastChapter.Title)).Append("</td>")
                    .Append("<td>").Append(Html.Encode(book.AuthorName)).Append("</td>")
                    .Append("<td>").Append(book.WordCount).Append("</td>")
                    .Append("<td>").Append(Html.Date(book.LastUpdate)).Append("</td>")
                    .Append("<td>").Append(book.StatusName).Append("</td></tr>\n");
            }
            table.Append("</table>\n");
            return table.ToString();
        }
    }
}
