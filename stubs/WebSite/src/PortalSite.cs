// Stands in for the author's web service www.book-portal.example (MyWebConst; also reached as
// localhost/CYVEREX.Book.WebUI/..., the address MyWebParser.LoadBook uses): the site list
// (LoadWeb.ashx), user registration and login, the update check and its files, the site
// configuration files, and the own library as JSON (LoadTopPage.ashx, SearchBook.ashx,
// LoadBook.ashx, WriteBookComment.ashx). Replies that App.GetOnlineWeb and the other readers decode
// as gb2312 are sent in gb2312; the configuration files are sent in UTF-8, as the program reads
// them back with Encoding.Default (UTF-8 under Mono).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYVEREX.Stubs.WebSite
{
    public class PortalSite : ISite
    {
        public const int PageSize = 6;
        private const string Gb2312 = "gb2312";

        /// <summary>
        /// MyWebConst.GetTops' OrderBy names, with the count each ranks by and its caption.
        /// </summary>
        private static readonly Dictionary<string, Func<StoreBook, double>> TopOrders = new Dictionary<string, Func<StoreBook, double>>(StringComparer.OrdinalIgnoreCase)
        {
            { "TopAll", b => b.ClickCount },
            { "RecommendVipUser", b => b.RecommendVipUser },
            { "RecommendExpertUser", b => b.RecommendExpertUser },
            { "RecommendAuthorUser", b => b.RecommendAuthor },
            { "RecommendModeratorUser", b => b.Recommended },
            { "RecommendCommonUser", b => b.MonthRecommended },
            { "RecommendCollection", b => b.RecommendCollection },
            { "DayRead", b => b.DayClickCount },
        };

        private static readonly Dictionary<string, string> TopCaptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "TopAll", "总点击" }, { "RecommendVipUser", "资深读者推荐" }, { "RecommendExpertUser", "评论专家推荐" },
            { "RecommendAuthorUser", "作者推荐" }, { "RecommendModeratorUser", "版主推荐" }, { "RecommendCommonUser", "普通读者推荐" },
            { "RecommendCollection", "合集推荐" }, { "DayRead", "今日阅读" },
        };

        /// <summary>
        /// The 一凡书库 sort buttons' CommandParameter values.
        /// </summary>
        private static readonly Dictionary<string, Func<StoreBook, double>> ShuKuOrders = new Dictionary<string, Func<StoreBook, double>>(StringComparer.OrdinalIgnoreCase)
        {
            { "score", b => b.Score },
            { "clickcount", b => b.ClickCount },
            { "monthclickcount", b => b.MonthClickCount },
            { "weekclickcount", b => b.WeekClickCount },
            { "recommended", b => b.Recommended },
            { "monthrecommended", b => b.MonthRecommended },
            { "collectioncount", b => b.CollectionCount },
        };

        private static readonly string[] ConfigureFiles = new string[] { "WebCollection.sws", "SysWenXueCollection.sws", "SysZongHeCollection.sws", "SysUpdateCollection.sws" };

        private readonly BookStore _store;

        public PortalSite(BookStore store)
        {
            _store = store;
        }

        public WebResponseData Handle(SiteContext context)
        {
            string path = context.Path;
            if (path == "/" || path == "/index.html")
                return WebResponseData.Html(Html.Page("一凡小说", "<h1>一凡小说</h1>\n<p>" + Html.Link(context.Url(WebSiteServer.OwnSiteHost, "/"), OwnLibrarySite.ChnName) + "</p>"));
            switch (path.ToLower())
            {
                case "/httphandle/bookweb/loadweb.ashx":
                    return Json(SiteEntries.SiteList(context), Gb2312);
                case "/httphandle/bookuser/registeruser.ashx":
                    return Register(context);
                case "/httphandle/bookuser/login.ashx":
                    return Login(context);
                case "/httphandle/update/updateapp.ashx":
                    return UpdateCheck(context);
                case "/httphandle/booklibrary/loadtoppage.ashx":
                    return TopPage(context);
                case "/httphandle/searchbook.ashx":
                    return SearchBook(context);
                case "/httphandle/booklibrary/loadbook.ashx":
                    return LoadBook(context);
                case "/httphandle/booklibrary/writebookcomment.ashx":
                    return WriteComment(context);
            }
            const string filesPath = "/HttpHandle/Update/Files/";
            if (path.StartsWith(filesPath, StringComparison.OrdinalIgnoreCase))
            {
                string name = Path.GetFileName(Uri.UnescapeDataString(path.Substring(filesPath.Length)));
                string file = Path.Combine(_store.UpdateFilesDirectory, name);
                if (name.Length > 0 && File.Exists(file))
                    return WebResponseData.File(file, "application/octet-stream");
                return WebResponseData.NotFound();
            }
            const string configurePath = "/HttpHandle/Update/ConfigureFile/";
            if (path.StartsWith(configurePath, StringComparison.OrdinalIgnoreCase))
                return ConfigureFile(context, path.Substring(configurePath.Length));
            return WebResponseData.NotFound();
        }

        private static WebResponseData Json(JToken json, string charset)
        {
            return WebResponseData.Encoded(json.ToString(Formatting.None), "application/json", charset);
        }

        private static WebResponseData Error()
        {
            return WebResponseData.Encoded("error", "text/plain", Gb2312);
        }

        #region users

        /// <summary>
        /// The user as the program keeps it (FrmMain stores this reply as Configure.User and later
        /// sends it again), its password DES-encoded.
        /// </summary>
        private static JObject UserJson(StoreUser user, string message)
        {
            JObject json = new JObject();
            json["LoginName"] = user.LoginName;
            json["Password"] = DesCodec.Encode(user.Password);
            json["NickName"] = user.NickName;
            json["LoginMessage"] = message;
            json["LoginStatus"] = "1";
            json["Sex"] = user.Sex;
            json["Ip"] = "";
            json["Dns"] = "";
            json["IsOnline"] = 1;
            return json;
        }

        private static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) && value != null ? value.Trim() : "";
        }

        /// <summary>
        /// RegisterWorker posts the BookUser as JSON: a new login name with a password is stored and
        /// answered with the user; a taken or empty name, or no password, with "error".
        /// </summary>
        private WebResponseData Register(SiteContext context)
        {
            Dictionary<string, string> fields = context.Request.Fields();
            string loginName = Field(fields, "LoginName").Replace("'", "");
            string password = DesCodec.Plain(Field(fields, "Password"));
            if (loginName.Length == 0 || password.Length == 0)
                return Error();
            string nickName = Field(fields, "NickName");
            StoreUser user = new StoreUser
            {
                LoginName = loginName,
                Password = password,
                NickName = nickName.Length > 0 ? nickName : loginName,
                Sex = Html.ParseInt(Field(fields, "Sex"), 1),
            };
            if (!_store.AddUser(user))
                return Error();
            return Json(UserJson(user, "注册成功"), Gb2312);
        }

        /// <summary>
        /// The login posts the BookUser (password DES-encoded, the guest "tempuser" plain): a known
        /// user with the right password is answered with the user, anything else with "error".
        /// </summary>
        private WebResponseData Login(SiteContext context)
        {
            Dictionary<string, string> fields = context.Request.Fields();
            StoreUser user = _store.FindUser(Field(fields, "LoginName"));
            if (user == null || DesCodec.Plain(Field(fields, "Password")) != user.Password)
                return Error();
            return Json(UserJson(user, "登录成功"), Gb2312);
        }

        #endregion

        #region update

        /// <summary>
        /// The version in Data/Update/update.json and a URL for every file in Data/Update/Files.
        /// </summary>
        private WebResponseData UpdateCheck(SiteContext context)
        {
            JArray files = new JArray();
            if (Directory.Exists(_store.UpdateFilesDirectory))
            {
                foreach (string file in Directory.GetFiles(_store.UpdateFilesDirectory).OrderBy(f => f, StringComparer.Ordinal))
                    files.Add(context.Url("/HttpHandle/Update/Files/" + Uri.EscapeDataString(Path.GetFileName(file))));
            }
            JObject json = new JObject();
            json["VersionNum"] = _store.Update.VersionNum;
            json["UpdateDate"] = DateTime.Today.AddDays(-_store.Update.UpdatedDaysAgo).ToString("yyyy-MM-dd HH:mm:ss");
            json["UpdateFiles"] = files;
            json["UpdateDescript"] = _store.Update.UpdateDescript;
            return Json(json, Gb2312);
        }

        /// <summary>
        /// The four files DownloadFileWorker fetches, each a JSON list of the Web entries of the
        /// sites this stand-in serves: the site list for WebCollection, the free site for
        /// SysUpdateCollection, the day-hot lists for SysZongHeCollection, none for SysWenXueCollection.
        /// </summary>
        private WebResponseData ConfigureFile(SiteContext context, string name)
        {
            string file = ConfigureFiles.FirstOrDefault(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
            if (file == null) return WebResponseData.NotFound();
            JArray entries;
            switch (file)
            {
                case "SysZongHeCollection.sws":
                    entries = SiteEntries.DayHotSites(context);
                    break;
                case "SysWenXueCollection.sws":
                    entries = new JArray();
                    break;
                case "SysUpdateCollection.sws":
                    entries = SiteEntries.UpdateSites(context);
                    break;
                default:
                    entries = SiteEntries.SiteList(context);
                    break;
            }
            return Json(entries, "utf-8");
        }

        #endregion

        #region own library

        /// <summary>
        /// One book with the Book field names (read by Book.FromDataRow, QidianBook and Page),
        /// its addresses on www.novel-site.example.
        /// </summary>
        public static JObject BookJson(SiteContext context, StoreBook book)
        {
            JObject json = new JObject();
            json["BookId"] = book.BookId;
            json["BookName"] = book.BookName;
            json["AuthorName"] = book.AuthorName;
            json["BookUrl"] = context.Url(WebSiteServer.OwnSiteHost, OwnLibrarySite.BookPath(book));
            json["ChaptersUrl"] = context.Url(WebSiteServer.OwnSiteHost, OwnLibrarySite.ChaptersPath(book));
            json["BookImageUrl"] = context.Url(WebSiteServer.OwnSiteHost, OwnLibrarySite.CoverPath(book));
            json["BookTypeName"] = book.CategoryName;
            json["BookTypeId"] = book.BookTypeId;
            json["Kind"] = book.Kind;
            json["CategoryId"] = book.CategoryId;
            json["CategoryName"] = book.CategoryName;
            json["Status"] = book.Status;
            json["StatusName"] = book.StatusName;
            json["BookStatus"] = book.StatusName;
            json["Introduction"] = book.Introduction;
            json["LastChapterName"] = book.LastChapter.Title;
            json["LastChapterUrl"] = context.Url(WebSiteServer.OwnSiteHost, OwnLibrarySite.ChapterPath(book, book.LastChapter));
            json["LastUpdateDate"] = book.LastUpdate.ToString("yyyy-MM-dd HH:mm:ss");
            json["WordCount"] = book.WordCount;
            json["ClickCount"] = book.ClickCount;
            json["MonthClickCount"] = book.MonthClickCount;
            json["WeekClickCount"] = book.WeekClickCount;
            json["DayClickCount"] = book.DayClickCount;
            json["Recommended"] = book.Recommended;
            json["MonthRecommended"] = book.MonthRecommended;
            json["CollectionCount"] = book.CollectionCount;
            json["RecommendVipUser"] = book.RecommendVipUser;
            json["RecommendExpertUser"] = book.RecommendExpertUser;
            json["RecommendAuthor"] = book.RecommendAuthor;
            json["RecommendCollection"] = book.RecommendCollection;
            json["Score"] = book.Score;
            json["WebName"] = OwnLibrarySite.ChnName;
            return json;
        }

        /// <summary>
        /// A page of books: RowCount, PageCount, Begin and End (the first and last page numbers,
        /// for 一凡书库's page buttons), PageIndex and Data (the rows YfzwwWebBook.LoadPage reads),
        /// and Books, PageUrl, Caption (the Page MyWebParser reads). pageIndex is the page shown,
        /// counted from firstPage (1 for the library, 0 for the search).
        /// </summary>
        private static JObject PageJson(SiteContext context, List<StoreBook> books, int pageIndex, int firstPage, string caption, Func<StoreBook, double> count)
        {
            int pageCount = Html.PageCount(books.Count, PageSize);
            int number = pageIndex - firstPage + 1;
            List<StoreBook> rows = number >= 1 ? Html.Slice(books, number, PageSize) : new List<StoreBook>();
            JArray data = new JArray();
            foreach (StoreBook book in rows)
            {
                JObject row = BookJson(context, book);
                row["TopCountCaption"] = caption.Length > 0 ? caption + ":" + count(book) : "";
                data.Add(row);
            }
            JObject json = new JObject();
            json["RowCount"] = books.Count;
            json["PageCount"] = pageCount;
            json["Begin"] = firstPage;
            json["End"] = firstPage + pageCount - 1;
            json["PageIndex"] = pageIndex;
            json["Data"] = data;
            json["Books"] = data;
            json["PageUrl"] = context.Url(context.Request.RawPath.Substring(context.Prefix.Length));
            json["Caption"] = caption;
            return json;
        }

        /// <summary>
        /// LoadTopPage.ashx: with OrderBy (MyWebConst.GetTops) the store ranked by that count, only
        /// the genre of BookTypeId when one is given (一凡排行榜's genre tabs), PageIndex from 1;
        /// otherwise the 一凡书库 list filtered by kind (1 文学, 2 男频, 3 女频), category,
        /// secondcategory ("-1" any), status (0 any, 1 连载中, 2 完本), lastupdate (0 any, 1 a
        /// week, 2 a month, 3 a year), sorted by orderbyname (0 the store order), pageindex from 1.
        /// </summary>
        private WebResponseData TopPage(SiteContext context)
        {
            Dictionary<string, string> query = context.Request.Fields();
            string orderBy = Field(query, "OrderBy");
            int pageIndex = Html.ParseInt(Field(query, "pageindex"), 1);
            if (orderBy.Length > 0)
            {
                Func<StoreBook, double> rank;
                if (!TopOrders.TryGetValue(orderBy, out rank))
                    return Error();
                int bookTypeId = Html.ParseInt(Field(query, "BookTypeId"), 0);
                IEnumerable<StoreBook> ranked = _store.Books.Where(b => bookTypeId <= 0 || b.BookTypeId == bookTypeId);
                return Json(PageJson(context, Html.OrderBy(ranked, rank), pageIndex, 1, TopCaptions[orderBy], rank), Gb2312);
            }

            IEnumerable<StoreBook> books = _store.Books;
            int kind = Html.ParseInt(Field(query, "kind"), 0);
            if (kind >= 1 && kind <= 3)
                books = books.Where(b => b.Kind == kind);
            int category = Html.ParseInt(Field(query, "category"), -1);
            if (category > 0)
                books = books.Where(b => b.CategoryId == category);
            int secondCategory = Html.ParseInt(Field(query, "secondcategory"), -1);
            if (secondCategory > 0)
                books = books.Where(b => b.SecondCategoryId == secondCategory);
            int status = Html.ParseInt(Field(query, "status"), 0);
            if (status == 1 || status == 2)
                books = books.Where(b => b.Status == status);
            int lastUpdate = Html.ParseInt(Field(query, "lastupdate"), 0);
            int days = lastUpdate == 1 ? 7 : lastUpdate == 2 ? 30 : lastUpdate == 3 ? 365 : int.MaxValue;
            books = books.Where(b => b.UpdatedDaysAgo <= days);
            Func<StoreBook, double> order;
            List<StoreBook> list = ShuKuOrders.TryGetValue(Field(query, "orderbyname"), out order) ? Html.OrderBy(books, order) : books.ToList();
            return Json(PageJson(context, list, pageIndex, 1, "", b => 0), Gb2312);
        }

        /// <summary>
        /// SearchBook.ashx: key in the book name (searchtype 0), the author (1) or either (2);
        /// pageindex counts from 0 here.
        /// </summary>
        private WebResponseData SearchBook(SiteContext context)
        {
            Dictionary<string, string> query = context.Request.Fields();
            string key = Field(query, "key");
            string searchType = Field(query, "searchtype");
            int pageIndex = Html.ParseInt(Field(query, "pageindex"), 0);
            List<StoreBook> found = key.Length == 0 ? new List<StoreBook>() : _store.Books.FindAll(b =>
                searchType == "1" ? b.AuthorName.Contains(key)
                : searchType == "2" ? b.BookName.Contains(key) || b.AuthorName.Contains(key)
                : b.BookName.Contains(key));
            return Json(PageJson(context, found, pageIndex, 0, "", b => 0), Gb2312);
        }

        /// <summary>
        /// LoadBook.ashx: the book named by BookName (posted or in the query), or "error".
        /// </summary>
        private WebResponseData LoadBook(SiteContext context)
        {
            string name = Field(context.Request.Fields(), "BookName");
            StoreBook book = _store.Books.Find(b => b.BookName == name);
            if (book == null) return Error();
            return Json(BookJson(context, book), Gb2312);
        }

        /// <summary>
        /// WriteBookComment.ashx: a BookCommentParameter (JSON or fields) for a book of the store,
        /// found by BookId or else BookName, with a non-empty Comment: kept and answered "ok";
        /// anything else "error". The comments show on the book's page at www.novel-site.example.
        /// </summary>
        private WebResponseData WriteComment(SiteContext context)
        {
            Dictionary<string, string> fields = context.Request.Fields();
            string comment = Field(fields, "Comment");
            StoreBook book = _store.FindBook(Html.ParseInt(Field(fields, "BookId"), 0));
            if (book == null)
            {
                string name = Field(fields, "BookName");
                book = _store.Books.Find(b => b.BookName == name);
            }
            if (book == null || comment.Length == 0)
                return Error();
            _store.AddComment(new StoreComment { BookId = book.BookId, BookName = book.BookName, WebId = Html.ParseInt(Field(fields, "WebId"), 0), Comment = comment, Date = DateTime.Now });
            return WebResponseData.Encoded("ok", "text/plain", Gb2312);
        }

        #endregion
    }
}
