// Stands in for the author's own book site www.novel-site.example (MyWebConst.Yfzww): the book
// pages, chapter lists and chapters that YfzwwWebBook and the Yfzww entry's element paths read
// (a#btnRead, ul#chapterslist inside div#content, BookReader chapter links, div#content text),
// its covers, and its JSON search s.html?searchkey= (Data.search_response.books, Book field names).
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace CYVEREX.Stubs.WebSite
{
    /// <summary>
    /// Routes by exact paths first, then by patterns whose digit groups find the book or chapter
    /// through _store. Unlike the HTML pages, /s.html answers in JSON: PortalSite.BookJson turns
    /// each matching book into an object, the list goes under Data.search_response with its total,
    /// and ReturnCode is 0. Book pages add the category, status, word count and any stored comments
    /// from _store.Comments. Chapter text comes from Html.ChapterText inside div#content, the same
    /// id the chapter list wraps around ul#chapterslist.
    /// </summary>
    public class OwnLibrarySite : ISite
    {
        public const string ChnName = "示例小说网";

        private readonly BookStore _store;

        public OwnLibrarySite(BookStore store)
        {
            _store = store;
        }

        public static string BookPath(StoreBook book) { return "/book/" + book.BookId + ".html"; }
        public static string ChaptersPath(StoreBook book) { return "/BookReader/" + book.BookId + "/"; }
        public static string ChapterPath(StoreBook book, StoreChapter chapter) { return "/BookReader/" + book.BookId + "/" + chapter.ChapterId + ".html"; }
        public static string CoverPath(StoreBook book) { return "/cover/" + book.BookId + ".jpg"; }

        public WebResponseData Handle(SiteContext context)
        {
            string path = context.Path;
            Match m;
            if (path == "/" || path == "/index.html")
                return Home(context);
            if (path == "/s.html")
                return Search(context);
            if ((m = Regex.Match(path, @"^/book/(\d+)\.html$")).Success)
                return _store.WithBook(m, book => BookPage(context, book));
            if ((m = Regex.Match(path, @"^/BookReader/(\d+)/?$")).Success)
                return _store.WithBook(m, book => ChapterList(context, book));
            if ((m = Regex.Match(path, @"^/BookReader/(\d+)/(\d+)\.html$")).Success)
                return _store.WithChapter(m, (book, chapter) => ChapterPage(context, book, chapter));
            if ((m = Regex.Match(path, @"^/cover/(\d+)\.jpg$")).Success)
                return _store.WithBook(m, book => WebResponseData.File(_store.CoverPath(book.BookId), "image/jpeg"));
            return WebResponseData.NotFound();
        }

        private WebResponseData Home(SiteContext context)
        {
            StringBuilder body = new StringBuilder("<h1>" + ChnName + "</h1>\n<ul>\n");
            foreach (StoreBook book in _store.Books)
                body.Append("<li>").Append(Html.Link(context.Url(BookPath(book)), book.BookName)).Append("</li>\n");
            body.Append("</ul>\n");
            return WebResponseData.Html(Html.Page(ChnName, body.ToString()));
        }

        /// <summary>
        /// The store's books whose name or author contains searchkey (all books for an empty key,
        /// as the Yfzww entry's SearchUrl ends in "searchkey=" with no placeholder).
        /// </summary>
        private WebResponseData Search(SiteContext context)
        {
            string key = context.Request.QueryValue("searchkey").Trim();
            JArray books = new JArray();
            foreach (StoreBook book in _store.Books)
            {
                if (key.Length == 0 || book.BookName.Contains(key) || book.AuthorName.Contains(key))
                    books.Add(PortalSite.BookJson(context, book));
            }
            JObject reply = new JObject();
            reply["ReturnCode"] = 0;
            reply["Data"] = new JObject(new JProperty("search_response", new JObject(new JProperty("total", books.Count), new JProperty("books", books))));
            return WebResponseData.Encoded(reply.ToString(Newtonsoft.Json.Formatting.None), "application/json", "utf-8");
        }

        private WebResponseData BookPage(SiteContext context, StoreBook book)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<div class=\"bookcover\"><img src=\"").Append(Html.Attribute(context.Url(CoverPath(book)))).Append("\" alt=\"").Append(Html.Encode(book.BookName)).Append("\" /></div>\n");
            body.Append("<h1>").Append(Html.Encode(book.BookName)).Append("</h1>\n");
            body.Append("<p>作者：").Append(Html.Encode(book.AuthorName)).Append(" 类别：").Append(Html.Encode(book.CategoryName))
                .Append(" 状态：").Append(book.StatusName).Append(" 字数：").Append(book.WordCount).Append("</p>\n");
            body.Append("<div class=\"intro\">").Append(Html.Encode(book.Introduction)).Append("</div>\n");
            body.Append("<a id=\"btnRead\" href=\"").Append(Html.Attribute(context.Url(ChaptersPath(book)))).Append("\">开始阅读</a>\n");
            List<StoreComment> comments = _store.Comments(book.BookId);
            if (comments.Count > 0)
            {
                body.Append("<div class=\"comments\"><h2>书评</h2>\n");
                foreach (StoreComment comment in comments)
                    body.Append("<p>").Append(Html.Date(comment.Date)).Append(' ').Append(Html.Encode(comment.Comment)).Append("</p>\n");
                body.Append("</div>\n");
            }
            return WebResponseData.Html(Html.Page(book.BookName + " - " + ChnName, body.ToString()));
        }

        private WebResponseData ChapterList(SiteContext context, StoreBook book)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<h1>").Append(Html.Encode(book.BookName)).Append("</h1>\n<div id=\"content\">\n<ul id=\"chapterslist\">\n");
            foreach (StoreChapter chapter in book.Chapters)
                body.Append("<li>").Append(Html.Link(context.Url(ChapterPath(book, chapter)), chapter.Title)).Append("</li>\n");
            body.Append("</ul>\n</div>\n");
            return WebResponseData.Html(Html.Page(book.BookName + " 目录", body.ToString()));
        }

        private WebResponseData ChapterPage(SiteContext context, StoreBook book, StoreChapter chapter)
        {
            StringBuilder body = new StringBuilder();
            body.Append("<h1>").Append(Html.Encode(chapter.Title)).Append("</h1>\n");
            body.Append("<div id=\"content\">\n").Append(Html.ChapterText(chapter)).Append("</div>\n");
            body.Append("<div class=\"nav\">").Append(Html.Link(context.Url(ChaptersPath(book)), "目录")).Append("</div>\n");
            return WebResponseData.Html(Html.Page(chapter.Title + " - " + book.BookName, body.ToString()));
        }
    }
}
