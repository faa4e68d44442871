/*
 * Searches soso.com for the text "book name + space + chapter name" and turns matching result
 * entries into Chapter links on sites the system already knows. Each result li must carry an h3
 * title, a p snippet and a cite domain. The title and the snippet are normalised with ChnNumWord,
 * then checked for both the normalised book name and the chapter's KeyWork. The domain in cite is
 * reduced to a keyword and looked up in WebSysUpdateCollection.SysUpdateWebs. Only results on a
 * known site produce a Chapter.
 */
using System;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using CYVEREX.Utilities;
namespace CYVEREX.Book.WebSpider
{
	public class SearchSosoParser : ISearchWeb
	{
		public ChapterCollection Search(CYVEREX.Book.Entity.Book book, Chapter chapter, int pn = 0)
		{
			string bookName=book.BookName;
			string cpName = chapter.ChapterName;
			ChapterCollection chs = new ChapterCollection();
			string kw = bookName + " " + cpName;
			string url = "";
			// A pn of 0 or 1 asks for the first results page; a larger pn adds pg=pn to the query.
			if (pn <= 1)
				url = "http://www.soso.com/q?pid=s.idx&cid=s.idx.se&w=" + kw;
			else
				url = "http://www.soso.com/q?w=" + kw+ "&lr=&sc=web&ch=w.p&num=10&gid=&cin=&site=&sf=0&sd=0&nf=0&pg="+pn;
			HtmlDocument doc = new HtmlDocument();
			CYVEREX.HttpSocket.IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocket.HttpSocketType.HttpWebRequest);
			string html = res.Get(url);
			doc.LoadHtml(html);
			HtmlNode result = doc.DocumentNode.SelectSingleNode(".//div[@class='result']");
			if (result == null) return chs;
			HtmlNodeCollection lis = result.SelectNodes(".//li");
			if (lis == null) return chs;
			string bookKey = chapter.KeyWork;
			string KeyName = MatchTextUtils.ChnNumWord(bookName);
			// The first li that lacks an h3, a p or a cite ends the whole scan, and the chapters
			// gathered so far are returned.
			for (int i = 0; i < lis.Count; i++)
			{
				HtmlNode h3 = lis[i].SelectSingleNode(".//h3");
				if (h3 == null) return chs;
				HtmlNode p = lis[i].SelectSingleNode(".//p");
				if (p == null) return chs;
				HtmlNode cite = lis[i].SelectSingleNode(".//cite");
				if (cite == null) return chs;
				string ch_h3 = MatchTextUtils.ChnNumWord(h3.InnerText);
				string ch_p = MatchTextUtils.ChnNumWord(p.InnerText);
				bool IsMach = false;
				//加目录判断

				bool IsUrlOfChaptersListUrl = false;
				// A match in the title means the link points straight at the chapter. A match
				// found only in the snippet marks the link as a chapter-list page.
				if (ch_h3.Contains(KeyName) && ch_h3.Contains(bookKey))
				{
					IsMach = true;
					IsUrlOfChaptersListUrl = false;
				}
				else if (ch_p.Contains(KeyName) && ch_p.Contains(bookKey))
				{
					IsMach = true;
					IsUrlOfChaptersListUrl = true;
				}
				if (h3 != null && cite != null && IsMach == true)
				{
					string[] ms = cite.InnerText.Split('.');
					if (ms != null && ms.Length >= 2)
					{
						string key = "";
						if (ms[0].ToLower().Contains("www"))
							key = ms[1].Trim().ToLower();
						else
							key = StringUtils.DeleteAllSpace(ms[0].Trim().ToLower());
						CYVEREX.Book.Entity.Web web=WebSysUpdateCollection.SysUpdateWebs.Find(b => b.KeyWord == key);
						if (web != null)
						{
							Chapter ch = new Chapter();
							h3 = HtmlNodeUtils.SelectSingleNode(h3, HtmlElementType.Href);
							// The result href is HTML-encoded, so "&amp;" is turned back into "&"
							// before it is stored.
							ch.ContentUrl = h3.Attributes["href"].Value.Replace("&amp;","&");
							ch.BookName = bookName;
							ch.ChapterName = cpName;
							ch.IsChapterListUrl = IsUrlOfChaptersListUrl;
							ch.Web = web;
							ch.WebName = web.ChnName;
							ch.WebId = web.WebId;
							chs.Add(ch);
						}
					}
				}
			}
			return chs;
		}
	}
}
