/*
 * Site-specific BaseWenXue that turns a list page into Book entries and fetches a numbered page of
 * a ranking tab. The paged GetPage resolves the tab index and URL through LoadPage and downloads
 * the HTML. It then calls the document GetPage to build the books, and LoadPageNumbs to add pager
 * data.
 */
#region Using Librarys
using System;
using System.Collections.Generic;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
#endregion

namespace CYVEREX.Book.WebSpider
{
	public class yunwenxue : BaseWenXue
	{
        public override Page GetPage(CYVEREX.Book.Entity.Web web, HtmlDocument doc, string SourceUrl)
        {
            Page page = new Page();
            // Each div.mod_wlst block is one book. Returns null when there are none.
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes(".//div[@class='mod_wlst']");
            if (nodes == null) return null;
            for (int i = 0; i < nodes.Count; i++)
            {
                CYVEREX.Book.Entity.Book book = new Book.Entity.Book();
                HtmlNode nd = nodes[i].SelectSingleNode(".//div[@class='fl w560 pic_lst']");
                HtmlNode nd2 = HtmlNodeUtils.SelectSingleNode(nd,HtmlElementType.Image);
                book.BookImageUrl = UrlParser.GetAbsoluteUrl(nd2.Attributes["src"].Value, SourceUrl);
                nd = nodes[i].SelectSingleNode(".//div[@class='btn_iterm_r_y']");
                HtmlNodeCollection lnks = HtmlNodeUtils.SelectNodes(nd, HtmlElementType.Href);
                // The second link in the button block is taken as the chapter list address, and it
                // is left unset when there are fewer than two links.
                if (lnks != null && lnks.Count > 1)
                    book.ChaptersUrl = UrlParser.GetAbsoluteUrl(lnks[1].Attributes["href"].Value, SourceUrl);
                HtmlNode nd3 = nodes[i].SelectSingleNode(".//dl[@class='con']");
                HtmlNode nd4 = HtmlNodeUtils.SelectSingleNode(nd3, HtmlElementType.Href);
                book.BookUrl = UrlParser.GetAbsoluteUrl(nd4.Attributes["href"].Value, SourceUrl);
                book.BookName = nd4.InnerText;
                HtmlNodeCollection n_dds = nd3.SelectNodes(".//dd");
                // The dd fields are read only when there are at least six: 0 is the author, 1 the
                // introduction, 4 the last chapter link and 5 the last update. Labels are stripped
                // from the first two.
                if (n_dds != null && n_dds.Count > 5)
                {
                    book.AuthorName = n_dds[0].InnerText.Replace("作者：", "");
                    book.Introduction = n_dds[1].InnerText.Replace("简介：", "");
                    nd4 = HtmlNodeUtils.SelectSingleNode(n_dds[4], HtmlElementType.Href);
                    book.LastChapterName = nd4.InnerText;
                    book.LastChapterUrl = UrlParser.GetAbsoluteUrl(nd4.Attributes["href"].Value, SourceUrl);
                    book.LastUpdate = n_dds[5].InnerText;
                }
                book.WebName = web.ChnName;
                book.WebId = web.WebId;
                book.Web = web;
                page.Books.Add(book);
            }
            return page;
        }
        public override Page GetPage(CYVEREX.Book.Entity.Web web, string typeName, int pageIndex)
        {
        	string pageUrl = "";
        	int i = -1;
            // LoadPage can return a ready page. Otherwise it reports the tab index i and any known
            // page URL by ref.
            Page page = LoadPage(web,typeName,pageIndex, ref i, ref pageUrl);
            // Clamped after LoadPage, so LoadPage sees the raw index.
            if(pageIndex<1) pageIndex = 1;
            if (page != null) 
            	return page;
            if (i < 0) return null;
            if(pageUrl.Length<1)
            {
        		// Example: a tab URL "list?t=2" with page 3 gives "list?t=2&p=3". On page 1 with
        		// no known URL, null is returned.
        		if(pageIndex>1)
        			pageUrl = web.Tops[i].Url+"&p="+pageIndex;
                else return null;
            }
            Page pc = new Page();
            pc.Books = new List<CYVEREX.Book.Entity.Book>();
            HtmlDocument doc = new HtmlDocument();
            var r = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.ClientFastHttp);
            string html = "";
            // Page 1 is fetched from the tab's own URL instead of pageUrl.
            if (pageIndex == 1) 
                html = r.Get(web.Tops[i].Url);
            else
             html = r.Get(pageUrl);
            if (html.Length < 1) return null;
            doc.LoadHtml(html);
            // When only the first tab is known, the book-type tabs are loaded from this document.
            if (i == 0 && web.Tops.Count == 1)
            {
                LibraryBrowseParser.LoadBookTypeTop(web, doc, web.TopUrl);
            }
            pc = GetPage(web, doc, pageUrl);
            if (pc != null)
            {
                // The clamped index is stored so that LoadPageNumbs works from the page actually
                // fetched.
                pc.PageIndex = pageIndex;
                LoadPageNumbs(pc, web, i, pageUrl, doc, pageIndex);
            }
            return pc;
        }
	}
}
