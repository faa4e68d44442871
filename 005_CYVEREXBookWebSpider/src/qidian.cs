using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.IO;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    /// <summary>
    /// 起点网-入口说明
    /// 1.2014年单击量专区   http://www.qidian.com/Free/mobile/default.aspx
    /// 2.排行榜   http://www.qidian.com/rank/list.aspx
    /// 3.书库  http://www.qidian.com/BookStore/default.aspx   书库
    /// 4.分类  http://www.qidian.com/BookCenter/BookStoreOut.aspx   列表
    /// 5.分类  http://www.qidian.com/BookCenter/ReadingFrame.aspx?bookName=%E6%98%9F%E5%A2%83%E9%92%B3%E7%94%B2    详细目录
    /// </summary>
    public class qidian : WebBook
    {
        /// <summary>
        /// 详细搜索更加快速http://search.qidian.com/Search/BookName.ashx?Sign=SIGN_PLACEHOLDER&PageSize=10&PageIndex=1&InputValue=%E4%B9%A6%E5%90%8D&BookType=qd
        /// </summary>
        /// <param name="web"></param>
        /// <param name="bookName"></param>
        /// <returns></returns>
        public override BookCollection Search(Web web, string bookName)
        {
            HttpSocket.IResponse res = HttpSocket.Factory.CreateObject(HttpSocketType.HttpWebRequest);
            BookCollection books = new BookCollection();
            string bookNameSearch = HttpUtility.UrlEncode(bookName, System.Text.Encoding.UTF8);
            string searchUrl = web.SearchUrl.Replace("SpiderBookNameY", bookNameSearch);
            string content = res.GetAjaxRequest(searchUrl);
            // 解析
            if (content.Length > 0)
            {

                try
                {
                    JObject jo = JsonConvert.DeserializeObject<JObject>(content);
                    string datastr = jo["Data"].ToString();
                    string searchStr = ObjectUtils.ToJason(jo["Data"]["search_response"]["books"]);
                    JArray lista = JsonConvert.DeserializeObject<JArray>(searchStr);
                    foreach (JObject joo in lista.Values<JObject>())
                    {
                        Book book = new Book();
                        book.Web = web;
                        book.WebName = web.ChnName;
                        book.WebId = web.WebId;
                        QidianBook.CoypQiDianBook(joo, book);

                        if (book != null)
                        {
                            if (book.BookName.Length > 0 && book.BookUrl.Length > 0)
                                books.Add(book);
                        }


                    }

                }
                catch (Exception ex)
                {
                    return null;
                }

            }

            return books;
        }
        /// <summary>
        /// 下载章节
        /// 获取正文(短的可以，长的要踢出WebBrower,访问顺序java -> url ->素材node->url->js->url->TXT)
        /// </summary>
        /// <param name="chapter"></param>
        /// <returns></returns>
        public override bool DownloadChapter(Chapter chapter, Web web)
        {
            if (chapter.ContentUrl.ToLower().Contains("vip"))
            {
                chapter.ChapterStatus = DownloadType.UnAuth;
                return false;
            }
            HttpSocket.IResponse res = HttpSocket.Factory.CreateObject(HttpSocketType.HttpWebRequest);
            string realUrl = chapter.ContentUrl;//真实地址，用于解析(因为会跳转到新的网页，只是去正文，所以跳转前的才能解析成功)

            string htmlJava = res.Get(chapter.ContentUrl);
            if (htmlJava.Contains("YFSocketRedirect"))
            {
                string right = htmlJava.Replace("YFSocketRedirect=", "");
                right = UrlParser.GetAbsoluteUrl(right, realUrl);
                htmlJava = res.Get(right);
                realUrl = right;
            }
            string text = "";
            if (htmlJava.Length > 0)
            {
                try
                {

                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(htmlJava);
                    HtmlAgilityPack.HtmlNode ndTxtFiles = doc.DocumentNode.SelectSingleNode(web.ChapterTxtFileElement);
                    if (ndTxtFiles == null)
                        return false;
                    HtmlAgilityPack.HtmlNode txtJava = ndTxtFiles.SelectSingleNode(".//script");
                    if (txtJava == null)
                        return false;
                    chapter.ContentUrl = realUrl;
                    string path = txtJava.Attributes["src"].Value;
                    res = HttpSocket.Factory.CreateObject(HttpSocketType.HttpWebRequest);
                    text = res.Get(path);
                    if (text.Length > 0)
                    {
                        string old = text;
                        text = text.Replace("document.write('", "");
                        text = text.Replace("<p>", "\r\n");
                        //过滤ad
                        text = Regex.Replace(text, "<a[^>]*?>.*?</a>", "", RegexOptions.IgnoreCase);
                        text = text.Replace("<br>", "\r\n");
                        text = text.Replace("');", "");
                        text = text.Replace("<br />", "\r\n");
                        text = text.Replace("&nbsp;", " ");
                        

                        chapter.ChapterStatus = DownloadType.Success;
                        System.IO.Directory.CreateDirectory(chapter.LocalHostPath);
                        string fileName = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                        System.IO.File.WriteAllText(fileName, text);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    return false;
                }

            }
            return false;

        }


        /// <summary>
        /// 该网站的页码规则
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="sourceUrl"></param>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {

            string grammar = @"PageIndex=[0-9]{1,}";
            MatchCollection mchs = Regex.Matches(sourceUrl, grammar);
            if (mchs.Count != 1)
                return sourceUrl;
            string url = sourceUrl.Replace(mchs[0].Value, "PageIndex=" + pageNumber);
            return url;
        }

        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {

            List<BookAttribute> attributes = new List<BookAttribute>();
            attributes = TitleParser.GetListTitle(doc);
            if (attributes == null)
                return null;
            web.BindColumnsTopType = attributes;
            Page page = PageParser.Download(web, doc, SourceUrl);
            return page;

        }

        /// <summary>
        /// 下载书籍详细
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        public override bool DownloadBookDetail(Book book)
        {
            try
            {
                HttpSocket.IResponse res = HttpSocket.Factory.CreateObject(HttpSocketType.HttpWebRequest);
                string bookUrl = book.BookUrl;//这步是防止跳转的网站，url不对应从而解析失败
                string content = SocketUtils.GetHtml(ref bookUrl, 2, "", "");
                if (!(content.Length > 0))
                    return false;
                {
                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(content);

                    if (bookUrl.Contains("qdmm.com"))
                    {
                        QidianGirlsSpider qdmm = new QidianGirlsSpider();
                        return qdmm.DownloadBookDetailMM(book, doc);

                    }
                    BookUtils.SetDefault(book, bookUrl);/** Default*/
                    book.Kind = this.Kind;
                    HtmlAgilityPack.HtmlNode introId = doc.DocumentNode.SelectSingleNode(".//span[@itemprop='description']");
                    //简介
                    BookUtils.SetIntroduction(book, introId);

                    //基本信息
                    HtmlAgilityPack.HtmlNode baseInfo = doc.DocumentNode.SelectSingleNode(".//div[@class='info_box']");
                    HtmlAgilityPack.HtmlNodeCollection baseInfos = baseInfo.SelectNodes(".//td");

                    try
                    {
                        for (int i = 0; i < baseInfos.Count; i++)
                        {
                            HtmlNode title = baseInfos[i].SelectSingleNode(".//b");
                            HtmlNode cont = baseInfos[i].SelectSingleNode(".//span");

                            //2014-8-16 因为起点网会动态的升级和降级
                            if (title.InnerText.Contains("小说性质"))
                            {
                                if (cont.InnerText.ToUpper().Contains("VIP"))
                                    book.VipStatus = 1;
                                else
                                    book.VipStatus = 2;
                            }
                            if (title.InnerText.Contains("总点击"))
                            {
                                BookUtils.SetClickCount(book, cont);
                            }
                            if (title.InnerText.Contains("小说类别"))
                            {
                                BookUtils.SetCategory(book, cont, this.Kind);
                            }
                            if (title.InnerText.Contains("总推荐"))
                            {
                                BookUtils.SetCollectionCount(book, cont);
                            }
                            if (title.InnerText.Contains("写作进程"))
                            {
                                BookUtils.SetStatus(book, cont);
                            }
                            if (title.InnerText.Contains("完成字数"))
                            {
                                BookUtils.SetWordCount(book, cont);
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        string error = ex.Message;
                    }


                    //封面
                    HtmlAgilityPack.HtmlNode ndcb = doc.DocumentNode.SelectSingleNode(".//div[@class='pic_box']");
                    HtmlAgilityPack.HtmlNode cover = HtmlNodeUtils.SelectSingleNode(ndcb, HtmlElementType.Image);
                    book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(cover.Attributes["src"].Value, book.BookUrl);
                    book.BookImageUrl = book.BookSourceImageUrl;


                    //头部
                    HtmlAgilityPack.HtmlNode ndHeader = doc.DocumentNode.SelectSingleNode(".//div[@id='divBookInfo']");
                    //作者
                    HtmlAgilityPack.HtmlNode author = ndHeader.SelectSingleNode(".//span[@itemprop='name']");
                    BookUtils.SetAuthorName(book, author);

                    //章节列表地址
                    string url = book.BookUrl.Replace("http://www.qidian.com/Book/", "http://read.qidian.com/BookReader/");
                    book.ChaptersUrl = url;
                    book.ChaptersSourceUrl = book.ChaptersUrl;
                    //第二部分
                    try
                    {
                        HtmlAgilityPack.HtmlNode chapterlist = doc.DocumentNode.SelectSingleNode(".//div[@class='labels']");
                        HtmlAgilityPack.HtmlNode ndKey = chapterlist.SelectSingleNode(".//div[@class='box']");
                        BookUtils.SetKeyWord(book, ndKey);

                        HtmlAgilityPack.HtmlNode readP = doc.DocumentNode.SelectSingleNode(".//div[@id='readP']");
                        if (readP != null)
                        {
                            HtmlAgilityPack.HtmlNode readPH3 = readP.SelectSingleNode(".//h3");
                            book.LastChapterName = readPH3.SelectSingleNode(".//strong").InnerText.Replace("正文", "");
                            book.LastChapterUrl = readPH3.SelectSingleNode(".//a").Attributes["href"].Value;
                            //  gupate time
                            HtmlAgilityPack.HtmlNode ndDataTime = readPH3.SelectSingleNode(".//span[@itemprop='dateModified']");
                            BookUtils.SetLastUpdateDate(book, ndDataTime);

                        }

                        HtmlAgilityPack.HtmlNode readV = doc.DocumentNode.SelectSingleNode(".//div[@id='readV']");
                        if (readV != null)
                        {
                            HtmlAgilityPack.HtmlNode readPH3 = readV.SelectSingleNode(".//h3");

                            book.LastVipChaptername = readPH3.SelectSingleNode(".//strong").InnerText;
                            book.LastVipChapterUrl = readPH3.SelectSingleNode(".//a").Attributes["href"].Value;
                            //  gupate time
                            HtmlAgilityPack.HtmlNode ndDataTime = readPH3.SelectSingleNode(".//span[@itemprop='dateModified']");
                            BookUtils.SetLastUpdateDate(book, ndDataTime);

                            if (ndDataTime != null)
                            {
                                //开始于上一章的时间（因为没有实际的开始时间）
                                book.LastVipChapterUpdatetime = ndDataTime.InnerText;
                            }


                        }
                    }
                    catch (Exception ex)
                    {
                        return true;
                    }
                    //下载成功
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public override ChapterCollection DownloadChapters(Book book)
        {
            ChapterCollection books = new ChapterCollection();
            HttpSocket.IResponse res = HttpSocket.Factory.CreateObject(HttpSocketType.HttpWebRequest);

            string bookUrl = book.ChaptersUrl;
            string content = SocketUtils.GetHtml(ref bookUrl, 1, "", "");
            if (!(content.Length > 0))
                return books;
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(content);
                HtmlAgilityPack.HtmlNode divContent = doc.DocumentNode.SelectSingleNode(".//div[@id='content']");
                if (divContent == null)
                    return books;

                HtmlAgilityPack.HtmlNodeCollection nodesA = divContent.SelectNodes(".//a");
                if (nodesA == null)
                    return books;
                for (int i = 0; i < nodesA.Count; i++)
                {
                    string text = nodesA[i].InnerText.ToLower();
                    string href = "";
                    if (nodesA[i].Attributes["href"] != null)
                        href = UrlParser.GetAbsoluteUrl(nodesA[i].Attributes["href"].Value, bookUrl);
                    else if (nodesA[i].Attributes["hre"] != null)//最后网站可能错字
                        href = UrlParser.GetAbsoluteUrl(nodesA[i].Attributes["hre"].Value, bookUrl);
                    if (href.Length > 0 && text.Length > 0 && href.Contains("BookReader") && !text.Contains("分卷"))
                    {
                        Chapter chapter = new Chapter();

                        //去掉回车换行
                        string value = StringUtils.DeleteAllLine(MatchTextUtils.ReplaceHtmlSpeicalCode(text));

                        ////章节名替换，否则无法保存
                        value = value.Replace("<", "(");
                        value = value.Replace(">", ")");

                        chapter.ChapterName = value;
                       // 20150207 解析Keyword
                        ChapterUtils.GetKeyWord(chapter);

                        //查询是否存在相同key
                        int sameKeyWord = books.FindIndex(b => b.KeyWork == chapter.KeyWork);
                         //20150207解析出来后，再解压成汉字
                        if (sameKeyWord >= 0)
                        {
                            chapter.KeyWork = MatchTextUtils.ChnNumWord(chapter.ChapterName);
                        }

                        chapter.Seq = ChapterListParser.GetChapterNumber(text);
                        chapter.ChapterId = i + 1;
                        chapter.Index = i;
                        chapter.ContentUrl = href;
                        chapter.InFactUrl = href;
                        chapter.SourceUrl = href;
                        chapter.ChapterStatus = DownloadType.NotDownload;
                        chapter.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
                        chapter.WebName = book.WebName;
                        chapter.WebId = book.WebId;
                        books.Add(chapter);
                    }
                }
                return books;


            }
        }


    }
}
