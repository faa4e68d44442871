/*
 * A site spider built on BaseZongHe. GetPage returns LoadPage's cached page when there is one;
 * otherwise it downloads the chosen URL, parses the book cards, and caches the page with its pager
 * links. On the first fetch of the catch-all category it also discovers the site's categories from
 * a container node in the HTML.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;
namespace CYVEREX.Book.WebSpider
{
    public class book360 : BaseZongHe
    {
      
       
        public override Page GetPage(Web web, string typeName, int pageIndex )
        {
            string webUrl = web.TopUrl;
            string url = "";
            int index = -1;
            // LoadPage sees the unclamped pageIndex, so a request for 0 looks up cached page 0,
            // but a fetched page is stored as page 1.
            Page page = LoadPage(web, typeName, pageIndex, ref index , ref url);
            if (pageIndex < 1) pageIndex = 1;
            if (page != null) return page;
            // An empty url means LoadPage could not resolve an address, for example a page number
            // with no known pager; a negative index means the category name was not found.
            if (url.Length <= 0) return null;
            if (index < 0) return null;
            Page retValue = new Page();
            retValue.Books = new System.Collections.Generic.List<Entity.Book>();

            HtmlDocument doc = new HtmlDocument();

            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.UrlRequest);
            string value =  response.Get(url);
            if (value.Length<=0) return null;

            doc.LoadHtml(value);

            // Category discovery runs only while the catch-all category is the sole entry, so it
            // happens once per Web.
            if (index == 0 && web.Tops.Count ==1 )
            {
                HtmlNode topContainers = doc.DocumentNode.SelectSingleNode(web.ContainsTopKeyWord);
                if (topContainers == null) return null;
                HtmlNodeCollection lis = topContainers.SelectNodes(".//li");
                for (int i = 0; i < lis.Count; i++)
                {

                    TopType tt = new TopType();
                    BookType bt = BookDetailParser.GetBookType(lis[i].InnerText);
                    if (bt == null) continue;
                    int index1 = web.Tops.FindIndex(b => b.Caption == bt.TypeName);
                    if (index1 < 0)
                    {
                        // TopUrl holds the literal placeholder TypeIndex, which is replaced by the
                        // li's position; skipped items still use up a position, so the third li
                        // yields 2.
                        tt.Url = webUrl.Replace("TypeIndex", i.ToString());
                        tt.Pagers = new List<Pager>();
                        tt.Pages = new List<Page>();
                        tt.Caption = bt.TypeName;
                        tt.BookTypeId = bt.TypeId;
                        web.Tops.Add(tt);
                    }
                }
            }
           
            // Each matched node is one book card. It needs a div with class cont that has a link
            // and at least two dd elements: the first dd gives the author and the second holds the
            // latest chapter link.
            HtmlNodeCollection books =  doc.DocumentNode.SelectNodes(web.ContainsLibraryKeyWord);
            if (books == null) return null;
            for (int i = 0; i < books.Count; i++)
            {
                Entity.Book book = new Entity.Book();
                HtmlNode main = books[i].SelectSingleNode(".//div[@class='cont']");
                HtmlNode href = HtmlNodeUtils.SelectSingleNode(main, HtmlElementType.Href);

                HtmlNodeCollection dd = main.SelectNodes(".//dd");

              string url1 = UrlParser.GetAbsoluteUrl( HtmlNodeUtils.SelectSingleNode(main, HtmlElementType.Href).Attributes["href"].Value,url);
                book.BookUrl = url1;
                book.LastChapterName = HtmlNodeUtils.SelectSingleNode(dd[1], HtmlElementType.Href).InnerText;
                book.LastChapterUrl = HtmlNodeUtils.SelectSingleNode(dd[1], HtmlElementType.Href).Attributes["href"].Value;

                book.Web = web;
                if (book.Web != null)
                {
                    book.BookImageUrl =HtmlNodeUtils.SelectSingleNode(books[i], HtmlElementType.Image).Attributes["data-src"].Value;
                    book.BookName = href.InnerText;
                    book.BookStatus = href.InnerText;
                    book.AuthorName = main.SelectSingleNode(".//dd").InnerText;
                    book.Introduction = main.SelectSingleNode(".//p").InnerText;
                    retValue.Books.Add(book);
                }
            }
            // The page is stamped with the clamped index so LoadPageNumbs caches it, and LoadPage
            // finds it, under that number.
            retValue.PageIndex = pageIndex;
            LoadPageNumbs(retValue, web, index , url , doc, pageIndex);
            return retValue;
        }
    }


}
