// Stands in for the author's web service: the Web entries (004 Web field names, enums by name) of
// the sites this stand-in serves, as the site list and the site configuration files hand them out.
// Every address is written by the request's SiteContext, so the entries lead back to this server
// however it was reached.
using System;
using Newtonsoft.Json.Linq;

namespace CYVEREX.Stubs.WebSite
{
    public static class SiteEntries
    {
        public const int NovelSiteWebId = 9001;
        public const int NovelSiteBWebId = 9002;

        /// <summary>
        /// The generic "WebBook" entry of www.novel-a.example: search by UTF-8 name, the book
        /// page's a#btnRead leads to the chapter list, div#bookimg holds the cover, div#list the
        /// chapter links; rankings under /top/, the library under /library/.
        /// </summary>
        public static JObject NovelSite(SiteContext context)
        {
            string host = WebSiteServer.NovelSiteHost;
            JObject web = new JObject();
            web["WebId"] = NovelSiteWebId;
            web["ObjectName"] = "WebBook";
            web["ChnName"] = CYVEREX.Stubs.WebSite.NovelSite.ChnName;
            web["WebName"] = "novel-a";
            web["KeyWord"] = "novel-a";
            web["Type"] = "ShouFa";
            web["Url"] = context.Url(host, "/");
            web["SearchUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSite.SearchPath + "?searchtype=articlename&searchkey=SpiderBookNameU");
            web["TopUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSite.TopPath("allvisit", 1));
            web["ContainsTopKeyWord"] = "/top/";
            web["LibraryUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSite.LibraryPath(1));
            web["StartUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSite.LibraryPath(1));
            web["DownloadStartUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSite.LibraryPath(1));
            web["ContainsLibraryKeyWord"] = "/library/";
            web["UpdateUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSite.TopPath("lastupdate", 1));
            web["MaxPageCount"] = 2;
            web["MaxUpdatePageCount"] = 1;
            web["ChapterListUrlElement"] = ".//a[@id='btnRead']";
            web["BookImageElement"] = ".//div[@id='bookimg']";
            web["ChapterCollectionElement"] = ".//div[@id='list']";
            web["ChapterElement"] = "";
            web["ChapterTxtFileElement"] = "";
            web["ChapterTxtFileScriptElement"] = "";
            web["DefaultImageChapterPath"] = "";
            web["ChapertsReplace"] = new JObject(new JProperty("ReplaceFrom", "NoReplace"), new JProperty("MuchKeyWord", ""), new JProperty("ReplaceKeyWord", ""));
            web["CanSearch"] = true;
            web["CanUpdate"] = true;
            web["CanTopBrowse"] = true;
            web["CanLibraryBrowse"] = true;
            web["CanDownloadWeb"] = true;
            web["CanDayHot"] = false;
            web["IsCustomSearch"] = false;
            web["IsCustomDownloadChapter"] = false;
            web["IsCustomDownloadChapterList"] = false;
            web["IsCustomDownloadPage"] = false;
            web["IsCustomDownloadTopPage"] = false;
            web["IsCustomerPageUrl"] = false;
            return web;
        }

        /// <summary>
        /// The generic "WebBook" entry of www.novel-b.example, a free site of the update kind
        /// (WebType.Update is MianFei): search by name in Encoding.Default, no element paths.
        /// </summary>
        public static JObject NovelSiteB(SiteContext context)
        {
            string host = WebSiteServer.NovelSiteBHost;
            JObject web = new JObject();
            web["WebId"] = NovelSiteBWebId;
            web["ObjectName"] = "WebBook";
            web["ChnName"] = CYVEREX.Stubs.WebSite.NovelSiteB.ChnName;
            web["WebName"] = "novel-b";
            web["KeyWord"] = "novel-b";
            web["Type"] = "MianFei";
            web["Url"] = context.Url(host, "/");
            web["SearchUrl"] = context.Url(host, CYVEREX.Stubs.WebSite.NovelSiteB.SearchPath + "?key=SpiderBookNameY");
            web["ChapterElement"] = "";
            web["ChapterTxtFileElement"] = "";
            web["ChapterTxtFileScriptElement"] = "";
            web["ChapertsReplace"] = new JObject(new JProperty("ReplaceFrom", "NoReplace"), new JProperty("MuchKeyWord", ""), new JProperty("ReplaceKeyWord", ""));
            web["CanSearch"] = true;
            web["CanUpdate"] = true;
            web["CanTopBrowse"] = false;
            web["CanLibraryBrowse"] = false;
            web["CanDownloadWeb"] = false;
            web["CanDayHot"] = false;
            return web;
        }

        /// <summary>
        /// The site list of LoadWeb.ashx and WebCollection.sws: both generic sites.
        /// </summary>
        public static JArray SiteList(SiteContext context)
        {
            return new JArray(NovelSite(context), NovelSiteB(context));
        }

        /// <summary>
        /// SysUpdateCollection.sws: the free site.
        /// </summary>
        public static JArray UpdateSites(SiteContext context)
        {
            return new JArray(NovelSiteB(context));
        }

        /// <summary>
        /// The day-hot aggregators as AppConfigure.WriteSysZongHeWebs defines them (book360 at
        /// xiaoshuo.360.cn, sougou at 123.sogou.com; their XPaths in ContainsTopKeyWord and
        /// ContainsLibraryKeyWord), for SysZongHeCollection.sws.
        /// </summary>
        public static JArray DayHotSites(SiteContext context)
        {
            JObject book360 = new JObject();
            book360["WebId"] = 2000;
            book360["Type"] = "Zonghe";
            book360["ObjectName"] = "book360";
            book360["WebName"] = "book360";
            book360["KeyWord"] = "xiaoshuo.360";
            book360["ChnName"] = "360小说";
            book360["Url"] = context.Url(WebSiteServer.Hot360Host, Hot360Site.ListPath);
            book360["TopUrl"] = context.Url(WebSiteServer.Hot360Host, Hot360Site.ListPath);
            book360["ContainsTopKeyWord"] = Hot360Site.NavPath;
            book360["ContainsLibraryKeyWord"] = Hot360Site.ItemPath;
            book360["CanDayHot"] = true;
            book360["ChapterListUrlElement"] = ".//div[@id='view-all']";
            book360["ChapertsReplace"] = new JObject(new JProperty("ReplaceFrom", "NoReplace"));

            JObject sougou = new JObject();
            sougou["WebId"] = 2040;
            sougou["Type"] = "Zonghe";
            sougou["ObjectName"] = "sougou";
            sougou["WebName"] = "sougou";
            sougou["KeyWord"] = "sougou";
            sougou["ChnName"] = "sougou小说";
            sougou["Url"] = context.Url(WebSiteServer.HotSogouHost, "/xiaoshuo/?cate=quanbu#xs_category");
            sougou["TopUrl"] = context.Url(WebSiteServer.HotSogouHost, HotSogouSite.ListPath);
            sougou["ContainsTopKeyWord"] = HotSogouSite.NavPath;
            sougou["ContainsLibraryKeyWord"] = HotSogouSite.ItemPath;
            sougou["CanDayHot"] = true;
            sougou["ChapertsReplace"] = new JObject(new JProperty("ReplaceFrom", "NoReplace"));
            return new JArray(book360, sougou);
        }
    }
}
