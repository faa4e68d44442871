/*
 * Searches a web search engine for a book and chapter and turns matching result entries into
 * chapter candidates. Search builds the query URL from the book and chapter names and scans the
 * result list. It accepts an entry when its title or description contains both the normalized book
 * name and the chapter's KeyWork, then maps the entry's cited domain to a known Web in
 * WebSysUpdateCollection.SysUpdateWebs. For an accepted entry on a known site, it fetches the
 * result link and records a chapter only when the socket layer answers with a YFSocketRedirect
 * marker. Results come back in result order in a new collection, which is empty when the page has
 * no result list.
 */
using HtmlAgilityPack;
using System;
using System.Linq;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
//360.COM 搜索
namespace CYVEREX.Book.WebSpider
{
    public class SearchSoParser : ISearchWeb
    {
        public CYVEREX.Book.Entity.ChapterCollection Search(CYVEREX.Book.Entity.Book book, CYVEREX.Book.Entity.Chapter chapter, int pn=0 )
        {
            string bookName = book.BookName;
            string chapterName = chapter.ChapterName;
            CYVEREX.Book.Entity.ChapterCollection Chapters = new CYVEREX.Book.Entity.ChapterCollection();
            string parameter = bookName + " " + chapterName;
            string Url = "";
            // Page 0 or 1 uses the first-page query with the names joined by a space; later pages
            // join them with '+' and pass pn.
            if(pn <=1)
            Url = "http://www.so.com/s?ie=utf-8&src=360sou_home&q=" + parameter + "&_re=0";
            else
            Url = "http://www.so.com/s?q=" + bookName+"+"+chapterName + "&pn=" + pn + "&j=0&_re=0";
            HtmlDocument doc = new HtmlDocument();
            IResponse Socket = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
            string SearchHtml = Socket.Get(Url);
            doc.LoadHtml(SearchHtml);
            HtmlNode resultUl = doc.DocumentNode.SelectSingleNode(".//ul[@class='result']");
            if (resultUl == null)
                return Chapters;
            HtmlNodeCollection liNodes = resultUl.SelectNodes(".//li[@class='res-list']");
            if (liNodes == null)
                return Chapters;
            string chapterKeyWord = chapter.KeyWork;
            string bookKeyWord = MatchTextUtils.ChnNumWord(bookName);
            for (int i = 0; i < liNodes.Count; i++)
            {
                HtmlNode h3Node = liNodes[i].SelectSingleNode(".//h3[@class='res-title']");
                HtmlNode pNode = liNodes[i].SelectSingleNode(".//p[@class='res-desc']");
                // An entry lacking either node ends the whole scan and returns what has been
                // collected so far, instead of just skipping that entry.
                if (pNode == null || h3Node == null)
                    return Chapters;
                HtmlNode citeNode = pNode.SelectSingleNode(".//cite");
                string matchbook = MatchTextUtils.ChnNumWord(h3Node.InnerText);
                string matchurl = MatchTextUtils.ChnNumWord(pNode.InnerText);
                bool Iscorrct = false;
                bool IsChapterList = false;
                // A hit in the title marks a direct chapter link. Only when the title misses is
                // the description tried, and a hit there sets IsChapterListUrl.
                if(matchbook.Contains(bookKeyWord )&& matchbook.Contains(chapterKeyWord ))
                {
                    Iscorrct=true;
                    IsChapterList=false;
                }
                else if (matchurl.Contains(bookKeyWord) && matchurl.Contains(chapterKeyWord))
                {
                    Iscorrct = true;
                    IsChapterList = true;
                }

                if (h3Node != null && citeNode != null && Iscorrct)
                {
                    // The site key comes from the cite text split on '.'. When the first piece
                    // contains www, the trimmed second piece is used; otherwise it is the first
                    // piece with spaces removed. Both are lower-cased for comparison with
                    // Web.KeyWord.
                    string[] rurl = citeNode.InnerText.Split(new char[] { '.' });
                    if (rurl != null && rurl.Length >= 2)
                    {
                        string key = "";
                        if (rurl[0].ToLower().Contains("www"))
                        {
                            key = rurl[1].Trim().ToLower();

                        }
                        else
                        {
                            key = rurl[0].Trim().ToLower();
                            key = StringUtils.DeleteAllSpace(key);
                        }
                        Web myWeb = WebSysUpdateCollection.SysUpdateWebs.Find(delegate (Web b) { return b.KeyWord == key; });
                        if (myWeb != null)
                        {
                            // A fresh IResponse fetches the result's own link, resolved against
                            // the search URL.
                            Socket = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
                            HtmlNode aNode = HtmlNodeUtils.SelectSingleNode(h3Node, HtmlElementType.Href);
                            string newurl = UrlParser.GetAbsoluteUrl(aNode.Attributes["href"].Value, Url);
                            SearchHtml = Socket.Get(newurl);
                            CYVEREX.Book.Entity.Chapter chp = new CYVEREX.Book.Entity.Chapter();
                            // Entries whose link does not come back as a redirect are dropped. The
                            // redirect target, with the YFSocketRedirect= prefix removed, is
                            // stored as ContentUrl without being resolved further.
                            if (SearchHtml.Contains("YFSocketRedirect"))
                            {
                                string bhtml = SearchHtml.Replace("YFSocketRedirect=", "");
                                chp.ContentUrl = bhtml;
                                chp.BookName = bookName;
                                chp.ChapterName = chapterName;
                                chp.IsChapterListUrl = IsChapterList;
                                chp.Web = myWeb;
                                chp.WebName = myWeb.ChnName;
                                chp.WebId = myWeb.WebId;
                                Chapters.Add(chp);
                            }
                        }
                    }
                }
            }
            return Chapters;
        }
    }
}
