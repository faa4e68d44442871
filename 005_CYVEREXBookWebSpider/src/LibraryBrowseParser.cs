/*
 * Builds and navigates a site's library listing. It scans a downloaded page's links for category
 * entries, records them as TopType items on Web.Tops, and opens one page of a chosen category.
 * OpenLibraryPage is the entry point. Its first call for a Web, while Tops is still null,
 * downloads LibraryUrl, builds the category list here or through the site's IBookSpider, and adds
 * the catch-all entries from InitAllTop. Later calls find a category by BookTypeId and choose its
 * URL or a pager URL. They then refresh the list and parse the page, and LoadPageNumber rebuilds
 * that category's pager list, which GetPageUrl reads on the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
namespace CYVEREX.Book.WebSpider
{
    public static class LibraryBrowseParser
    {
        /// <summary>
        /// Master list of library types, loaded once when the class is first used and shared by
        /// every Web; AddTopType matches link text against each entry's EqualKeyWords.
        /// </summary>
        public static List<TopType> tops =LibraryTopTypeCollection.LoadLibraryTypes();
        /// <summary>
        /// Subset of the master list restricted to LibraryTypeEnum.BookStyle, used only by
        /// AddBookTopType.
        /// </summary>
        public static List<TopType> bookTypeTops =LibraryTopTypeCollection.SelectTopTypes(LibraryTypeEnum.BookStyle);
        /// <summary>
        /// Turns one link into a category on web.Tops when its text matches a master type's
        /// keywords. Caption is the duplicate key. A new caption adds a TopType copied from the
        /// master entry, carrying the link's URL and text, and returns at once. An existing caption
        /// only gets the new URL and an emptied pager list, and the scan goes on, so later master
        /// entries may also match the same text.
        /// </summary>
        public static void AddTopType(string text,Web web,string url)
        {
            for (int i = 0; i < tops.Count; i++)
            {
                // Entries without keywords can never match link text and are passed over.
                if (tops[i].EqualKeyWords.Length > 0)
                {
                    if (StringUtils.IsMuchEquals(text, tops[i].EqualKeyWords))
                    {
                        int tmp = web.Tops.FindIndex(b => b.Caption == tops[i].Caption);
                        if (tmp < 0)
                        {
                            TopType type = new TopType();
                            type.BookTypeId = tops[i].BookTypeId;
                            type.Caption = tops[i].Caption;
                            type.OptionGroupName = tops[i].OptionGroupName;
                            type.GroupId = tops[i].GroupId;
                            type.Url = url;
                            type.Name = text;
                            type.Pagers = new List<Pager>();
                            web.Tops.Add(type);
                            return;
                        }
                        else
                        {
                            web.Tops[tmp].Url = url;
                            // The old pagers belong to the previous URL, so they are dropped;
                            // LoadPageNumber refills them after the page is opened.
                            web.Tops[tmp].Pagers = new List<Pager>();
                        }
                    }
                }
            }
        }
      
        /// <summary>
        /// Sets the column layout once per Web; a non-null BindColumnsTopType is left as is. Webs
        /// with IsCustomPageColumn get the default property list, and the others have their column
        /// titles read from the document by TitleParser.
        /// </summary>
        public static void LoadBindColumnTopType(Web web,HtmlDocument doc)
        {
            if (web.BindColumnsTopType == null)
            {
                List<BookAttribute> ps = new List<BookAttribute>();
                if (web.IsCustomPageColumn)
                {
                    ps = BookAttributeUtils.GetDefaultBookPropertys();
                }
                else
                {
                    ps = TitleParser.GetListTitle(doc);
                }
                web.BindColumnsTopType = ps;
            }
        }
        /// <summary>
        /// Same matching as AddTopType but over the BookStyle subset, and a category whose caption
        /// already exists is left untouched rather than refreshed.
        /// </summary>
        public static void AddBookTopType(string text, Web web, string url)
        {
            for (int i = 0; i < bookTypeTops.Count; i++)
            {
                if (bookTypeTops[i].EqualKeyWords.Length > 0)
                {
                    if (StringUtils.IsMuchEquals(text, bookTypeTops[i].EqualKeyWords))
                    {
                        int tmp = web.Tops.FindIndex(b => b.Caption == bookTypeTops[i].Caption);
                        if (tmp < 0)
                        {
                            TopType type = new TopType();
                            type.BookTypeId = bookTypeTops[i].BookTypeId;
                            type.Caption = bookTypeTops[i].Caption;
                            type.OptionGroupName = bookTypeTops[i].OptionGroupName;
                            type.GroupId = bookTypeTops[i].GroupId;
                            type.Url = url;
                            type.Name = text;
                            type.Pagers = new List<Pager>();                           
                            web.Tops.Add(type);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Feeds each qualifying anchor in the document to AddBookTopType, after resolving its href
        /// against sourceUrl.
        /// </summary>
        public static void LoadBookTypeTop(Web web, HtmlDocument doc,string sourceUrl)
        {
            HtmlNodeCollection nodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
            if (nodes == null)
                return;
            for (int i = 0; i < nodes.Count; i++)
            {
                string text = StringUtils.DeleteHtml(nodes[i].InnerText);
                string url = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, sourceUrl);            
                // ContainsTopKeyWord, when set, overrides TopUrl as the substring a category
                // link's URL must contain.
                string keyWords = "";
                if (web.ContainsTopKeyWord != null)
                    keyWords = web.ContainsTopKeyWord;
                else
                    keyWords = web.TopUrl;
                // Only link text of 2 to 20 characters is treated as a category name. For example,
                // a 4-character label whose absolute URL contains the keyword passes, while a
                // 30-character headline does not.
                if (text.Length >= 2 && text.Length <= 20 && url.Length > 0 && url.Contains(keyWords))
                {
                    AddBookTopType(text, web, url);
                }
            }
           
        }
        /// <summary>
        /// Default category discovery for the library page. Each qualifying anchor goes to
        /// AddTopType, so existing categories are refreshed and new ones are appended to web.Tops.
        /// </summary>
        public static void LoadLibraryTopUrl(Web web, HtmlDocument doc, string baseUrl)
        {
            HtmlNodeCollection nodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
            if (nodes == null)
                return;
            for (int i=0;i<nodes.Count;i++)
            {
                 string text = StringUtils.DeleteHtml(nodes[i].InnerText);
                 // When MatchTextUtils.JingAndCount reports more than one for the text, the text
                 // is passed through StringUtils.DecodeString before the length test.
                 if (MatchTextUtils.JingAndCount(text) > 1)
                     text = StringUtils.DecodeString(text);
                 string url = UrlParser.GetAbsoluteUrl(nodes[i].Attributes["href"].Value, baseUrl);
                 string keyWords = "";
                 // ContainsLibraryKeyWord, when set, overrides LibraryUrl as the required URL
                 // substring.
                 if (web.ContainsLibraryKeyWord != null)
                     keyWords = web.ContainsLibraryKeyWord;
                 else
                     keyWords = web.LibraryUrl;
                 if (text.Length >= 2 && text.Length <= 20 && url.Length > 0 && url.Contains(keyWords))
                 {
                     AddTopType(text,web,url);
                 }
            }
            
        }
        /// <summary>
        /// Fills page.Pagers from the document's anchors through UrlParser.GetNumbersPage, then
        /// replaces the pager list of web.Tops[index] with copies of them. GetPageUrl later finds a
        /// page's URL in this list by PageNumber.
        /// </summary>
        private static void LoadPageNumber(Page page, Web web,int index,string url, HtmlDocument doc)
        {
            page.PageUrl = url;
            UrlParser.GetNumbersPage(page, HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href), web, url);
            web.Tops[index].Pagers = new List<Pager>();
            for (int i = 0; i < page.Pagers.Count; i++)
            {
                Pager pager = new Pager();
                pager.Caption = page.Pagers[i].Caption;
                pager.Url = page.Pagers[i].Url;
                pager.PageNumber = page.Pagers[i].PageNumber;
                web.Tops[index].Pagers.Add(pager);
            }
        }
        public static void GetLibraryFirstTopType(Web web)
        {
            if (web.Tops == null)
                return;
            for (int i = 0; i < web.Tops.Count; i++)
            {
                if (web.Tops[i].BookTypeId < 0 && web.Tops[i].BookTypeId % 100 == 0)
                {
                   
                }
            }
        }
        /// <summary>
        /// Returns fixed catch-all listing URLs keyed by BookTypeId -100 to -400 for four
        /// ObjectName values. For any other site it returns null, and InitAllTop then adds only its
        /// single catch-all entry.
        /// </summary>
        private static Dictionary<int, string> GetLibraryAllUrl(Web web)
        {
            Dictionary<int, string> ret = new Dictionary<int, string>();
            switch (web.ObjectName)
            {
                case "qidian":
                    ret.Add(-100, "http://all.qidian.com/book/bookStore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=6&P=all&PageIndex=1&update=-1&Vip=-1&Boutique=-1&SignStatus=-1");
                    ret.Add(-200, "http://all.qidian.com/book/bookStore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=6&P=all&PageIndex=1&update=-1&Vip=-1&Boutique=-1&SignStatus=-1");
                    ret.Add(-300, "http://all.qidian.com/book/bookStore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=6&P=all&PageIndex=1&update=-1&Vip=-1&Boutique=-1&SignStatus=-1");
                    ret.Add(-400, "http://all.qidian.com/book/bookStore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=6&P=all&PageIndex=1&update=-1&Vip=-1&Boutique=-1&SignStatus=-1");
                    return ret;
                case "sohutushu":
                    ret.Add(-100, "http://vip.book.sohu.com/all/?page=1&qianyue=0&mc=0&sc=0&bs=0&ld=0&fl=0&vip=0&ord=0&tl=0");
                    ret.Add(-200, "http://vip.book.sohu.com/all/?page=1&qianyue=0&mc=0&sc=0&tl=0&bs=0&ld=0&fl=0&vip=0&ord=0");
                    ret.Add(-300, "http://vip.book.sohu.com/all/?page=1&qianyue=0&mc=0&sc=0&tl=0&ld=0&fl=0&vip=0&ord=0&bs=0");
                    ret.Add(-400, "http://vip.book.sohu.com/all/?page=1&qianyue=0&mc=0&sc=0&tl=0&bs=0&fl=0&vip=0&ord=0&ld=0");
                    return ret;
                case "k17":
                    ret.Add(-100, "http://all.17k.com/all/0_0__0__1.html");
                    ret.Add(-200, "http://all.17k.com/all/0_0__0__1.html");
                    ret.Add(-300, "http://all.17k.com/all/0_0__0__1.html");
                    ret.Add(-400, "http://all.17k.com/all/0_0__0__1.html");
                    return ret;
                case "k17mm":
                    ret.Add(-100, "http://all.17k.com/mm/0_0__2_1_1.html");
                    ret.Add(-200, "http://all.17k.com/mm/0_0__2_1_1.html");
                    ret.Add(-300, "http://all.17k.com/mm/0_0__2_1_1.html");
                    ret.Add(-400, "http://all.17k.com/mm/0_0__2_1_1.html");
                    return ret;
            }
            return null;
        }
        /// <summary>
        /// Inserts a catch-all category with BookTypeId 0 and StartUrl at index 0, ahead of the
        /// discovered ones, then appends one TopType per key from GetLibraryAllUrl. Callers rely on
        /// index 0: on the first OpenLibraryPage call topIndex is 0, so that page's pagers land on
        /// this entry.
        /// </summary>
        public static void InitAllTop(Web web)
        {
            TopType type = new TopType();
            type.Caption = "全部";
            type.Url = web.StartUrl;
            type.BookTypeId = 0;
            type.Pagers = new List<Pager>();
            type.Pages = new List<Page>();
            web.Tops.Insert(0,type);
            Dictionary<int, string> dc = GetLibraryAllUrl(web);
            if (dc == null)
                return ;
            foreach (int key in dc.Keys)
            {
                type = new TopType();
                type.Url = dc[key];
                type.BookTypeId = key;
                type.Pagers = new List<Pager>();
                type.Pages = new List<Page>();
                web.Tops.Add(type);
            }
        }
        /// <summary>
        /// Parses a loaded listing document into a Page; a null result means the page could not be
        /// parsed. Webs with IsCustomDownloadPage hand the whole job to their IBookSpider, and that
        /// page comes back without PageIndex or PageUrl being set here. Otherwise
        /// PageParser.Download is used and both fields are stamped on its result.
        /// </summary>
        private static Page OpenPage(HtmlDocument doc,Web web,string url,int topIndex,int pageIndex)
        {
            if (web.IsCustomDownloadPage)
            {
                IBookSpider spider = Factory.GetObject(web.ObjectName);
                return spider.GetPage(web, doc, url);

            }
            else
            {
                
                Page page = PageParser.Download(web, doc, url);
                if (page != null)
                {
                   

                    page.PageIndex = pageIndex;
                    page.PageUrl = url;
                    return page;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Opens page pageIndex of the category whose BookTypeId is topId. It returns null when the
        /// category, the pager URL or the parsed page is missing. Each call also refreshes web.Tops
        /// from the downloaded page and, on success, rebuilds that category's pager list.
        /// </summary>
        public static Page OpenLibraryPage(Web web,int topId,int pageIndex)
        {
            Page ret = null;
            int topIndex = -1;
            string url = "";
            bool isTop = false;
            HtmlDocument doc = new HtmlDocument();
            // First call for this Web: topId and the passed pageIndex are ignored and the library
            // home is loaded to build the category list.
            if (web.Tops == null)
            {
                web.Tops = new List<TopType>();
                url = web.LibraryUrl;
                isTop = true;
                pageIndex = 0;
                topIndex = 0;
            }
            else
            {
                topIndex = web.Tops.FindIndex(b => b.BookTypeId == topId);
                if (topIndex >=0)
                {
                    // Page 0 or below means the category's own URL, which counts as page 1. Higher
                    // numbers need a pager recorded by an earlier call; otherwise GetPageUrl gives
                    // an empty URL and nothing is loaded. For example, with pagers for pages 1 to
                    // 5 stored, pageIndex 3 uses pager 3's URL and pageIndex 9 returns null.
                    if (pageIndex<=0)
                    {
                        url = web.Tops[topIndex].Url;
                        pageIndex = 1;
                    }
                    else
                    {
                        url = GetPageUrl(web, pageIndex, topIndex);
                    }
                }
            }
            if (url.Length > 0 &&topIndex>=0)
            {
                HtmlDocumentUtils.LoadDocument(doc, url);
                if (doc == null)
                    return null;
                if (isTop)
                {
                    // The list is rebuilt from scratch so that InitAllTop's catch-all entries are
                    // added once per build.
                    web.Tops = new List<TopType>();
                    if (web.IsCustomerPageUrl)
                    {
                        IBookSpider spider = Factory.GetObject(web.ObjectName);
                        spider.LoadLibraryTopUrl(web, doc, url);
                    }
                    else
                    {
                        LoadLibraryTopUrl(web, doc, url);
                        LoadBindColumnTopType(web, doc);
                       

                    }
                    InitAllTop(web);
                   
                } 
                else
                {
                    if (web.IsCustomerPageUrl)
                    {
                        IBookSpider spider = Factory.GetObject(web.ObjectName);
                        // The current entry is kept before the spider runs, since the spider may
                        // replace web.Tops with a new list.
                        TopType top = web.Tops[topIndex];
                        spider.LoadLibraryTopUrl(web, doc, url);
                        // The top is located again by id in the rebuilt list, and added back when
                        // the rebuilt list does not contain it.
                        if (web.Tops != null)
                        {
                            topIndex = web.Tops.FindIndex(b => b.BookTypeId == topId);
                            if (topIndex < 0)
                            {
                                web.Tops.Add(top);
                                topIndex = web.Tops.Count - 1;
                            }
                        }
                        // Once the entry is found again, the spider can carry the chosen
                        // category's URL over to the other entries.
                        if(web.Tops !=null && topIndex<web.Tops.Count)
                            spider.ReloadLibraryTopUrl(web.Tops[topIndex], web);     
                    }
                    else
                    {
                        // The default path merges refreshed links into the existing list;
                        // AddTopType only appends or updates, so topIndex still points at the same
                        // entry.
                        LoadLibraryTopUrl(web, doc, url);
                    }
                 
                 }
                // Covers Webs whose layout was not set while building the list, such as those
                // handled by a custom spider.
                if (web.BindColumnsTopType == null)
                    LoadBindColumnTopType(web, doc);
                ret = OpenPage(doc, web, url, topIndex, pageIndex);
                if (ret != null)
                {                     

                    
                    // Rebuilds the opened category's pager list from this page's numbered links,
                    // so later pageIndex requests resolve through GetPageUrl.
                    LoadPageNumber(ret, web, topIndex,url, doc);
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the URL of the category's stored pager whose PageNumber equals pageIndex, or an
        /// empty string when none matches.
        /// </summary>
        private static string GetPageUrl(Web web, int pageIndex, int topIndex)
        {
            string url = "";
            Pager pager = web.Tops[topIndex].Pagers.Find(b => b.PageNumber == pageIndex);
            if (pager == null)
                return "";        
            url = pager.Url;
            return url;
        }
    }
}
