/*
 * Parses a book listing page: each li under div.i_t-bd becomes a Book attached to the given site.
 * Each entry takes its cover from div.pic and its links and intro from div.info, and its Lev score
 * from the em inside div.sc when that text is numeric. Missing inner elements are not checked.
 * null is returned only when the container or its list items are absent.
 */
using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
namespace CYVEREX.Book.WebSpider
{
	public class yahoo : BaseWenXue
	{
		/// <summary>
		/// 获取并解析网址
		/// </summary>
		/// <param name="html"></param>
		/// <returns></returns>
		public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
		{
			Page pg = new Page();
			HtmlNode div = doc.DocumentNode.SelectSingleNode(".//div[@class='i_t-bd']");
			if (div == null) return null;
			//书栏目区域
			HtmlNodeCollection lis = div.SelectNodes(".//li");
			if (lis == null) return null;
			for (int i = 0; i < lis.Count; i++)
			{
				CYVEREX.Book.Entity.Book bk = new CYVEREX.Book.Entity.Book();
				HtmlNode tmp = lis[i].SelectSingleNode(".//div[@class='pic']");
				HtmlNode img = HtmlNodeUtils.SelectSingleNode(tmp, HtmlElementType.Image);
				bk.BookImageUrl = UrlParser.GetAbsoluteUrl(img.Attributes["src"].Value, SourceUrl);
				tmp = lis[i].SelectSingleNode(".//div[@class='info']");
				HtmlNodeCollection hrefs = HtmlNodeUtils.SelectNodes(tmp, HtmlElementType.Href);
				// The links in div.info are read by position: 0 is the book with its URL and name,
				// 1 is the author and 3 is the book type. Link 2 is not read.
				bk.BookUrl = UrlParser.GetAbsoluteUrl(hrefs[0].Attributes["href"].Value, SourceUrl);
				bk.BookName = hrefs[0].InnerText;
				bk.AuthorName = hrefs[1].InnerText;
				bk.BookTypeName = hrefs[3].InnerText;
				HtmlNode p = tmp.SelectSingleNode(".//p[@class='txt']");
				bk.Introduction = p.InnerText;
				p = lis[i].SelectSingleNode(".//div[@class='sc']");
				p = p.SelectSingleNode(".//em");
				// Lev is set only when the score text is numeric; otherwise it keeps its default.
				if(StringUtils.IsNumber(p.InnerText)) bk.Lev = long.Parse(p.InnerText);
				bk.WebName = web.ChnName;
				bk.WebId = web.WebId;
				bk.Web = web;
				pg.Books.Add(bk);
			}
			return pg;
		}
	}
}
