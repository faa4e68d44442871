/*
 * Site-specific spider deriving from WebBook. It builds category and filter entries from the
 * library page, rewrites listing URLs by swapping single path tokens, parses listing pages into
 * books, and downloads book details and chapter text. LoadLibraryTopUrl creates TopType entries
 * whose ParamName and ParamValue say which URL token to replace. ParamName is a letter plus an
 * occurrence number, taken from GetParamName. GetAbsoluUrl performs the replacement, and
 * ReloadLibraryTopUrl applies it across the list after a filter is chosen. GetPagerUrl swaps the
 * page token in a similar way, and Search is passed to the shared SearchParser.
 */
using System;
using System.Web;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;
using System.Text.RegularExpressions;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using System.IO;
using System.Collections.Generic;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    /// <summary>
    /// Overrides of WebBook hooks for one site's library, listing, book and chapter pages.
    /// </summary>
    public class zongheng : WebBook
    {
        public zongheng()
        {

        }
      
        public override BookCollection Search(Web web, string bookName)
        {
            return SearchParser.Search(web, bookName);
        }
        /// <summary>
        /// Maps a link attribute's name, case-insensitively, to a URL token prefix and occurrence
        /// number. The two category names give c1 and c2 and leave key unchanged. The word-count,
        /// order and status names give t1, u1 and s1 and set key to -100, -200 and -300. Any other
        /// name gives an empty string, which callers treat as no match.
        /// </summary>
        private string GetParamName(string paramName,ref int key)
        {
            string ret = "";
            switch (paramName.ToLower())
            {
                case "categoryid":
                    ret = "c1"; 
                    break;
                case "childcategoryid":
                    ret = "c2"; 
                    break;
                case "totalword":
                    ret = "t1"; key = -100; 
                    break;
                case "order":
                    ret = "u1"; key = -200; 
                    break;
                case "serialstatus":
                    ret = "s1"; key = -300; 
                    break;
                default:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Returns sourceUrl with one parameter token replaced, or an empty string when ParamName
        /// is null. The first letter of ParamName picks the token kind, and the second character,
        /// parsed as a digit, picks which occurrence of that letter followed by digits is replaced.
        /// It is replaced by the letter plus ParamValue. A URL with no such token is returned
        /// unchanged.
        /// </summary>
        private string GetAbsoluUrl(string sourceUrl,TopType type)
        {
            string ret = "";
            if (type.ParamName != null)
            {
                string kind = type.ParamName.Substring(0, 1);
                int paramIndex = int.Parse(type.ParamName.Substring( 1, 1));
                string exp = @"Param[0-9]{1,}";
                ret = sourceUrl;
                exp = exp.Replace("Param", kind);
                MatchCollection mcParam = Regex.Matches(sourceUrl, exp);
                if (mcParam == null || mcParam.Count <= 0)
                    return sourceUrl;
                string removeString = sourceUrl;
                int removeIndex = 0;
                // Each earlier occurrence is masked with the same number of $ characters, so
                // IndexOf finds the next occurrence even when two tokens have the same text.
                // Example: for a URL containing c0/c0/ with ParamName c2 and ParamValue 5, the
                // first c0 is masked and removeIndex ends on the second c0. The result then
                // contains c0/c5/.
                for (int i = 1; i <= paramIndex; i++)
                {
                    removeIndex=removeString.IndexOf(mcParam[i-1].Value);
                    removeString = removeString.Remove(removeIndex, mcParam[i - 1].Value.Length);
                    string insertString = "";
                    for (int j = 0; j < mcParam[i - 1].Value.Length; j++)
                        insertString += "$";

                    removeString = removeString.Insert(removeIndex, insertString);
                }
                // Masking only located the position. Because the masks keep lengths equal,
                // removeIndex is valid in the original URL, and earlier tokens keep their text.
                removeString = sourceUrl.Remove(removeIndex, mcParam[paramIndex - 1].Value.Length);
                ret = removeString.Insert(removeIndex, kind + type.ParamValue);
            }
            return ret;
        }        
        /// <summary>
        /// Runs after a word-count, order or status filter is chosen, that is a ParamName without
        /// c. Every other entry's URL is rebuilt from the chosen entry's URL with that entry's own
        /// token swapped in, so every choice carries the current filter. A category choice or a
        /// null ParamName leaves the list unchanged.
        /// </summary>
        public override void ReloadLibraryTopUrl(TopType top, Web web)
        {
            if (top.ParamName != null && ! top.ParamName.Contains("c"))
            {
               
                for (int i=0;i<web.Tops.Count;i++)
                {
                    if (web.Tops[i].BookTypeId != top.BookTypeId)
                    {
                        string url = GetAbsoluUrl(top.Url, web.Tops[i]);
                        // An empty result means the entry has no ParamName, and its previous URL
                        // is kept.
                        if (url.Length > 0)
                            web.Tops[i].Url =url;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the page token, p followed by digits, with p plus pageNumber; a URL with no
        /// such token or more than one is returned unchanged. Example: a URL ending in c0/p3.html
        /// with pageNumber 5 becomes c0/p5.html.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            string exp = @"p[0-9]{1,}";
            MatchCollection mc = Regex.Matches(sourceUrl, exp);
            if (mc.Count != 1)
                return sourceUrl;
            string ret = sourceUrl.Replace(mc[0].Value, "p" + pageNumber);
            return ret;
        }

        /// <summary>
        /// Column layout used when the Web has none: six attributes whose PropertyName values name
        /// the Book fields GetPage fills, in display order.
        /// </summary>
        public List<BookAttribute> GetDefaultBookPropertys()
        {
            Book book = new Book();
            List<BookAttribute> ret = new List<BookAttribute>();
            BookAttribute attribute = new BookAttribute();   
            attribute = new BookAttribute();
            attribute.PropertyName = "BookTypeName";
            attribute.Caption = "类别";
            ret.Add(attribute);
            attribute = new BookAttribute();
            attribute.PropertyName = "BookName";
            attribute.Caption = "小说名称";
            ret.Add(attribute);
            attribute = new BookAttribute();
            attribute.PropertyName = "LastChapterName";
            attribute.Caption = "最新章节";
            ret.Add(attribute);
            attribute = new BookAttribute();
            attribute.PropertyName = "ClickCount";
            attribute.Caption = "总点击";
            ret.Add(attribute);
            attribute = new BookAttribute();
            attribute.PropertyName = "AuthorName";
            attribute.Caption = "作者";
            ret.Add(attribute);
            attribute = new BookAttribute();
            attribute.PropertyName = "LastUpdate";
            attribute.Caption = "更新时间";
            ret.Add(attribute);
            return ret;
        }
        /// <summary>
        /// Parses the listing's main_con list into a Page, one Book per li that contains anchors.
        /// The first four anchors give the category, the title and book URL, the latest chapter and
        /// the author. The number and time spans give the click count and update text. BookId is
        /// the 1-based position in the list, so skipped items leave gaps. Any exception, such as a
        /// missing anchor or an unparsable count, discards the whole page and returns null.
        /// </summary>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            // Set before the null checks so the columns exist even when the page cannot be parsed.
            if (web.BindColumnsTopType == null)
                web.BindColumnsTopType = GetDefaultBookPropertys();
            if (doc == null)     
                return null;
            HtmlNode node = doc.DocumentNode.SelectSingleNode(".//ul[@class='main_con']");
            if (node == null)
                return null;
            HtmlNodeCollection nodes = node.SelectNodes(".//li");
            if (nodes == null || nodes.Count <= 0)
                return null;
            Page page = new Page();
            Book book = new Book();
            try
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    book = new Book();
                    book.Web = web;
                    HtmlNodeCollection ns = HtmlNodeUtils.SelectNodes(nodes[i], HtmlElementType.Href);
                    if (ns != null)
                    {
                        book.BookTypeName = ns[0].Attributes["title"].Value;
                        book.BookName = ns[1].Attributes["title"].Value;
                        book.BookUrl = UrlParser.GetAbsoluteUrl(ns[1].Attributes["href"].Value, SourceUrl);
                        book.LastChapterName = ns[2].Attributes["title"].Value;
                        // Unlike BookUrl, the chapter link is stored as written in the href,
                        // without resolving it against SourceUrl.
                        book.LastChapterUrl = ns[2].Attributes["href"].Value;
                        book.AuthorName = ns[3].InnerText;
                        HtmlNode n = nodes[i].SelectSingleNode(".//span[@class='number']");
                        book.ClickCount =long.Parse( MatchTextUtils.GetNumber(n.InnerText));
                        n = nodes[i].SelectSingleNode(".//span[@class='time']");
                        book.LastUpdate = n.InnerText;
                        book.BookId = i + 1;
                        page.Books.Add(book);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return page;
        }
      
        /// <summary>
        /// Fetches the chapter page, extracts the chapterContent div, and cleans its HTML and
        /// repeated blank lines. It writes the text to LocalHostPath followed by ChapterId and the
        /// chapter suffix. Returns true only when non-empty text was written. A response containing
        /// YFSocketRedirect, an empty response, a missing div or any exception gives false.
        /// </summary>
        public override bool DownloadChapter(Chapter chapter, Web web)
        {
            IResponse respinse = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.MyHttp);
            string url = chapter.ContentUrl;
            string source = respinse.Get(chapter.ContentUrl);
            if (source.Contains("YFSocketRedirect"))
            {
                return false;
            }
            else
            {
                string text = "";            
                if (source.Length > 0)
                {
                    
                    try
                    {
                        HtmlDocument doc = new HtmlDocument();
                        doc.LoadHtml(source);
                        HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@id='chapterContent']");
                        if (node == null)
                            return false;
                        text = node.InnerHtml;
                        text = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(text);
                        text = StringUtils.DeleteRepeatEmptyLine(text);
                        if (text.Length > 0)
                        {
                            chapter.ChapterStatus = DownloadType.HadDown;
                            Directory.CreateDirectory(chapter.LocalHostPath);
                            // The path is plain concatenation, so LocalHostPath must already end
                            // with a directory separator.
                            string localPath = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                            File.WriteAllText(localPath, text);
                            return true;
                        }
                        return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                    return false;
            }
        }
        
 
        /// <summary>
        /// Downloads the book's page and fills the cover image, chapter list URL, author, category,
        /// click count, last update, word count and introduction. BookUrl becomes the value left in
        /// url after SocketUtils.GetHtml. Pages whose URL contains the marker tested below are
        /// handed to ZonghengGirlsSpider.DownloadBookDetailMM. A missing node or attribute throws
        /// and returns false, possibly after some fields were already set.
        /// </summary>
        public override bool  DownloadBookDetail(Book book)
        {
           try
           {
        
               IResponse respinse = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.MyHttp);
               string url = book.BookUrl;
               string source = SocketUtils.GetHtml(ref url, 2, "", "");
               if (!(source.Length > 0))
                   return false;
               
                 HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(source);
                book.BookUrl=url;
                if (url.Contains("mmzh.com"))
                {
                    ZonghengGirlsSpider zh = new ZonghengGirlsSpider();
                    return zh.DownloadBookDetailMM(book, doc);
                }
                BookUtils.SetDefault(book, url);
                book.BookUrl = url;
                book.Kind = Kind;

               HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@class='book_cover fl']");
               HtmlNode node1 =HtmlNodeUtils.SelectSingleNode(node, HtmlElementType.Image);
                book.BookSourceImageUrl = UrlParser.GetAbsoluteUrl(node1.Attributes["src"].Value, book.BookUrl);
                book.BookImageUrl = book.BookSourceImageUrl;
                node = doc.DocumentNode.SelectSingleNode(".//div[@class='status fl']");
                string chaptersUrl =  HtmlNodeUtils.SelectSingleNode(node, HtmlElementType.Href).Attributes["href"].Value;
                book.ChaptersSourceUrl = UrlParser.GetAbsoluteUrl(chaptersUrl, book.BookUrl);
                book.ChaptersUrl = book.ChaptersSourceUrl;
    
                node1 = node.SelectSingleNode(".//p[@class='author']");               
                node1 =HtmlNodeUtils.SelectSingleNode(node1,HtmlElementType.Href);
                BookUtils.SetAuthorName(book, node1);
                node1 = node.SelectSingleNode(".//div [@class='main_info']");
               HtmlNodeCollection ns = node1.SelectNodes(".//span");
               // Each span of main_info is tested against all four text markers independently, so
               // one span can feed more than one field.
               for (int i = 0; i < ns.Count; i++)
               {
                   string tmp = ns[i].InnerText.Trim();
                   HtmlNode second = null;
                   string date = "";
                   if (tmp.Contains("分"))
                   {
                       second = ns[i].SelectSingleNode(".//a");
                       BookUtils.SetCategory(book, second, Kind);
                       
                   }
                   // This marker is tested on the ChnNumWord form of the text rather than on the
                   // raw text.
                   if (MatchTextUtils.ChnNumWord(tmp).Contains("总点"))
                   {
                       second= ns[i].SelectSingleNode(".//span");
                       BookUtils.SetClickCount(book, second);
                   }
                   if (tmp.Contains("更"))
                   {
                       date=MatchTextUtils.GetDate(tmp.Trim());
                        book.LastUpdate = date;
                        // LastUpdateDate is set only when the extracted text parses as a date;
                        // otherwise only the LastUpdate string is kept.
                        if (MatchTextUtils.IsDateTime(book.LastUpdate))
                            book.LastUpdateDate = DateTime.Parse(book.LastUpdate);
                   }
                   if (tmp.Contains("总字"))
                   {
                       second = ns[i].SelectSingleNode(".//span");
                       BookUtils.SetWordCount(book, second);
                   }
               }
               node1 = node.SelectSingleNode(".//div[@class='info_con']");
               HtmlNode n = node1.SelectSingleNode(".//p");
               BookUtils.SetIntroduction(book, n);
               return true;
           }
           catch (Exception)
           {
               return false;
           }
        }
        /// <summary>
        /// Replaces web.Tops with entries built from the library page in two passes. Anchors with
        /// class store become category entries when their text matches a master type's keywords and
        /// they have at least three attributes. The third attribute's name and value give ParamName
        /// and ParamValue, and the entry's URL is sourceUrl with that token swapped. Anchors with
        /// class fred store become filter entries. When no store anchors exist, the method returns
        /// before the second pass and leaves the list empty.
        /// </summary>
        public override void LoadLibraryTopUrl(Web web, HtmlDocument doc, string sourceUrl)
        {
            web.Tops = new List<TopType>();
            string url = sourceUrl;
            HtmlNodeCollection ns = doc.DocumentNode.SelectNodes(".//a[@class='store']");
            if (ns == null) return;
             List<TopType> masterTop=LibraryTopTypeCollection.LoadLibraryTypes();
            for (int i = 0; i < ns.Count; i++)
             {
                 string text = StringUtils.DeleteHtml(ns[i].InnerText);
                 for (int j = 0; j < masterTop.Count; j++)
                 {
                     if (masterTop[j].EqualKeyWords.Length > 0 && ns[i].Attributes.Count >= 3)
                     {
                         if (StringUtils.IsMuchEquals(text, masterTop[j].EqualKeyWords))
                         {
                             int key = -100;
                             TopType tmpTop = new TopType();
                             tmpTop.ParamName = GetParamName(ns[i].Attributes[2].Name, ref key);
                             // The break stops at the first master type that yields an entry, so
                             // each anchor adds at most one category.
                             if (tmpTop.ParamName.Length > 0)
                             {
                                 tmpTop.BookTypeId = masterTop[j].BookTypeId;
                                 tmpTop.Caption = masterTop[j].Caption;
                                 tmpTop.OptionGroupName = masterTop[j].OptionGroupName;
                                 tmpTop.GroupId = masterTop[j].GroupId;
                                 tmpTop.ParamValue = ns[i].Attributes[2].Value;
                                 tmpTop.Name = text;
                                 tmpTop.Pagers = new List<Pager>();
                                 tmpTop.Url = GetAbsoluUrl(url, tmpTop);
                                 web.Tops.Add(tmpTop);
                                 break;
                             }
                         }
                     }
                 }

             }
             ns = doc.DocumentNode.SelectNodes(".//a[@class='fred store']");
             if (ns == null) return;
             for (int i = 0; i < ns.Count; i++)
             {
                 string text = StringUtils.DeleteHtml(ns[i].InnerText);
                 TopType tmpTop = new TopType();
                 // -1000 works as a sentinel. GetParamName changes key only for word-count, order
                 // and status attributes, so category attributes are rejected here and each
                 // accepted entry's BookTypeId becomes -100, -200 or -300.
                 int key = -1000;
                 tmpTop.ParamName=GetParamName( ns[i].Attributes[2].Name,ref key);
                 if (tmpTop.ParamName.Length > 0 && key!=-1000)
                 {
                     // Caption is the literal word text; the link's own text goes to Name.
                     tmpTop.Caption = "text";
                     tmpTop.BookTypeId = key;
                     tmpTop.ParamValue = ns[i].Attributes[2].Value;
                     tmpTop.Name = text;
                     tmpTop.Pagers = new List<Pager>();
                     tmpTop.Url = GetAbsoluUrl(url, tmpTop);
                     web.Tops.Add(tmpTop);
                 }
             }
            
        }

    }
}
