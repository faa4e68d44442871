// Stands in for the novel sites the program reads: www.novel-b.example, a second generic "WebBook"
// site (a free site, the kind the program takes chapters from when a book's own site fails) whose
// entry names no element paths, so the parsers' own rules find everything: result links in list
// items, the "在线阅读" link and the cover inside a link to the chapter list, chapter links by their
// "第N章" text, chapter text in p elements. Its Web entry is SiteEntries.NovelSiteB.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVEREX.Stubs.WebSite
{
    /// <summary>
    /// Serves each request by checking context.Path against fixed paths first and then the /info,
    /// /read and /images patterns, whose digit groups go to _store.WithBook or WithChapter to find
    /// the book and chapter. Any other path gives NotFound. Every page builds its links from the
    /// static path helpers, so a search result leads to a book page, that page's cover and 在线阅读
    /// links lead to the chapter table, and each row of that table leads to a chapter page. Search
    /// trims the key and lists nothing when it is empty.
    /// </summary>
    public class NovelSiteB : ISite
    {
        public const string ChnName = "乙丑文库";
        public const string SearchPath = "/search.asp";

        private readonly BookStore _store;

        public NovelSiteB(BookStore store)
        {
            _store = store;
        }

        public static string BookPath(StoreBook book) { return "/info/" + book.BookId + ".html"; }
        public static string ChaptersPath(StoreBook book) { return "/read/" + book.BookId + "/"; }
        public static string ChapterPath(StoreBook book, StoreChapter chapter) { return "/read/" + book.BookId + "/" + chapter.ChapterId + ".html"; }
        public static string CoverPath(StoreBook book) { return "/images/" + book.BookId + ".jpg"; }

        public WebResponseData Handle(SiteContext context)
        {
            string path = context.Path;
            Match m;
            if (path == "/" || path == "/index.html")
                return Home(context);
            if (path == SearchPath)
                return Search(context);
            if (path == NovelSite.RandomPath)
                return NovelSite.Random(_store, context, BookPath);
            if ((m = Regex.Match(path, @"^/info/(\d+)\.html$")).Success)
                return _store.WithBook(m, book => BookPage(context, book));
            if ((m = Regex.Match(path, @"^/read/(\d+)/?$")).Success)
                return _store.WithBook(m, book => ChapterList(context, book));
            if ((m = Regex.Match(path, @"^/read/(\d+)/(\d+)\.html$")).Success)
                return _store.WithChapter(m, (book, chapter) => ChapterPage(context, book, chapter));
            if ((m = Regex.Match(path, @"^/images/(\d+)\.jpg$")).Success)
                return _store.WithBook(m, book => WebResponseData.File(_store.CoverPath(book.BookId), "image/jpeg"));
            return WebResponseData.NotFound();
        }

        private WebResponseData Home(SiteContext context)
        {
            StringBuilder body = new StringBuilder("<h1>" + ChnName + "</h1>\n");
            body.Append("<form action=\"").Append(Html.Attribute(context.Url(SearchPath))).Append("\" method=\"get\"><input type=\"text\" name=\"key\" /><input type=\"submit\" value=\"搜索\" /></form>\n");
            body.Append(NovelSite.RandomForm(context.Url(NovelSite.RandomPath))).Append("<ul>\n");
            foreach (StoreBook book in _store.Books)
                body.Append("<li>").Append(Html.Link(context.Url(BookPath(book)), book.BookName)).Append("</li>\n");
            body.Append("</ul>\n");
            return WebResponseData.Html(Html.Page(ChnName, body.ToString()));
        }

        /// <summary>
        /// The books whose name or author contains key, one list item each: book link, latest
        /// chapter link, author and date in spans.
        /// </summary>
        private WebResponseData Search(SiteContext context)
        {
            string key = context.Request.QueryValue("key").Trim();
            List<StoreBook> found = key.Length == 0 ? new List<StoreBook>()
                : _store.Books.FindAll(b => b.BookName.Contains(key) || b.AuthorName.Contains(key));
            StringBuilder body = new StringBuilder("<h1>" + ChnName + "</h1>\n<p>搜索“" + Html.Encode(key) + "”，共 " + found.Count + " 本</p>\n<ul class=\"result\">\n");
            foreach (StoreBook book in found)
            {
                body.Append("<li>").Append(Html.Link(context.Url(BookPath(book)), book.BookName))
                    .Append(" <span>").Append(Html.Encode(book.AuthorName)).Append("</span> ")
                    .Append(Html.Link(context.Url(ChapterPath(book, book.LastChapter)), book.LastChapter.Title))
                    .Append(" <span>").Append(Html.Date(book.LastUpdate)).Append("</span></li>\n");
            }
            body.Append("</ul>\n");
            return WebResponseData.Html(Html.Page("搜索 - " + ChnName, body.ToString()));
        }

        private WebResponseData BookPage(SiteContext context, StoreBook book)
        {
            string chapters = context.Url(ChaptersPath(book));
            StringBuilder body = new StringBuilder();
            body.Append("<div class=\"cover\"><a href=\"").Append(Html.Attribute(chapters)).Append("\"><img src=\"")
                .Append(Html.Attribute(context.Url(CoverPath(book)))).Append("\" /></a></div>\n");
            body.Append("<h1>").Append(Html.Encode(book.BookName)).Append("</h1>\n");
            body.Append("<p>作者：").Append(Html.Encode(book.AuthorName)).Append("</p>\n<p>").Append(Html.Encode(book.Introduction)).Append("</p>\n");
            body.Append("<p>").Append(Html.Link(chapters, "在线阅读")).Append("</p>\n");
            return WebResponseData.Html(Html.Page(book.BookName + " - " + ChnName, body.ToString()));
        }

        private WebResponseData ChapterList(SiteContext context, StoreBook book)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<h1>").Append(Html.Encode(book.BookName)).Append("</h1>\n<table class=\"chapters\">\n");
            foreach (StoreChapter chapter in book.Chapters)
                body.Append("<tr><td>").Append(Html.Link(context.Url(ChapterPath(book, chapter)), chapter.Title)).Append("</td></tr>\n");
            body.Append("</table>\n<p>").Append(Html.Link(context.Url("/"), "返回首页")).Append("</p>\n");
            return WebResponseData.Html(Html.Page(book.BookName + " - " + ChnName, body.ToString()));
        }

        private WebResponseData ChapterPage(SiteContext context, StoreBook book, StoreChapter chapter)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<h2>").Append(Html.Encode(chapter.Title)).Append("</h2>\n<div class=\"text\">\n");
            foreach (string paragraph in chapter.Paragraphs)
                body.Append("<p>").Append(Html.Encode(paragraph)).Append("</p>\n");
            body.Append("</div>\n<p>").Append(Html.Link(context.Url(ChaptersPath(book)), "返回目录")).Append("</p>\n");
            return WebResponseData.Html(Html.Page(chapter.Title + " - " + ChnName, body.ToString()));
        }
    }
}
