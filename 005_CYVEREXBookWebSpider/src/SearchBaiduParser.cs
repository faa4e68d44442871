/*
 * Searches the web search engine for a book and chapter name and turns matching results into
 * Chapter entries tied to sites from the update site list. Search builds the results address for a
 * page number, fetches and parses it with HtmlAgilityPack, then for each result checks the title
 * and abstract for the book and chapter keywords, derives a site keyword from the shown host and
 * looks it up in WebSysUpdateCollection.SysUpdateWebs. Every kept result costs one more request,
 * made to learn the address behind the result link. A missing results area or no match gives an
 * empty collection, never null.
 */
using System;
using System.Web;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
//百度 搜索
namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// Looks up chapter pages through the Baidu web search and keeps hits whose site is a known
    /// update web.
    /// </summary>
    public class SearchBaiduParser : ISearchWeb
    {
        public ChapterCollection Search(Entity.Book book, Chapter chapter, int pn = 0)
        {
            string bookName = book.BookName;
            string chapterName = chapter.ChapterName;
            ChapterCollection chapters = new ChapterCollection();
            // The book and chapter names are joined by a space and URL-encoded as UTF-8 to agree
            // with ie=utf-8 in the query.
            string k = HttpUtility.UrlEncode(bookName + " " + chapterName, System.Text.Encoding.UTF8);
            // Example: pn 3 gives &pn=20, while pn 0, 1 or a negative value all give the first
            // page.
            string url = "";
            // Page 0 and 1 ask for the first results page; later pages skip ten results a page.
            if (pn <= 1)
                url = "http://www.baidu.com/s?ie=utf-8&wd=" + k;
            else
                url = "http://www.baidu.com/s?ie=utf-8&wd=" + k + "&pn=" + ((pn - 1) * 10);
            HtmlDocument doc = new HtmlDocument();
            IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
            // Whatever text comes back is parsed; without a content_left block the result is an
            // empty collection.
            string html = res.Get(url);
            doc.LoadHtml(html);
            HtmlNode content = doc.DocumentNode.SelectSingleNode(".//div[@id='content_left']");
            if (content == null)
                return chapters;
            HtmlNodeCollection results = content.SelectNodes(".//div[contains(@class,'result')]");
            if (results == null)
                return chapters;
            string chapterKeyWord = chapter.KeyWork;
            // The book name and the result texts all pass through MatchTextUtils.ChnNumWord, so
            // they are compared in one form; chapter.KeyWork is used as given.
            string bookKeyWord = MatchTextUtils.ChnNumWord(bookName);
            for (int i = 0; i < results.Count; i++)
            {
                HtmlNode h3 = results[i].SelectSingleNode(".//h3");
                HtmlNode abs = results[i].SelectSingleNode(".//div[contains(@class,'c-abstract')]");
                HtmlNode cite = results[i].SelectSingleNode(".//*[contains(@class,'c-showurl')]");
                // A result without a title or a shown address is skipped; a missing abstract
                // counts as empty text.
                if (h3 == null || cite == null)
                    continue;
                HtmlNode a = HtmlNodeUtils.SelectSingleNode(h3, HtmlElementType.Href);
                if (a == null)
                    continue;
                string titleContent = MatchTextUtils.ChnNumWord(h3.InnerText);
                string absContent = abs == null ? "" : MatchTextUtils.ChnNumWord(abs.InnerText);
                bool isMatch = false;
                bool isChapterList = false;
                // A hit in the title is the chapter page itself; a hit only in the abstract marks
                // the link as a chapter list.
                if (titleContent.Contains(bookKeyWord) && titleContent.Contains(chapterKeyWord))
                {
                    isMatch = true;
                    isChapterList = false;
                }
                else if (absContent.Contains(bookKeyWord) && absContent.Contains(chapterKeyWord))
                {
                    isMatch = true;
                    isChapterList = true;
                }
                if (!isMatch)
                    continue;
                string[] hosts = cite.InnerText.Split('.');
                if (hosts.Length < 2)
                    continue;
                string key = "";
                if (hosts[0].ToLower().Contains("www"))
                    key = hosts[1].Trim().ToLower();
                else
                    key = StringUtils.DeleteAllSpace(hosts[0].Trim().ToLower());
                // Exact match on KeyWord; a host whose site is not in the update list is dropped.
                Web web = WebSysUpdateCollection.SysUpdateWebs.Find(b => b.KeyWord == key);
                if (web == null)
                    continue;
                // Result links go through the engine's redirect; the target is the chapter address.
                string link = UrlParser.GetAbsoluteUrl(a.Attributes["href"].Value.Replace("&amp;", "&"), url);
                // A fresh response object is made for each followed link.
                res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
                string page = res.Get(link);
                // When the answer carries the redirect marker, the marker is removed and the rest
                // resolved against the result link; otherwise the result link itself is kept.
                if (page.Contains("YFSocketRedirect"))
                    link = UrlParser.GetAbsoluteUrl(page.Replace("YFSocketRedirect=", ""), link);
                Chapter c = new Chapter();
                c.ContentUrl = link;
                c.BookName = bookName;
                c.ChapterName = chapterName;
                c.IsChapterListUrl = isChapterList;
                c.Web = web;
                // The chapter's WebName takes the site's ChnName, while Web and WebId tie the
                // chapter to the matched site.
                c.WebName = web.ChnName;
                c.WebId = web.WebId;
                chapters.Add(c);
            }
            return chapters;
        }
    }
}
