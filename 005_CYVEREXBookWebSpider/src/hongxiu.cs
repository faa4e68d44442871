/*
 * Reads book lists, book details, chapter lists and chapter text from one site's HTML. The methods
 * pass data through the Book and Chapter objects: DownloadBookDetail sets ChaptersUrl, which
 * DownloadChapters fetches to build chapters with ContentUrl and a LocalHostPath under the book's
 * folder, and DownloadChapter then saves a chapter's text to a file in that folder. GetPage parses
 * list pages and fills web.BindColumnsTopType from GetDefaultBookPropertys on first use; Search is
 * handed to SearchParser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYVEREX.Book.Entity;
 
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using System.IO;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class hongxiu : WebBook   
    {
        public hongxiu()
        { 
            // Kind is copied to each book and passed to BookUtils.SetCategory in
            // DownloadBookDetail.
            Kind = BookType.XuanHuan;
        }

        public override BookCollection Search(Web web, string bookName)
        {
            return SearchParser.Search(web, bookName);
        }

        /// <summary>
        /// Rewrites the page number in a URL segment ending in "_order3.html": with pageNumber "2",
        /// "5_order3.html" becomes "2_order3.html". Unless exactly one match is found, the URL is
        /// returned unchanged.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string regex = "[0-9]{1,}_order3.html";

            MatchCollection mcs = Regex.Matches(sourceUrl, regex);
            if (mcs.Count != 1)
                return sourceUrl;

            // Replace changes every occurrence of the matched text in the URL.
            string url = sourceUrl.Replace(mcs[0].Value, pageNumber + "_order3.html");
            return url;
        }


        /// <summary>
        /// Builds four columns (BookName, WordCount, ClickCount, CollectionCount) with display
        /// captions; GetPage assigns them to a Web that has none.
        /// </summary>
        public List<BookAttribute> GetDefaultBookPropertys()
        {
            Book book = new Book();

            List<BookAttribute> lstProperty = new List<BookAttribute>();

            BookAttribute bp = new BookAttribute();



            bp = new BookAttribute();
            bp.PropertyName = "BookName";
            bp.Caption = "小说名称";
            lstProperty.Add(bp);

            bp = new BookAttribute();
            bp.PropertyName = "WordCount";
            bp.Caption = "字数";
            lstProperty.Add(bp);

            bp = new BookAttribute();
            bp.PropertyName = "ClickCount";
            bp.Caption = "总点击";
            lstProperty.Add(bp);
            bp = new BookAttribute();
            bp.PropertyName = "CollectionCount";
            bp.Caption = "收藏";
            lstProperty.Add(bp);



            return lstProperty;
        }

        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            // Filled only when null, so a list already set on the shared Web object is kept.
            if (web.BindColumnsTopType == null)
                web.BindColumnsTopType = GetDefaultBookPropertys();

            if (doc == null)
                return null;

            // Returns null when the BookList ul or its li items are missing.
            HtmlNode nodeLibrary = doc.DocumentNode.SelectSingleNode(".//ul[@id='BookList']");
            if (nodeLibrary == null)
                return null;

            HtmlNodeCollection nodeLibraryColl = nodeLibrary.SelectNodes(".//li");
            if (nodeLibraryColl == null || nodeLibraryColl.Count <= 0)
                return null;
            Page page = new Page();



            Book book = new Book();
            // Any exception in the outer block, such as an li without the pic link or image,
            // discards the whole page and returns null.
            try
            {
                for (int i = 0; i < nodeLibraryColl.Count; i++)
                {
                    book = new Book();
                    book.Web = web;
                    HtmlNode nodeLeft = nodeLibraryColl[i].SelectSingleNode(".//div[@class='pic']");
                    HtmlNode nodeRight;
                    HtmlNode nodeOfContain;

                    nodeOfContain = HtmlNodeUtils.SelectSingleNode(nodeLeft, HtmlElementType.Href);
                    book.BookName = nodeOfContain.Attributes["title"].Value;
                    book.BookName = BookDetailParser.GetInfactBookName(book.BookName);
                    book.BookUrl = UrlParser.GetAbsoluteUrl(nodeOfContain.Attributes["href"].Value, SourceUrl);

                    // The image src is stored as found, without resolving it against SourceUrl.
                    book.BookImageUrl = HtmlNodeUtils.SelectSingleNode(nodeLeft, HtmlElementType.Image).Attributes["src"].Value;
                    // Counts and status are optional: a failure here leaves the remaining fields
                    // unset but the book is still added. Spans are positional: 0 word count via
                    // GetBookCountValue, 1 clicks, 2 collections, the last two read with
                    // long.Parse, which throws on text that is not a plain integer.
                    try
                    {
                        nodeLeft = nodeLibraryColl[i].SelectSingleNode(".//div[@class='num']");
                        HtmlNodeCollection nodesOfContain = nodeLeft.SelectNodes(".//span");
                        long val = BookAttributeUtils.GetBookCountValue(nodesOfContain[0].InnerText);
                        book.WordCount = val;
                        book.ClickCount = long.Parse(nodesOfContain[1].InnerText);
                        book.CollectionCount = long.Parse(nodesOfContain[2].InnerText);

                        nodeRight = nodeLibraryColl[i].SelectSingleNode(".//dl");
                        BookUtils.SetStatus(book, nodeRight.SelectSingleNode(".//i"));
                    }
                    catch (Exception ex33)
                    {
                    }
                    // BookId is the 1-based position of the item on this page.
                    book.BookId = i + 1;

                    
                    page.Books.Add(book);
                }

            }
            catch (Exception ee)
            {
                return null;
            }



            return page;

        }

        /// <summary>
        /// Fetches chapter.ContentUrl, joins the text of each p element in div#htmlContent and
        /// writes it to LocalHostPath + ChapterId + EntityConst.ChapterSuffixName, so LocalHostPath
        /// must end with a separator, as DownloadChapters builds it. Returns false on an empty
        /// response, missing content, no paragraphs or any exception.
        /// </summary>
        public override bool DownloadChapter(Chapter chapter, Web web)
        {
            string strContent = "";
            string url = chapter.ContentUrl;

            HttpRequest open = new HttpRequest();
            string sourceCode = open.Get(url);
            HtmlDocument doc = new HtmlDocument();
            if (sourceCode.Length <= 0)
                return false;

            try
            {
                doc.LoadHtml(sourceCode);
                HtmlNode nodeContent = doc.DocumentNode.SelectSingleNode(".//div[@id='htmlContent']");
                if (nodeContent == null)
                    return false;

                if (!Directory.Exists(chapter.LocalHostPath))//创建书本位置文件夹
                    Directory.CreateDirectory(chapter.LocalHostPath);

                HtmlNodeCollection nodeCollP = HtmlNodeUtils.SelectNodes(nodeContent, HtmlElementType.P);
                if (nodeCollP == null || nodeCollP.Count <= 0)
                    return false;

                for (int i = 0; i < nodeCollP.Count; i++)
                {
                    // Each paragraph becomes one line indented by four spaces: paragraphs "a" and
                    // "b" give "    a\r\n    b\r\n".
                    strContent += "    " + nodeCollP[i].InnerText + "\r\n";
                }



                // Clean-up order: HTML codes and br/p are replaced, repeated empty lines removed
                // and backslashes turned into spaces; StringUtils.DecodeString runs only when
                // MatchTextUtils.JingAndCount returns more than 3.
                strContent = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(strContent);

                strContent = StringUtils.DeleteRepeatEmptyLine(strContent);
                strContent = strContent.Replace("\\", " ");
                if (MatchTextUtils.JingAndCount(strContent) > 3)
                    strContent = StringUtils.DecodeString(strContent);
                chapter.ChapterStatus = DownloadType.下载完成;
                Directory.CreateDirectory(chapter.LocalHostPath);
                string filePath = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                File.WriteAllText(filePath, strContent);
                return true;
            }
            catch (Exception ee)
            {
                return false;
            }

        }

        /// <summary>
        /// Reads the chapter list from div#htmlList on book.ChaptersUrl as UTF-8; an empty
        /// response, a missing list or no links give an empty collection.
        /// </summary>
        public override ChapterCollection DownloadChapters(Book book)
        {

            string url = book.ChaptersUrl;
            HttpRequest open = new HttpRequest();
            open.DefaultEncoding = Encoding.UTF8;
            string sourceCode = open.Get(url);
            ChapterCollection chapterCollection = new ChapterCollection();

            if (sourceCode.Length <= 0)
                return chapterCollection;

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(sourceCode);
            HtmlNode htmlNode = doc.DocumentNode.SelectSingleNode(".//div[@id='htmlList']");
            if (htmlNode == null)
                return chapterCollection;

            HtmlNodeCollection nodecoll = htmlNode.SelectNodes(".//a");

            if (nodecoll == null)
                return chapterCollection;


            for (int i = 0; i < nodecoll.Count; i++)
            {
                string chapterName = nodecoll[i].InnerText.ToLower();
                string chapterUrl = "";
                // The link address comes from href, or from a hre attribute when href is absent;
                // links with neither are skipped.
                if (nodecoll[i].Attributes["href"] != null)
                    chapterUrl = UrlParser.GetAbsoluteUrl(nodecoll[i].Attributes["href"].Value, url);
                else if (nodecoll[i].Attributes["hre"] != null)
                {
                    chapterUrl = UrlParser.GetAbsoluteUrl(nodecoll[i].Attributes["hre"].Value, url);
                }
                // Links with an empty name or a name containing 分卷 are skipped.
                if (chapterUrl.Length > 0 && chapterName.Length > 0 && (!chapterName.Contains("分卷")))
                {
                    Chapter chapter = new Chapter();
                    // The name is cleaned with ReplaceHtmlSpeicalCode and DeleteAllLine, and angle
                    // brackets become parentheses.
                    string chn= StringUtils.DeleteAllLine(MatchTextUtils.ReplaceHtmlSpeicalCode(chapterName));
                    chn = chn.Replace("<", "(");
                    chn = chn.Replace(">", ")");

                    chapter.ChapterName = chn;
                    ChapterUtils.GetKeyWord(chapter);
                    // If an earlier chapter already has the same KeyWork, this one uses ChnNumWord
                    // of its whole name instead; that new value is not checked again for
                    // duplicates.
                    int ind = chapterCollection.FindIndex(delegate(Chapter b) { return b.KeyWork == chapter.KeyWork; });
                    if (ind >= 0)
                        chapter.KeyWork = MatchTextUtils.ChnNumWord(chapter.ChapterName);
                    // Seq is taken from the lowercased link text before cleaning.
                    chapter.Seq = ChapterListParser.GetChapterNumber(chapterName);
                    // ChapterId and Index follow the anchor position, counting skipped links: with
                    // anchors 0, 1, 2 and anchor 1 skipped, the chapters get ChapterId 1 and 3.
                    chapter.ChapterId = i + 1;
                    chapter.Index = i;
                    chapter.ContentUrl = chapterUrl;
                    chapter.InFactUrl = chapterUrl;
                    chapter.SourceUrl = chapterUrl;
                    chapter.ChapterStatus = DownloadType.未下载;
                    // Each book gets its own folder named by BookId under book.LocalHostPath; the
                    // trailing backslash lets DownloadChapter append the file name directly.
                    chapter.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
                    chapter.WebName = book.WebName;
                    chapter.WebId = book.WebId;
                    chapterCollection.Add(chapter);
                }
            }



            return chapterCollection;
        }

        /// <summary>
        /// Fills a book from its detail page: site defaults, category, VIP flag, cover, completion
        /// status, chapter-list URL, introduction and author. A missing node throws inside the try
        /// and gives false, but fields already set on the book remain.
        /// </summary>
        public override bool DownloadBookDetail(Book book)
        {
            try
            {
                string url = book.BookUrl;
                HttpSocket.HttpRequest socket = new HttpRequest();
                socket.DefaultEncoding = Encoding.UTF8;
                string sourceCode = socket.Get(url);
                if (sourceCode.Length <= 0)
                    return false;

                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(sourceCode);


                BookUtils.SetDefault(book, url);// 设置类型，主页等信息
                book.Kind = this.Kind;
                HtmlNode nodeWrap = doc.DocumentNode.SelectSingleNode(".//div[@class='wrapper_src']");

                HtmlNodeCollection nodeCategorys = nodeWrap.SelectSingleNode(".//div[@class='src']").SelectNodes(".//a");
                // The last link in div.src is used as the category.
                BookUtils.SetCategory(book, nodeCategorys[nodeCategorys.Count - 1], this.Kind);


                HtmlNode nodeVip = nodeWrap.SelectSingleNode(".//font[@id='htmltitlevip']");

                // VipStatus is 1 when font#htmltitlevip is present, otherwise 2.
                if (nodeVip != null)
                    book.VipStatus = 1;
                else
                    book.VipStatus = 2;

                nodeWrap = doc.DocumentNode.SelectSingleNode(".//div[@id='left']");
                HtmlNode nodeOfContain = HtmlNodeUtils.SelectSingleNode(nodeWrap, HtmlElementType.Image);
                book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(nodeOfContain.Attributes["src"].Value
                    , book.BookUrl);
                book.BookImageUrl = book.BookSourceImageUrl;



                nodeOfContain = nodeWrap.SelectSingleNode(".//p[@id='htmlquanben']");
                BookUtils.SetStatus(book, nodeOfContain);// 完成状态



                nodeOfContain = doc.DocumentNode.SelectSingleNode(".//div[@class='readbtn']");
                string chapterUrl = HtmlNodeUtils.SelectSingleNode(nodeOfContain, HtmlElementType.Href).Attributes["href"].Value;
                // The read button's link becomes both ChaptersSourceUrl and ChaptersUrl;
                // DownloadChapters reads ChaptersUrl.
                book.ChaptersSourceUrl = UrlParser.GetAbsoluteUrl(chapterUrl, book.BookUrl);
                book.ChaptersUrl = book.ChaptersSourceUrl;

                nodeOfContain = doc.DocumentNode.SelectSingleNode(".//h3[@id='htmljiashao']");
                // Anchor elements and their text are removed from the introduction HTML; the
                // non-greedy match stops at the first closing tag after each opening tag.
                string introduction = Regex.Replace(nodeOfContain.InnerHtml
                    , "<a[^>]*?>.*?</a>",
                    "", RegexOptions.IgnoreCase);

                BookUtils.SetIntroduction(book, introduction);

                nodeOfContain = doc.DocumentNode.SelectSingleNode(".//a[@id='htmlzuozhe']");
                BookUtils.SetAuthorName(book, nodeOfContain);
                return true;
            }
            catch (Exception exx)
            {
                return false;
            }

        }


    }
}
