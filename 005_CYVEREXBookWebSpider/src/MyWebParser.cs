/*
 * Fetches book and ranking-page data as JSON over HTTP and deserializes it with Newtonsoft.Json.
 * OpenTopPage keeps fetched pages in the TopType's own Pages list, so a later call with the same
 * URL is served from that list instead of the network.
 */
using System;
using System.Collections.Generic;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using Newtonsoft.Json;

namespace CYVEREX.Book.WebSpider
{
    public static class MyWebParser
    {
        /// <summary>
        /// Posts a fixed book name with gb2312 encoding. Returns null when the reply is empty or
        /// equals "error" in any letter case.
        /// </summary>
        public static CYVEREX.Book.Entity.Book LoadBook()
        {
            CYVEREX.Book.Entity.Book rt = null;
            string url = "http://localhost/CYVEREX.Book.WebUI/HttpHandle/BookLibrary/LoadBook.ashx";
            string post = "BookName=间客";
            HttpRequest req = new HttpRequest();
            var s = req.Post(url, post, "gb2312", "");
            if (s.Length > 0 && s.ToLower() != "error")
            {
                rt = JsonConvert.DeserializeObject<CYVEREX.Book.Entity.Book>(s);
            }
        	return rt;	
        }
        public static Page OpenTopPage(TopType top, Page page)
        {
        	Page pg = null;
        	// Pages is still null before the first fetch. The lookup is skipped then, and the page
        	// is downloaded.
        	if(top.Pages!=null)
        		pg = top.Pages.Find(a=>a.PageUrl == page.PageUrl);
        	if(pg==null){
	        	IResponse res = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.ClientFastHttp);
	        	string html = res.GetAjaxRequest(page.PageUrl);
	        	if (html.Length > 0 && html.ToLower() != "error")
	            {
	            	page = JsonConvert.DeserializeObject<Page>(html);
	                // The page list is created on first use so the page can be cached.
	                if (top.Pages == null)
	                    top.Pages = new List<Page>();
	                top.Pages.Add(page);
	                return page;
	            }else
	            {
	            	// An empty or "error" reply is not cached, so the next call tries the network
	            	// again.
	            	return null;
	            }        		
        	}else 
        		return pg;
        }
    }
}
