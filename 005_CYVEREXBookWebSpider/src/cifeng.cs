/*
 * Site-specific spider for one book site, built on BaseWenXue. GetPage downloads a category
 * listing, selects the page through a "p=" query parameter and reads the books from the list items
 * inside the page_image span. DownloadBookDetail fills in author, status, category, counts and
 * introduction from a book's page. DownloadChapters lists the chapter links. DownloadChapter posts
 * the chapter and book codes taken from a chapter URL, unescapes the JSON-like reply and writes
 * the text to disk. Failures mostly end in null, false or an empty collection rather than
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

using HtmlAgilityPack;

using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    /// <summary>
    /// Overrides the listing, pager, detail and chapter steps of BaseWenXue for this site's page
    /// layout.
    /// </summary>
    public class cifeng:BaseWenXue
    {
        /// <summary>
        /// Resolves the category URL for typeName and pageIndex, downloads it, refreshes the site's
        /// category list from it and parses the books.
        /// </summary>
        public override CYVEREX.Book.Entity.Page GetPage(Web web, string typeName, int pageIndex)
        {
            string topUrl = web.TopUrl;
            int typeIndex = -1;
            // Page numbers below 1 are treated as page 1.
            if (pageIndex < 1)
                pageIndex = 1;
            if (web.Tops != null && web.Tops.Count > 0)
            {
                // An unknown category name returns null rather than falling back to a default
                // category.
                typeIndex = web.Tops.FindIndex(b => b.Caption == typeName);
                if (typeIndex < 0)
                    return null;
                topUrl = web.Tops[typeIndex].Url;
                topUrl =GetPagerUrl(pageIndex.ToString(), topUrl);
            }
            else
            {
                // When no categories are known yet, they are loaded first and the first category's
                // URL is used without a page parameter.
                web.Tops = new List<TopType>();
                this.AddAllPage(web);
                topUrl = web.Tops[0].Url;

            }
            HtmlDocument doc = new HtmlDocument();
            IResponse sock = HttpSocket.Factory.CreateObject(HttpSocketType.Http);
            string html = "";

            html = sock.Get(topUrl);            
            // An empty response is treated as a failed download.
            if (html.Length <= 0)
                return null;
            doc.LoadHtml(html);
            // Rereads the category links from each downloaded page, which updates web before the
            // books are parsed.
            LibraryBrowseParser.LoadBookTypeTop(web, doc, topUrl);
            Page page = this.GetPage(web, doc, topUrl);            
            if (page != null)
            {
                // The page number is stamped only on a successful parse.
                page.PageIndex = pageIndex;
            }
            return page;
        }
        /// <summary>
        /// Sets the page number in a URL. With exactly one "p=&lt;digits&gt;" match it is replaced,
        /// so "list?t=1&amp;p=3" with 5 gives "list?t=1&amp;p=5"; with no match or more than one,
        /// "&amp;p=5" is appended instead.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {

            //&p=3
            string pattern = "p=[0-9]{1,}";

            MatchCollection matchs = Regex.Matches(sourceUrl, pattern);
            if (matchs.Count != 1)
            {
                sourceUrl = sourceUrl + "&p=" + pageNumber.ToString();
                return sourceUrl;
            }
            // Replaces every occurrence of the matched text, which is a single spot in the usual
            // case.
            string v = sourceUrl.Replace(matchs[0].Value, "p=" + pageNumber);
            return v;
        }
        /// <summary>
        /// 下载图书详细信息
        /// </summary>
        /// <param name="book"></param>
        public override bool DownloadBookDetail(Book book)
        {
            try
            {
                IResponse sock = HttpSocket.Factory.CreateObject(HttpSocketType.Http);
                string url = book.BookUrl ;
                                
                // url is passed by reference, so after this call it may hold the address the HTML
                // was actually fetched from, and SetDefault below receives that value.
                string html = SocketUtils.GetHtml(ref url, 2, "", "");
                if (html.Length <= 0)
                    return false;
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                // The details are read from the cells of the first table on the page; a missing
                // table or missing cells throw and end in false.
                HtmlNode node = doc.DocumentNode.SelectSingleNode(".//table");
                HtmlNodeCollection tdNodes = node.SelectNodes(".//td");
                for (int i = 0; i < tdNodes.Count; i++)
                {
                    string nodeText = tdNodes[i].InnerHtml;
                    HtmlNode hrefNode = null;
                    // Each cell is recognised by its label (author, status, category, click count,
                    // word count); the first label found in the cell's HTML decides how it is
                    // read.
                    if (nodeText.Contains("作者"))
                    {
                        hrefNode = tdNodes[i].SelectSingleNode(HtmlElementType.Href);
                        book.AuthorName = hrefNode.InnerText;
                    }
                    else if (nodeText.Contains("状态"))
                    {
                        hrefNode = tdNodes[i].SelectSingleNode(HtmlElementType.Href);
                        book.SetStatus(tdNodes[i].InnerText);
                    }
                    else if (nodeText.Contains("分类"))
                    {
                        hrefNode = tdNodes[i].SelectSingleNode(HtmlElementType.Href);
                        book.SetCategory(hrefNode,this.Kind);
                    }
                    else if (nodeText.Contains("点击数"))
                    {
                        // The count is read from the cell itself.
                        book.SetClickCount(tdNodes[i]);
                    }
                    else if (nodeText.Contains("字数"))
                    {
                        book.SetWordCount(tdNodes[i]);
                    }
                }
                // For this site the chapter list sits on the book page itself, so both chapter
                // URLs are set to BookUrl.
                book.SetDefault(url);                
                book.ChaptersUrl = book.BookUrl;
                book.ChaptersSourceUrl = book.BookUrl;
                // The introduction is optional; its absence does not fail the download.
                HtmlNode jianJieNode = doc.DocumentNode.SelectSingleNode(".//p[@class='paddbot']");
                if(jianJieNode!=null)
                {
                    book.SetIntroduction(jianJieNode.InnerText);
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a missing author link, reports failure without
                // rethrowing.
                return false;
            }           
        }
        /// <summary>
        /// 从Document中按照Xpath查找图书
        /// </summary>
        /// <param name="doc">HtmlDocument实体</param>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            // Books are read from the li items inside the span with id page_image; if the
            // document, the span or the items are missing, the result is null.
            if (doc == null)
                return null;
            Page page = new Page();
            HtmlNode liElement = doc.DocumentNode.SelectSingleNode(".//span[@id='page_image']");
            if (liElement == null)
                return null;
            HtmlNodeCollection liNodes = liElement.SelectNodes(".//li");
            if (liNodes == null)
                return null;
            for (int i = 0; i < liNodes.Count; i++)
            {
                try
                {
                    Book book = new Book();
                    HtmlNode imgNode = liNodes[i].SelectSingleNode(HtmlElementType.Image);
                    // Relative image and link paths are resolved against the listing URL.
                    book.BookImageUrl = UrlParser.GetAbsoluteUrl(imgNode.Attributes["src"].Value, SourceUrl);
                    book.BookSourceImageUrl = book.BookImageUrl;
                    HtmlNodeCollection aNodes = liNodes[i].SelectNodes(".//a");
                    // Each item expects at least three anchors, in order: the book link, the book
                    // name, and the author with its label prefix, which is removed.
                    book.BookUrl = UrlParser.GetAbsoluteUrl(aNodes[0].Attributes["href"].Value, SourceUrl);
                    book.ChaptersUrl = book.BookUrl;
                    book.ChaptersSourceUrl = book.ChaptersUrl;
                    book.BookName = BookDetailParser.GetInfactBookName(aNodes[1].InnerText);
                    book.AuthorName = aNodes[2].InnerText.Replace("作者：", "");
                    book.WebName = web.ChnName;
                    // BookId is the item's 1-based position on this listing page.
                    book.BookId = i + 1;
                    book.WebId = web.WebId;
                    book.Web = web;
                    book.Kind = this.Kind;
                    page.Books.Add(book);
                }
                catch (Exception e)
                {
                    // One malformed item discards the whole page instead of skipping just that
                    // item.
                    return null;
                }
            }
            return page;
        }

        /// <summary>
        /// Posts form data to a fixed endpoint; url supplies only the Referer and Host headers.
        /// Returns the decoded body, or "" on any exception, which callers treat as failure.
        /// </summary>
        private string Post(string url,string postData)
        {
            try
            {
                string posturl = "http://v.book.ifeng.com/read/book/remc.htm";
                Uri uri =new Uri( url);
                HttpWebResponse myHttpWebResponse=null;

                HttpWebRequest request = WebRequest.Create(posturl) as HttpWebRequest;
                request.Method = "POST";
                request.UserAgent = "User-Agent: Mozilla/5.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)";
                request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                request.KeepAlive = true;
                request.Headers["Accept-Encoding"] = "gzip, deflate";
                request.Headers["Accept-Language"] = "zh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3";
                request.Headers["Pragma"] = "no-cache";               
                request.Headers["Cache-Control"]="no-cache";
                request.Referer = url;
                request.ContentType = "\tapplication/x-www-form-urlencoded;charset=UTF-8";
                request.CookieContainer = new CookieContainer();
                request.Host = uri.Host;
                request.Headers["X-Requested-With"] = "XMLHttpRequest";
                // The form body is sent as UTF-8 bytes.
                Encoding code = Encoding.GetEncoding("utf-8");
                byte[] bytes= code.GetBytes(postData);
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(bytes,0,bytes.Length);
                myHttpWebResponse = (HttpWebResponse)request.GetResponse();
                string responseString= "";
                // The body is decompressed according to Content-Encoding: gzip is read as UTF-8
                // and passed through Encode.ToDefaultCode, while deflate and uncompressed bodies
                // are read with Encoding.Default.
                if (myHttpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
                {
                    using (System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(myHttpWebResponse.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new System.IO.StreamReader(gzip, Encoding.UTF8))
                    {
                            responseString = reader.ReadToEnd();
                            Encoding encoding = Encoding.UTF8;
                            responseString = Encode.ToDefaultCode(responseString, encoding);
                    }
                }
                else if (myHttpWebResponse.ContentEncoding.ToLower().Contains("deflate"))
                {
                    using (System.IO.Compression.DeflateStream gzip = new System.IO.Compression.DeflateStream(myHttpWebResponse.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new System.IO.StreamReader(gzip, Encoding.Default))
                    {
                        responseString = reader.ReadToEnd();
                    }
                }
                else
                {
                    using (System.IO.Stream gzip = myHttpWebResponse.GetResponseStream())
                    using (var reader = new System.IO.StreamReader(gzip, Encoding.Default))
                    {
                        responseString = reader.ReadToEnd();
                    }

                }
                return responseString;
            }
            catch (Exception e)
            {
                string ss = e.Message;
                return "";
            }
 
        }

        /// <summary>
        /// 下载章节
        /// </summary>
        /// <param name="chapter"></param>
        /// <param name="web"></param>
        /// <returns></returns>
        public override bool DownloadChapter(Chapter chapter, Web web)
        {
            // Chapter codes come from the URL itself: for a URL ending in "/b1/c2.htm" the form
            // data is "c=c2&b=b1".
            string url =chapter.ContentUrl ;
            chapter.WebName = web.ChnName;
            chapter.WebId = web.WebId;
            string[] cUrl = url.Split('/');

            string name = cUrl[cUrl.Length-1].Split('.')[0];
            string code = cUrl[cUrl.Length-2];
            string postData = "c="+name;
            postData += "&b="+code;                        
            // Up to three attempts, with a one-second pause before each retry; an empty reply
            // counts as a failed attempt.
            string result = Post(url, postData);
            if (result.Length <= 0)
            {
                System.Threading.Thread.Sleep(1000);
                result = Post(url,postData);
            }
            if (result.Length <= 0)
            {
                System.Threading.Thread.Sleep(1000);
                result = Post(url, postData);
            }
            if (result.Length > 0)
            {                
                // Strips the {"content":"..."} wrapper by literal replacement, so the text must
                // not itself contain the closing sequence it removes.
                result = result.Replace("{\"content\":\"", "");
                result = result.Replace("\"}", "");
                // Literal \r is turned into a space before literal \n becomes a real line break,
                // so an escaped \r\n ends up as a single break.
                result = result.Replace(@"\r", " ");
                result = result.Replace(@"\n", "\r\n");
                result = result.Replace("\\\"", "\"");
                result = Regex.Replace(result, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
                result = result.Replace("<br />", "\r\n");
                result = result.Replace("<br/>", "\r\n");
                result = result.Replace("<br>", "\r\n");
                result = result.Replace("&nbsp;", " ");                
                // Any backslash left after unescaping becomes a space.
                result = result.Replace(@"\", " ");
                result = StringUtils.DeleteHtml(result);
                chapter.ChapterStatus = DownloadType.Complete;
                // Creates the chapter folder if needed before writing; the file is named after
                // ChapterId plus the chapter suffix.
                System.IO.Directory.CreateDirectory(chapter.LocalHostPath);
                string path = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                System.IO.File.WriteAllText(path, result);                
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 下载章节集合
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        public override ChapterCollection DownloadChapters(Book book)
        {
            // Returns an empty collection rather than null when the page cannot be downloaded or
            // contains no chapter spans.
            ChapterCollection chapters = new ChapterCollection();
            IResponse sock = HttpSocket.Factory.CreateObject(HttpSocketType.Http);
            string url = book.ChaptersUrl;
                            
            // url may be updated by reference, and the chapter links are then resolved against the
            // updated value.
            string html = SocketUtils.GetHtml(ref url, 1, "", "");
            if (html.Length <= 0)
                return chapters;
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(".//span[@class='chap_span']");
            if (nodes == null)
                return chapters;
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlNode aNode = nodes[i].SelectSingleNode(HtmlElementType.Href);
                HtmlNode input = nodes[i].SelectSingleNode(".//input[@type='hidden']");
                // A span without a link or a hidden input that has a value is skipped, but its
                // position still counts, so the numbering can have gaps.
                if (aNode != null && input != null && input.Attributes["value"] != null)
                {                    
                    Chapter chapter = new Chapter();
                    // The chapter name is taken from the hidden input's value, not from the link
                    // text.
                    string name = input.Attributes["value"].Value.ToString();
                    chapter.ChapterName = name;
                    chapter.KeyWork = name;
                    // Seq and ChapterId are 1-based, while Index is the 0-based span position.
                    chapter.Seq = i+1;
                    chapter.ChapterId = i+1;
                    chapter.Index = i;
                    string content=UrlParser.GetAbsoluteUrl(aNode.Attributes["href"].Value,url);
                    chapter.ContentUrl = content;
                    chapter.InFactUrl = content;
                    
                    chapter.SourceUrl = content;
                    chapter.ChapterStatus = DownloadType.New;
                    // Each chapter is stored in a subfolder named after the book's BookId under
                    // the book's local path.
                    chapter.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
                    chapter.WebName = book.WebName;
                    chapter.WebId = book.WebId;
                    chapters.Add(chapter);
                }
            }
            return chapters;
        }
    }
}
