/*
 * Scrapes novel listings, book detail pages, chapter lists and chapter text from several book
 * sites into Book, Page and Chapter entities, with one class per site overriding the base spider's
 * methods. GetPage turns a listing HtmlDocument into a Page of Books, and GetPagerUrl rewrites the
 * listing URL for another page number. DownloadBookDetail fetches a book's own page to fill in
 * category, cover, introduction and the chapter-list URL, which DownloadChapters and
 * DownloadChapter then use to fetch chapters and write their text under the book's LocalHostPath.
 * The Kind set in each constructor and web.BindColumnsTopType set by GetPage are the state these
 * steps share. TitleParser finds the header row of a listing table by matching short leaf texts
 * against known attribute keywords, so that a Web can be bound to the columns the page actually
 * shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;

using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    /// <summary>
    /// 爱范书网站
    /// </summary>
    public class ifanshu : BaseWenXue
    {
        /// <summary>
        /// Builds the three column bindings BookName, AuthorName and Introduction, in that order,
        /// each with a Chinese caption; GetPage uses them when the Web has no binding yet.
        /// </summary>
        public List<BookAttribute> GetDefaultBookPropertys()
        {
            Book book = new Book();

            List<BookAttribute> BackColumnList = new List<BookAttribute>();
            BookAttribute column = new BookAttribute();
            column = new BookAttribute();
            column.PropertyName = "BookName";
            column.Caption = "小说名称";
            BackColumnList.Add(column);


            column = new BookAttribute();
            column.PropertyName = "AuthorName";
            column.Caption = "作者";
            BackColumnList.Add(column);

            column = new BookAttribute();
            column.PropertyName = "Introduction";
            column.Caption = "简介";
            BackColumnList.Add(column);    
             
            return BackColumnList;
        }


        /// <summary>
        /// Each li under the ul with class pagepic becomes one Book; null is returned when either
        /// the list or its items are missing, so callers get null rather than an empty Page.
        /// </summary>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            // Only fills the binding when it is null, so a binding already set on the Web is kept.
            if (web.BindColumnsTopType == null) web.BindColumnsTopType = GetDefaultBookPropertys();

            Page column = new Page();
            HtmlNode node = doc.DocumentNode.SelectSingleNode(".//ul[@class='pagepic']");
             if (node == null) return null;

            HtmlNodeCollection lstLi = node.SelectNodes(".//li");
            if (lstLi == null) return null;

            for (int l = 0; l < lstLi.Count; l++)
            {
                Book entity = new Book();
               
                // The cover image is optional: BookImageUrl stays unset when the item has no image
                // or the image has no src.
                HtmlNode iNode = HtmlNodeUtils.SelectSingleNode(lstLi[l], HtmlElementType.Image);             
                if (iNode != null && iNode.Attributes["src"] != null)
                    entity.BookImageUrl = UrlParser.GetAbsoluteUrl(iNode.Attributes["src"].Value, SourceUrl);

                // The title link inside the item's h4 supplies both the detail URL, resolved
                // against the listing URL, and the book name.
                HtmlNode h4 = lstLi[l].SelectSingleNode(".//h4");
                HtmlNode href = HtmlNodeUtils.SelectSingleNode(h4, HtmlElementType.Href);
                entity.BookUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value , SourceUrl);
               entity.BookName = href.InnerText;  

                // The author is optional and comes from the link inside the h5, if both exist.
                h4 = lstLi[l].SelectSingleNode(".//h5");
                if (h4 != null)
                {
                    href = HtmlNodeUtils.SelectSingleNode(h4, HtmlElementType.Href);
                    if (href != null)
                    {
                        entity.AuthorName = href.InnerText;
                    }
                }

                 // The introduction is the text of the item's p element.
                 h4 = HtmlNodeUtils.SelectSingleNode(lstLi[l], HtmlElementType.P);
                 entity.Introduction = h4.InnerText;

                entity.WebName = web.ChnName;
                entity.WebId = web.WebId;

                // BookId is the 1-based position of the li on this page, so the third item gets 3
                // and numbering restarts on every page.
                entity.BookId = l + 1;
                entity.Web = web;
                column.Books.Add(entity);
            }

            return column;
        }

        /// <summary>
        /// Rewrites the single index_N part of the URL; for example, a URL ending in index_12.html
        /// with pageNumber "3" becomes one ending in index_3.html.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string pattern = @"index_[0-9]{1,}";

            MatchCollection matches = Regex.Matches(sourceUrl, pattern);

            // With no match, or with index_N appearing more than once, the URL is returned
            // unchanged, so every page number maps to the same page.
            if (matches.Count != 1) return sourceUrl;

            string pagerUrl = sourceUrl.Replace(matches[0].Value, "index_" + pageNumber);

            return pagerUrl;
        }
         
        /// <summary>
        /// Fetches the book page, follows at most one redirect marker, then fills category, cover,
        /// author, level, keywords, introduction and chapter-list URL. Any exception returns false,
        /// and fields set before the exception stay on the book.
        /// </summary>
        public override bool DownloadBookDetail(Book book)
        {
            try
            {
                IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.WebRequest);
                string url = book.BookUrl;

                string sourceHtml = response.Get(url);

                // A body containing YFSocketRedirect is treated as "YFSocketRedirect=<target>":
                // the prefix is removed, the rest is resolved against the current URL and fetched
                // once. A second marker in that response is not followed.
                if (sourceHtml.Contains("YFSocketRedirect"))
                {
                    string redirect = sourceHtml.Replace("YFSocketRedirect=", "");

                    redirect = UrlParser.GetAbsoluteUrl(redirect, url);

                    // url is updated so that SetDefault below receives the final address rather
                    // than the first one.
                    url = redirect;

                    sourceHtml = response.Get(url);
                }

                if (sourceHtml.Length <= 0) return false;

                HtmlDocument doc = new HtmlDocument();

                doc.LoadHtml(sourceHtml);               

                // If the title block is missing, false is returned before any book field is
                // changed.
                HtmlNode div = doc.DocumentNode.SelectSingleNode(".//div[@class='booktit2 box2_l lt']");
                if (div == null) return false;

                HtmlNodeCollection href = div.SelectNodes(".//a");

                book.Kind = Kind;
                // Every book from this site is stored with VipStatus 1 and the spider's Kind.
                book.VipStatus = 1;

                BookUtils.SetDefault(book, url);

                // The category comes from the last link in the title block; with three links this
                // is href[2].
                BookUtils.SetCategory(book, href[href.Count - 1], Kind);


                // This block holds the cover image and the info paragraphs read below.
                div = doc.DocumentNode.SelectSingleNode(".//div[@class='booktxt2 box2_l lt']");

   

                HtmlNode iSrc = HtmlNodeUtils.SelectSingleNode(div, HtmlElementType.Image);

                // The cover is resolved against BookUrl, not against a redirected url.
                book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(iSrc.Attributes["src"].Value, book.BookUrl);
                book.BookImageUrl = book.BookSourceImageUrl;
    

                // The paragraphs are read by position: p[0] holds the level inside big, p[1] the
                // author link, p[2] the keywords.
                HtmlNodeCollection p = HtmlNodeUtils.SelectNodes(div, HtmlElementType.P);

                HtmlNode h = p[1].SelectSingleNode(".//a");

                BookUtils.SetAuthorName(book,  h);

                string say = p[0].SelectSingleNode(".//big").InnerText;

                // Line breaks, spaces and dots are removed before the numeric test, so " 8.5 "
                // becomes "85", and Lev is set to 85 if StringUtils.IsNumber accepts it.
                say = StringUtils.DeleteAllSpace (StringUtils.DeleteAllLine( say));

                say = say.Replace(".", "");

               // When the text is not numeric, Lev keeps its earlier value.
               if(StringUtils.IsNumber(say.ToString()))
                book.Lev = int.Parse(say);


                BookUtils.SetKeyWord (book, p[2]);

                //简介
                HtmlNodeCollection bookCollection = doc.DocumentNode.SelectNodes(".//div[@class='booktxt2a box2_l lt mtop20']");

                // The first div with this class holds the introduction and the second holds the
                // chapter-list link.
                BookUtils.SetIntroduction(book, bookCollection[0]);

                //目录

                string u2 = HtmlNodeUtils.SelectSingleNode(bookCollection[1], HtmlElementType.Href).Attributes["href"].Value;

                // The chapter-list URL is the first link in the second block, resolved against
                // BookUrl; ChaptersSourceUrl is given the same value.
                book.ChaptersUrl = UrlParser.GetAbsoluteUrl(u2, book.BookUrl);
                book.ChaptersSourceUrl = book.ChaptersUrl;

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }
         
    }

    /// <summary>
    /// Only the chapter list is parsed here; the other steps come from WebBook.
    /// </summary>
    public class jjwxc : WebBook 
    {
 
        /// <summary>
        /// Reads book.ChaptersUrl, finds the table with id oneboolt and treats each div styled
        /// float:left as a possible chapter. An empty body, missing table or missing divs gives an
        /// empty collection, not null.
        /// </summary>
        public override ChapterCollection DownloadChapters(Book book)
        {
            ChapterCollection BackColumnList = new ChapterCollection();

            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.WebRequest);
            string sourceUrl = book.ChaptersUrl;

            string sourceHtml = response.Get(book.ChaptersUrl);

            if (sourceHtml.Length <= 0)
                return BackColumnList;
        
            HtmlDocument HtmlDoc = new HtmlDocument();

            HtmlDoc.LoadHtml(sourceHtml);

            HtmlNode div = HtmlDoc.DocumentNode.SelectSingleNode(".//table[@id='oneboolt']");

            if (div == null) return BackColumnList;

            HtmlNodeCollection divColl = div.SelectNodes(".//div[@style='float:left']");

            if (divColl == null) return BackColumnList;

            // n counts only chapters that are kept, so entries that are skipped use up no number.
            int n = 1;

            for (int i = 0; i < divColl.Count; i++)
            {

                HtmlNode href = HtmlNodeUtils.SelectSingleNode(divColl[i], HtmlElementType.Href);
                // Divs without a link are skipped.
                if (href == null) continue;

                string name = href.InnerText;

                // Links are resolved against the chapter-list URL; an empty result is skipped on
                // the next line.
                string Url = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, sourceUrl);

                if (Url.Length <= 0) continue;

                // Entries whose link text contains 分卷 are skipped and get no number; for the divs
                // chapter, 分卷 entry, chapter the IDs become 1 and 2.
                if(name.Contains("分卷"))
                    continue;

                Chapter ce = new Chapter();

                ce.ChapterName = name;

                // Called after ChapterName is set, with the new chapter.
                ChapterUtils.GetKeyWord(ce);

                ce.ChapterId = n;
                // ChapterId and Index share the same running number.
                ce.Index = n;
                ce.ContentUrl = Url;
                // Each new chapter starts as Waiting until its content is downloaded.
                ce.ChapterStatus = DownloadType.Waiting;
                // Chapters go in a per-book folder; with LocalHostPath "D:\Books\" and BookId 7
                // the path is "D:\Books\7\".
                ce.LocalHostPath = book.LocalHostPath + book.BookId + "\\";

                BackColumnList.Add(ce);

                n++;
            }

            return BackColumnList;
        }


    }


    public class cc222 : WebBook
    {
        public cc222()
        {
            // Kind 3 is copied onto each book in DownloadBookDetail.
            Kind = 3;
        }

        /// <summary>
        /// Handles two page shapes: URLs containing "sitemap" go to GetPageForDownload, and all
        /// others are parsed as search results with one div of class sea_08 per book.
        /// </summary>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {

            if (SourceUrl.Contains("sitemap") )
            {
                return GetPageForDownload(web, doc, SourceUrl);
            }


            // Unlike ifanshu, the binding is replaced on every call, not only when it is null.
            web.BindColumnsTopType = BookAttributeUtils.GetDefaultBookPropertys();

            Page column = new Page();
            HtmlNodeCollection node = doc.DocumentNode.SelectNodes(".//div[@class='sea_08']");
            if (node == null) return null;

            for (int l = 0; l < node.Count; l++)
            {
                Book entity = new Book();

                // The title link is in the sea_09 div and the cover image in the sea_10 div.
                HtmlNode h4 = node[l].SelectSingleNode(".//div[@class='sea_09']");
                HtmlNode href = HtmlNodeUtils.SelectSingleNode(h4, HtmlElementType.Href);
                entity.BookUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, SourceUrl);

              

                entity.BookName = href.InnerText;


                h4 = node[l].SelectSingleNode(".//div[@class='sea_10']");


                HtmlNode iNode = HtmlNodeUtils.SelectSingleNode(h4, HtmlElementType.Image);
                entity.BookImageUrl = UrlParser.GetAbsoluteUrl(iNode.Attributes["src"].Value, SourceUrl);


                //作者
                h4 = node[l].SelectSingleNode(".//span[@class='rwd']");
                // The author is the link inside the span with class rwd.
                href = HtmlNodeUtils.SelectSingleNode(h4, HtmlElementType.Href);
                entity.AuthorName = href.InnerText;

                //简介
                HtmlNodeCollection pRoot = HtmlNodeUtils.SelectNodes(node[l], HtmlElementType.P);

                // The introduction is taken from the second p, with HTML removed, and only when
                // there are at least two p elements.
                if (pRoot != null && pRoot.Count > 1)
                {
                    entity.Introduction = StringUtils.DeleteHtml(pRoot[1].InnerText);
                }

                // The latest chapter link sits inside font with class red. Books from this path
                // get no BookId or BookTypeName.
                h4 = node[l].SelectSingleNode(".//font[@class='red']");
                href = HtmlNodeUtils.SelectSingleNode(h4, HtmlElementType.Href);

                entity.LastChapterUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, SourceUrl);
                entity.LastChapterName = href.InnerText;

                entity.WebName = web.ChnName;
                entity.WebId = web.WebId;


                entity.Web = web;

                column.Books.Add(entity);
            }

            return column;
        }

       
        /// <summary>
        /// Replaces the page number in front of .shtml; for example, a URL ending in list_2.shtml
        /// with pageNumber "7" ends in list_7.shtml. A URL with no match or with several matches is
        /// returned unchanged.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string pattern = @"[0-9]{1,}.shtml";

            MatchCollection matches = Regex.Matches(sourceUrl, pattern);

            if (matches.Count != 1) return sourceUrl;

            string pagerUrl = sourceUrl.Replace(matches[0].Value, pageNumber + ".shtml");

            return pagerUrl;
        }

        /// <summary>
        /// 下载sitemap里面的数据
        /// </summary>
        /// <param name="web"></param>
        /// <param name="doc"></param>
        /// <param name="SourceUrl"></param>
        /// <returns></returns>
        private Page GetPageForDownload(Web web, HtmlDocument doc, string SourceUrl)
        {
            // Parses sitemap rows: each ul with class "list_bg black" or "black" is one book, and
            // its li items are read by position. Any exception outside the inner try returns null
            // for the whole page.
            if (doc == null) return null;

            HtmlNodeCollection BullesItemList = doc.DocumentNode.SelectNodes(".//ul[@class='list_bg black' or @class='black']  ");
            if (BullesItemList == null) return null;

            Page page = new Page();
            
            try
            {


                Book book = new Book();
                for (int i = 0; i < BullesItemList.Count; i++)
                {

                    book = new Book();

                    book.Web = web;

                    HtmlNodeCollection lstLi = BullesItemList[i].SelectNodes(".//li");
                    // Rows without li are skipped, but BookId still uses the row index i, so
                    // skipping the second row gives the IDs 1, 3, 4 and so on.
                    if (lstLi == null || lstLi.Count <= 0)
                    {

                        continue;
                    }


                    // li[0] is not read; li[1] gives the type name, li[2] the book link and li[3]
                    // the author link.
                    book.BookTypeName = lstLi[1].InnerText;


                    

                    HtmlNode href = HtmlNodeUtils.SelectSingleNode(lstLi[2], HtmlElementType.Href);

                    book.BookName = href.InnerText;

                    // The link text is passed through BookDetailParser.GetInfactBookName before it
                    // is stored as the name.
                    book.BookName = BookDetailParser.GetInfactBookName(book.BookName);

                    book.BookUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, SourceUrl);




                    href = HtmlNodeUtils.SelectSingleNode(lstLi[3], HtmlElementType.Href);

                    book.AuthorName = href.InnerText;



                    
                    // The fields from li[4] to li[7] are optional: if a row is shorter or one of
                    // these steps fails, the book is still added with the fields already set.
                    try
                    {

                        href = HtmlNodeUtils.SelectSingleNode(lstLi[4], HtmlElementType.Href);

                        book.LastChapterName = href.InnerText;

                        book.LastChapterUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, SourceUrl);

                        // li[5] holds the update date, li[6] the status and li[7] the click count.
                        BookUtils.SetLastUpdateDate(book, lstLi[5]);

                        BookUtils.SetStatus(book, lstLi[6]);

                        BookUtils.SetClickCount(book, lstLi[7]);

                    }
                    catch (Exception ex)
                    {  
                         
                    }


                    book.BookId = i +1 ;

                    page.Books.Add(book);
                }

            }
            catch (Exception ex)
            {
                 
                return null;
            }


            return page;
        }


        /// <summary>
        /// 下载小说：信息
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        public override bool DownloadBookDetail(Book book)
        {
            // Fetches the book page and fills cover, category, introduction and chapter URL; any
            // exception returns false. The redirect handling is the same single hop as in ifanshu.
            try
            {
                IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.WebRequest);
                string url = book.BookUrl;

                string sourceHtml = response.Get(url);

                if (sourceHtml.Contains("YFSocketRedirect"))
                {
                    string redirect = sourceHtml.Replace("YFSocketRedirect=", "");

                    redirect = UrlParser.GetAbsoluteUrl(redirect, url);

                    url = redirect;

                    sourceHtml = response.Get(url);
                }

                if (sourceHtml.Length <= 0) return false;

                HtmlDocument doc = new HtmlDocument();

                doc.LoadHtml(sourceHtml);

                // SetDefault receives the final url after any redirect, and Kind is set after it.
                BookUtils.SetDefault(book, url); 
                 
                book.Kind = Kind;

                // The cover is the img with id bookImg, resolved against BookUrl.
                HtmlNode href = doc.DocumentNode.SelectSingleNode(".//img[@id='bookImg']");
                book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(href.Attributes["src"].Value, book.BookUrl);                 
                book.BookImageUrl = book.BookSourceImageUrl;

                string sayKind = book.BookTypeName;
                // The category is taken from BookTypeName, which only GetPageForDownload fills, so
                // this works for books found through the sitemap path.
                BookUtils.SetCategory(book, sayKind, Kind);
 

                 
                //目录
                book.ChaptersSourceUrl = book.BookUrl;
                // The chapter list is on the book page itself, so both chapter URLs equal BookUrl.
                book.ChaptersUrl = book.ChaptersSourceUrl;

                book.VipStatus = 1;

                // The introduction is the p with id desc.
                HtmlNode p = doc.DocumentNode.SelectSingleNode(".//p[@id='desc']");

                BookUtils.SetIntroduction(book, p);
 

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

       


        public override bool DownloadChapter(Chapter chapter, Web web)
        {

            string baseUrl = "http://www.cc222.com/chapter/";

            string songboo = chapter.ContentUrl;

            string[] lstKeyWords = songboo.Split('/');

            string ddss = lstKeyWords[lstKeyWords.Length - 1];
            string idsss = ddss.Split('.')[0];

            

            baseUrl = baseUrl + idsss + ".html";


            
            // The page fetched is chapter.ContentUrl itself.
            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.WebRequest);

            string normalhtmltext = response.Get(chapter.ContentUrl);
             

            string Content = "";
            // An empty body returns false without touching the chapter's status or files.
            if (normalhtmltext.Length > 0)
            {



                try
                {
                    HtmlDocument HtmlDoc = new HtmlDocument();
                    HtmlDoc.LoadHtml(normalhtmltext);
                    // Text comes from the div with id aContent; if that div is missing, false is
                    // returned.
                    HtmlNode div = HtmlDoc.DocumentNode.SelectSingleNode(".//div[@id='aContent']");

                    if (div == null) return false;

                    // Only direct children are walked: text nodes are appended, p and br become
                    // CRLF, img adds its alt text, and any other element is dropped with its
                    // contents. For example, "abc<br>def<p>x</p>" gives "abc\r\ndef\r\n", and the
                    // x inside p is lost.
                    for (int i = 0; i < div.ChildNodes.Count; i++)
                    {
                        HtmlNode node = div.ChildNodes[i];

                         
                        switch (div.ChildNodes[i].Name.ToLower())
                        {
                            case "#text":
                                Content = Content + node.InnerText;
                                break;
                            case "p":
                            case "br":
                                Content = Content + "\r\n";
                                break;
                            case "img":


                                if (node.Attributes["alt"] != null)
                                    Content = Content + node.Attributes["alt"].Value;

                                break;
                            default:
                                break;
                        }

                     
                    }

                    // Entities are replaced after assembly so that "&nbsp;" taken from text nodes
                    // becomes a space.
                    Content = Content.Replace("&nbsp;", " ");

                    // The status is set to Finsh before the file is written. The file name is the
                    // chapter's folder plus ChapterId plus EntityConst.ChapterSuffixName, for
                    // example "...\7\12" followed by that suffix.
                    chapter.ChapterStatus = DownloadType.Finsh;
                    // CreateDirectory does nothing when the folder already exists, so repeated
                    // chapters of one book share it.
                    Directory.CreateDirectory(chapter.LocalHostPath);
                    string file = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                    File.WriteAllText(file, Content);
                    return true;
                }
                catch (Exception)
                {
                    // A failure while parsing, creating the folder or writing the file returns
                    // false.
                    return false;
                }
            }

            return false;
        }


        /// <summary>
        /// 对Url进行请求，并进行数据处理
        /// </summary>
        /// <param name="url">请求Url</param>
        /// <param name="postData">请求参数</param>
        /// <returns></returns>
        public static string Post(string url, string postData)
        {

            // Sends postData as a form POST with browser-like headers and returns the body decoded
            // according to Content-Encoding. The Referer is the same fixed value on every call.
            try
            {


                string Referer = "";

                    Referer = "http://book.zhulang.com/221599/";

                if (string.IsNullOrEmpty(url))
                    url = "http://vip.zhulang.com/v_read.php?bid=221599&cid=328582";

                string pageSource = "";
                // The URI is parsed only to copy its host into the Host header.
                Uri myUri = new Uri(url);
                HttpWebResponse httpWebResponse = null;      
                HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;

                httpWebRequest.Method = "POST";
                httpWebRequest.UserAgent = "User-Agent: Mozilla/5.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                httpWebRequest.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                httpWebRequest.KeepAlive = true;
                httpWebRequest.Headers["Accept-Encoding"] = "gzip, deflate";
                httpWebRequest.Headers["Accept-Language"] = "zh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3";
                httpWebRequest.Headers["Pragma"] = "no-cache";
                httpWebRequest.Headers["Cache-Control"] = "private";
                httpWebRequest.Referer = Referer;  
                 
                httpWebRequest.ContentType = "\tapplication/x-www-form-urlencoded;charset=gb2312";
                // A new CookieContainer is used for each call, so no cookies carry over between
                // calls.
                httpWebRequest.CookieContainer = new CookieContainer();

                httpWebRequest.Host = myUri.Host;
                httpWebRequest.Headers["X-Requested-With"] = "XMLHttpRequest";

                

                Encoding EncodingX = Encoding.GetEncoding("utf-8");
                // The body is encoded as UTF-8 and written to the request stream before
                // GetResponse sends it.
                byte[] data = EncodingX.GetBytes(postData);
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(data, 0, data.Length);
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                string yfHtml = "";

                // A gzip response is read as UTF-8 and then passed through Encode.ToDefaultCode;
                // deflate and plain responses are read with Encoding.Default.
                if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
                {
                    using (GZipStream stream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress))
                    {
                        using (StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            yfHtml = streamReader.ReadToEnd();

                            yfHtml = Encode.ToDefaultCode(yfHtml, System.Text.Encoding.UTF8);

                        }
                    }
                }
                else if (httpWebResponse.ContentEncoding.ToLower().Contains("deflate"))
                {
                    using (DeflateStream stream = new DeflateStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress))
                    {
                        using (StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.Default))
                        {
                            yfHtml = streamReader.ReadToEnd();
                        }
                    }

                }
                else
                {
                    using (Stream stream = httpWebResponse.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream, System.Text.Encoding.Default))
                        {
                            yfHtml = streamReader.ReadToEnd();
                        }
                    }
                }
                return yfHtml;
            }
            catch (WebException ex)
            {
                // On an HTTP error status, the error page body is returned as if it were content.
                // A WebException with no response returns an empty string.
                HttpWebResponse reponse = (HttpWebResponse)ex.Response;
                if (reponse == null) return "";
                StreamReader sr = new StreamReader(reponse.GetResponseStream(), System.Text.Encoding.Default);

                string HTML = sr.ReadToEnd();
                return HTML;
            }

            

        }

    }


    public class zhulang : WebBook
    {
        public zhulang()
        {
            // Kind 2 is copied onto each book in DownloadBookDetail.
            Kind = 2;
        }

        /// <summary>
        /// Rewrites the single pageNum=N; for example, a query with pageNum=3 and pageNumber "4"
        /// gets pageNum=4. A URL with no match or several matches is returned unchanged.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string pattern = @"pageNum=[0-9]{1,}";

            MatchCollection matches = Regex.Matches(sourceUrl, pattern);

            if (matches.Count != 1) return sourceUrl;

            string pagerUrl = sourceUrl.Replace(matches[0].Value, "pageNum=" + pageNumber);

            return pagerUrl;
        }

        /// <summary>
        /// No fixed layout is assumed: TitleParser finds the header row, its columns become the
        /// Web's binding, and PageParser.Download reads the rows with that binding. Null is
        /// returned when no header row with three or more known columns is found.
        /// </summary>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            List<BookAttribute> lstFindProperty = new List<BookAttribute>();

            lstFindProperty = TitleParser.GetListTitle(doc);

            if (lstFindProperty == null) return null;

            web.BindColumnsTopType = lstFindProperty;

            Page column = PageParser.Download(web, doc, SourceUrl);

            return column;
        }

        /// <summary>
        /// Fills category, name, introduction, cover, chapter-list URL, status and counters from
        /// fixed div classes on the book page. The redirect handling is the same as in the other
        /// sites, and any exception returns false.
        /// </summary>
        public override bool DownloadBookDetail(Book book)
        {
            try
            {
                IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.WebRequest);
                string url = book.BookUrl;

                string sourceHtml = response.Get(url);

                if (sourceHtml.Contains("YFSocketRedirect"))
                {
                    string redirect = sourceHtml.Replace("YFSocketRedirect=", "");

                    redirect = UrlParser.GetAbsoluteUrl(redirect, url);

                    url = redirect;

                    sourceHtml = response.Get(url);
                }

                if (sourceHtml.Length <= 0) return false;

                HtmlDocument HtmlDoc = new HtmlDocument();

                HtmlDoc.LoadHtml(sourceHtml);

                BookUtils.SetDefault(book, url);

                
                
                book.Kind = Kind;

                HtmlNode href = HtmlDoc.DocumentNode.SelectSingleNode(".//div[@class='mainpartr04nr']");

                // The category comes from the first link in the stats block.
                BookUtils.SetCategory(book ,href.SelectSingleNode(".//a") , Kind);


                href = HtmlDoc.DocumentNode.SelectSingleNode(".//div[@class='mainpartr01']");
                // The h1 text, with bad characters and all spaces removed, replaces the name taken
                // from the listing.
                book.BookName = StringUtils.DeleteAllSpace(StringUtils.DeleteBadChar( href.SelectSingleNode(".//h1").InnerText));


                href = HtmlDoc.DocumentNode.SelectSingleNode(".//div[@class='mainpartr05l']");

                HtmlNode p1 = href.SelectSingleNode(".//div");

                // The introduction is the first div inside mainpartr05l.
                BookUtils.SetIntroduction(book, p1);


                //取固顶图片地址
                href = HtmlDoc.DocumentNode.SelectSingleNode(".//div[@class='fengk']");

                // The fengk block supplies both the cover image and, a few lines below, the
                // chapter-list link.
                HtmlNode iNode = HtmlNodeUtils.SelectSingleNode(href, HtmlElementType.Image);

                book.BookSourceImageUrl =  UrlParser.GetAbsoluteUrl(iNode.Attributes["src"].Value, book.BookUrl);                 
                book.BookImageUrl = book.BookSourceImageUrl;


                //取目录地址

                HtmlNode u1 = HtmlNodeUtils.SelectSingleNode(href, HtmlElementType.Href);
                // The chapter-list link is the first link in the fengk block, resolved against
                // BookUrl.
                string u2 = u1.Attributes["href"].Value;             
                 

                book.ChaptersSourceUrl = UrlParser.GetAbsoluteUrl(u2, book.BookUrl);
                book.ChaptersUrl = book.ChaptersSourceUrl;

                // Called with the book's current BookStatus value.
                BookUtils.SetStatus(book, book.BookStatus);

               

                href = HtmlDoc.DocumentNode.SelectSingleNode(".//div[@class='mainpartr04nr']");

               
                 string TitleTop = StringUtils.DeleteBadChar(StringUtils.DeleteHtml(href.InnerHtml));

                // The stats text is split at each 总, so "总点击:100 总字数:2000 总推荐:5" becomes "",
                // "点击:100 ", "字数:2000 " and "推荐:5", one counter per segment.
                string[] lstTitleTop = TitleTop.Replace("总", "$").Split('$');

                for (int l = 0; l < lstTitleTop.Length; l++)
                {

                    string say =lstTitleTop[l];
                    string recomment = "";

                    if (say.Contains("点击"))
                    {

                         // Each counter is whatever MatchTextUtils.GetNumber returns for its
                         // segment, parsed with long.Parse; a result that does not parse throws,
                         // and the method then returns false with the earlier fields already set.
                         book.ClickCount = long.Parse(MatchTextUtils.GetNumber(say));
                    }

                    if (say.Contains("字数"))
                    {

                        book.WordCount =long.Parse(MatchTextUtils.GetNumber(say));
                    }
                    
                    if (say.Contains("推荐"))
                    {
                        recomment = MatchTextUtils.GetNumber(say);
                        book.RecommendCollection =  long.Parse(recomment);
                    }
                } 


                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }
    }


    public static class TitleParser
    {
        /// <summary>
        /// Collects, depth-first and in document order, each element that
        /// HtmlNodeUtils.NodeInfactChildCount reports as having no children and whose text, with
        /// HTML and all spaces removed, is 1 to 19 characters long. These short leaf texts are the
        /// header candidates.
        /// </summary>
        private static void GetInnerText(HtmlNode node, List<HtmlNode> childs)
        {

            int count = HtmlNodeUtils.NodeInfactChildCount(node);

            // Non-element nodes never qualify; they fall through to the loop, which for text nodes
            // has no children to visit.
            if (count == 0 && node.NodeType == HtmlNodeType.Element )
            {
                string textValue = StringUtils.DeleteHtml(node.InnerText).Trim();
                textValue = StringUtils.DeleteAllSpace( textValue );

                if (textValue.Length < 20 && textValue.Length > 0)
                {
                    childs.Add(node);
                }
            }
            else
            {
                for (int l = 0; l < node.ChildNodes.Count; l++)
                {
                    GetInnerText(node.ChildNodes[l], childs);
                }
            }
        }

        /// <summary>
        /// 获取列表标题列
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static List<BookAttribute> GetListTitle(HtmlDocument doc)
        {
            // Finds every run of three or more consecutive leaf texts that match known attribute
            // keywords, removes repeated captions from each run, and returns the run with the most
            // columns; null is returned when there is no such run.
            if (doc == null) return null;

            NodeColumnProperty nodeColumnProperty = new NodeColumnProperty();

            List<HtmlNode> lines = new List<HtmlNode>();


            GetInnerText(doc.DocumentNode, lines);

            List<BookAttribute> FindColumns = new List<BookAttribute>();
            List<string> lstTopValue = new List<string>();

            ArrayList lstMatched = new ArrayList();


            int beginIndex = 0;
            while (beginIndex < lines.Count)
            {
                // The overload returns the index of the last line of a run, or -1; the next scan
                // starts at that line.
                beginIndex = GetListTitle(lines, FindColumns, beginIndex);

                if (beginIndex > 0)
                {
                    // When a caption appears again later, the earlier entry is removed and the
                    // later one kept: the captions A, B, A, C become B, A, C.
                    for (int f = 0; f < FindColumns.Count; f++)
                    {
                        for (int d = f + 1; d < FindColumns.Count; d++)
                        {
                            if (FindColumns[f].Caption == FindColumns[d].Caption)
                            {
                                FindColumns.RemoveAt(f);
                                f--;
                                break;
                            }
                        }
                    }

                    // A run with fewer than three distinct captions after removal is dropped.
                    if (FindColumns.Count >= 3)
                        lstMatched.Add(FindColumns);
                    FindColumns = new List<BookAttribute>();
                   
                }

                else
                {
                    // Going past the end of lines stops the loop once no more runs are found.
                    beginIndex = lines.Count + 1;
                }

            }

            if (lstMatched.Count <= 0) return null;

            int maxIndex = 0;

            // Picks a candidate in two passes: first the last candidate at least as long as the
            // first one, then any candidate strictly longer than that. For the counts 4, 3, 5, 4
            // the first pass picks index 3 (4 columns), and the second replaces it with index 2 (5
            // columns).
            if (lstMatched.Count > 1)
            {
                List<BookAttribute> lstF = (List<BookAttribute>)lstMatched[0];

                int maxValue = lstF.Count;

                for (int l = 1; l < lstMatched.Count; l++)
                {
                    List<BookAttribute> tempLst = (List<BookAttribute>)lstMatched[l];
                    if (tempLst.Count >= maxValue)
                    {
                        maxIndex = l;

                         
                    }
                }
            }

            FindColumns = (List<BookAttribute>)lstMatched[maxIndex];

            int findParissCount = FindColumns.Count;

            for (int l = 1; l < lstMatched.Count; l++)
            {
                List<BookAttribute> tempLst = (List<BookAttribute>)lstMatched[l];
                if (tempLst.Count >findParissCount )
                    FindColumns = tempLst;
            }

            return FindColumns;
        }

        private static int GetListTitle(List<HtmlNode> lstlines, List<BookAttribute> FindColumns, int beginIndex)
        {

            // A fresh keyword list from BookAttributeUtils.GetBookPropertys is used, because
            // matching entries are marked and their Caption is overwritten.
            List<BookAttribute> lstMatchedCopy = BookAttributeUtils.GetBookPropertys();

            int maxIndex = -1;

            int index = 0;

            int parisCount = 0;

            int backIndex = -1;

            for (int l = beginIndex; l < lstlines.Count; l++)
            {
                bool say = false;
                for (int i = 0; i < lstMatchedCopy.Count; i++)
                {
                    // The line text is compared lowercased, with HTML and spaces, line breaks and
                    // tabs removed, against each attribute's MachKeyWord. The first match wins,
                    // and its Caption is set to the line's text.
                    string s = StringUtils.DeleteHtml(lstlines[l].InnerText).ToLower();

                    s = StringUtils.DeleteSpaceEnterTab(s);

                    if (StringUtils.IsMuchEquals(s, lstMatchedCopy[i].MachKeyWord))
                    {
                        maxIndex = l;                        
                        lstMatchedCopy[i].IsMached = true;
                        lstMatchedCopy[i].Caption = s;
                        FindColumns.Add(lstMatchedCopy[i]);

                        index = l - 1;
                        say = true;
                        break;
                    }
                }

                if (say)
                {
                    if (index <= 0)
                    {
                        parisCount++;
                    }
                    else
                    {
                        if (index + 1 == maxIndex)
                        {
                            index = maxIndex;

                            parisCount++;
                        }
                        else
                        {
                            maxIndex = -1;
                            index = -1;
                            parisCount = 0;
                            lstMatchedCopy = BookAttributeUtils.GetBookPropertys();
                            backIndex = -1;
                            FindColumns.Clear();
                           
                        }
                    }

                }
                else
                {
                    // A non-matching line ends the run: three or more matches return the last
                    // matched index, while a shorter run clears FindColumns and the keyword list
                    // so that a new run can start.
                    if (parisCount >= 3)
                    {
                        backIndex = maxIndex;
                        break;
                    }
                    else
                    {
                        maxIndex = -1;
                        parisCount = 0;
                        backIndex = -1;
                        lstMatchedCopy = BookAttributeUtils.GetBookPropertys();
                        FindColumns.Clear();
                         
                    }
                }
            }

            return backIndex;
        }


 
    }

    /// <summary>
    /// 元素类型
    /// </summary>
    public enum HtmlElementType
    {
        /// <summary>
        /// a标记
        /// </summary>
        Href,
        /// <summary>
        /// <br />
        /// </summary>
        Br,
        /// <summary>
        /// p 标记
        /// </summary>
        P,
        /// <summary>
        /// 返回HTMLBody
        /// </summary>
        Body,
        /// <summary>
        /// 获取input提交按钮
        /// </summary>
        InputSubmit,
        /// <summary>
        /// 获取input Text 文本统计
        /// </summary>
        InputText,
        /// <summary>
        /// 获取select
        /// </summary>
        Select,
        /// <summary>
        /// 获取Form 
        /// </summary>
        Form,
        /// <summary>
        /// 获取form的Action
        /// </summary>
        FormAction,
        /// <summary>
        /// Select option
        /// </summary>
        SelectOption,
        /// <summary>
        /// 获取Input
        /// </summary>
        Input,
        /// <summary>
        /// 获取图片
        /// </summary>
        Image,


    }
}
