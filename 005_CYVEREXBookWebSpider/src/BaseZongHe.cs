/*
 * Keeps a per-site list of categories (Tops) on a Web object, and each category caches the pages
 * already fetched and the pager links seen on them. A subclass's GetPage calls LoadPage first: it
 * either gets a cached page back or gets the URL and category slot to fetch. After parsing, it
 * adds categories and calls LoadPageNumbs to cache the page and merge its pager links. GetBookWeb
 * separately matches a book URL against the loaded site collection.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.WebSpider
{
    public  class BaseZongHe : WebBook
    {
        WebCollection webs= WebCollection.LoadWebCollection();

        /// <summary>
        /// Replaces any existing Tops with one catch-all category (type id 0) at the site's TopUrl,
        /// so LoadPage can rely on it sitting at index 0.
        /// </summary>
        protected void AddAllPage(Web web)
        {
            TopType top = new TopType();
            top.Url = web.TopUrl;
            top.Caption = "全部小说";
            top.BookTypeId = 0;
            top.CurrentPage = new Entity.Page();
            top.Pagers = new List<Pager>();
            top.Pages = new List<Entity.Page>();
            web.Tops = new List<TopType>();
            web.Tops.Add(top);
        }

        public void GetBookWeb(Entity.Book book ,Web web)
        {
            try
            {
                string bookUrl = book.BookUrl.ToLower();
                // Constructing the Uri makes a malformed URL throw; a null BookUrl also throws.
                // Either exception is swallowed, so control falls through to clearing book.Web,
                // and WebName and WebId keep their old values.
                Uri uri = new Uri(bookUrl);

                for (int i = 0; i < webs.Count; i++)
                {

                   if (webs[i].KeyWord != null && webs[i].KeyWord.Length > 0 && bookUrl.Contains(webs[i].KeyWord.ToLower()))
                    {
                        book.WebName = webs[i].ChnName;
                        book.WebId = webs[i].WebId;
                        book.Web = webs[i];
                        return;
                    }
                }
              
            }
            catch (Exception)
            {
            }
            book.Web = null;
        }

        #region 方法


        /// <summary>
        /// Unrecognised link text is skipped, and captions already in Tops are not added again, so
        /// repeated calls on the same links add nothing new.
        /// </summary>
        protected void InitTopType(HtmlNodeCollection hrefs, Web web,  string url)
        {
            for (int i = 0; i < hrefs.Count; i++)
            {

                TopType tt = new TopType();
                BookType bt = BookDetailParser.GetBookType(hrefs[i].InnerText);
                if (bt == null) continue;
                int index = web.Tops.FindIndex(b => b.Caption == bt.TypeName);
                if (index < 0)
                {
                    tt.Caption = bt.TypeName;
                    tt.BookTypeId = bt.TypeId;
                    tt.CurrentPage = new Page();
                    tt.Url = UrlParser.GetAbsoluteUrl(hrefs[i].Attributes["href"].Value, url);
                    tt.Pagers = new List<Pager>();
                    tt.Pages = new List<Entity.Page>();
                    web.Tops.Add(tt);
                }
            }
        }
        /// <summary>
        /// index must be a valid slot in Tops. The page is cached only if no page with the same
        /// pageIndex exists, and its pagers are copied into the category, merged by PageNumber so
        /// each number appears once.
        /// </summary>
        protected void LoadPageNumbs(Page page, Web web , int index,string url  ,HtmlDocument doc  , int pageIndex)
        {

            page.IsLoad = false;
            page.PageUrl = url;
            UrlParser.GetNumbersPage(page, HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href));
            var p = web.Tops[index].Pages.Find(b => b.PageIndex == pageIndex);
            if (p == null) web.Tops[index].Pages.Add(page);

            for (int i = 0; i < page.Pagers.Count; i++)
            {
                var p1 = web.Tops[index].Pagers.Find(b => b.PageNumber == page.Pagers[i].PageNumber);
                if (p1 == null)
                {
                    Pager pager = new Pager();
                    pager.Caption = page.Pagers[i].Caption;
                    pager.Url = page.Pagers[i].Url;
                    pager.PageNumber = page.Pagers[i].PageNumber;
                    web.Tops[index].Pagers.Add(pager);
                }
            }
        }



        /// <summary>
        /// On a cache hit it returns the page flagged IsLoad true; otherwise it returns null with
        /// url and index set for the caller to fetch. If pageIndex &gt; 1 and no pager with that
        /// number is known, it returns null and leaves url unchanged. Example: pageIndex 3 in
        /// category slot 2 sets url to pager 3's URL.
        /// </summary>
        protected Page LoadPage(Web web, string typeName, int pageIndex , ref int index , ref string url)
        {
            string sourceUrl = url;
            if (web.Tops != null && web.Tops.Count >0)
            {
                index = web.Tops.FindIndex(b => b.Caption == typeName);
                if (index < 0) return null;
                if (pageIndex > 1)
                {
                    var pager = web.Tops[index].Pagers.Find(b => b.PageNumber == pageIndex);
                    if (pager == null)
                    {
                        return null;
                    }
                    url = pager.Url;
                }else if(pageIndex ==1)
                {
                    url = web.Tops[index].Url;
                }
                else
                {
                    url = web.Tops[index].Url;
                }
                var page = web.Tops[index].Pages.Find(b => b.PageIndex == pageIndex);
                if (page != null)
                {
                    page.IsLoad = true;
                    return page;
                }
            }
            else
            {
                // With no categories yet, typeName is ignored: the catch-all category is seeded,
                // index becomes 0 and url becomes web.TopUrl.
                index = 0;
                web.Tops = new List<TopType>();
                AddAllPage(web);
                url = web.Tops[0].Url;
            }
           
          
            return null;
             

        }


        #endregion
    }
}
