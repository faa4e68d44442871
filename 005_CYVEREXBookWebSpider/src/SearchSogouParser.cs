/*
 * Queries Sogou web search for a book and chapter and turns matching results into Chapter entries
 * that point at known sites. Search builds the query URL, loads the results page with a fixed
 * cookie and walks each div.rb result. A result is kept when its title, or else its div.ft text,
 * contains both the book key word and chapter.KeyWork, so KeyWork must already be set, for example
 * by ChapterUtils.GetKeyWord. The host in the cite text is reduced to a key and looked up in
 * WebSysUpdateCollection.SysUpdateWebs; results whose key has no entry there are dropped.
 */
using System;
using System.Linq;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;

using HtmlAgilityPack;
using CYVEREX.Utilities;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class SearchSogouParser : ISearchWeb
    {

        public ChapterCollection Search(Book book, Chapter chapter, int pn=0)
        {
            string bookName = book.BookName;
            string chapterName = chapter.ChapterName;

            string cookie = "SUID=<SUID>; SUV=<SUV>; SSUID=<SSUID>; PHPSESSID=<PHPSESSID>";
            ChapterCollection chapterColl = new ChapterCollection();
            string k = bookName + " " + chapterName;
            string url = "";
            // A pn of 0 or 1 requests the first page with book and chapter joined by a space;
            // larger values add page=pn and join them with '+'.
            if (pn <= 1)
                url = "http://www.sogou.com/web?query=" + k;
            else
                url = "http://www.sogou.com/web?query=" + bookName + "+" + chapterName + "&page=" + pn +
                    "&w=01029901&p=40040100&dr=1&dp=1";

            HtmlDocument doc = new HtmlDocument();
            SocketRequest open = new SocketRequest();
            open.Cookie = cookie;
            string sourceCode = open.Get(url);
            doc.LoadHtml(sourceCode);
            // Without a results container or any div.rb result, the empty collection is returned.
            HtmlNode resultNode = doc.DocumentNode.SelectSingleNode(".//div[@class='results']");
            if (resultNode == null)
                return chapterColl;

            HtmlNodeCollection chapters = resultNode.SelectNodes(".//div[@class='rb']");
            if (chapters == null)
                return chapterColl;
            string target = chapter.KeyWork;
            string bookKeyWord = MatchTextUtils.ChnNumWord(bookName);
            for (int i = 0; i < chapters.Count; i++)
            {

                HtmlNode title = HtmlNodeUtils.SelectSingleNode(chapters[i], HtmlElementType.Href);
                HtmlNode article = chapters[i].SelectSingleNode(".//div[@class='fb']");
                HtmlNode div = chapters[i].SelectSingleNode(".//div[@class='ft']");

                // A result whose link has no em element ends the whole scan, so later results are
                // not examined; the same break applies below to a missing div.fb or cite.
                HtmlNodeCollection emColl = title.SelectNodes(".//em");
                if (emColl == null)
                {
                    break;
                }
                string articleTitle = title.InnerText;

                // Removes these comment markers from the link text before it is compared.
                articleTitle = articleTitle.Replace("<!--red_beg-->", "");
                articleTitle = articleTitle.Replace("<!--red_end-->", "");
                articleTitle = articleTitle.Replace("<!--awbg0-->", "");

                if (title == null || article == null)
                {
                    break;
                }
                article = article.SelectSingleNode(".//cite");
                if (article == null)
                {
                    break;
                }
                string titleContent = MatchTextUtils.ChnNumWord(title.InnerText);

                bool chapterOk = false;
                bool isUrl = false;
                articleTitle = MatchTextUtils.ChnNumWord(articleTitle);
                // Title match: the title must pass MuchCharCount against the book key word with a
                // threshold of 1 and contain the chapter key word; such a hit is treated as a
                // direct content link (isUrl false).
                if (StringUtils.MuchCharCount(articleTitle, bookKeyWord, 1) && articleTitle.Contains(target))
                {
                    chapterOk = true;
                    isUrl = false;
                }
                else
                {
                    // Otherwise the div.ft text must contain both key words; such a hit is marked
                    // as a chapter-list URL.
                    if (div != null)
                    {
                        string divContent = MatchTextUtils.ChnNumWord(div.InnerText);
                        if (divContent.Contains(bookKeyWord) && divContent.Contains(target))
                        {
                            chapterOk = true;
                            isUrl = true;
                        }
                    }

                }

                if (chapterOk)
                {
                    string[] urls = article.InnerText.Split('.');
                    if (urls != null && urls.Length >= 2)
                    {
                        string key = "";
                        if (urls[0].ToLower().Contains("www"))
                        {
                            key = urls[1].Trim().ToLower();
                        }
                        else
                        {
                            key = StringUtils.DeleteAllSpace(urls[0].Trim().ToLower());
                        }
                        Web web = WebSysUpdateCollection.SysUpdateWebs.Find(delegate(Web b) { return b.KeyWord == key; });
                        if (web != null)
                        {
                            Chapter c = new Chapter();
                            // The chapter keeps the searched chapter name rather than the result
                            // title, and &amp; in the href is turned back into '&'.
                            c.ContentUrl = title.Attributes["href"].Value.Replace("&amp;", "&");

                            c.BookName = bookName;
                            
                            c.ChapterName = chapterName;
                            c.IsChapterListUrl = isUrl;
                            c.Web = web;
                            c.WebName = web.ChnName;
                            c.WebId = web.WebId;
                            chapterColl.Add(c);
                        }
                    }
                }


            }

            

            return chapterColl;
        }
    }
}
