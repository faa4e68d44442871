/*
 * Fetches one page of a site's book ranking list, using the locally cached page when one exists
 * and otherwise downloading and parsing it. LoadPage fills topIndex and nextPageUrl through ref
 * parameters. The HTML-based GetPage overload, overridden by subclasses such as yahoo, turns the
 * downloaded document into a Page. LoadPageNumbs then fills the page count.
 */
using System.Collections.Generic;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
namespace CYVEREX.Book.WebSpider
{
	public class BaseWenXue : BaseZongHe
	{
		public BaseWenXue()
		{
			this.Kind = 1;
		}
		public override Page GetPage(Web web, string typeName, int pageIndex)
		{
			string nextPageUrl = "";
			int topIndex = -1;
			//已本地缓存为准
			Page PageNext = this.LoadPage(web, typeName, pageIndex, ref topIndex, ref nextPageUrl);
			// The clamp runs after LoadPage, so the cache lookup sees the raw pageIndex; only the
			// download path treats 0 or a negative index as page 1.
			if(pageIndex < 1) pageIndex = 1;
			if (PageNext != null)
			{
				return PageNext;
			}
			else
			{
				if (nextPageUrl.Length <= 0)
				{
					return null;
				}
				if (topIndex < 0) return null;
				Page pg = new Page();
				pg.Books = new List<CYVEREX.Book.Entity.Book>();
				HtmlDocument doc = new HtmlDocument();
				IResponse resp = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.HttpWebRequest);
				string html = "";
				// Page 1 is read from the ranking entry itself. Later pages are read from the
				// next-page link that LoadPage reported.
				if (pageIndex == 1)
				{
					html = resp.Get(web.Tops[topIndex].Url);
				}
				else
				{
					html = resp.Get(nextPageUrl); //下页
				}
				if(html.Length <= 0) return null;
				doc.LoadHtml(html);
				//主动更新本站首页
				if (topIndex == 0 && web.Tops.Count == 1)
				{
					// When the site has just one ranking entry and it is the one being read, the
					// site's category rankings are rebuilt from this same document.
					LibraryBrowseParser.LoadBookTypeTop(web,doc,web.TopUrl);
				}
				pg = GetPage(web, doc, nextPageUrl);
				if (pg != null)
				{
					pg.PageIndex = pageIndex;
					//开始获取总页数
					LoadPageNumbs(pg, web, topIndex, nextPageUrl, doc, pageIndex);
				}
				return pg;
			}
		}
	}
}
