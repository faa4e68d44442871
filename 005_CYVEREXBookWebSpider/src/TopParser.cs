/*
 * Discovers a site's ranking tabs and book-type links from a fetched listing page, and opens
 * ranked pages. OpenTopPage fetches the HTML and follows one redirect marker. Unless paging, it
 * then calls LoadWebTops, which fills web.Tops either through a site-specific IBookSpider or
 * through GetTopListPages plus LoadTopBookTypeUrl, puts a "全部" entry first and binds the column
 * titles. The page itself comes from the spider's GetPage or PageParser.Download, after which
 * pager numbers are collected from the document's links. ResolveWebTop repeats these steps for an
 * already loaded document and also resets web.TopUrl.
 */
using System;
using System.Collections.Generic;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using System.Text.RegularExpressions;

namespace CYVEREX.Book.WebSpider
{
    public static class TopParser
    {
        /// <summary>
        /// Accepts link text only when it matches one of the MuchTopBrowse patterns as a whole. The
        /// first matching pattern decides, and the text is then refused if it hits the
        /// NotMuchTopBrowse alternation or is named in NotEqualMuchTopBrowse. Example: "总点击" passes
        /// the 点击 pattern, while "排行榜" matches the 榜 pattern but is listed in
        /// NotEqualMuchTopBrowse. Empty text gives false.
        /// </summary>
        public static bool CanMuchTopBrowseUrl(string text)
        {
            if (text.Length > 0)
            {
                for (int i = 0; i < MuchTopBrowse.Length; i++)
                {
                    if (Regex.Match(text, MuchTopBrowse[i]).Success)
                    {
                        if (StringUtils.IsMachWithRex(text, NotMuchTopBrowse)) return false;
                        if(StringUtils.IsMuchEquals(text,NotEqualMuchTopBrowse)) return false;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns null when the document has no links at all, but an empty list when links exist
        /// and none qualify.
        /// </summary>
        public static List<TopType> GetTopListPages(Web web ,HtmlDocument doc, string topUrl)
        {
            var ts = new List<TopType>();
            HtmlNodeCollection nodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode,HtmlElementType.Href);
            if (nodes == null || nodes.Count <= 0) return null;
            List<HtmlNode> hc = new List<HtmlNode>();
            for (int i = 0; i < nodes.Count; i++)
            {
                var text = StringUtils.DeleteBadChar(nodes[i].InnerText);
                bool r = CanMuchTopBrowseUrl(text);
                if (r)
                    hc.Add(nodes[i]);
            }
            // Ids count down from -1 in link order, so each ranking tab gets a distinct negative
            // id. The value 0 is left for the "全部" tab added in LoadWebTops.
            int typeId = -1;
            Uri u = new Uri(web.TopUrl);
            string strHost = u.Host;
            // A configured keyword replaces the host as the filter that keeps same-site links.
            if (web.ContainsTopKeyWord != null)
                strHost = web.ContainsTopKeyWord;
            for (int i = 0; i < hc.Count; i++)
            {
            	var text = StringUtils.DeleteBadChar(hc[i].InnerText);
                string url = hc[i].Attributes["href"].Value;
                    // Relative hrefs are made absolute against topUrl before the host check, so
                    // links without a host can still pass.
                    url = UrlParser.GetAbsoluteUrl(url, topUrl);
                if (url.Contains(strHost))
                {
                    TopType tt = new TopType();
                    tt.Caption = StringUtils.DeleteBadChar(text).Trim();
                    tt.Url = url;
                    tt.BookTypeId = typeId;
                    tt.Name = StringUtils.DeleteHtml(hc[i].InnerText);
                    typeId--;
                    ts.Add(tt);
                }
            }
            return ts;
        }
        /// <summary>
        /// Adds book-type tabs from links whose text is 2 to 20 characters long and whose absolute
        /// URL contains the top URL without its query part, or the configured keyword. Captions
        /// already present in web.Tops are skipped.
        /// </summary>
        public static void LoadTopBookTypeUrl(Web web, HtmlDocument doc)
        {
        	HtmlNodeCollection nodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
        		if (nodes == null) return;
        		string strTopType = web.TopUrl.Split(new char[]{'?'})[0];
        		if(web.ContainsTopKeyWord!=null)
        			strTopType = web.ContainsTopKeyWord;
        		for (int i = 0; i < nodes.Count; i++)
        		{
        			var text = StringUtils.DeleteHtml(nodes[i].InnerText);
        			// The text is decoded only when JingAndCount reports more than one hit.
        			if(MatchTextUtils.JingAndCount(text)>1)
        				text = StringUtils.DecodeString(text);
        			string nextUrl = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, web.TopUrl);
        			if (text.Length >= 2 && text.Length<=20 && nextUrl.Length > 0 && nextUrl.Contains(strTopType))
        			{
        				int index = web.Tops.FindIndex(b=>b.Caption == text);
        				if (index < 0)
        					LibraryBrowseParser.AddTopType(text, web, nextUrl);
        			}
        		}
        }
        /// <summary>
        /// Replaces web.Tops, then makes sure a "全部" tab pointing at web.TopUrl with id 0 sits
        /// first, ahead of the negative ids from GetTopListPages.
        /// </summary>
        public static void LoadWebTops(HtmlDocument doc, Web web, string url)
        {
        	IBookSpider spider;
        	if (web.IsCustomerPageUrl)
        	{
                spider = Factory.GetObject(web.ObjectName);
        		spider.LoadLibraryTopUrl(web, doc, url);
        	}else
        	{
        		web.Tops = new List<TopType>();
	            web.Tops = GetTopListPages(web, doc, url);
	            LoadTopBookTypeUrl(web, doc);
        	}
        	// GetTopListPages or a custom spider can leave Tops null; it is reset to an empty list
        	// before the lookup.
        	if (web.Tops == null) web.Tops = new List<TopType>();
            int i = web.Tops.FindIndex(b => b.Caption == "全部");
            TopType tt;
            if (i < 0)
            {
            	tt = new TopType();
            	tt.Caption = "全部";
            	tt.Url = web.TopUrl;
            	tt.Name = "全部";
            	tt.BookTypeId = 0;
            	if(web.Tops == null) web.Tops = new List<TopType>();
            	web.Tops.Insert(0,tt);
            }
        	List<BookAttribute> tTop = new List<BookAttribute>();
            if (!web.IsCustomDownloadTopPage)
            {
                tTop = TitleParser.GetListTitle(doc);
                if (tTop != null)
                {
                	// A leading "总字数" title is dropped before the columns are bound.
                	if(tTop[0].Caption == "总字数")
                		tTop.RemoveAt(0);
                	web.BindColumnsTopType = tTop;
                }
            }
        }
        /// <summary>
        /// Unlike OpenTopPage, this takes an already loaded document and makes url the new
        /// web.TopUrl before rebuilding the tops.
        /// </summary>
        public static Page ResolveWebTop(HtmlDocument doc, string url, Web web)
        {
            Page rs = null;           
            web.Tops = new List<TopType>();
            web.TopUrl = url; 
            web.Tops = GetTopListPages(web,doc, url);
            if (!web.IsCustomDownloadTopPage)
            {
                List<BookAttribute> tTop = TitleParser.GetListTitle(doc);
            	web.BindColumnsTopType = tTop;
            }
            // Site-specific spiders build the page themselves; otherwise the generic PageParser
            // uses the columns bound above.
            if (web.IsCustomDownloadTopPage)
            {
                IBookSpider spider = Factory.GetObject(web.ObjectName);
                rs = spider.GetPage(web, doc, url);
            }
            else
            {
                rs = PageParser.Download(web,doc,url);
            }
            if (rs != null)
            {
                rs.PageUrl = url;
                UrlParser.GetAllPageNumbers(rs, HtmlNodeUtils.SelectNodes(doc.DocumentNode,HtmlElementType.Href), web);
            }
            return rs;
        }        
        /// <summary>
        /// When isPager is true, the tab list and column bindings are left as they are.
        /// </summary>
        public static Page OpenTopPage(Web web, string url, bool isPager)
        {        	
        	// With no tops loaded yet, the site's top URL is opened instead of the given one.
        	if(web.Tops==null) {
        		url = web.TopUrl;
        	}
            if (url.Length < 1) return null;
            HtmlDocument doc = new HtmlDocument();
            var sr = new SocketRequest();
            var html = sr.Get(url);
            // A reply carrying the redirect marker holds the new address after
            // "YFSocketRedirect=". url is switched to it, so links and pager numbers resolve
            // against the page actually loaded.
            if (html.Contains("YFSocketRedirect"))
            {
                var u = html.Replace("YFSocketRedirect=", "");
                u = UrlParser.GetAbsoluteUrl(u, url);
                sr= new SocketRequest();
                html = sr.Get(u);
                url = u;
            }
            if (html.Length < 1) return null;
            doc.LoadHtml(html);
            if(!isPager)LoadWebTops(doc, web, url);
            Page page = null;
            if (web.IsCustomDownloadTopPage)
            {
                IBookSpider spider = Factory.GetObject(web.ObjectName);
                page = spider.GetPage(web, doc, url);
            }
            else
            {
                page = PageParser.Download(web,doc, url);
            }
            if (page != null){
            	// Pager numbers are collected only if the parser found none.
            	if(page.Pagers == null || page.Pagers.Count <= 0)
            	{
	                page.PageUrl = url;
	                UrlParser.GetAllPageNumbers(page, HtmlNodeUtils.SelectNodes(doc.DocumentNode,HtmlElementType.Href), web);
            	}
            }
            return page;
        }

        /// <summary>
        /// Each pattern matches the whole text: one or more Chinese or Latin letters followed by a
        /// suffix. The letter count is capped for 点击, 收藏, 推荐 and 数.
        /// </summary>
        private static string[] MuchTopBrowse = new string[]{
        @"^[\u4e00-\u9fa5a-zA-Z]{1,}榜$",
        @"^[\u4e00-\u9fa5a-zA-Z]{1,3}点击$",
        @"^[\u4e00-\u9fa5a-zA-Z]{1,2}收藏$",
        @"^[\u4e00-\u9fa5a-zA-Z]{1,4}推荐$",
            @"^[\u4e00-\u9fa5a-zA-Z]{1,5}数$"
        };
        /// <summary>
        /// Regex alternation of words that mark non-ranking links, such as comments or fan pages.
        /// </summary>
        private static string NotMuchTopBrowse = "空间|打赏|评论|书评|查看更多|热门|达人|完结|版|粉丝|荣誉|天道|互动|热评|评论|个人|俱乐部";
        /// <summary>
        /// Comma-separated titles that are refused even though they match a pattern.
        /// </summary>
        private static string NotEqualMuchTopBrowse = "排行榜,小说排行榜,新书榜";
    }
}
