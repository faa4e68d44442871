/*
 * Parses one list page of a site into a Page of Book entries. GetPage first lets the base LoadPage
 * return a ready Page or fill in the request url and typeIndex, then downloads the page, may
 * register the site's category links through InitTopType, reads each div.item under div.show, and
 * finally passes the same document to LoadPageNumbs.
 */
using System.Collections.Generic;
using HtmlAgilityPack;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;


namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class book2345 :BaseZongHe
    {


        public override Page GetPage(Web web, string typeName, int pageIndex)
        {

            string url = "";
            int typeIndex = -1;

            // LoadPage sees the raw pageIndex; the clamp below only affects the Page built here.
            // url starts empty, so when LoadPage returns null without setting url the method
            // returns null.
            Page page = LoadPage(web, typeName, pageIndex, ref  typeIndex, ref url);

            if (pageIndex < 1)
                pageIndex = 1;

            if (page != null)
                return page;

            if (url.Length <= 0)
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
            // Category links are read only for typeIndex 0 and when web.Tops holds exactly one
            // entry; a missing ContainsTopKeyWord node makes the whole call return null.
            if (typeIndex == 0 && web.Tops.Count == 1)
            {
                subNode = htmlDoc.DocumentNode.SelectSingleNode(web.ContainsTopKeyWord);
                if (subNode == null)
                    return null;

                subNodes = HtmlNodeUtils.SelectNodes(subNode, HtmlElementType.Href);
                InitTopType(subNodes, web, url);
            }


            HtmlNode node = htmlDoc.DocumentNode.SelectSingleNode(".//div[@class='show']");
            if (node == null)
                return null;
            
            HtmlNodeCollection libraryNodes = node.SelectNodes(".//div[@class='item']");
            if (libraryNodes == null)
                return null;

            for (int i = 0; i < libraryNodes.Count; i++)
            {
                Book book = new Book();
                HtmlNode left = libraryNodes[i].SelectSingleNode(".//div[@class='imgbox']");
               
                book.BookImageUrl = UrlParser.GetAbsoluteUrl(HtmlNodeUtils.SelectSingleNode(left, HtmlElementType.Image).Attributes["src"].Value,
                url);
                HtmlNode right = libraryNodes[i].SelectSingleNode(".//dl");
                // Links inside the dl are read by position: 0 is the book URL and name, 1 the
                // author, 3 the last chapter, so each item needs at least four links; with no try
                // block here, a missing node or link throws out of GetPage.
                HtmlNodeCollection rightNodes = HtmlNodeUtils.SelectNodes(right, HtmlElementType.Href);

                book.BookUrl = UrlParser.GetAbsoluteUrl(rightNodes[0].Attributes["href"].Value,
                  url);
                book.BookName = rightNodes[0].InnerText;
                
               
                book.AuthorName = rightNodes[1].InnerText;
                book.LastChapterName = rightNodes[3].InnerText;
                book.Introduction = right.SelectSingleNode(".//dd[@class='desc']").InnerText;

                book.WebName = web.ChnName;
                book.WebId = web.WebId;
                book.Web = web;
                pageBook.Books.Add(book);
            }
           
            pageBook.PageIndex = pageIndex;
            

           
            // Page numbers are read from the same document after the books, using the clamped
            // pageIndex.
            LoadPageNumbs(pageBook, web, typeIndex, url, htmlDoc, pageIndex);
           

            return pageBook;

        }



       



        



        
    }
}
