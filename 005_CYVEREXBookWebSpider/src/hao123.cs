/*
 * Scrapes one listing page of a book index site into a Page of Book entries. LoadPage may return a
 * ready page, and through ref it may rewrite the URL to fetch and the list index. Only when it
 * returns null with a usable URL and non-negative index is the page downloaded and parsed, and
 * LoadPageNumbs fills in paging afterwards.
 */
using HtmlAgilityPack;
using System.Collections.Generic;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
    public class hao123 : BaseZongHe
    {
        public override Entity.Page GetPage(Entity.Web web, string typeName, int pageIndex)
        {
            string getUrl = "http://book.hao123.com/index/";
            int index = -1;
            Entity.Page page = LoadPage(web, typeName, pageIndex, ref index, ref getUrl);
            // The clamp happens after LoadPage has seen the raw value; the clamped value is what
            // ends up on the returned page.
            if (pageIndex < 1) pageIndex = 1;
            if (page != null) return page;
            if (getUrl.Length <= 0) return null;
            if (index < 0) return null;

            HtmlDocument doc = new HtmlDocument();
            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.CommonRequest);
            string text = response.Get(getUrl);
            if (text.Length <= 0) return null;
            doc.LoadHtml(text);
            // InitTopType runs only for index 0 while web.Tops holds exactly one entry, using the
            // links in the reclnavone div.
            if (index == 0 && web.Tops.Count == 1)
            {
                HtmlNode node = doc.DocumentNode.SelectSingleNode(".//div[@class='reclnavone']");
                if (node == null) return null;
                HtmlNodeCollection hrefs = HtmlNodeUtils.SelectNodes(node, HtmlElementType.Href);
                if (hrefs == null) return null;
                InitTopType(hrefs, web, getUrl);

            }

            CYVEREX.Book.Entity.Page watchPage = new CYVEREX.Book.Entity.Page();
            watchPage.Books = new List<Entity.Book>();
            HtmlNodeCollection booksNodes = doc.DocumentNode.SelectNodes(".//span[@class='list-item']");
            if (booksNodes == null) return null;

            // Each list item must hold a link with an image, a book-info div with a link, and at
            // least five dd elements; a missing part throws.
            for (int i = 0; i < booksNodes.Count; i++)
            {
                Entity.Book book = new Entity.Book();
                HtmlNode node = HtmlNodeUtils.SelectSingleNode(booksNodes[i], HtmlElementType.Href);
                HtmlNode img = HtmlNodeUtils.SelectSingleNode(node, HtmlElementType.Image);
                // The first link holds the cover image, and its text becomes BookStatus.
                book.BookImageUrl = img.Attributes["src"].Value;
                book.BookStatus = node.InnerText;
                node = booksNodes[i].SelectSingleNode(".//div[@class='book-info']");
                img = HtmlNodeUtils.SelectSingleNode(node, HtmlElementType.Href);
                book.BookUrl = UrlParser.GetAbsoluteUrl(img.Attributes["href"].Value, getUrl);
                book.BookName = img.InnerText;
                HtmlNodeCollection childNodes = booksNodes[i].SelectNodes(".//dd");
                // dd positions are fixed: 0 holds the author link, 2 the last chapter and 4 the
                // introduction.
                book.AuthorName = HtmlNodeUtils.SelectSingleNode(childNodes[0], HtmlElementType.Href).InnerText;
                book.LastChapterName = childNodes[2].InnerText;
                book.Introduction = childNodes[4].InnerText;
                book.WebName = web.ChnName;
                book.WebId = web.WebId;
                book.Web = web;
                watchPage.Books.Add(book);
            }
            watchPage.PageIndex = pageIndex;

            LoadPageNumbs(watchPage, web, index, getUrl, doc, pageIndex);
            return watchPage;
        }

    }
}
