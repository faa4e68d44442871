/*
 * Parses one list page of a site into Book entries, letting GetBookWeb assign each book's Web.
 * GetPage starts from web.TopUrl, lets the base LoadPage return a ready Page or adjust url and
 * typeIndex, then downloads the page, may register category links, reads the nodes selected by
 * web.ContainsLibraryKeyWord and passes the same document to LoadPageNumbs.
 */
using System.Collections.Generic;
using HtmlAgilityPack;

using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;


namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class sougou : BaseZongHe
    {



        public override Page GetPage(Web web, string typeName, int pageIndex)
        {

            // url starts as web.TopUrl, so it is the request URL whenever LoadPage leaves it
            // unchanged.
            string url = web.TopUrl;
            int typeIndex = -1;

            Page page = LoadPage(web,typeName,pageIndex,ref typeIndex,ref url);

            if (pageIndex < 1)
                pageIndex = 1;

            if (page != null)
                return page;

            if(url.Length <= 0)
                return null;

            if (typeIndex < 0)
                return null;

           
          
            Page pageBook = new Page();
            pageBook.Books = new List<Book>();
            HtmlDocument htmlDoc = new HtmlDocument();
            IResponse IR = CYVEREX.HttpSocket.Factory.CreateObject(default(HttpSocketType));         //创建WebRequest
            string sourceCode = IR.Get(url);
            if (sourceCode.Length <= 0)
                return null;

            htmlDoc.LoadHtml(sourceCode);
            HtmlNode subNode;
             HtmlNodeCollection subNodes;
             // Category links (a.left) are read only for typeIndex 0 with exactly one entry in
             // web.Tops; a missing container or no such links make the call return null.
             if (typeIndex == 0 && web.Tops.Count == 1)
             {
                 subNode = htmlDoc.DocumentNode.SelectSingleNode(web.ContainsTopKeyWord);
                 if (subNode == null)
                     return null;

                 subNodes = subNode.SelectNodes(".//a[@class='left']");
                 if (subNodes == null)
                     return null;

                 InitTopType(subNodes, web, url);
             }
            
            HtmlNodeCollection libraryNodes = htmlDoc.DocumentNode.SelectNodes(web.ContainsLibraryKeyWord);
            if (libraryNodes == null)
                return null;
            

            for (int i = 0; i < libraryNodes.Count; i++)
            {
                Book book = new Book();
                // The cover address is read from the _src attribute and resolved against the page
                // URL.
                book.BookImageUrl = UrlParser.GetAbsoluteUrl(HtmlNodeUtils.SelectSingleNode(libraryNodes[i], HtmlElementType.Image).Attributes["_src"].Value,
                url);
                HtmlNode right = libraryNodes[i].SelectSingleNode(".//div[@class='list_info']");
                // Links in div.list_info are positional: 0 book URL and name, 1 author, 2 last
                // chapter; a missing node or link throws out of GetPage.
                HtmlNodeCollection rightNodes = HtmlNodeUtils.SelectNodes(right, HtmlElementType.Href);

                book.BookUrl = UrlParser.GetAbsoluteUrl(rightNodes[0].Attributes["href"].Value,
                  url);
                book.BookName = rightNodes[0].InnerText;
                
               
                book.AuthorName = rightNodes[1].InnerText;
                book.LastChapterName = rightNodes[2].InnerText;
                // GetBookWeb may set book.Web; only when it stays null is the book credited to the
                // web being parsed.
                GetBookWeb(book, web);
                if (book.Web == null)
                {
                    book.WebName = web.ChnName;
                    book.WebId = web.WebId;
                    book.Web = web;
                }
               
                // The introduction is the span inside p.jianjie; a missing p or span throws out of
                // GetPage.
                book.Introduction = right.SelectSingleNode(".//p[@class='jianjie']").SelectSingleNode(".//span").InnerText;
                pageBook.Books.Add(book);
            }

            pageBook.PageIndex = pageIndex;
            

           
            LoadPageNumbs(pageBook, web, typeIndex, url, htmlDoc, pageIndex);
           

            return pageBook;

        }




        



        
    }
}
