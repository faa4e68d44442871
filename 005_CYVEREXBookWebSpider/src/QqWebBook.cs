/*
 * Turns a ranking page into books by reading a JavaScript array literal embedded in the page's
 * first script element, one book per array entry, and then attaches six numbered pager links.
 * LoadLibraryTopUrl fills a site's ranking types once from a fixed list page and takes column
 * titles from the supplied document. GetPagerUrl rewrites a single "page=N" query value. Search is
 * handed to SearchParser, and ReloadLibraryTopUrl does nothing.
 */
using System;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
using System.Text.RegularExpressions;

namespace CYVEREX.Book.WebSpider
{
    public class QqWebBook : WebBook
    {
        public QqWebBook()
            : base()
        {
        }
        #region 搜索书实现
        public override BookCollection Search(Web web, string bookName)
        {
            return SearchParser.Search(web, bookName);
        }
        #endregion

        /// <summary>
        /// 获取第一页信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="SourceUrl"></param>
        /// <returns></returns>
        public override Page GetPage(Web web, HtmlAgilityPack.HtmlDocument doc, string SourceUrl)
        {
            // Only the first script element is examined; if the array is not in it, the page
            // yields null.
            HtmlNode node = doc.DocumentNode.SelectSingleNode(".//script");
            if (node == null) return null;
            string str = node.InnerHtml;
            // The text from the first "new Array" up to the first ");" is cut out. pos must be
            // greater than 0, so an array at the very start of the script, or a ");" before it,
            // also yields null.
            int pos = str.IndexOf("new Array");
            int endpos = str.IndexOf(");");
            if (pos > 0 && endpos > pos)
            {
                string newarr = str.Substring(pos, endpos - pos);
                newarr = StringUtils.DeleteRepeatEmptyLine(newarr);
                newarr = newarr.Replace("new Array", "");
                newarr = newarr.Replace("(", "");
                newarr = newarr.Replace(")", "");
                // Repeated empty lines and the constructor syntax are removed first, then each
                // CRLF becomes '$', so every source line becomes one candidate entry.
                newarr = newarr.Replace("\r\n", "$");
                string[] arrlist = newarr.Split(new char[] { '$' });
                Page page=new Page() ;
                int id = 1;
                for (int i = 0; i < arrlist.Length; i++)
                {
                    string newarritem = arrlist[i];
                    newarritem = newarritem.Replace("\t", "");
                    newarritem = newarritem.Trim();
                    // Entries of 30 characters or fewer are skipped as too short to hold a book
                    // row.
                    if (newarritem.Length > 30)
                    {
                        // Quote-comma is turned into '%' and the remaining quotes are dropped, so
                        // "a","b","c" becomes a%b%c and splits on '%'.
                        newarritem = newarritem.Replace("\",", "%");
                        newarritem = newarritem.Replace("\"", "");
                        string[] arritems = newarritem.Split(new char[] { '%' });
                        // Rows with fewer than 12 fields are ignored; the fields read are 1, 2, 3,
                        // 5, 6, 8, 9 and 10.
                        if (arritems.Length >= 12)
                        {
                            CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
                            // ResourceId counts accepted rows only, starting at 1, so skipped
                            // lines leave no gaps.
                            book.ResourceId= id.ToString();
                            id++;
                            book.BookTypeName = arritems[1];
                            BookType bookType = BookDetailParser.GetBookType(arritems[1]);
                            if (bookType != null)
                            {
                                book.BookTypeId = bookType.TypeId;
                            }
                            book.BookName = arritems[3];
                            // Field 2 is the work id, placed into a relative intro path and
                            // resolved against SourceUrl.
                            string urlstr = "/cgi-bin/disp_workintro?workid=" + arritems[2];
                            book.BookUrl = UrlParser.GetAbsoluteUrl(urlstr, SourceUrl);
                            book.LastChapterName = arritems[5];
                            book.AuthorName = arritems[8];
                            book.LastUpdate = arritems[6];
                            // Field 9 equal to "1" gives one status; any other value gives the
                            // other.
                            if (arritems[9] == "1")
                                book.BookStatus = "完本";
                            else
                                book.BookStatus = "连载中";
                            // If field 10 is not numeric, ClickCount keeps its default.
                            if (StringUtils.IsNumber(arritems[10]))
                                book.ClickCount = long.Parse(arritems[10]);
                            book.WebName = web.ChnName;
                            book.WebId = web.WebId;
                            book.Web = web;
                            page.Books.Add(book);
                        }
                    }
                }
                if (page.Books.Count > 0)
                {
                    // Exactly six pagers are always added, whatever the real page count. For
                    // SourceUrl ".../list_3.htm", pager 2 gets ".../list_2.htm". With no "_N.htm"
                    // match, all six point to SourceUrl.
                    for (int i = 1; i <= 6; i++)
                    {
                        string pattern = "_[1-9]{1}.htm";
                        Match match = Regex.Match(SourceUrl, pattern, RegexOptions.IgnoreCase);
                        string newurl=match.Success ? SourceUrl.Replace(match.Value,"_" + i.ToString() + ".htm") : SourceUrl;
                        Pager pager = new Pager();
                        pager.Caption=i.ToString() ;
                        pager.Url=newurl;
                        page.Pagers.Add(pager);
                    }
                    return page;
                }
                else return null;
            }
            else return null;
        }
        public override void ReloadLibraryTopUrl(TopType top, Web web)
        {

        }
        /// <summary>
        /// 加载管理页面上的地址
        /// </summary>
        /// <param name="web">网站</param>
        /// <param name="doc">管理页面现在文档</param>
        /// <param name="sourceUrl"></param>
        public override void LoadLibraryTopUrl(Web web, HtmlAgilityPack.HtmlDocument doc, string sourceUrl)
        {
            // Runs only while the site has no ranking types, so after the first successful load
            // later calls change nothing.
            if (web.Tops == null || web.Tops.Count <= 0)
            {
                web.Tops = new System.Collections.Generic.List<TopType>();
                // The ranking links come from this fixed page, not from doc. doc is used only for
                // the column titles below.
                string s = " http://book.qq.com/yc/phlist.htm";
                SocketRequest q = new SocketRequest();
                HtmlDocument topDoc = new HtmlDocument();
                string temp = q.Get (s);
                topDoc.LoadHtml(temp);
                HtmlNodeCollection nodes = topDoc.DocumentNode.SelectNodes(".//a");
                // With no anchors, Tops stays as the new empty list and BindColumnsTopType is not
                // set.
                if (nodes == null) return;
                // Each ranking type gets a descending negative id: first anchor -1, second -2, and
                // so on.
                int bookTypeId = -1;
                for (int i = 0; i < nodes.Count; i++)
                {
                    string n = StringUtils.DeleteHtml(nodes[i].InnerText);
                    TopType top = new TopType();
                    top.Name = n;
                    top.Caption = StringUtils.DeleteBadChar(n).Trim();
                    top.Url =nodes[i].Attributes["href"].Value;
                    top.Pagers = new System.Collections.Generic.List<Pager>();
                    top.BookTypeId = bookTypeId;
                    bookTypeId--;
                    web.Tops.Add(top);
                }
                System.Collections.Generic.List<BookAttribute> myBookProperty = TitleParser.GetListTitle(doc);
                web.BindColumnsTopType = myBookProperty;
            }

        }
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="sourceUrl"></param>
        /// <returns></returns>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string pattern = "page=[0-9]{1,}";
            MatchCollection matches = Regex.Matches(sourceUrl, pattern);
            // Replaces only when exactly one "page=N" occurs; with none or several, the URL is
            // returned unchanged. Example: "list?page=3&t=1" with pageNumber "5" gives
            // "list?page=5&t=1".
            if (matches.Count != 1) return sourceUrl;
            string url = sourceUrl.Replace(matches[0].Value, "page=" + pageNumber);
            return url;
        }
 
    }
}
