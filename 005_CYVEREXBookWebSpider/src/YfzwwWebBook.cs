/*
 * Spider for one fixed site whose Web descriptor is taken from MyWebConst when the object is
 * built. Category listing and keyword search each build a query string, send an AJAX GET and pass
 * the JSON reply to LoadPage, which maps the rows of its Data table to Books with absolute URLs.
 * Search parses a different JSON shape from the site's search URL. DownloadChapters reads the
 * chapter list, and DownloadChapter saves one chapter as text or an image under the chapter's
 * local path; both follow a "YFSocketRedirect=" marker returned by the socket layer.
 * DownloadBookDetail returns true without fetching anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVEREX.Book.Entity.MyWeb;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using System.Drawing;
using CYVEREX.Utilities;
using Newtonsoft.Json.Linq;
using System.Web;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using CYVEREX.HttpSocket;
using System.Data;
using System.IO;
namespace CYVEREX.Book.WebSpider
{
    public class YfzwwWebBook:WebBook
    {
        #region 属性变量
        /// <summary>
        /// Set once in the constructor. LoadPage uses it to resolve relative URLs and to stamp web
        /// fields, so pages from GetPage(kind, …) and SearchBooks are always attributed to this
        /// site.
        /// </summary>
        Web _web = null;
        public YfzwwWebBook()
        {
            _web = MyWebConst.Yfzww;
        }
        #endregion
        #region 根据分类来获取书籍分页列表实现typeScript
        /// <summary>
        /// 根据分类来获取书籍分页列表
        /// </summary>
        /// <param name="kind">类型</param>
        /// <param name="cateory">一级分类</param>
        /// <param name="secondcateory">二级分类</param>
        /// <param name="status">状态</param>
        /// <param name="lastupdate">上次更新</param>
        /// <param name="orderbyname">排序关键字</param>
        /// <param name="pageindex">分页索引从1开始</param>
        /// <returns></returns>
        public CYVEREX.Book.Entity.Page GetPage(string kind,string category,string secondcategory,
            string status,string lastupdate,string orderbyname,int pageindex)
        {
            string url = MyWebConst.BaseTopLibraryUrl; 

            // Values are appended as given, without URL encoding; only SearchBooks encodes its
            // key. Example: kind "1", pageindex 2 gives "?kind=1&category=…&pageindex=2".
            string query = "?kind=" + kind;
            query += "&category=" + category;
            query += "&secondcategory=" + secondcategory;
            query += "&status=" + status;
            query += "&lastupdate=" + lastupdate;
            query += "&orderbyname=" + orderbyname;
            query += "&pageindex=" + pageindex;

            IResponse response = HttpSocket.Factory.CreateObject(HttpSocketType.AjaxWeb);
            url += query;
            string html = response.GetAjaxRequest(url);
            return LoadPage(html);
        }
        #endregion
        #region 加载
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private CYVEREX.Book.Entity.Page LoadPage(string html)
        {
            // Any failure (invalid JSON, a missing header, a non-integer value) is caught and
            // returns null, so callers get null instead of an exception.
            try
            {
                JObject jsonobject = JsonConvert.DeserializeObject<JObject>(html);
                // All header fields must be present. A missing key makes the indexer return null,
                // ToString then throws, and the whole page becomes null.
                string rowcountstr = jsonobject["RowCount"].ToString();
                string pagecountstr = jsonobject["PageCount"].ToString();
                string beginstr = jsonobject["Begin"].ToString();
                string endstr = jsonobject["End"].ToString();
                string pageindexstr = jsonobject["PageIndex"].ToString();
                string datastr = jsonobject["Data"].ToString();
                // The Data array is serialized to text and read back as a DataTable whose columns
                // follow the JSON property names.
                DataTable dateview =JsonConvert.DeserializeObject<DataTable>(datastr);
                CYVEREX.Book.Entity.Page page = new CYVEREX.Book.Entity.Page();
                page.PageIndex = int.Parse(pageindexstr);
                page.Begin = int.Parse(beginstr);
                page.End = int.Parse(endstr);
                page.PageCount = int.Parse(pagecountstr);
                page.Books = new List<CYVEREX.Book.Entity.Book>();
                for (int i = 0; i < dateview.Rows.Count; i++)
                {
                    CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
                    // Rows that FromDataRow rejects are skipped, so Books.Count can be lower than
                    // the table's row count.
                    bool f = book.FromDataRow(dateview.Rows[i]);
                    if (f)
                    {
                        book.BookUrl = UrlParser.GetAbsoluteUrl(book.BookUrl, _web.Url);
                        // ChaptersUrl is resolved against BookUrl after BookUrl has been made
                        // absolute on the line above, so these two lines must stay in this order.
                        book.ChaptersUrl = UrlParser.GetAbsoluteUrl(book.ChaptersUrl, book.BookUrl);
                        book.BookImageUrl = UrlParser.GetAbsoluteUrl(book.BookImageUrl, _web.Url);
                        book.Web = _web;
                        book.WebName = _web.ChnName;
                        book.WebSourceName = _web.ChnName;
                        page.Books.Add(book);
                    }
                   
                }
                return page;
            }
            catch (Exception ex)
            {
                return null;
            }
           
        }
       
        #endregion
        #region 搜索书籍和批量搜索
        /// <summary>
        /// 搜索书籍
        /// </summary>
        /// <param name="searchtype">搜索的类型 模糊搜索和精确搜索</param>
        /// <param name="key">需要传递带搜索的关键字</param>
        /// <param name="pageindex">分页 分页索引从0开始</param>
        /// <returns></returns>
        public CYVEREX.Book.Entity.Page SearchBooks(string searchtype, string key, int pageindex)
        {
            
            string url = MyWebConst.BaseSearchUrl;

            // The key is URL-encoded as UTF-8; pageindex is sent as is, and per the summary it
            // counts from 0.
            string query = "?key=" + HttpUtility.UrlEncode(key, Encoding.UTF8);
            query += "&searchtype=" + searchtype;
            query += "&pageindex=" + pageindex;

            IResponse response = HttpSocket.Factory.CreateObject(HttpSocketType.AjaxWeb);
            url += query;
            string html = response.GetAjaxRequest(url);
            return LoadPage(html);
        }
        #endregion
        #region 搜索书实现
        public override BookCollection Search(CYVEREX.Book.Entity.Web web, string bookName)
        {
            IResponse response = HttpSocket.Factory.CreateObject(HttpSocketType.AjaxWeb);
            BookCollection mybooks = new BookCollection();
            string bookname = HttpUtility.UrlEncode(bookName, Encoding.UTF8);
            // The placeholder "SpiderBookNameY" in the site's search URL is replaced with the
            // encoded name.
            string url = web.SearchUrl.Replace("SpiderBookNameY", bookname);
            string xmlStr = response.GetAjaxRequest(url);
            // An empty response gives an empty collection, while a parse failure gives null, so
            // callers can tell the two apart.
            if (xmlStr.Length > 0)
            {
                try
                {
                    JObject jsonobject = JsonConvert.DeserializeObject<JObject>(xmlStr);
                    // Books are read from Data.search_response.books. That node is turned into
                    // text and re-read as a JArray; a missing node throws and returns null.
                    string qds = ObjectUtils.ToJason(jsonobject["Data"]["search_response"]["books"]);
                    JArray qd = JsonConvert.DeserializeObject<JArray>(qds);
                    foreach (JObject s in qd.Values<JObject>())
                    {
                        CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
                        book.Web = web;
                        book.WebName = web.ChnName;
                        book.WebId = web.WebId;
                        // Fields are copied from the JSON item. A book is kept only if both its
                        // name and its URL are non-empty after copying.
                        QidianBook.CoypQiDianBook(s, book);
                        if (book != null)
                        {
                            if (book.BookName.Length > 0 && book.BookUrl.Length > 0)
                                mybooks.Add(book);
                        }
                    }
                }
                catch (Exception ex)
                {
                    return null;
                }

            }
                
            return mybooks;
        }
        #endregion
        #region 解析小说章节
        public override bool DownloadChapter(Chapter chapter, Web web)
        {
            IResponse response = HttpSocket.Factory.CreateObject(HttpSocketType.AjaxWeb);
            string url = chapter.ContentUrl;
            string temp = response.Get(chapter.ContentUrl);
            // A redirect marker means the body is "YFSocketRedirect=<url>". The target is
            // resolved, fetched, and url is updated, so relative image paths resolve against the
            // final page.
            if (temp.Contains("YFSocketRedirect"))
            {
                string rurl = temp.Replace("YFSocketRedirect=", "");
                rurl = UrlParser.GetAbsoluteUrl(rurl, url);
                temp = response.Get(rurl);
                url = rurl;
            }
            string content = "";
            if (temp.Length > 0)
            {
                try
                {
                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                    doc.LoadHtml(temp);
                    HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@id='content']");
                    if (node == null) return false;
                    // If the content div holds an image, the chapter is stored as an image and the
                    // text branch is not tried. A failed image download ends at return false.
                    HtmlNode img = HtmlNodeUtils.SelectSingleNode(node,HtmlElementType.Image);
                    if (img != null)
                    {
                        string imagefullurl = UrlParser.GetAbsoluteUrl(img.Attributes["src"].Value, url);
                        string suffname = ".jpg";
                        // The extension is taken from the last dot segment only when that segment
                        // is four characters long. "a.jpeg" gives ".jpeg", while "a.png" and
                        // "a.jpg" keep the default ".jpg".
                        string[] arr = img.Attributes["src"].Value.Split(new char[] { '.' });
                        if (arr.Length > 0 && arr[arr.Length - 1].Length == 4)
                            suffname = "." + arr[arr.Length - 1];
                        Image imge = BookDetailParser.DownloadImage(imagefullurl, 100000, "");
                        if (imge != null)
                        {
                            // CreateDirectory does nothing if the folder exists. The file name is
                            // appended directly to LocalHostPath, so that path must end with a
                            // separator.
                            Directory.CreateDirectory(chapter.LocalHostPath);
                            imge.Save(chapter.LocalHostPath + chapter.ChapterId + suffname);
                            chapter.ChapterStatus = DownloadType.ImageOK;
                            return true;
                        }
                    }
                    else
                    {
                        content = node.InnerHtml;
                        // HTML codes and br/p tags are converted and repeated empty lines removed.
                        // If nothing is left, the chapter is not saved and false is returned.
                        content = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(content);
                        content = StringUtils.DeleteRepeatEmptyLine(content);
                        if (content.Length > 0)
                        {
                            chapter.ChapterStatus = DownloadType.DownloadOK;
                            Directory.CreateDirectory(chapter.LocalHostPath);
                            string path = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                            File.WriteAllText(path, content);
                            return true;
                        }

                    }
                    return false;
                }
                catch (Exception e)
                {
                   
                    return false;
                }
            }
            return false;

        }
        #endregion
        #region 获取分页
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            // Same single-match rule as the other sites, but the key is "PageIndex=" and the match
            // is case-sensitive. For "x?PageIndex=1", page "4" gives "x?PageIndex=4".
            string pattern = "PageIndex=[0-9]{1,}";
            MatchCollection matches = Regex.Matches(sourceUrl, pattern);
            if (matches.Count != 1) return sourceUrl;
            string url = sourceUrl.Replace(matches[0].Value, "PageIndex=" + pageNumber);
            return url;
        }
        #endregion
        #region 获取第一页信息
        /// <summary>
        /// 获取第一页信息
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            List<BookAttribute> bookProperty = new List<BookAttribute>();
            bookProperty = TitleParser.GetListTitle(doc);
            // A document without list column titles yields null, and PageParser is not called. The
            // titles are stored on web before the download.
            if (bookProperty == null) return null;
            web.BindColumnsTopType = bookProperty;
            Page mybook = PageParser.Download(web, doc, SourceUrl);
            return mybook;
        }
        #endregion




        #region 下载书详情实现
        public override bool DownloadBookDetail(CYVEREX.Book.Entity.Book book)
        {
            // Reports success without fetching anything or changing the book.
            return true;
        }
        #endregion
        #region 下载所有章节实现
        public override ChapterCollection DownloadChapters(CYVEREX.Book.Entity.Book book)
        {
            ChapterCollection chapters = new ChapterCollection();
            string url = book.ChaptersUrl;
            // url is passed by ref, so the address GetHtml ends on is the one used below to
            // resolve chapter links.
            string temp = SocketUtils.GetHtml(ref url, 1);
            if (temp.Length > 0)
            {
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(temp);
                HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@id='content']");
                if (node == null) return chapters;
                HtmlNodeCollection nodes = node.SelectNodes(".//a");
                if (nodes == null) return chapters;
                for (int i = 0; i < nodes.Count; i++)
                {
                    // The title is lower-cased first, so ChapterName and Seq are built from the
                    // lower-cased text.
                    string title = nodes[i].InnerText.ToLower();
                    string href = "";
                    // Falls back to an attribute named "hre" when "href" is absent.
                    if (nodes[i].Attributes["href"] != null)
                        href = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, url);
                    else if (nodes[i].Attributes["hre"] != null)
                        href = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["hre"].Value, url);
                    // Only links whose URL contains "BookReader" and whose title lacks "分卷" become
                    // chapters.
                    if (href.Length > 0 && title.Length > 0 && href.Contains("BookReader") && (!title.Contains("分卷")))
                    {
                        Chapter chapter = new Chapter();
                            string txt = StringUtils.DeleteAllLine (MatchTextUtils.ReplaceHtmlSpeicalCode(title));
                            txt = txt.Replace("<", "(");
                            txt = txt.Replace(">", ")");
                            chapter.ChapterName = txt;
                            ChapterUtils.GetKeyWord(chapter);
                            // If an earlier chapter already has the same KeyWork, it is rebuilt
                            // once from the name with ChnNumWord and is not checked again.
                            int index = chapters.FindIndex(b => b.KeyWork == chapter.KeyWork);
                            if (index >= 0)
                            {
                                chapter.KeyWork = MatchTextUtils.ChnNumWord(chapter.ChapterName);
                            }
                            chapter.Seq = ChapterListParser.GetChapterNumber(title);
                            // ChapterId and Index come from the anchor's position, not from the
                            // count of accepted chapters. If anchor 0 is skipped, the first
                            // chapter gets ChapterId 2 and Index 1.
                            chapter.ChapterId = i + 1;
                            chapter.Index = i;
                            chapter.ContentUrl = href;
                            chapter.InFactUrl = href;
                            chapter.SourceUrl = href;
                            chapter.ChapterStatus = DownloadType.NoDownload;
                            // Each chapter's folder is the book's local path plus BookId and a
                            // backslash, which DownloadChapter writes into.
                            chapter.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
                            chapter.WebName = book.WebName;
                            chapter.WebId = book.WebId;
                            chapters.Add(chapter);

                    }
                }
                return chapters;
            }
            return chapters;
        }
        #endregion
    }
}
