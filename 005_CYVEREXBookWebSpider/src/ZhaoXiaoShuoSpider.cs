/*
 * Scrapes one novel site. GetPage turns a listing page into Book entries, and DownloadChapter
 * fetches a chapter's text and saves it to disk. Both fetch through the HttpSocket factory's
 * IResponse and parse with HtmlAgilityPack, relying on fixed class names and element positions.
 * GetPage first lets the base class's LoadPage supply a finished page, or else the URL and index
 * to fetch. On index 0, when the web has exactly one top, it also loads the site's category links.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class ZhaoXiaoShuoSpider : BaseZongHe
    {
        #region override
        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="web"></param>
        /// <returns></returns>
        public override Page GetPage(Web web, string typeName, int pageIndex)
        {
            string packurl = "http://www.zhaoxiaoshuo.com/all.php";
            int index = -1;
            // LoadPage may return a Page, which is returned as is, or set index and packurl by
            // ref. An empty URL or a negative index then yields null.
            Page p = LoadPage(web, typeName, pageIndex, ref index, ref packurl);
            // The clamped pageIndex is what gets stored on the page at the end.
            if (pageIndex < 1) pageIndex = 1;
            if (p != null) return p;
            if (packurl.Length <= 0) return null;
            if (index < 0) return null;

            Page page = new Page();
            page.Books = new List<Book>();

            HtmlDocument hDoc = new HtmlDocument();
            IResponse response = HttpSocket.Factory.CreateObject();

            string _httpcontent = response.Get(packurl);
            // An empty response yields null.
            if (_httpcontent.Length <= 0) return null;

            hDoc.LoadHtml(_httpcontent);

            if (index == 0 && web.Tops.Count == 1)
            {
                // The category links come from the second div.ll inside div "content allsub". A
                // missing container throws.
                var tparents = hDoc.DocumentNode.SelectSingleNode(".//div[@class='content allsub']");

                var cls = tparents.SelectNodes(".//div[@class='ll']")[1];
                var tnodes = cls.SelectNodes(HtmlElementType.Href);

                InitTopType(tnodes, web, packurl);

            }


            HtmlNodeCollection wnods = hDoc.DocumentNode.SelectNodes(".//div[@class='top_list']");
            if (wnods == null) return null;

            for (int i = 0; i < wnods.Count; i++)
            {
                Book book = new Book();

                HtmlNode _ihref = wnods[i].SelectSingleNode(".//div[@class='top_list_img ll']");

                // The cover is the first img in the image div, with its src resolved against
                // packurl.
                book.BookImageUrl = UrlParser.GetAbsoluteUrl(_ihref.SelectSingleNode(HtmlElementType.Image).Attributes["src"].Value, packurl);
                HtmlNode _thrfs = wnods[i].SelectSingleNode(".//div[@class='top_list_text ll']");
                HtmlNodeCollection htrs = _thrfs.SelectNodes(HtmlElementType.Href);
                book.BookUrl = UrlParser.GetAbsoluteUrl(htrs[0].Attributes["href"].Value, packurl);

                book.BookName = htrs[0].InnerText;
                // The author is the text between the first and second '|' in the text block, so
                // "name | author | ..." gives "author".
                book.AuthorName = _thrfs.InnerText.Split('|')[1].Trim();
                // The last chapter is the fourth span of the text block's first nested div.
                book.LastChapterName = _thrfs.SelectSingleNode(".//div").SelectNodes(".//span")[3].InnerText;
                // The introduction takes the whole text block, unfiltered.
                book.Introduction = _thrfs.InnerText;
                book.WebName = web.ChnName;
                book.WebId = web.WebId;
                book.Web = web;
                page.Books.Add(book);
            }
            page.PageIndex = pageIndex;
            LoadPageNumbs(page, web, index, packurl, hDoc, pageIndex);
            return page;
        }

        #region override

        /// <summary>
        /// 下载章节
        /// </summary>
        /// <param name="chapter"></param>
        /// <param name="web"></param>
        /// <returns></returns>
        public override bool DownloadChapter(Chapter chapter, Web web)
        {
            HtmlDocument hdoc = new HtmlDocument();
            IResponse response = HttpSocket.Factory.CreateObject();
            string _pageValue = response.Get(chapter.ContentUrl);
            // The status is set to 失败 before any check, so every early false return leaves the
            // chapter marked failed.
            chapter.ChapterStatus = DownloadType.失败;
            // A response containing "YFSocketRedirect" counts as a failure.
            if (_pageValue.Contains("YFSocketRedirect")) return false;
            hdoc.LoadHtml(_pageValue);

            HtmlNodeCollection  scriptcnodes = hdoc.DocumentNode.SelectNodes(".//script");
            if (scriptcnodes == null) return false;

            HtmlNode tempdcontent = null;
            // If several scripts contain the load call, the last one is used.
            for (int j = 0; j < scriptcnodes.Count; j++)
            {
                if (scriptcnodes[j].InnerHtml.Contains("$('#readtext').load"))
                    tempdcontent = scriptcnodes[j];
            }
            if (tempdcontent != null)
            {
                // For example, a script text of load("/x.htm"); gives segment x.htm"); and, after
                // the removals, x.htm, so the URL becomes web.Url + "/x.htm".
                string suburl = tempdcontent.InnerText.Split('/')[1];
                suburl = suburl.Replace(");", "");
                suburl = suburl.Replace("\"", "");
                suburl = web.Url + "/" + suburl;

                // ContentUrl is overwritten with the derived URL before the second request.
                chapter.ContentUrl = suburl;
                _pageValue = response.Get(chapter.ContentUrl);

                // Responses of 20 characters or fewer, or with no <p> elements, fail.
                if (_pageValue.Length > 20)
                {
                    string _chaptertext = "";
                    hdoc.LoadHtml(_pageValue);
                    HtmlNodeCollection pcontents = hdoc.DocumentNode.SelectNodes(HtmlElementType.P);
                    if (pcontents != null)
                    {
                        // Each paragraph's text ends with "\r\n", one per line.
                        for (int i = 0; i < pcontents.Count; i++) _chaptertext += pcontents[i].InnerText + "\r\n";
                        chapter.ChapterStatus = DownloadType.成功;
                        // The directory is created on demand, and the file is named ChapterId plus
                        // ChapterSuffixName.
                        Directory.CreateDirectory(chapter.LocalHostPath);
                        string path = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                        File.WriteAllText(path, _chaptertext);

                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #endregion
    }
}
