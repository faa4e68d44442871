/*
 * Crawls a Sohu book listing by reading book lists from a JSON endpoint and saving chapter content
 * from HTML pages. GetPage fetches the listing URL as an AJAX request and unescapes the response.
 * It then turns each element of the "data" array into a Book through
 * SoHuTuShuBook.CoypSoHuTuShuBook, which maps JSON keys onto same-named properties by reflection
 * and builds the book URLs from the id. GetPagerUrl rewrites the page parameter for paging.
 * DownloadChapter fetches a chapter page and saves the content of the book_con block as an image,
 * a merged image or a text file.
 */
using System.Collections.Generic;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using System;
using System.IO;
using System.Drawing;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class sohutushu : WebBook
    {
        public sohutushu()
        {
            // Marks this spider as kind 1.
            this.Kind = 1;
        }
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            // Example: "list?page=3&size=20" with pageNumber "4" becomes "list?page=4&size=20";
            // zero matches or several matches return the URL unchanged.
            string regex = @"page=[0-9]{1,}";
            MatchCollection matches = Regex.Matches(sourceUrl, regex);
            if(matches.Count!=1)
                return sourceUrl;
            string newurl = sourceUrl.Replace(matches[0].Value,"page="+pageNumber);
            return newurl;
        }
        /// <summary>
        /// Supplies four display columns, each a property name with a caption, used when the web
        /// has none bound.
        /// </summary>
        public List<BookAttribute> GetDefaultBookPropertys()
        {
            Book b = new Book();
            List<BookAttribute> rtn = new List<BookAttribute>();
            BookAttribute ba = new BookAttribute();
            ba.PropertyName = "ResourceId";
            ba.Caption = "序号";
            rtn.Add(ba);

            ba = new BookAttribute();
            ba.PropertyName = "BookTypeName";
            ba.Caption = "类别";
            rtn.Add(ba);

            ba = new BookAttribute();
            ba.PropertyName = "BookName";
            ba.Caption = "小说名称";
            rtn.Add(ba);

            ba = new BookAttribute();
            ba.PropertyName = "AuthorName";
            ba.Caption = "作者";
            rtn.Add(ba);

            return rtn;
        }
        public override Page GetPage(Entity.Web web, HtmlDocument doc, string SourceUrl)
        {
            string SourceHtml = "";
            Page p = new Page();


            //搜狐书库列表
            if (web.BindColumnsTopType == null)
                web.BindColumnsTopType = GetDefaultBookPropertys();
            

            string liststatus = doc.DocumentNode.InnerHtml;
            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.HttpRequest);
            SourceHtml = response.GetAjaxRequest(SourceUrl);
            SourceHtml = Regex.Unescape(SourceHtml);
            // An empty response gives an empty Page, whereas a parse failure gives null.
            if (SourceHtml.Length >0)
            {
                try
                {
                    // Expects an object whose "data" value, rendered as text, parses as a JSON
                    // array; a missing key or bad JSON lands in the catch and makes the whole page
                    // null.
                    JObject o1 = JsonConvert.DeserializeObject<JObject>(SourceHtml);
                    string data = o1["data"].ToString();
                    JArray jarr = JsonConvert.DeserializeObject<JArray>(data);
                    // BookId counts every element from 1, including elements later skipped.
                    int bookId = 1;
                    foreach (JObject o2 in jarr.Values<JObject>())
                    {
                        Book b = new Book();
                        b.Web = web;
                        b.WebName = web.ChnName;
                        b.WebId = web.WebId;
                        b.BookId = bookId;
                        bookId++;
                        SoHuTuShuBook.CoypSoHuTuShuBook(o2, b);
                        // A book is kept only when its book URL, chapter URL and name are all
                        // non-empty.
                        if (b != null && b.BookUrl.Length >0 && b.ChaptersUrl.Length>0)
                        {
                            if(b.BookName.Length>0&& b.BookUrl.Length>0)
                                p.Books.Add(b);
                        }
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return p;
        }

        /// <summary>
        /// 详情下载
        /// </summary>
        /// <param name="book"></param>
        public override bool DownloadBookDetail(Book book)
        {
            // Performs no download and always reports success.
            return true;
        }
        /// <summary>
        /// 下载章节
        /// </summary>
        /// <param name="chapter"></param>
        public override bool DownloadChapter(Chapter chapter,Entity.Web web)
        {
            string coverhtml = "";
            string url = chapter.ContentUrl;
            SocketRequest sr = new SocketRequest();
            string cc = sr.Get(url);
            // A redirect marker is followed once, with the target resolved against the chapter
            // URL.
            if (cc.Contains("YFSocketRedirect"))
            {
                string positionUrl = cc.Replace("YFSocketRedirect=", "");
                positionUrl = UrlParser.GetAbsoluteUrl(positionUrl, url);
                cc = sr.Get(positionUrl);
            }
            HtmlDocument reportDoc = new HtmlDocument();
            if (cc.Length <= 0)
                return false;
            try
            {
                reportDoc.LoadHtml(cc);
                // Content must sit in a div whose class is exactly book_con; the first P element
                // within it is used.
                HtmlNode book_con = reportDoc.DocumentNode.SelectSingleNode(".//div[@class='book_con']");
                if (book_con == null)
                    return false;
                HtmlNode conxt = HtmlNodeUtils.SelectSingleNode(book_con, HtmlElementType.P);
                // The directory is created before the paragraph check, so it exists even when
                // false is returned.
                if (!Directory.Exists(chapter.LocalHostPath))
                    Directory.CreateDirectory(chapter.LocalHostPath);
                if (conxt == null)
                    return false;
                HtmlNode img = conxt.SelectSingleNode(".//img");
                if (img != null)
                {
                    string ImageUrl1 = UrlParser.GetAbsoluteUrl(img.Attributes["src"].Value, chapter.ContentUrl);
                    Image im1 = BookDetailParser.DownloadImage(ImageUrl1, 1000 * 100, "");
                    if (im1 != null)
                    {
                        string FileFormat = ".jpg";
                        // The default ".jpg" is replaced only when the last dot-separated segment
                        // of src is exactly four characters long.
                        string[] strs = img.Attributes["src"].Value.Split('.');
                        if (strs.Length > 0 && strs[strs.Length - 1].Length == 4)
                            FileFormat = strs[strs.Length - 1];

                        coverhtml = conxt.InnerText;
                        coverhtml = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(coverhtml);
                        coverhtml = StringUtils.DeleteRepeatEmptyLine(coverhtml);
                        // With more than 10 Chinese characters of text, spaces become line breaks
                        // and the text is rendered as an image. That image is merged with the
                        // picture into a .gif named by ChapterId; otherwise the picture is saved
                        // alone.
                        if (MatchTextUtils.ChnCount(coverhtml) > 10)
                        {
                            coverhtml = coverhtml.Replace(" ", "\r\n");
                            coverhtml = StringUtils.DeleteRepeatEmptyLine(coverhtml);
                            Image im2 = ImageUtils.StringToImage(coverhtml, 600);
                            bool isUnion = ImageUtils.Union(new List<Image>() { im1, im2 }, chapter.LocalHostPath + chapter.ChapterId + ".gif");
                            if (isUnion)
                            {
                                chapter.ChapterStatus = DownloadType.Yes;
                                return true;
                            }
                            else
                            {
                                chapter.ChapterStatus = DownloadType.NoData;
                                return false;
                            }
                        }
                        else
                        {
                            im1.Save(chapter.LocalHostPath + chapter.ChapterId + FileFormat);
                            chapter.ChapterStatus = DownloadType.Yes;
                            return true;
                        }
                    }
                    // Reached when the picture could not be downloaded.
                    chapter.ChapterStatus = DownloadType.NoData;
                    return false;
                }
                else
                {


                    // The text branch reads InnerHtml so that br and p tags can be turned into
                    // line breaks, unlike the image branch's InnerText. Backslashes become spaces,
                    // and decoding runs when JingAndCount exceeds 3.
                    coverhtml = conxt.InnerHtml;
                    coverhtml = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(coverhtml);
                    coverhtml = StringUtils.DeleteRepeatEmptyLine(coverhtml);
                    coverhtml = coverhtml.Replace("\\", " ");
                    if (MatchTextUtils.JingAndCount(coverhtml) > 3)
                        coverhtml = StringUtils.DecodeString(coverhtml);
                    chapter.ChapterStatus = DownloadType.No;
                    Directory.CreateDirectory(chapter.LocalHostPath);
                    // Paths are plain concatenation, so LocalHostPath must end with a directory
                    // separator.
                    string filepath = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                    File.WriteAllText(filepath, coverhtml);
                }
                return true;
            }
            catch (Exception )
            {
                // Any parse, network or file error gives false.
                return false;
            }
        }
    }

    /// <summary>
    /// Holds one listing entry; its lower-case property names match the JSON keys.
    /// </summary>
    public class SoHuTuShuBook
    {
        private string _id;
        private string _book_detail_name;
        private string _brief;
        private string _cover_pic;
        private string _author_detail_name;
        private string _cat_sec_name;
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 书名
        /// </summary>
        public string book_detail_name
        {
            get { return _book_detail_name; }
            set { _book_detail_name = value; }
        }

        /// <summary>
        /// 简介
        /// </summary>
        public string brief
        {
            get { return _brief; }
            set { _brief = value; }
        }
        /// <summary>
        /// 封面图
        /// </summary>
        public string cover_pic
        {
            get { return _cover_pic; }
            set { _cover_pic = value; }
        }

        /// <summary>
        /// 作者
        /// </summary>
        public string author_detail_name
        {
            get { return _author_detail_name; }
            set { _author_detail_name = value; }
        }


        /// <summary>
        /// 类别
        /// </summary>
        public string cat_sec_name
        {
            get { return _cat_sec_name; }
            set { _cat_sec_name = value; }
        }

        /// <summary>
        /// Matches JSON keys to public instance properties ignoring case, and ignores unknown keys.
        /// Example: {"id":123,"book_detail_name":"X","extra":1} sets id "123" and the name "X", and
        /// skips extra.
        /// </summary>
        public static Book CoypSoHuTuShuBook(JObject obj, Book book)
        {
            SoHuTuShuBook shu = new SoHuTuShuBook();

            foreach (JProperty prop in obj.Properties())
            {
                System.Reflection.PropertyInfo pi = shu.GetType().GetProperty(prop.Name, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (pi != null)
                {
                    // Every property is a string, so values are stringified and double quotes
                    // removed; nested objects would arrive as JSON text without quotes.
                    string value =prop.Value.ToString().Replace("\"","");
                    pi.SetValue(shu, value, null);
                }
            }
            try
            {
                book.AuthorName = shu.author_detail_name;
                book.BookName = shu.book_detail_name;
                book.ResourceId = shu.id;
                book.Introduction = shu.brief;
                // The cover is copied only when it differs from the fixed bare-host value, so that
                // value leaves both image URLs unset.
                if (shu.cover_pic != "http://rs1.in.itc.cn")
                {
                    book.BookImageUrl = shu.cover_pic;
                    book.BookSourceImageUrl = shu.cover_pic;
                }
                // Book and chapter URLs are the same page, built from the id, and the source URLs
                // mirror them.
                book.ChaptersUrl = "http://lz.book.sohu.com/book-" + shu.id + ".html";
                book.BookUrl = "http://lz.book.sohu.com/book-" + shu.id + ".html";

                
                book.ChaptersSourceUrl = book.ChaptersUrl;
                book.BookSourceUrl = book.BookUrl;
                
                BookUtils.SetCategory(book, shu.cat_sec_name, 1);
            }
            catch(Exception )
            {
                // An exception gives null, but GetPage ignores the return value and checks the
                // passed book instead.
                return null;
            }
            return book;
        }

    }

    
}
