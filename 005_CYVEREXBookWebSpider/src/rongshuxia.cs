/*
 * Spider for the site of kind RongShuXia, built on BaseWenXue. GetPage reads each book block on a
 * listing page into a Book and sets a default column set. GetPagerUrl swaps the page number.
 * DownloadBookDetail fetches the book page, following the socket layer's redirect marker, and
 * fills category, name, author, date, cover, introduction, latest chapter, keywords and summary
 * counts. All elements are found by fixed class names and positions, so a changed layout raises
 * exceptions.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Drawing;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Book.Entity.MyWeb;



namespace CYVEREX.Book.WebSpider
{
    public class rongshuxia : BaseWenXue
    {
        public rongshuxia()
            : base()
        {
            // Kind is fixed here and later copied to book.Kind and passed to SetCategory.
            Kind = BookKind.RongShuXia;
        }
        /// <summary>
        /// 获取第一页
        /// </summary>
        /// <param name="web"></param>
        /// <param name="doc"></param>
        /// <param name="SourceUrl"></param>
        /// <returns></returns>
        public override CYVEREX.Book.Entity.Page GetPage(CYVEREX.Book.Entity.Web web, HtmlAgilityPack.HtmlDocument doc, string SourceUrl)
        {
            if (doc == null) return null;
            // Default columns are set on web before parsing, even when the page then turns out to
            // be null.
            web.BindColumnsTopType = BookAttributeUtils.GetDefaultBookPropertys();
            Page page = new Page();
            HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@class='ntlContent']");
            if (node == null) return null;
            HtmlNodeCollection nodes = node.SelectNodes(".//div[@class='new_booklist']");
            if (nodes == null) return null;
            // There is no catch in this method. A block missing any of the elements below throws
            // NullReferenceException, which reaches the caller.
            for (int i = 0; i < nodes.Count; i++)
            {
                CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
                HtmlNode img = nodes[i].SelectSingleNode(".//div[@class='rs_list_img']");
                book.BookImageUrl = UrlParser.GetAbsoluteUrl(HtmlNodeUtils.SelectSingleNode(img,HtmlElementType.Image).Attributes["src"].Value, SourceUrl);

                HtmlNode a = nodes[i].SelectSingleNode(".//span[@class='rs_list_top_tit']");
                HtmlNode href = HtmlNodeUtils.SelectSingleNode(a,HtmlElementType.Href);
                book.BookUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, SourceUrl);
                book.BookName = href.InnerText;


                a = nodes[i].SelectSingleNode(".//span[@class='grayLink']");
                href = HtmlNodeUtils.SelectSingleNode(a,HtmlElementType.Href);
                book.AuthorName = href.InnerText;

                a = nodes[i].SelectSingleNode(".//div[@class='rs_list_mid']");
                book.Introduction = a.InnerText;

                a = nodes[i].SelectSingleNode(".//div[@class='new_chapter_tit']");
                href = HtmlNodeUtils.SelectSingleNode(a,HtmlElementType.Href);
                book.LastChapterName = href.InnerText;
                book.LastChapterUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, SourceUrl);

                a = nodes[i].SelectSingleNode(".//div[@class='click_update_count']");
                // Fonts are read by position: 1 is monthly clicks, 2 is update text, 4 is word
                // count, so at least five are needed.
                HtmlNodeCollection fonts = a.SelectNodes(".//font");
                if (StringUtils.IsNumber(fonts[1].InnerText))
                    book.MonthClickCount = long.Parse(fonts[1].InnerText);
                if (StringUtils.IsNumber(fonts[4].InnerText))
                    book.WordCount = long.Parse(fonts[4].InnerText);
                // The label prefix is stripped so only the update value remains.
                book.LastUpdate = fonts[2].InnerText.Replace("更新：", "");

                // BookId is the 1-based position on this page, so it starts again at 1 on each
                // page.
                book.BookId = i + 1;
                book.WebName = web.ChnName;
                book.WebId = web.WebId;
                book.Web = web;
                page.Books.Add(book);
            }
            return page;
        }
        /// <summary>
        /// 重写分页
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="sourceUrl"></param>
        /// <returns></returns>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string pattern = "page=[0-9]{1,}";
            MatchCollection matches = Regex.Matches(sourceUrl, pattern);
            // Exactly one "page=N" must match; otherwise the URL is returned unchanged.
            // "list?page=2" with "7" gives "list?page=7".
            if (matches.Count != 1) return sourceUrl;
            string url = sourceUrl.Replace(matches[0].Value, "page=" + pageNumber);
            return url;
        }








        #region 书详情页面

        public override bool DownloadBookDetail(CYVEREX.Book.Entity.Book book)
        {
            // Any failure while reading the required parts returns false; only the summary block
            // at the end has its own catch.
            try
            {
                IResponse response = HttpSocket.Factory.CreateObject(HttpSocketType.AjaxWeb);
                string url = book.BookUrl;
                string temp=response.Get(url);
                // With the redirect marker, the resolved target replaces url and is fetched again,
                // so later relative links resolve against the final address.
                if (temp.Contains("YFSocketRedirect"))
                {
                    string rurl = temp.Replace("YFSocketRedirect=", "");
                    rurl = UrlParser.GetAbsoluteUrl(rurl, url);
                    url = rurl;
                    temp = response.Get(url);
                }
                if (temp.Length <= 0) return false;
                HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(temp);
                book.Kind = Kind;
                // Defaults are applied with the final url before any field is read. VipStatus 1 is
                // preset and may be changed by the summary list below.
                BookUtils.SetDefault(book, url);
                book.VipStatus = 1;
                HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@class='position_book']");
                if (node == null) return false;
                // The breadcrumb needs at least two anchors for the category lookup to work.
                HtmlNodeCollection nodes = node.SelectNodes(".//a");
                //最后第二个a为分类
                BookUtils.SetCategory(book, nodes[nodes.Count - 2], Kind);


                node = doc.DocumentNode.SelectSingleNode(".//div[@class='shortStory']");
                book.BookName = BookDetailParser.GetInfactBookName(node.SelectSingleNode(".//strong").InnerText.Trim());
                HtmlNode a = node.SelectSingleNode(".//a");
                BookUtils.SetAuthorName(book, a);
                // The creation date is the third span in the story block, with its label prefix
                // removed.
                book.CreateDate = node.SelectNodes(".//span")[2].InnerText.Replace("发表时间：", "");

                node = doc.DocumentNode.SelectSingleNode(".//div[@class='description']");
                HtmlNode img = HtmlNodeUtils.SelectSingleNode(node,HtmlElementType.Image);
                // The cover is resolved against book.BookUrl and used both as the source image and
                // as the displayed image.
                book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(img.Attributes["src"].Value, book.BookUrl);
                book.BookImageUrl = book.BookSourceImageUrl;

                HtmlNode intro = node.SelectSingleNode(".//div[@class='summary']");
                HtmlNodeCollection Ps = HtmlNodeUtils.SelectNodes(intro,HtmlElementType.P);
                string strIntro = "";//获取简介
                // Each paragraph is cleaned, indented with two spaces and ended with CRLF.
                for (int i = 0; i < Ps.Count; i++)
                {
                    strIntro += "  " + StringUtils.DeleteBadChar(Ps[i].InnerText) + "\r\n";
                }
                book.Introduction = strIntro;

                // The first dl holds the latest-chapter link and update text. The second dl is
                // passed to SetKeyWord.
                HtmlNodeCollection dls = intro.SelectNodes(".//dl");
                HtmlNode dl = HtmlNodeUtils.SelectSingleNode(dls[0],HtmlElementType.Href);
                book.LastChapterUrl = UrlParser.GetAbsoluteUrl(dl.Attributes["href"].Value, url);
                book.LastChapterName = dl.InnerText;
                book.LastUpdate = StringUtils.DeleteAllSpace((dls[0].SelectSingleNode(".//dd").InnerText.Replace("最新章节：", "")));

                BookUtils.SetKeyWord(book, dls[1]);
                // The chapter list is read from the same page as the details.
                book.ChaptersUrl = book.BookUrl;
                book.ChaptersSourceUrl = book.ChaptersUrl;
                // A failure in the summary list still returns true, keeping every field set before
                // it.
                try
                {
                    node = doc.DocumentNode.SelectSingleNode(".//ul[@id='leftsummary']");
                    HtmlNodeCollection nss = node.SelectNodes(".//li");
                    // The first item containing "VIP作品" sets VipStatus to 1; otherwise it is 2.
                    if (nss[0].InnerHtml.Contains("VIP作品"))
                        book.VipStatus = 1; else book.VipStatus = 2;
                    for (int i = 0; i < nss.Count; i++)
                    {
                        // Labels are matched by substring, so an item containing several labels
                        // runs each matching setter.
                        if (nss[i].InnerText.Contains("收藏"))
                        {
                            BookUtils.SetCollectionCount(book, nss[i]);
                        }
                        if (nss[i].InnerText.Contains("总 字 数"))
                        {
                            BookUtils.SetWordCount(book, nss[i]);
                        }
                        if (nss[i].InnerText.Contains("连载状态"))
                        {
                            string status = nss[i].InnerText.Replace("连载状态：", "");
                            BookUtils.SetStatus(book, status);
                        }
                        if (nss[i].InnerText.Contains("总点击数"))
                        {
                            BookUtils.SetClickCount(book, nss[i]);
                        }
                    }
                }
                catch (Exception ex)
                {

                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion





    }
}
