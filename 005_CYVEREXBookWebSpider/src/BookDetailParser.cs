/*
 * Handles the detail-page step of a book crawl. It fetches a book's page through the HTTP socket
 * layer, parses it with HtmlAgilityPack, and fills the Book entity with its chapter-list url, its
 * site record and its cover image url. It then stores that cover on disk or as a resized Bitmap.
 * GetChaptersUrl is the main path: it tries the site's configured XPath, then the site's url
 * rewrite rule, then keyword matches on link text, titles and image alt text, and each success
 * also fills the image url through GetBookImageUrl, which searches for links to ChaptersUrl or
 * BookUrl. GetBookImage chooses between saving, downloading or first resolving urls, depending on
 * which Book fields are already set. The remaining helpers clean book names, match category
 * keywords and, in the test region, dump page text and group links.
 */
using System;
using System.Collections.Generic;

using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using System.Text.RegularExpressions;
using CYVEREX.Utilities;
using System.Drawing;
using CYVEREX.HttpSocket;
using System.IO;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// Holds no instance state: every member is static and works through the Book object passed in,
    /// whose fields carry results from one call to the next.
    /// </summary>
    public class BookDetailParser
    {
        /// <summary>
        /// Comma-separated phrases that mark a link to the chapter list; GetChaptersUrl hands this
        /// whole string to StringUtils.IsMuchEquals and IsMachContain as their list argument. Being
        /// a verbatim literal, the line breaks and indentation between entries are part of the
        /// text.
        /// </summary>
        public static string BookChaptersUrlKeyWord = @"点击阅读,目录,进入目录页,阅读目录,在线阅读,
                                                        全文阅读,开始阅读,阅读本书,
                                                        立即阅读,马上阅读,绿色阅读,
                                                        我要阅读,在线读,阅读";

        /// <summary>
        /// Regex template in which every 'KeyWord' is replaced by one category keyword: the keyword
        /// with up to two Chinese characters before it, or with up to four after it. Since .NET
        /// counts Chinese characters as word characters, \b inside a run of Chinese text falls only
        /// at its ends, so on all-Chinese input the whole text must be the keyword plus at most two
        /// leading or four trailing characters.
        /// </summary>
        public static  string BookTypeMuchKeyWords = @"\b[\u4e00-\u9fa5]{0,2}KeyWord\b|\bKeyWord[\u4e00-\u9fa5]{0,4}\b";

        /// <summary>
        /// 获取书名
        /// </summary>
        /// <param name="bName"></param>
        /// <returns></returns>
        public static string GetInfactBookName(string bName)
        {
            // Kept so the untouched input can be returned when cleaning leaves no Chinese
            // characters.
            string source = bName;
            //去除书名中的全本免费等字眼 
            //【】(重磅推荐!)	
            string regex = @"[【（(]{1}key[\u4e00-\u9fa5]{0,4}[:：】）)]{1}";

            // Each entry is put into the pattern above. Because up to four Chinese characters may
            // follow the keyword, a short entry also removes longer tags that begin with it.
            // Repeated entries only run the same search again.
            string[] keyWords = new string[] {
                "重磅",
                "爽文",
                "热门",
                "人气",
                "火爆",
                "完本",
                "全",
                "大结局",
                "免费全本",
                "全本",
                "全本免费",
                "全文",
                "完结",
                "编辑",
                "力荐",
                "高干",
                "公共文",
                "出版",
                "免费",
                "完",
                "大结局",
                "出版番外",
                "全部免费",
                "终结篇",
                "全集",
                "三册全"
            }; 
            for (int i = 0; i < keyWords.Length; i++)
            {
                // Pattern for one keyword: one opening 【, （ or (, the keyword, up to four Chinese
                // characters, then one closing colon or bracket. Example: for the key 全本 and the
                // name 《书名》（全本）, the match is （全本）.
                string value = regex.Replace("key", keyWords[i]);
                // Regex.Match returns an unsuccessful Match rather than null, so the length test
                // is what decides. Only the first match per keyword is searched, but Replace then
                // removes every copy of that same text.
                Match whole = Regex.Match(bName, value);
                if (whole != null && whole.Value.Length > 0)
                {
                    bName = bName.Replace(whole.Value, "");
                }
            }
            // Title marks are stripped after the tag pass, so the tag patterns see the name as
            // given.
            bName = bName.Replace("《", "");
            bName = bName.Replace("》", "");
            bName = bName.Trim();
            // Drops one trailing punctuation character; the class lists single characters, so a
            // name ending in '……' or '...' loses only its last character.
            bName = System.Text.RegularExpressions.Regex.Replace(bName, @"[!！。.?？……...]$", "");
            // If nothing Chinese remains as counted by MatchTextUtils.ChnCount, for example when
            // the name was only a tag such as （全本）, the original input is returned instead of an
            // empty or symbol-only string.
            if (MatchTextUtils.ChnCount(bName) > 0)
                return bName;
            else
                return source;
        }

        /// <summary>
        /// 是否为分类名
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsBookTypeName(string text)
        {
            // True exactly when GetBookType finds a category, so the same keyword and boundary
            // rules apply.
            BookType typeName = GetBookType(text);
            if (typeName != null)
                return true;

            return false;
        }
        /// <summary>
        /// 获取书籍类型
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static BookType GetBookType(string text)
        {
            BookType result = null;
            // The category list is loaded on every call. Categories are tried in list order and
            // the first keyword match wins, so an earlier category shadows a later one sharing a
            // keyword.
            System.Collections.Generic.List<BookType> lstBookTypes = BookTypeCollection.LoadBookTypes();
            //去除text 中非中文字符
            string chnText = MatchTextUtils.Chn(text);
            // Nothing left after filtering means no category can match; null is returned, which
            // IsBookTypeName reads as false.
            if (chnText.Length <= 0)
                return result;

            for (int i = 0; i < lstBookTypes.Count; i++)
            {
                // Each category's KeyWord holds comma-separated keywords, tried in turn; they are
                // inserted into the template as regex text without escaping, so regex characters
                // in a keyword act as pattern syntax.
                string[] kws = lstBookTypes[i].KeyWord.Split(',');

                for (int j = 0; j < kws.Length; j++)
                {
                    string val = BookTypeMuchKeyWords.Replace("KeyWord", kws[j]);

                    if (System.Text.RegularExpressions.Regex.IsMatch(chnText, val))
                    {
                        result = lstBookTypes[i];
                        return result;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// 获取书籍详细信息页的内容
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        static string GetBookDetailHtml(Entity.Book book)
        {
            // The starting url is kept apart because a redirect below may replace book.BookUrl.
            string url = book.BookUrl;
            HtmlDocument doc = new HtmlDocument();

            IResponse rsp = CYVEREX.HttpSocket.Factory.CreateObject( CYVEREX.HttpSocket.HttpSocketType.SocketUseWebRequest);
            string html = rsp.Get(url);

            // An empty body ends the method with an empty string, which GetChaptersUrl loads as an
            // empty document.
            if (html.Length <= 0)
                return "";

            // When the body contains the marker, the body with 'YFSocketRedirect=' removed is
            // taken as the target url, resolved against the old book url, and fetched once with a
            // new response object. The second body is returned as is, so only one redirect is
            // followed.
            if (html.Contains("YFSocketRedirect"))
            {
                url = html.Replace("YFSocketRedirect=", "");
                url = UrlParser.GetAbsoluteUrl(url, book.BookUrl);
                // Callers read book.BookUrl again after this call, so the redirect target becomes
                // the base for resolving relative links.
                book.BookUrl = url;
                rsp = CYVEREX.HttpSocket.Factory.CreateObject(CYVEREX.HttpSocket.HttpSocketType.SocketUseWebRequest);
                html = rsp.Get(url);
             }

            return html;
            
        }


        /// <summary>
        /// 获取 书籍的网站
        /// </summary>
        /// <param name="book"></param>
        static void GetBookWeb(Entity.Book book)
        {
            // Matches the chapter url against each site's KeyWord as a case-insensitive substring.
            // The first site whose keyword occurs wins, and the book's site fields stay unchanged
            // when none matches.
            WebCollection webs = Entity.WebCollection.LoadWebCollection();

            // Despite the name this is the whole lowercased url, so a keyword can match in the
            // path or query as well as the host.
            string host = book.ChaptersUrl.ToLower();

            for (int i = 0; i < webs.Count; i++)
            {
                // Sites with a null or empty keyword are skipped, since an empty string is
                // contained in every url.
                if (webs[i].KeyWord != null && webs[i].KeyWord.Length > 0 && host.Contains(webs[i].KeyWord.ToLower()))
                {
                    book.WebName = webs[i].ChnName;
                    book.WebId = webs[i].WebId;
                    book.Web = webs[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the site's own XPath (Web.ChapterListUrlElement) to the detail page and takes
        /// the first link whose absolute url differs from the book page. On success it also fills
        /// the chapter and image fields and returns the url; otherwise it returns an empty string
        /// so GetChaptersUrl goes on to its generic searches.
        /// </summary>
        private static string GetCustomerChaperList(Entity.Book book, HtmlDocument doc, string url)
        {
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(book.Web.ChapterListUrlElement);
            if (nodes != null)
            {
                // When the XPath selects exactly one element and it is an anchor, its own href is
                // the only candidate; otherwise each selected element is searched for links inside
                // it.
                if (nodes.Count == 1 && nodes[0].Name.ToLower() == "a")
                {
                    string powerUrl = UrlParser.GetAbsoluteUrl(nodes[0].Attributes["href"].Value, url);
                    // A link back to the book page itself is rejected, since the chapter list
                    // would then be the same page.
                    if (powerUrl != book.BookUrl)
                    {
                        book.ChaptersUrl = powerUrl;
                        book.ChaptersSourceUrl = powerUrl;
                        book.BookImageUrl = GetBookImageUrl(doc, book, url);
                        book.BookSourceImageUrl = book.BookImageUrl;
                        return powerUrl;
                    }
                }
                else
                {
                    // Elements are scanned in document order and the links in each in the order
                    // HtmlNodeUtils returns them; the first one not pointing back to the book page
                    // is taken.
                    for (int i = 0; i < nodes.Count; i++)
                    {

                        HtmlNodeCollection hrefs = HtmlNodeUtils.SelectNodes(nodes[i], HtmlElementType.Href);
                        if (hrefs != null)
                        {
                            for (int j = 0; j < hrefs.Count; j++)
                            {
                                string powerUrl = UrlParser.GetAbsoluteUrl(hrefs[j].Attributes["href"].Value, url);
                                if (powerUrl != book.BookUrl)
                                {
                                    book.ChaptersUrl = powerUrl;
                                    book.ChaptersSourceUrl = powerUrl;
                                    book.BookImageUrl = GetBookImageUrl(doc, book, url);
                                    book.BookSourceImageUrl = book.BookImageUrl;
                                    return powerUrl;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                HtmlNode node1 = doc.DocumentNode.SelectSingleNode(book.Web.ChapterListUrlElement);
                if (node1 != null)
                {
                    HtmlNode href = HtmlNodeUtils.SelectSingleNode(node1, HtmlElementType.Href);
                    if (href != null)
                    {
                        string powerUrl = UrlParser.GetAbsoluteUrl(href.Attributes["href"].Value, url);
                        if (powerUrl != book.BookUrl)
                        {
                            book.ChaptersUrl = powerUrl;
                            book.ChaptersSourceUrl = powerUrl;
                            book.BookImageUrl = GetBookImageUrl(doc, book, url);
                            book.BookSourceImageUrl = book.BookImageUrl;
                            return powerUrl;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Uses the site's BookImageElement XPath. For each selected element it takes the image
        /// HtmlNodeUtils selects inside it; the loop does not stop early, so the last element
        /// holding an image with a src decides the result. An empty string is returned when nothing
        /// matches.
        /// </summary>
        static string GetCustomerBookImageUrl(Entity.Book book, HtmlDocument doc, string url)
        {
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(book.Web.BookImageElement);
            string powerUrl = "";
            if (nodes != null)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    HtmlNode node1 = nodes[i];
                    if (node1 != null)
                    {
                        node1 = HtmlNodeUtils.SelectSingleNode(node1, HtmlElementType.Image);
                        if (node1 != null && node1.Attributes["src"] != null)
                        {
                            powerUrl = UrlParser.GetAbsoluteUrl(node1.Attributes["src"].Value, url);
                        }
                    }
                }
            }
            return powerUrl;
        }
        /// <summary>
        /// 获取书籍章节的URL,  解析2级目录页
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        public static string GetChaptersUrl(Entity.Book book)
        {
            // Tries strategies in a fixed order and returns at the first that succeeds: the site's
            // XPath, the site's url rewrite rule, links whose Chinese text or title matches a
            // keyword, images whose alt holds a keyword and the book name, then links whose title
            // holds a keyword or the name. Each success writes ChaptersUrl, ChaptersSourceUrl and
            // both image url fields.
            string url = book.BookUrl;
            string content = "";

            HtmlDocument doc = new HtmlDocument();

            content = GetBookDetailHtml(book);

            // Read again after the download because a redirect inside GetBookDetailHtml may have
            // replaced BookUrl; relative links must resolve against the page actually fetched.
            url = book.BookUrl;

            doc.LoadHtml(content);

            // The site-specific XPath comes first; if it yields nothing, the later searches still
            // run.
            if (book.Web != null && book.Web.ChapterListUrlElement != null && book.Web.ChapterListUrlElement.Length > 0)
            {
                string absUrl = GetCustomerChaperList(book, doc, url);
                if (absUrl.Length > 0)
                    return absUrl;
            }

            // With a rewrite rule whose ReplaceFrom is anything but ReplaceFromCore,
            // UrlParser.GetBookChaptersUrl builds the chapter url from the site and book rather
            // than from page links; an empty result falls through.
            if (book.Web != null && book.Web.ChapertsReplace != null && book.Web.ChapertsReplace.ReplaceFrom != ChaptersUrlReplaceType.ReplaceFromCore)
            {
                string chaperUrl = UrlParser.GetBookChaptersUrl(book.Web, book);
                if (chaperUrl.Length > 0)
                {
                    book.ChaptersUrl = chaperUrl;
                    book.ChaptersSourceUrl = chaperUrl;
                    book.BookImageUrl = GetBookImageUrl(doc, book, url);
                    book.BookSourceImageUrl = book.BookImageUrl;
                    return book.ChaptersUrl;
                }
            }

            HtmlNodeCollection nodes;

            nodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
            // With no links on the page the method returns at once, leaving ChaptersUrl as it was
            // instead of pointing it at the book page as the end of the method does.
            if (nodes == null)
                return "";

            int i = 0;
            for (; i < nodes.Count; i++)
            {
                // The text is filtered by MatchTextUtils.Chn before the comparison, so brackets or
                // symbols around a phrase do not stop a match.
                string inText = MatchTextUtils.Chn(nodes[i].InnerText);

                if (StringUtils.IsMuchEquals(inText, BookChaptersUrlKeyWord))
                {
                    //具有链接与文本相同的链接
                    string powerUrl = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, url);

                    book.ChaptersUrl = powerUrl;
                    book.ChaptersSourceUrl = powerUrl;
                    // If the chapter url lacks the current site's keyword, the book is matched
                    // again against all sites by that url, so a chapter list hosted on another
                    // site takes that site's settings. With no site set, no lookup happens.
                    if (book.Web != null && !powerUrl.Contains(book.Web.KeyWord))
                        GetBookWeb(book);

                    // The image search runs after ChaptersUrl is set because GetBookImageUrl looks
                    // for a link pointing at it.
                    book.BookImageUrl = GetBookImageUrl(doc, book, url);
                    book.BookSourceImageUrl = book.BookImageUrl;
                    return powerUrl;
                }
                else if (nodes[i].Attributes["title"] != null)
                {
                    inText = MatchTextUtils.Chn(nodes[i].Attributes["title"].Value);
                    if (StringUtils.IsMuchEquals(inText, BookChaptersUrlKeyWord))
                    {
                        string powerUrl = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, url);

                        book.ChaptersUrl = powerUrl;
                        book.ChaptersSourceUrl = powerUrl;
                        if (book.Web != null && !powerUrl.Contains(book.Web.KeyWord))
                            GetBookWeb(book);

                        book.BookImageUrl = GetBookImageUrl(doc, book, url);
                        book.BookSourceImageUrl = book.BookImageUrl;
                        return powerUrl;
                    }
                }                
            }

            // Third pass: an image whose alt contains a keyword and also the book name; its parent
            // anchor, or else the first link inside its parent, gives the url.
            HtmlNodeCollection imgNodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Image);
            if (imgNodes != null)
            {
                i = 0;
                for (; i < imgNodes.Count; i++)
                {
                    if (imgNodes[i].Attributes["alt"] != null)
                    {
                        string val = imgNodes[i].Attributes["alt"].Value;
                        if (StringUtils.IsMachContain(val, BookChaptersUrlKeyWord))
                        {
                            // Requiring the book name narrows the match to this book's button;
                            // note that string.Contains with an empty BookName is true for any alt
                            // text.
                            if (val.Contains(book.BookName))
                            {
                                //具有链接与文本相同的链接
                                HtmlNode parentNode1 = imgNodes[i].ParentNode;
                                if (parentNode1.Name != "a")
                                    parentNode1 = HtmlNodeUtils.SelectSingleNode(parentNode1, HtmlElementType.Href);

                                if (parentNode1 != null)
                                {
                                    string powerUrl = UrlParser.GetAbsoluteUrl(parentNode1.Attributes["href"].Value, url);

                                    book.ChaptersUrl = powerUrl;
                                    book.ChaptersSourceUrl = powerUrl;
                                    if (book.Web != null && !powerUrl.Contains(book.Web.KeyWord))
                                        GetBookWeb(book);
                                    book.BookImageUrl = GetBookImageUrl(doc, book, url);
                                    book.BookSourceImageUrl = book.BookImageUrl;
                                    return powerUrl;
                                }
                            }
                        }
                    }
                }
            }

            // Last and loosest pass: the title only has to contain a keyword or the book name, and
            // a link equal to the site's home url is skipped. Here the image url is taken before
            // ChaptersUrl is set, so GetBookImageUrl compares links with the earlier ChaptersUrl.
            i = 0;
            for (; i < nodes.Count; i++)
            {
                if (nodes[i].Attributes["title"] != null)
                {
                    string title = MatchTextUtils.Chn(nodes[i].Attributes["title"].Value);
                    if (StringUtils.IsMachContain(title, BookChaptersUrlKeyWord) || title.Contains(book.BookName))
                    {
                        string powerUrl = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, url);

                        if (book.Web == null || powerUrl != book.Web.Url)
                        {
                            book.BookImageUrl = GetBookImageUrl(doc, book, url);
                            book.BookSourceImageUrl = book.BookImageUrl;

                            book.ChaptersUrl = powerUrl;
                            book.ChaptersSourceUrl = powerUrl;
                            if (book.Web != null && !powerUrl.Contains(book.Web.KeyWord))
                                GetBookWeb(book);
                            return powerUrl;
                        }
                    }
                }
            }

            //没找到章节目录页
            book.ChaptersUrl = book.BookUrl;
            // With no chapter page found, the book page stands in as the chapter source, while the
            // empty return still tells callers the search failed.
            book.ChaptersSourceUrl = book.BookUrl;
            return "";
        }
        /// <summary>
        /// 获取书籍图片的URL
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="book"></param>
        /// <param name="sourceUrl"></param>
        /// <returns></returns>
        public static string GetBookImageUrl(HtmlDocument doc, Entity.Book book, string sourceUrl)
        {
            // 'NoFind' marks a missing image and DownloadBookImage tests for it; it is also what
            // comes back when an exception is swallowed below. A configured site XPath yields an
            // empty string instead when it finds nothing.
            string imageUrl = "NoFind";
            try
            {
                // A configured site XPath is used alone; the link scan does not run even when that
                // XPath finds nothing.
                if (book.Web != null && book.Web.BookImageElement != null && book.Web.BookImageElement.Length > 0)
                {
                    imageUrl = GetCustomerBookImageUrl(book, doc, sourceUrl);
                }
                else
                {
                    HtmlNodeCollection nodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);

                    if (nodes != null)
                    {
                        for (int i = 0; i < nodes.Count; i++)
                        {
                            // Every '#' is removed before resolving, so 'x.html#top' and 'x.html'
                            // compare equal.
                            string url2 = nodes[i].Attributes["href"].Value.Replace("#", "");
                             url2 = UrlParser.GetAbsoluteUrl(url2, sourceUrl);
                            if (url2.Length > 0)
                            {
                                // Takes the image inside the first link that points to the chapter
                                // list or back to the book page. The src is made absolute against
                                // the page url.
                                if (url2 == book.ChaptersUrl || url2 == book.BookUrl)
                                {
                                    HtmlNode imgNode = HtmlNodeUtils.SelectSingleNode(nodes[i], HtmlElementType.Image);
                                    if (imgNode != null && imgNode.Attributes["src"] != null)
                                    {
                                        imageUrl = UrlParser.GetAbsoluteUrl(imgNode.Attributes["src"].Value, sourceUrl);
                                        return imageUrl;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            { 
            
            }
            

            return imageUrl;
        }
        /// <summary>
        /// 下载图书图片
        /// </summary>
        /// <param name="book"></param>
        public static void DownloadBookImage(Entity.Book book)
        {
            try
            {
                // Skips the 'NoFind' marker and an empty url, so no request is made without a real
                // image address.
                if (book.BookImageUrl != "NoFind" && book.BookImageUrl.Length > 0)
                {
                    // Whitespace and line breaks are removed only from the url sent out; the
                    // extension below comes from the unstripped BookImageUrl.
                    string url = StringUtils.DeleteAllSpace(StringUtils.DeleteAllLine(book.BookImageUrl));
                     CYVEREX.HttpSocket.SocketRequest req = new HttpSocket.SocketRequest();
                     // The book page is sent as the referer with the image request.
                     req.RefererUrl = book.BookUrl;

                    // The path is LocalHostPath, BookId and extension joined with no separator, so
                    // LocalHostPath must end with a directory separator for the file to land
                    // inside the folder CreateDirectory makes.
                    string filePath = book.LocalHostPath + book.BookId;
                    int k = book.BookImageUrl.LastIndexOf('.');
                    string ext = k >= 0 ? book.BookImageUrl.Substring(k, book.BookImageUrl.Length - k) : "";
                    if (ext.Length > 0 && ext.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                    {
                        filePath = filePath + ext;
                    }
                    else
                        filePath = filePath + ".gif";

                    // Directory.CreateDirectory does nothing when the folder exists, so repeat
                    // downloads need no check.
                    Directory.CreateDirectory(book.LocalHostPath);

                    bool result = req.DownloadFile(filePath, url);

                    // The local path is recorded only when DownloadFile reports success; on
                    // failure or exception the field keeps its earlier value.
                    if (result)
                        book.BookImageLocalFilePath = filePath;
                }
            }
            catch
            {
     
            }

        }
        /// <summary>
        /// 从互联网中下载图片
        /// </summary>
        /// <param name="url">图片URL</param>
        /// <param name="sourceUrl"></param>
        /// <returns></returns>
        public static Image DownloadImage(string url,int timeOut  ,string sourceUrl="")
        {

            // Returns the decoded image, or null when no stream comes back or anything throws,
            // including a body that cannot be decoded. The MemoryStream is left open, which GDI+
            // needs for an image made by Image.FromStream to stay usable.
            Image result = null;
            CYVEREX.HttpSocket.SocketRequest req = new HttpSocket.SocketRequest();
            req.TimeOut = timeOut;
            if (sourceUrl.Length > 0)
                req.RefererUrl = sourceUrl;
            try
            {
                MemoryStream stream = req.DownloadMemoryStream(url);
                if (stream != null)
                {
                    result = Image.FromStream(stream);
                    
                    int width = EntityConst.BookImageWidth;
                    int heigh = EntityConst.BookImageHeigh;
                    Bitmap bmph = new Bitmap(result, width, heigh);
                }
                return result;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 获取图书的图像对象
        /// </summary>
        /// <param name="book"></param>
        public static void GetBookImageObject(Entity.Book book)
        {
            try
            {
                if (book.BookImageUrl.Length <= 0)
                    return;

                // Uses a 6000 timeout and the book page as referer. The result is redrawn into a
                // new Bitmap of the fixed EntityConst size, so the stored picture always has those
                // dimensions, and the downloaded image is disposed once copied.
                Image img = DownloadImage(book.BookImageUrl, 6000, book.BookUrl);

                if (img != null)
                {
                    int width = EntityConst.BookImageWidth;
                    int heigh = EntityConst.BookImageHeigh;
                    Bitmap bmph = new Bitmap(img, width, heigh);

                    book.BookImage = bmph;
                    img.Dispose();
                    img = null;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Picks a path by what the book already holds: an image in memory is saved, a known image
        /// url is downloaded, and otherwise the url is found first. With a chapter url only the
        /// detail page is searched for an image; with neither url the full GetChaptersUrl run fills
        /// both before the download.
        /// </summary>
        public static void GetBookImage(Entity.Book book)
        {
            if (book.BookImage != null)
            {
                book.SaveImage();
            }
            else if (book.BookImageUrl.Length > 0)
            {
                // A BookImageUrl of 'NoFind' also lands here, and DownloadBookImage then does
                // nothing, so no new search is made for it.
                BookDetailParser.DownloadBookImage(book);
            }
            else
            {
                if (book.ChaptersUrl.Length > 0)
                {

                    HtmlDocument doc = new HtmlDocument();

                    string content = BookDetailParser.GetBookDetailHtml(book);
                    doc.LoadHtml(content);

                    // BookUrl is the resolving base, matching the page GetBookDetailHtml just
                    // fetched, including any redirect it followed.
                    book.BookImageUrl = GetBookImageUrl(doc, book, book.BookUrl);
                    book.BookSourceImageUrl = book.BookImageUrl;
                    BookDetailParser.DownloadBookImage(book);

                }
                else
                {
                    //获取图像链接
                    GetChaptersUrl(book);
                    BookDetailParser.DownloadBookImage(book);
                }

            }
        }

        #region 测试

        /// <summary>
        /// Loads a page and, through GetListInnerText, collects the text lines under the link node
        /// HtmlNodeUtils selects; an empty list means no such node was found.
        /// </summary>
        public static List<string> GetDetailString(string url)
        {
            HtmlDocument doc = new HtmlDocument();
            HtmlDocumentUtils.LoadHtmlFromSocket(doc, url);

            HtmlNode node = HtmlNodeUtils.SelectSingleNode(doc.DocumentNode, HtmlElementType.Href);

            List<string> lstDetail = new List<string>();
            if (node != null)
                GetListInnerText(node, lstDetail);

            return lstDetail;
        }

        static string[] GetLeft(string source)
        {
            string[] strNo = source.Split('/');
            string LeftUrl = "";
            for (int i = 0; i < strNo.Length - 1; i++)
            {
                LeftUrl = LeftUrl + strNo[i] + "/";
            }

            string[] s1 = { LeftUrl, strNo[strNo.Length - 1] };
            return s1;
        }

        /// <summary>
        /// Picks out a page's chapter links by depth: links whose text looks like a chapter are
        /// counted per XPath depth, grouped by that count, and the group with the highest count is
        /// kept whole while other groups keep only links passing the stricter IsMuchEqualChapterUrl
        /// test.
        /// </summary>
        public static GroupNode GetNodeGroup(string url)
        {
            HtmlDocument doc = new HtmlDocument();
            HtmlDocumentUtils.LoadHtmlFromSocket(doc, url);

            List<GroupNode> lstNodes = new List<GroupNode>();

            HtmlNodeCollection nodesheader = doc.DocumentNode.SelectNodes(".//a[@href]");

            Dictionary<int, int> dicItem = new Dictionary<int, int>();

            GroupNode groupItem = new GroupNode();
            for (int i = 0; i < nodesheader.Count; i++)
            {
                bool isContent = ChapterListParser.IsChapterUrl(nodesheader[i].InnerText);
                if (isContent)
                    groupItem.Nodes.Add(nodesheader[i]);
            }

            for (int i = 0; i < groupItem.Nodes.Count; i++)
            {
                // Depth is the number of '/'-separated parts of the node's absolute XPath:
                // '/html/body/div/a' gives 5, counting the empty part before the first slash.
                int absXpath = groupItem.Nodes[i].XPath.Split('/').Length;

                groupItem.Nodes[i].SetNodeIndex(absXpath);
                bool b = dicItem.ContainsKey(absXpath);
                if (b)
                {
                    dicItem[absXpath] = dicItem[absXpath] + 1;
                }
                else
                    dicItem.Add(absXpath, 1);
            }

            for (int i = 0; i < groupItem.Nodes.Count; i++)
            {
                // Each link gets the number of candidate links at its depth; for example, 40 links
                // at depth 12 and 3 at depth 9 get 40 and 3.
                groupItem.Nodes[i].SetMuchingValue(dicItem[groupItem.Nodes[i].GetNodeIndex()]);

            }

            ListHtmlNodeUtils.HrefsGroupByMuchingValue(groupItem.Nodes, lstNodes);

            GroupNode lastGroupItem = new GroupNode();

            int xtm = 0;
            int ytm = 0;
            // lstNodes[0] is read directly, so the grouping must produce at least one group. The
            // scan then keeps the index of the first group with the strictly highest value, so on
            // a tie the earlier group wins.
            xtm = lstNodes[0].MachtingValue;
            for (int i = 1; i < lstNodes.Count; i++)
            {
                if (lstNodes[i].MachtingValue > xtm)
                {
                    xtm = lstNodes[i].MachtingValue;
                    ytm = i;
                }
            }

            // Groups before and after the chosen one add only links passing IsMuchEqualChapterUrl,
            // and the result keeps group order around the chosen group.
            for (int i = 0; i < ytm; i++)
            {
                for (int j = 0; j < lstNodes[i].Nodes.Count; j++)
                {
                    bool ischapter = ChapterListParser.IsMuchEqualChapterUrl(lstNodes[i].Nodes[j].InnerText);
                    if (ischapter)
                        lastGroupItem.Nodes.Add(lstNodes[i].Nodes[j]);
                }
            }
            for (int j = 0; j < lstNodes[ytm].Nodes.Count; j++)
            {
                lastGroupItem.Nodes.Add(lstNodes[ytm].Nodes[j]);
            }

            for (int i = ytm + 1; i < lstNodes.Count; i++)
            {
                for (int j = 0; j < lstNodes[i].Nodes.Count; j++)
                {
                    bool ischapter = ChapterListParser.IsMuchEqualChapterUrl(lstNodes[i].Nodes[j].InnerText);
                    if (ischapter)
                        lastGroupItem.Nodes.Add(lstNodes[i].Nodes[j]);
                }
            }

            return lastGroupItem;

        }

        /// <summary>
        /// 以行为单位分段
        /// </summary>
        /// <param name="node"></param>
        /// <param name="GroupNodes"></param>
        public static void HtmlNodeGroupByLine(HtmlNode node, List<GroupNode> GroupNodes)
        {
            // Walks the tree depth-first and files each node with a non-zero NodeInfactChildCount
            // under the group for its source line, creating the group on that line's first such
            // node. A group's child-count fields are overwritten by its latest node. Nodes with a
            // zero count are not grouped, but their children are still visited.
            bool b = false;
            if (node.ChildNodes.Count > 0)
            {
                int count1 = HtmlNodeUtils.NodeInfactChildCount(node);
                for (int i = 0; i < GroupNodes.Count; i++)
                {
                    if (GroupNodes[i].Line == node.Line && count1 > 0)
                    {
                        GroupNodes[i].Count += 1;
                        GroupNodes[i].ChildCount = node.ChildNodes.Count;
                        GroupNodes[i].ChildInfactCount = count1;
                        GroupNodes[i].Nodes.Add(node);
                        b = true;
                        break;
                    }
                }
                if (!b)
                {
                    if (count1 > 0)
                    {
                        GroupNode groupItem = new GroupNode();
                        groupItem.ChildCount = node.ChildNodes.Count;
                        groupItem.ChildInfactCount = count1;

                        groupItem.Line = node.Line;
                        groupItem.LinePosition = node.LinePosition;
                        groupItem.Count += 1;
                        groupItem.NodeName = node.Name;
                        groupItem.ParentNode = node.ParentNode;

                        groupItem.Nodes.Add(node);
                        GroupNodes.Add(groupItem);
                    }
                }
            }

            if (node.ChildNodes.Count > 0)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    HtmlNodeGroupByLine(node.ChildNodes[i], GroupNodes);
                }
            }
        }


        /// <summary>
        /// Adds the cleaned InnerText of every node except script and comment nodes, then recurses,
        /// so a parent's text and its children's text both appear and nested text is repeated once
        /// per enclosing node.
        /// </summary>
        public static void GetTitleInnerText(HtmlNodeCollection nodes, List<string> lstlines)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlNode node = nodes[i];

                if (node.Name != "script" && node.Name != "#comment")
                {
                    string line = node.InnerText;
                    ////去除 中文 或符号中重复的字符 
                    line = StringUtils.DeleteBadChar(line);

                    if (StringUtils.IsMachContain(line, KeyWords.BookContentKeyWords))
                    {
                    }
                    lstlines.Add(line);
                }
                if (node.HasChildNodes)
                    GetTitleInnerText(node.ChildNodes, lstlines);
            }
        }



        /// <summary>
        /// Adds one to count for this node and for each descendant that is an element, so text and
        /// comment nodes are not counted; the caller's starting value is added to, not reset.
        /// </summary>
        public static void NodeChildCount(HtmlNode node, ref int count)
        {
            if (node.NodeType == HtmlNodeType.Element)
            {
                count = count + 1;
            }
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    NodeChildCount(node.ChildNodes[i], ref count);
                }
            }
        }


        /// <summary>
        /// Adds a node's text when it has no counted children, or when none of its children has
        /// counted children of its own, so text is taken at the lowest element that still wraps it.
        /// Script, img and blank nodes add nothing, but their children are still visited.
        /// </summary>
        public static void GetListInnerText(HtmlNode node, List<string> lstlines)
        {
            string line = node.InnerText;
            if (node.Name != "script" && node.Name != "img" && line.Trim().Length > 0)
            {

                int ChildCount = HtmlNodeUtils.NodeInfactChildCount(node);
                if (ChildCount == 0)
                {
                    lstlines.Add(line);
                }
                else
                {
                    int count2 = 0;
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        count2 = HtmlNodeUtils.NodeInfactChildCount(node.ChildNodes[i]);
                        if (count2 > 0)
                        {
                            break;
                        }
                    }
                    if (count2 == 0)
                        lstlines.Add(line);
                }


                NodeChildCount(node, ref ChildCount);
                if (ChildCount == 1 || ChildCount == 2)
                {
                }

            }
            // Children are visited whether or not this node's text was added, so nested text may
            // be collected more than once.
            if (node.HasChildNodes)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {

                    GetListInnerText(node.ChildNodes[i], lstlines);
                }
            }

        }

        #endregion
    }
}
