/*
 * Keeps the list of book web sites the program knows about, saves it as WebCollection.sws under
 * SysConfigure.BookDirectory, and filters it by site type or by one capability flag.
 * LoadWebCollection reads that file as JSON with Json.NET. When the file is missing or fails to
 * read or parse, it calls WriteDefuleInfo, which builds the built-in default list in code and
 * saves it through ObjectUtils.Save, and then reads the new file back. The one-argument SelectWebs
 * overloads load the file on each call and pass the list to the filtering methods, which copy
 * matching Web references into a new WebCollection and leave the source unchanged. Save overwrites
 * the same file with a caller's list, so later loads return that list instead of the defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVEREX.Utilities;
using System.IO;
namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// Inherits List&lt;Web&gt;, so Count, the indexer and Add used below come from the list, and
    /// Json.NET reads and writes it as a JSON array of Web objects. Filters return new
    /// WebCollection instances that hold the same Web references, so changing a Web taken from a
    /// filtered result also changes it in the list it came from.
    /// </summary>
    public class WebCollection : List<Web>
    {

        /// <summary>
        /// Returns the members of this list whose Type equals wt, in list order. An empty list or
        /// no match gives an empty collection, never null. It is the same filter as
        /// SelectWebFromType, applied to this instance instead of to a list passed in.
        /// </summary>
        public WebCollection Select(WebType wt)
        {
            // A new collection is built so the caller can add to or clear the result without
            // touching this list; the Web objects inside are shared, not copied.
            WebCollection result = new WebCollection();
            for (int i = 0; i < Count; i++)
            {
                // Type is compared with ==, so only that exact enum value matches; no related
                // types are grouped together.
                if (this[i].Type == wt)
                {
                    Web item = this[i];
                    result.Add(item);

                }
            }
            return result;


        }


        /// <summary>
        /// Regenerates the default collection file by calling WriteDefuleInfo, which chooses the
        /// path it writes to.
        /// </summary>
        private static void CreateWebCollection()
        {
            string path = SysConfigure.BookDirectory + "WebCollection.sws";
            string backPath = SysConfigure.BookDirectory + "DefaultWebCollection.sws";
            WriteDefuleInfo();
        }

        /// <summary>
        /// 加载网站集合。
        /// </summary>
        /// <returns></returns>
        public static WebCollection LoadWebCollection()
        {
            // Every return path assigns items from a deserialize call, so this empty instance is
            // never the value returned.
            WebCollection items = new WebCollection();
            // Save and WriteDefuleInfo write this same path, so a change to the file name or
            // directory has to be made in all three places.
            string path = SysConfigure.BookDirectory + "WebCollection.sws";
            string jsonInfo = "";
            // On a missing file the defaults are written first, and control then falls through to
            // the shared read at the end. A first run therefore returns the default list as read
            // back from disk, not the in-memory objects WriteDefuleInfo built.
            if (!File.Exists(path))
            {
                WriteDefuleInfo();
            }
            else
            {
                try
                {
                    // Encoding.Default is the runtime's default encoding, whose code page depends
                    // on the runtime and the machine, so the file is only read correctly if it was
                    // written in that encoding.
                    jsonInfo = File.ReadAllText(path, Encoding.Default);
                    // Json.NET parses the whole text as a WebCollection. A JSON text of null
                    // yields null without an exception, and that null is returned unchanged.
                    items = (WebCollection)Newtonsoft.Json.JsonConvert.DeserializeObject<WebCollection>
                        (jsonInfo);
                    // A successful parse returns at once and skips the shared read after the
                    // if/else.
                    return items;
                }
                catch (Exception)
                {
                    // Any exception from the read or the parse ends up here. The file is deleted
                    // and replaced with the defaults, so a list stored earlier through Save is
                    // lost once its file no longer parses. Control then continues to the read
                    // below.
                    File.Delete(path);
                    WriteDefuleInfo();
                }
            }
            // This read serves both the missing-file path and the recovered-file path. It is
            // outside the try, so an exception here, for example if the file just written still
            // fails to parse, propagates to the caller.
            jsonInfo = File.ReadAllText(path, Encoding.Default);
            items = (WebCollection)Newtonsoft.Json.JsonConvert.DeserializeObject<WebCollection>
                (jsonInfo);
            return items;


        }

        /// <summary>
        /// 从网站集合中，取得符合买个条件的网站。
        /// </summary>
        /// <param name="canDo">指出希望更新网站能够执行的任务。</param>
        /// <returns>符合条件的网站集合。</returns>
        public static WebCollection SelectWebs(WebCanDoType canDo)
        {
            // Reads the file on each call, so the result reflects the last Save or default write.
            // To apply several filters to one list, load it once and call the two-argument
            // overload for each filter.
            WebCollection totalWebs = LoadWebCollection();
            return SelectWebs(canDo, totalWebs);
        }
        /// <summary>
        /// 选择指定类型的网站。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static WebCollection SelectWebs(WebType type)
        {
            // Same load-then-filter pattern as the capability overload, but it filters by Type
            // through SelectWebFromType.
            WebCollection totalWebs = LoadWebCollection();
            return SelectWebFromType(type, totalWebs);
        }

        /// <summary>
        /// Copies the source items whose Type equals type into a new collection, keeping source
        /// order. source is dereferenced directly for Count, so a null source throws
        /// NullReferenceException. With no match the result is empty.
        /// </summary>
        public static WebCollection SelectWebFromType(WebType type, WebCollection source)
        {
            WebCollection results = new WebCollection();
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].Type == type)
                    results.Add(source[i]);
            }
            return results;
        }

        /// <summary>
        /// 在指定的网站集合中，获取更新网站集合。
        /// </summary>
        /// <param name="canDo"></param>
        /// <param name="source">指定集合的网站集合。</param>
        /// <returns>符合条件的网站集合。</returns>
        public static WebCollection SelectWebs(WebCanDoType canDo, WebCollection source)
        {
            // Each source item is tested against one boolean flag chosen by canDo. Type and the
            // other flags play no part. Matching items are added in source order and source itself
            // is not modified.
            WebCollection results = new WebCollection();
            for (int i = 0; i < source.Count; i++)
            {
                // canAdd starts false, so a canDo value that reaches the default branch adds
                // nothing and the method returns an empty collection.
                bool canAdd = false;
                switch (canDo)
                {
                    // Each case copies one boolean property of the current Web into canAdd. The
                    // switch is evaluated again for every item even though canDo stays the same,
                    // so the cost is one switch per item.
                    case WebCanDoType.CanSearch:
                        canAdd = source[i].CanSearch;
                        break;
                    case WebCanDoType.CanDownloadWeb:
                        canAdd = source[i].CanDownloadWeb;
                        break;
                    // The enum member spelled CanTopBrowe maps to the property CanTopBrowse. The
                    // spellings differ, so a rename has to update both names.
                    case WebCanDoType.CanTopBrowe:
                        canAdd = source[i].CanTopBrowse;
                        break;
                    // CanUpdated maps to the CanUpdate property, which the free entries in the
                    // default list set.
                    case WebCanDoType.CanUpdated:
                        canAdd = source[i].CanUpdate;
                        break;
                    // CanDayHotBrowse reads CanDayHot. No entry in WriteDefuleInfo assigns
                    // CanDayHot, so on the default list this filter keeps an entry only if Web's
                    // default for that property is true.
                    case WebCanDoType.CanDayHotBrowse:
                        canAdd = source[i].CanDayHot;
                        break;
                    case WebCanDoType.CanLibraryBrowse:
                        canAdd = source[i].CanLibraryBrowse;
                        break;
                    default:
                        break;

                }
                // Example: with canDo CanSearch and a source of three sites whose CanSearch values
                // are true, false and true, the result holds the first and the third, in that
                // order.
                if (canAdd)
                    results.Add(source[i]);

            }
            return results;
        }

        /// <summary>
        ///保存指定的网站集合。
        /// </summary>
        /// <param name="source">指定的网站集合。</param>
        public static void Save(WebCollection source)
        {
            // Overwrites WebCollection.sws with source. The next LoadWebCollection, and every
            // one-argument SelectWebs, reads these contents. The read side parses the file as JSON
            // with Json.NET, so what ObjectUtils.Save writes has to be JSON for the saved list to
            // load instead of being replaced by the defaults.
            ObjectUtils.Save(source, SysConfigure.BookDirectory + "WebCollection.sws");
        }



        /// <summary>
        /// 设置默认网站参数。
        /// </summary>
        public static void WriteDefuleInfo()
        {
            // Builds the default list in code order. That order is the order every load returns
            // and every filter keeps. Any property an entry does not assign, including the
            // capability flags and Type, keeps Web's own default value.
            WebCollection items = new WebCollection();
            // Each entry is filled through the single variable web and then added with items.Add.
            // A new Web is created before the next entry because Add stores the reference: further
            // assignments to the same object would change the entry already in the list.
            Web web = new Web();
            // WebId values are assigned by hand and do not rise steadily through the list. Nothing
            // in this class checks them for uniqueness.
            web.WebId = 10;
            web.ObjectName = "qidian";
            web.ChnName = "起点";
            // KeyWord is set explicitly here. Entries that leave it empty get one derived from Url
            // by the loop at the end of this method.
            web.KeyWord = "qidian";
            web.Url = "http://qidian.com/";
            web.TopUrl = "http://top.qidian.com/Book/TopDetail.aspx";
            // SearchUrl carries the token SpiderBookNameY in its keyword parameter. The token is
            // stored verbatim; other entries use SpiderBookNameN or SpiderBookNameU in the same
            // role.
            web.SearchUrl = "http://sosu.qidian.com/ajax/search.ashx?method=Search&keyword=SpiderBookNameY&range=&ranker=&n=20&start=&internalsiteid=&categoryid=&action_status=&authortagid=&sign_status=&vip_status=&rpid=10&groupbyparams=&impression=&roleinfo=";
            web.LibraryUrl = "http://all.qidian.com/Book/BookStore.php?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=13&P=all&PageIndex=5&update=-1&Vip=-1&Boutique=-1&SignStatus=-1";
            web.DownloadStartUrl = "http://all.qidian.com/book/bookstore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=13&P=all&PageIndex=1&update=-1&Vip=-1&Boutique=-1&SignStatus=-1";
            web.StartUrl = "http://all.qidian.com/Default.aspx";
            // Only three default entries get an UpdateUrl: WebIds 10, 60 and 70. Each of them also
            // sets MaxUpdatePageCount and LastUpdateTime.
            web.UpdateUrl = "http://all.qidian.com/Book/BookStore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=11&P=all&PageIndex=1&update=1&Vip=-1&Boutique=-1&SignStatus=-1";
            web.MaxUpdatePageCount = 10;
            // Convert.ToDateTime parses the literal using the current culture. The same fixed
            // starting value is given to each of the three entries that have an UpdateUrl.
            web.LastUpdateTime = Convert.ToDateTime("2010-01-01 00:00:00");
            web.ContainsLibraryKeyWord = "all.qidian.com";
            // The XPath .//div[@id='content'] selects any descendant div whose id attribute is
            // content, relative to the node it is evaluated against. ChapterTxtFileElement holds
            // the same expression.
            web.ChapterCollectionElement = ".//div[@id='content']";
            web.ChapterTxtFileElement = ".//div[@id='content']";
            // This entry turns on search, top, download and library browsing but assigns no
            // CanUpdate, so the CanUpdated filter keeps it only if Web's default for that flag is
            // true.
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.CanLibraryBrowse = true;
            // Three IsCustom flags are set here; this class stores them with the entry and does
            // nothing else with them.
            web.IsCustomSearch = true;
            web.IsCustomDownloadChapter = true;
            web.IsCustomDownloadChapterList = true;
            // A new ChaptersReplace is created for each entry that has one, so the reused replace
            // variable never hands the same instance to two entries.
            ChaptersReplace replace = new ChaptersReplace();
            // FromBookUrl mode, with both MuchKeyWord and ReplaceKeyWord set. This class only
            // stores the mode and the pair.
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.ReplaceKeyWord = "http://read.qidian.com/BookReader/";
            replace.MuchKeyWord = "http://www.qidian.com/Book/";
            web.ChapertsReplace = replace;
            // MaxPageCount is a per-entry number stored as given. Entries that set none keep Web's
            // default.
            web.MaxPageCount = 7264;
            // WebIds 10 and 60 are the only default entries assigned Type ShouFa, so
            // SelectWebs(WebType.ShouFa) on the default file returns these two, unless Web's
            // default Type is also ShouFa.
            web.Type = WebType.ShouFa;
            items.Add(web);

            //设置新浪
            web = new Web();
            web.WebId = 20;
            web.ObjectName = "sina";
            web.KeyWord = "sina";
            web.ChnName = "新浪图书";
            web.Url = "http://vip.book.sina.com/";
            // IsCustomDownloadPage is set to false explicitly instead of being left at Web's
            // default.
            web.IsCustomDownloadPage = false;
            web.TopUrl = "http://vip.book.sina.com.cn/book_type.php?t=0&d=0&pub=0&sta=0&order=1&dpc=1";
            web.SearchUrl = "http://vip.book.sina.com.cn/s.php?k=SpiderBookNameY&s_type=1";
            web.LibraryUrl = "http://vip.book.sina.com.cn/book_type.php?t=0&d=0&pub=0&sta=0&order=1&dpc=1";
            web.StartUrl = "http://vip.book.sina.com.cn/book_type.php?t=0&d=0&pub=0&sta=0&order=1&dpc=1";
            web.DownloadStartUrl = "http://vip.book.sina.com.cn/?p=book&s=lib&a=index&pub=0&vip=0&cate_id=&status=0&order=rmc&r=80&page=1";
            web.MaxPageCount = 2000;
            web.ContainsLibraryKeyWord = "vip.book.sina.com.cn/book_type.php";
            web.ContainsTopKeyWord = "vip.book.sina.com.cn/book_type.php";
            web.CanLibraryBrowse = true;
            // The image, single-chapter and chapter-list XPaths each select a descendant div by
            // its class or id attribute.
            web.BookImageElement = ".//div[@class='pic']";
            web.ChapterElement = ".//div[@id='contTxt']";
            web.ChapterCollectionElement = ".//div[@class='chapter_list']";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            // EqualsBookUrl with no keywords: the mode is the only value stored in this
            // ChaptersReplace.
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);
            //搜狐图书：http://vip.book.sohu.com/
            web = new Web();
            web.WebId = 30;
            web.ObjectName = "sohutushu";
            web.ChnName = "搜狐图书";
            web.Url = "http://vip.book.sohu.com/";
            web.KeyWord = "sohu";
            web.TopUrl = "http://vip.book.sohu.com/top/";
            web.SearchUrl = "http://vip.book.sohu.com/search.php?keyword=SpiderBookNameY&searchtype=1";
            web.LibraryUrl = "http://vip.book.sohu.com/all/";
            web.DownloadStartUrl = "http://vip.book.sohu.com/all/?qianyue=0&mc=0&sc=0&tl=0&bs=0&ld=0&fl=0&vip=0&ord=2&page=1";
            web.StartUrl = "http://vip.book.sohu.com/all/";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.ChapterCollectionElement = ".//div[@class='lc_con1']";
            // Only ChapterCollectionElement is set among the chapter XPaths for this entry.
            web.MaxPageCount = 784;
            web.CanDownloadWeb = true;
            web.CanLibraryBrowse = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "book/";
            replace.ReplaceKeyWord = "chapter/";
            web.ChapertsReplace = replace;
            items.Add(web);
            //  http://all.17k.com/
            web = new Web();
            web.WebId = 40;
            web.ObjectName = "k17";
            web.ChnName = "17k文学";
            web.WebName = "17k";
            web.KeyWord = "17k";
            web.Url = "http://17k.com/";
            web.TopUrl = "http://top.17k.com/click_wz_all.shtml";
            web.ContainsTopKeyWord = "top.17k.com";
            web.SearchUrl = "http://search.17k.com/search.xhtml?c.st=1&c.q=SpiderBookNameN";
            web.LibraryUrl = "http://all.17k.com/";
            web.DownloadStartUrl = "http://all.17k.com/all/0_0_sc_0__1.html";
            web.StartUrl = "http://all.17k.com/";
            web.ChapterCollectionElement = ".//div[@class='directory_con']";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.CanLibraryBrowse = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "book";
            replace.ReplaceKeyWord = "list";
            web.ChapertsReplace = replace;
            web.MaxPageCount = 10090;
            items.Add(web);

            //言情小说吧
            web = new Web();
            web.WebId = 50;
            web.ObjectName = "xs8";
            web.ChnName = "言情小说吧";
            web.KeyWord = "xs8";
            web.Url = "http://www.xs8.cn/";
            web.TopUrl = "http://www.xs8.cn/top/whits.html";
            web.ContainsTopKeyWord = "www.xs8.cn/top/";
            web.SearchUrl = "http://s.xs8.cn/kw/SpiderBookNameN/col/title";
            web.LibraryUrl = "http://www.xs8.cn/top/whits.html";
            web.StartUrl = "http://www.xs8.cn/shuku/";
            web.ContainsLibraryKeyWord = "xs8.cn/shuku/";
            web.IsCustomDownloadPage = true;
            web.CanLibraryBrowse = true;
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            // ChapterListUrlElement selects a span by class, while the other two XPaths of this
            // entry select divs.
            web.ChapterListUrlElement = ".//span[@class='readbtn']";
            web.ChapterCollectionElement = ".//div[@class='mod_container']";
            web.BookImageElement = ".//div[@class='fengmian']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            // FromBookUrl pairs index.html with readbook.html. WebIds 210 and 80 also store
            // index.html as MuchKeyWord, under other modes or partners.
            replace.MuchKeyWord = "index.html";
            replace.ReplaceKeyWord = "readbook.html";
            web.ChapertsReplace = replace;
            items.Add(web);

            //纵横： http://www.zongheng.com/
            web = new Web();
            web.WebId = 60;
            web.ObjectName = "zongheng";
            web.KeyWord = "zongheng";
            web.ChnName = "纵横";
            web.IsCustomerPageUrl = true;
            web.IsCustomDownloadPage = true;
            web.IsCustomDownloadTopPage = true;
            web.IsCustomDownloadChapter = true;
            web.Url = "http://www.zongheng.com/";
            // TopUrl, LibraryUrl, DownloadStartUrl and StartUrl are the same address; UpdateUrl
            // differs from them in a single path segment.
            web.TopUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.SearchUrl = "http://search.zongheng.com/search/bookName/SpiderBookNameN/1.html";
            web.LibraryUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.DownloadStartUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.UpdateUrl = "http://book.zongheng.com/store/c0/c0/b9/u0/p1/v9/s9/t0/ALL.html";
            web.MaxUpdatePageCount = 20;
            web.LastUpdateTime = Convert.ToDateTime("2010-01-01 00:00:00");
            web.StartUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.CanLibraryBrowse = true;
            web.ChapterCollectionElement = ".//div[@class='booklist tomeBean']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "book/";
            replace.ReplaceKeyWord = "showchapter/";
            web.ChapertsReplace = replace;
            web.Type = WebType.ShouFa;
            web.MaxPageCount = 999;
            items.Add(web);
            //纵横女生
            web = new Web();
            web.WebId = 65;
            web.ObjectName = "mmzh";
            web.KeyWord = "mmzh";
            web.ChnName = "纵横女生";
            web.IsCustomerPageUrl = true;
            web.Url = "http://www.mmzh.com/";
            web.TopUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.SearchUrl = "http://search.zongheng.com/search/bookName/SpiderBookNameN/1.html";
            web.LibraryUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.StartUrl = "http://book.zongheng.com/store/c0/c0/b9/u1/p1/v9/s9/t0/ALL.html";
            web.CanSearch = false;
            web.CanTopBrowse = false;
            web.CanDownloadWeb = false;
            web.CanLibraryBrowse = false;
            // IsCustomDownloadChapterList is the only IsCustom download flag set here;
            // IsCustomerPageUrl is set too, as for WebId 60.
            web.IsCustomDownloadChapterList = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "book/";
            replace.ReplaceKeyWord = "showchapter/";
            web.ChapertsReplace = replace;
            items.Add(web);

            //红袖添香
            //URL：http://hongxiu.com/。下载：http://www.hongxiu.com/novel/s/1_1_order3.html。
            web = new Web();
            web.WebId = 70;
            web.ObjectName = "hongxiu";
            web.ChnName = "红袖添香";
            web.KeyWord = "hongxiu";
            web.Url = "http://hongxiu.com/";
            web.TopUrl = "http://top.hongxiu.com/rqwb.html";
            web.ContainsTopKeyWord = "top.hongxiu.com";
            web.IsCustomDownloadPage = true;
            web.DownloadStartUrl = "http://www.hongxiu.com/novel/s/1_1_order3.html";
            web.UpdateUrl = "http://www.hongxiu.com/novel/s/1_1_order9.html";
            // The smallest MaxUpdatePageCount of the three entries that set one: 3 here, against
            // 10 for WebId 10 and 20 for WebId 60.
            web.MaxUpdatePageCount = 3;
            web.LastUpdateTime = Convert.ToDateTime("2010-01-01 00:00:00");
            web.SearchUrl = "http://s.hongxiu.com/SearchResult.aspx?query=SpiderBookNameY&iftitle=1&qb=&vip=&lb=&hidZilei=&zs=&t=&px=&pagesize=50&type=2&style=&ending=&plot=&hero=&heroine=&period=&page=";
            web.LibraryUrl = "http://top.hongxiu.com/rqwb.html";
            web.ChapterListUrlElement = ".//div[@class='readbtn']";
            web.ChapterCollectionElement = ".//div[@id='htmlList']";
            web.BookImageElement = ".//div[@class='img']";
            // CanLibraryBrowse is not assigned for this entry, even though LibraryUrl is set.
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.AddToBookUrlLast;
            replace.MuchKeyWord = "";
            replace.ReplaceKeyWord = "list.shtml";
            web.ChapertsReplace = replace;
            web.Type = WebType.Girl;

            web.MaxPageCount = 1770;
            items.Add(web);
            // 逐浪 http://www.zhulang.com/
            web = new Web();
            web.WebId = 80;
            web.ObjectName = "zhulang";
            web.ChnName = "逐浪";
            web.KeyWord = "zhulang";
            web.Url = "http://www.zhulang.com/";
            web.TopUrl = "http://www.zhulang.com/bookarray.php";
            web.SearchUrl = "http://so.zhulang.com/search.php?t=bkName&k=SpiderBookNameN";
            web.LibraryUrl = "http://s.zhulang.com/w_book_list.php";
            web.DownloadStartUrl = "http://s.zhulang.com/w_book_list.php?bState=all&classa=&classb=&pageNum=1";
            web.MaxPageCount = 3816;
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            replace.MuchKeyWord = "index.html";
            replace.ReplaceKeyWord = "";
            web.ChapertsReplace = replace;
            items.Add(web);

            //凤鸣轩
            web = new Web();
            web.WebId = 100;
            web.ObjectName = "WebBook";
            web.KeyWord = "fmx";
            web.ChnName = "凤鸣轩";
            web.Url = "http://www.fmx.cn/";
            web.SearchUrl = "http://s1.xungle.com/qukanshu/so?q=SpiderBookNameN&f=articlename";
            web.BookImageElement = ".//div[@class='b_nyfm_box']";
            web.ChapterListUrlElement = ".//span[@class='b_nyinfospan01']";
            web.ChapterCollectionElement = ".//div[@class='art_listmain_main']";
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            //看书网
            web = new Web();
            web.WebId = 110;
            web.ObjectName = "WebBook";
            web.KeyWord = "kanshu";
            web.ChnName = "看书网";
            web.Url = "http://kanshu.com/";
            web.TopUrl = "http://top.kanshu.com/list_0_4.html";
            web.SearchUrl = "http://so.kanshu.com/searchList/searchListGO?keys=SpiderBookNameY&sort=1";
            web.LibraryUrl = "http://all.kanshu.com/";
            web.StartUrl = "http://all.kanshu.com/";
            web.CanLibraryBrowse = true;
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.ChapterListUrlElement = ".//div[@class='xxbut']";
            web.ChapterCollectionElement = ".//ul[@class='mulu_list']";
            web.BookImageElement = ".//div[@class='xx_left1']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            //晋江文学城
            web = new Web();
            web.WebId = 120;
            web.ObjectName = "jjwxc";
            web.ChnName = "晋江文学";
            web.KeyWord = "jjwxc";
            web.Url = "http://www.jjwxc.net/";
            web.TopUrl = "http://www.jjwxc.net/topten.php?orderstr=8";
            web.SearchUrl = "http://www.jjwxc.net/search.php?kw=SpiderBookNameY&t=1";
            web.LibraryUrl = "http://www.jjwxc.net/bookbase_slave.php";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.IsCustomDownloadChapterList = true;
            web.BookImageElement = ".//div[@class='smallreadbody']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);
            //小说阅读网
            web = new Web();
            web.WebId = 130;
            web.ObjectName = "WebBook";
            web.ChnName = "小说阅读网";
            web.KeyWord = "readnovel";
            web.Url = "http://www.readnovel.com/";
            web.TopUrl = "http://www.readnovel.com/fytop/all/views.html";
            web.SearchUrl = "http://s.readnovel.com/web/search.php?stype=1&keywords=SpiderBookNameY";
            web.LibraryUrl = "http://s.readnovel.com/web/search.php?&list=2";
            web.StartUrl = "http://s.readnovel.com/web/search.php?&list=2";
            web.ContainsLibraryKeyWord = "s.readnovel.com/web/search.php";
            web.ContainsTopKeyWord = "readnovel.com/fytop/all/";
            web.CanLibraryBrowse = true;
            web.ChapterElement = ".//div[@class='zhangjie']";
            web.ChapterCollectionElement = ".//ul[@class='ML_ul']";
            web.ChapterListUrlElement = ".//a[@ultconfig='partlist_new_2-4-bcatelog']";
            web.BookImageElement = ".//div[@class='bookCover cl fl']";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            web.ChapertsReplace = replace;
            items.Add(web);
            //潇湘网
            web = new Web();
            web.WebId = 140;
            web.ObjectName = "WebBook";
            web.ChnName = "潇湘书院";
            web.WebName = "WebBook";
            web.KeyWord = "xxsy";
            web.TopUrl = "http://read.xxsy.net/topten.asp";
            web.Url = "http://www.xxsy.net/";
            web.SearchUrl = "http://read.xxsy.net/searchbook.asp?search_keyword=SpiderBookNameY&search_type=1";
            web.LibraryUrl = "http://www.xxsy.net/topten.asp";
            web.ChapterListUrlElement = ".//ul[@class='btn_funct']";
            web.ChapterCollectionElement = ".//div[@id='catalog_list']";
            web.BookImageElement = ".//div[@id='cover']";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = ".html";
            replace.ReplaceKeyWord = "default.html";
            web.ChapertsReplace = replace;
            items.Add(web);

            //蔷薇书院
            web = new Web();
            web.WebId = 150;
            web.ObjectName = "qwsy";
            web.ChnName = "蔷薇书院";
            web.KeyWord = "qwsy";
            web.IsCustomDownloadChapter = true;
            web.Url = "http://www.qwsy.com/";
            web.TopUrl = "http://www.qwsy.com/paihang.aspx";
            web.SearchUrl = "http://www.qwsy.com/shuku.aspx?Action=QuickSearch&RadioGroup=searchwriting&QueryType=1&keyword=SpiderBookNameN";
            web.LibraryUrl = "http://www.qwsy.com/shuku.aspx?&page=1";
            web.DownloadStartUrl = "http://www.qwsy.com/shuku.aspx?tag=&SORTField=4&SCHEDULEID=&Worldlength=&updateTime=&page=1";
            web.StartUrl = "http://www.qwsy.com/shuku.aspx";
            // ContainsLibraryKeyWord here is a bare page name, not a host fragment like those of
            // most other entries that set one.
            web.ContainsLibraryKeyWord = "shuku.aspx";
            web.CanLibraryBrowse = true;
            web.ChapterListUrlElement = ".//div[@class='zpdfmR4 zpdfmR401']";
            web.BookImageElement = ".//div[@class='zpdfmpic borgrey']";
            web.IsCustomDownloadChapterList = true;

            web.ChapterCollectionElement = ".//div[@id='fixed_wp']";


            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "zuopin";
            replace.ReplaceKeyWord = "mulu";
            web.ChapertsReplace = replace;
            web.MaxPageCount = 243;
            items.Add(web);

            web = new Web();
            web.WebId = 160;
            web.ObjectName = "cuiweiju";

            //书海小说网
            web = new Web();
            web.WebId = 170;
            web.ObjectName = "WebBook";
            web.ChnName = "书海小说网";
            web.KeyWord = "shuhai";
            web.Url = "http://www.shuhai.com/";
            web.TopUrl = "http://www.shuhai.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.shuhai.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.shuhai.com/modules/article/toplist.php?sort=allvisit";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.BookImageElement = ".//div[@class='part_book173']";
            web.ChapterListUrlElement = ".//div[@class='operate_set clearfix']";
            web.ChapterCollectionElement = ".//div[@class='book_chapter']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            //cc222
            web = new Web();
            web.WebId = 180;
            web.ObjectName = "cc222";
            web.ChnName = "烟雨红尘";
            web.IsCustomDownloadChapter = true;
            web.KeyWord = "cc222";
            web.Url = "http://www.cc222.com/";
            web.TopUrl = "http://www.cc222.com/paihang/shls.html";
            web.ContainsTopKeyWord = "http://www.cc222.com/paihang/";
            web.SearchUrl = "http://www.cc222.com/asearch4.aspx?asType=0&asKey=SpiderBookNameU";
            web.LibraryUrl = "http://www.cc222.com/paihang/shls.html";
            web.DownloadStartUrl = "http://www.cc222.com/sitemap/1.shtml";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.IsCustomDownloadTopPage = true;
            web.BookImageElement = ".//div[@class='heavy']";
            web.ChapterCollectionElement = ".//div[@class='xx_xx xxx_x blue']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);

            // 云中书城
            web = new Web();
            web.WebId = 190;
            web.ObjectName = "WebBook";
            web.ChnName = "云中书城";
            web.KeyWord = "yuncheng";
            web.Url = "http://www.yuncheng.com/";
            web.SearchUrl = "http://www.yuncheng.com/search?q=SpiderBookNameN";
            web.BookImageElement = ".//p[@id='bookCoverSize-wrap']";
            web.ChapterListUrlElement = ".//div[@class='operatebtn']";
            web.ChapterCollectionElement = ".//ul[@class='area']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            // 心动
            web = new Web();
            web.WebId = 200;
            web.ObjectName = "WebBook";
            web.ChnName = "心动言情网";
            web.KeyWord = "xdyqw";
            web.Url = "http://www.xdyqw.com/";
            web.TopUrl = "http://www.xdyqw.com/top/top_totalhit_nv.html";
            web.SearchUrl = "http://www.xdyqw.com/search.php?keyword=SpiderBookNameY&type=catename";
            web.LibraryUrl = "http://www.xdyqw.com/top_0_0_tc_d_0_0.html";
            web.CanSearch = true;
            web.CanTopBrowse = false;
            web.CanDownloadWeb = true;
            web.BookImageElement = ".//div[@class='mod51']";
            web.ChapterCollectionElement = ".//table[@class='list2']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // 幻剑书盟
            web = new Web();
            web.WebId = 210;
            web.ObjectName = "WebBook";
            web.ChnName = "幻剑书盟";
            web.KeyWord = "hjsm";
            web.ChapterListUrlElement = ".//div[@class='introCon']";
            web.ChapterCollectionElement = ".//div[@class='ocon']";
            web.Url = "http://hjsm.tom.com/";
            web.TopUrl = "http://top.hjsm.tom.com/content,vote,3.html";
            web.ContainsTopKeyWord = "top.hjsm.tom.com/content";
            web.SearchUrl = "http://sou.hjsm.tom.com/index.php?search_content=SpiderBookNameN&search_type=title&c=search.find&a=book";
            web.LibraryUrl = "http://all.hjsm.tom.com/";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "index.html";
            replace.ReplaceKeyWord = "catalog.html";
            web.ChapertsReplace = replace;
            items.Add(web);
            // #3g书城
            web = new Web();
            web.WebId = 220;
            web.ObjectName = "WebBook";
            web.ChnName = "3g书城";
            web.KeyWord = "3gsc";
            web.WebName = "3GSHUCHEN";
            web.ChapterCollectionElement = ".//ul[@class='clearfix']";
            web.Url = "http://www.3gsc.com.cn/";
            web.TopUrl = "http://www.3gsc.com.cn/Rank/lists/rank/hit";
            web.SearchUrl = "http://dyn.3gsc.com.cn/search/index.aspx?keyword=SpiderBookNameN&keytype=1";
            web.LibraryUrl = "http://www.3gsc.com.cn/Store/index";
            web.StartUrl = "http://www.3gsc.com.cn/Store/index";
            web.ContainsLibraryKeyWord = "http://www.3gsc.com.cn/Store/index";
            web.ContainsTopKeyWord = "lists/rank/";
            web.CanLibraryBrowse = true;
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "book";
            replace.ReplaceKeyWord = "bookreader";
            web.ChapertsReplace = replace;
            items.Add(web);
            // #起点美眉
            web = new Web();
            web.WebId = 230;
            web.ObjectName = "qidian";
            web.KeyWord = "qdmm";
            web.ChnName = "起点美眉";
            web.Url = "http://qidian.com/";
            web.TopUrl = "http://www.qdmm.com/MMWeb/topdetail.aspx?toptype=1&time=1";
            web.SearchUrl = "http://sosu.qidian.com/ajax/search.ashx?method=getbooksearchlist&searchtype=%E4%B9%A6%E5%90%8D&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://all.qidian.com/book/bookStore.aspx?ChannelId=-1&SubCategoryId=-1&Tag=all&Size=-1&Action=-1&OrderId=OrderByIndex&P=all&PageIndex=1&update=-1&Vip=-1&Boutique=-1&SignStatus=1";
            web.ContainsLibraryKeyWord = "all.qdmm.com/";
            web.StartUrl = "http://all.qdmm.com/";
            web.ContainsLibraryKeyWord = "all.qidian.com";
            web.ChapterListUrlElement = ".//div[@class='pic_box']";
            web.BookImageElement = ".//div[@class='pic_box']";
            web.ChapterTxtFileElement = ".//div[@id='content']";
            web.CanSearch = true;
            // CanDownloadWeb is not assigned for this entry, unlike WebId 10, whose ObjectName it
            // shares.
            web.CanTopBrowse = true;
            web.CanLibraryBrowse = true;
            web.IsCustomSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            //17k女生  
            web = new Web();
            web.WebId = 240;
            web.ObjectName = "k17mm";
            web.ChnName = "17K女性";
            web.WebName = "17Kmm";
            web.KeyWord = "mm.17k";
            web.Url = "http://mm.17k.com/";
            web.TopUrl = "http://top.17k.com/click_wz_all.shtml";
            web.SearchUrl = "http://search.17k.com/search.xhtml?c.st=1&c.q=SpiderBookNameN";
            web.LibraryUrl = "http://all.17k.com/mm/";
            web.StartUrl = "http://all.17k.com/mm/" ;
            web.DownloadStartUrl = "http://all.17k.com/mm/0_0__0__1.html";
            // CanTopBrowse is not assigned, although TopUrl is the same address as WebId 40's.
            web.MaxPageCount = 3806;
            web.CanLibraryBrowse = true;
            web.CanSearch = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "book";
            replace.ReplaceKeyWord = "list";
            web.ChapterCollectionElement = ".//div[@class='directory_con']";
            web.ChapertsReplace = replace;
            items.Add(web);

        
            //#新小说吧
            web = new Web();
            web.WebId = 250;
            web.ObjectName = "WebBook";
            web.ChnName = "新小说吧";
            web.KeyWord = "xxs8";
            web.Url = "http://www.xxs8.com/";
            web.TopUrl = "http://www.xxs8.com/bookarray.php";
            web.SearchUrl ="http://so.xxs8.com/mm_s_search.php?t=bkName&k=SpiderBookNameN";
            web.LibraryUrl = "http://s.xxs8.com/mm_book_list.php";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.ChapterCollectionElement = ".//div[@class='list']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            replace.MuchKeyWord = "http://www.xxs8.com";
            replace.ReplaceKeyWord = "book.xxs8.com";
            web.ChapertsReplace = replace;
            items.Add(web);



            //铁血    
            web = new Web();
            web.WebId = 260;
            web.ObjectName = "WebBook";
            web.ChnName = "铁血";
            web.KeyWord = "junshishu";
            web.Url = "http://www.junshishu.com/";
            web.TopUrl = "http://www.junshishu.com/TopMore_0_3_1.html";
            web.SearchUrl = "http://www.junshishu.com/SearchResults.aspx?keywords=SpiderBookNameY&noveltype=1";
            web.LibraryUrl = "http://www.junshishu.com/BookStore.aspx";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;

            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.AddToBookUrlLast;
            replace.MuchKeyWord = "";
            replace.ReplaceKeyWord = "list.shtml";
            web.ChapertsReplace = replace;
            items.Add(web);

            //-------明月阁
            web = new Web();
            web.WebId = 270;
            web.ObjectName = "WebBook";
            web.ChnName = "明月阁";
            web.KeyWord = "mingyuege";
            web.Url = "http://www.mingyuege.com/";
            web.TopUrl = "http://www.mingyuege.com/modules/article/toplist.php?sort=allvote";
            web.SearchUrl = "http://www.mingyuege.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.mingyuege.com/modules/article/toplist.php?sort=allvote";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            //玄幻小说网
            web = new Web();
            web.WebId = 290;
            web.ObjectName = "WebBook";
            web.ChnName = "玄幻小说网";
            web.KeyWord = "xhxsw";
            web.Url = "http://www.xhxsw.com/";
            web.TopUrl = "http://www.xhxsw.com/booktops/0/allvisit_1.htm";
            web.SearchUrl = "http://www.xhxsw.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.xhxsw.com/booktops/0/allvisit_1.htm";
            web.BookImageElement = ".//div[@class='sm']";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "index.htm";
            replace.ReplaceKeyWord = "reader.htm";
            web.ChapertsReplace = replace;
            items.Add(web);

            // #现在原创

            web = new Web();
            web.WebId = 300;
            web.ObjectName = "WebBook";
            web.ChnName = "现在原创";
            web.KeyWord = "book.cnxianzai";
            web.Url = "http://vip.book.cnxianzai.com/";
            web.TopUrl = "http://book.cnxianzai.com/pk.php";
            web.SearchUrl = "http://book.cnxianzai.com/search.php?keyword=SpiderBookNameY&PageNo=1&showtype=&booktype=&pagesize=30";
            web.LibraryUrl = "http://vip.book.cnxianzai.com/shuku.php";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "index.shtml";
            replace.ReplaceKeyWord = "list.shtml";

            web.ChapertsReplace = replace;
            items.Add(web);
            // 世纪文学
            web = new Web();
            web.WebId = 310;
            web.ObjectName = "WebBook";
            web.ChnName = "世纪文学";
            web.KeyWord = "2100book";
            web.Url = "http://www.2200book.com/";
            web.TopUrl = "http://www.2200book.com/files/article/topallvisit/0/1.htm";
            web.SearchUrl = "http://www.2200book.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.2200book.com/xiaoshuo/";
            web.ChapterListUrlElement = ".//div[@id='book_8_1']";
            web.BookImageElement = ".//div[@id='book_8_1']";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;

            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.FromBookUrl;
            replace.MuchKeyWord = "info|htm";
            replace.ReplaceKeyWord = "htm";
            web.ChapertsReplace = replace;
            items.Add(web);


            // #紫雨阁
            web = new Web();
            web.WebId = 320;
            web.ObjectName = "WebBook";
            web.ChnName = "紫雨阁";
            web.KeyWord = "ziyuge";
            web.Url = "http://www.ziyuge.com/";
            web.TopUrl = "http://www.ziyuge.com/txt/ShowBookTop.aspx";
            web.SearchUrl = "http://www.ziyuge.com/txt/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.LibraryUrl = "http://www.ziyuge.com/txt/ShowBookList.aspx";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;
            web.BookImageElement = ".//div[@class='abcon_left01_left01']";
            web.ChapterCollectionElement = ".//div[@id='FreeDiv']";

            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            replace.MuchKeyWord = ".htm";
            replace.ReplaceKeyWord = "/index.html";
            web.ChapertsReplace = replace;
            items.Add(web);

            //#幻侠小说
            web = new Web();
            web.WebId = 330;
            web.ObjectName = "WebBook";
            web.ChnName = "幻侠小说";
            web.KeyWord = "huanxia";
            web.Url = "http://www.huanxia.com/";
            web.TopUrl = "http://www.huanxia.com/top_12_1.html";
            web.SearchUrl = "http://s.hongxiu.com/searchresultnet.aspx?iftitle=1&query=SpiderBookNameY";
            web.LibraryUrl = "http://www.huanxia.com/top_12_1.html";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            web.CanDownloadWeb = true;

            web.ChapterListUrlElement = ".//div[@class='readbtn']";
            web.BookImageElement = ".//div[@class='img']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            //http://www.msxf.net/booktop/totalviews.html

            // #陌上香坊
            web = new Web();
            web.WebId = 360;
            web.ObjectName = "WebBook";
            web.ChnName = "陌上香坊";
            web.KeyWord = "msxf";
            web.Url = "http://www.msxf.net/";
            web.TopUrl = "http://www.msxf.net/booktop/totalviews.html";
            web.ContainsTopKeyWord = "msxf.net/booktop/";
            web.ChapterCollectionElement = ".//div[@class='list']";
            web.SearchUrl = "http://so.msxf.net/book/search/?t=name&q=SpiderBookNameU";
            web.LibraryUrl = "";
            web.CanSearch = true;
            web.CanTopBrowse = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // #258文学网
            web = new Web();
            web.WebId = 370;
            web.ObjectName = "WebBook";
            web.ChnName = "258文学网";
            web.KeyWord = "258wx";
            web.Url = "http://www.258wx.cc/";
            web.TopUrl = "http://www.258wx.cc/toplist/allvisit-1.html";
            web.ContainsTopKeyWord = "258wx.com/toplist/";
            web.SearchUrl = "http://www.258wx.cc/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.CanSearch = true;
            web.CanTopBrowse = false;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            // #塔读文学
            web = new Web();
            web.WebId = 380;
            web.ObjectName = "WebBook";
            web.ChnName = "塔读文学";
            web.KeyWord = "tadu";
            web.Url = "http://www.tadu.com/index.shtml";
            web.TopUrl = "";
            web.SearchUrl = "http://www.tadu.com/book/search/?query=SpiderBookNameU";
            web.LibraryUrl = "";
            web.CanSearch = true;
            web.CanTopBrowse = false;

            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);


            // WebId 6000 starts the entries assigned Type MianFei. With CanSearch and CanUpdate
            // set, SelectWebs returns it for CanSearch, for CanUpdated and for WebType.MianFei. It
            // assigns no KeyWord, so the closing loop derives one from its Url.
            web = new Web();
            web.WebId = 6000;
            web.ObjectName = "WebBook";
            web.ChnName = "顶点";
            web.Url = "http://www.23us.com/";
            web.TopUrl = "http://www.23us.com/top/lastupdate_1.html";
            web.SearchUrl = "http://www.23us.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.23us.com/top/lastupdate_1.html";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6010 has no TopUrl, LibraryUrl or KeyWord; its ChapterCollectionElement
            // selects a div by class.
            web = new Web();
            web.WebId = 6010;
            web.ObjectName = "WebBook";
            web.ChnName = "异界小说网";
            web.Url = "http://www.1j3.net/";
            web.SearchUrl = "http://www.1j3.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@class='centent']";
            web.CanSearch = true;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6020 points ChapterListUrlElement and BookImageElement at the same XPath,
            // which selects a div by id.
            web = new Web();
            web.WebId = 6020;
            web.ObjectName = "WebBook";
            web.ChnName = "小小书屋";
            web.Url = "http://www.xiaoxiaoshuwu.com/";
            web.SearchUrl = "http://www.xiaoxiaoshuwu.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@id='list']";
            web.ChapterListUrlElement = ".//div[@id='fmimg']";
            web.BookImageElement = ".//div[@id='fmimg']";
            web.CanSearch = true;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6030 follows the usual MianFei pattern: addresses, CanSearch and CanUpdate
            // true, NoReplace, and one ChapterCollectionElement.
            web = new Web();
            web.WebId = 6030;
            web.ObjectName = "WebBook";
            web.ChnName = "书馆中文网";
            web.Url = "http://www.sgzww.com/";
            web.SearchUrl = "http://www.sgzww.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@class='book_article_texttable']";
            web.CanSearch = true;
            web.CanUpdate = true;

            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6050;
            web.ObjectName = "WebBook";
            web.ChnName = "华夏书库";
            web.Url = "http://www.hxsk.net/";
            web.SearchUrl = "http://www.hxsk.net/modules/article/search1.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            web.CanSearch = true;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6070 sets its own KeyWord, so the closing loop leaves it unchanged. Its
            // ContainsTopKeyWord is a path-and-query fragment.
            web = new Web();
            web.WebId = 6070;
            web.ObjectName = "WebBook";
            web.ChnName = "经典小说网";
            web.KeyWord = "jdxs";
            web.Url = "http://www.jdxs.net/";
            web.TopUrl = "http://www.jdxs.net/modules/article/toplist.php?sort=allvisit";
            web.ContainsTopKeyWord = "article/toplist.php?";
            web.SearchUrl = "http://www.jdxs.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.ChapterCollectionElement = "";
            web.LibraryUrl = ".//div[@id='content']";
            web.Type = WebType.MianFei;
            web.CanSearch = true;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;

            items.Add(web);

            // WebId 6090 takes BookImageElement from a p element by class, and sets CanSearch and
            // CanUpdate.
            web = new Web();
            web.WebId = 6090;
            web.ObjectName = "WebBook";
            web.ChnName = "梦岛小说网";
            web.Url = "http://www.mdxs.com/";
            web.SearchUrl = "http://www.mdxs.com/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//b[@class='fs_16']";
            web.BookImageElement = ".//p[@class='fmimage']";
            web.ChapterCollectionElement = ".//td[@width='33%']";
            web.CanSearch = true;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6100 has CanUpdate but not CanSearch, so the CanSearch filter skips it even
            // though SearchUrl is set. LibraryUrl is an empty string.
            web = new Web();
            web.WebId = 6100;
            web.ObjectName = "WebBook";
            web.ChnName = "全文字小说网";
            web.KeyWord = "920kb";
            web.Url = "http://www.920kb.com/";
            web.TopUrl = "http://www.920kb.com/allvisit/1.html";
            web.ContainsTopKeyWord = "1.html";
            web.SearchUrl = "http://www.920kb.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6110 sets CanUpdate only. Its KeyWord is left empty and is derived later from
            // Url.
            web = new Web();
            web.WebId = 6110;
            web.ObjectName = "WebBook";
            web.ChnName = "神马小说网";
            web.Url = "http://www.shenmaxiaoshuo.com/";
            web.SearchUrl = "http://www.shenmaxiaoshuo.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6120 is a MianFei entry with CanSearch but no CanUpdate, so the CanUpdated
            // filter drops it while the CanSearch filter keeps it.
            web = new Web();
            web.WebId = 6120;
            web.ObjectName = "WebBook";
            web.ChnName = "ay中文网";
            web.KeyWord = "aiyun";
            web.Url = "http://www.aiyun.com/";
            web.SearchUrl = "http://www.aiyun.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.CanSearch = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6130 sets WebName and gives TopUrl and LibraryUrl the same address; CanUpdate
            // is set, CanSearch is not.
            web = new Web();
            web.WebId = 6130;
            web.ObjectName = "WebBook";
            web.ChnName = "3z中文网";
            web.WebName = "3zzhongwen";
            web.TopUrl = "http://www.zzzcn.com/allvisit/1/";
            web.Url = "http://www.zzzcn.com/";
            web.SearchUrl = "http://www.zzzcn.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.zzzcn.com/allvisit/1/";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);
            // 无错小说
            web = new Web();
            web.WebId = 6140;
            web.ObjectName = "WebBook";
            web.ChnName = "无错小说";
            web.Url = "http://www.wcxiaoshuo.com/";
            web.TopUrl = "http://www.wcxiaoshuo.com/top-goodnew-1/";
            web.SearchUrl = "http://www.wcxiaoshuo.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.wcxiaoshuo.com/sort-1-1/";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6150 uses a short path fragment as ContainsTopKeyWord and has no LibraryUrl.
            web = new Web();
            web.WebId = 6150;
            web.ObjectName = "WebBook";
            web.ChnName = "天使小说";
            web.Url = "http://www.tsxs.cc/";
            web.TopUrl = "http://www.tsxs.cc/modules/article/toplist.php?sort=allvisit";
            web.ContainsTopKeyWord = "/article/";
            web.SearchUrl = "http://www.tsxs.cc/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6160: Url, SearchUrl, CanUpdate, Type MianFei and NoReplace, with no XPath,
            // TopUrl or KeyWord.
            web = new Web();
            web.WebId = 6160;
            web.ObjectName = "WebBook";
            web.ChnName = "歪歪小说网";
            web.Url = "http://www.yyreader.com/";
            web.SearchUrl = "http://www.yyreader.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6170;
            web.ObjectName = "WebBook";
            web.ChnName = "读书阁";
            web.Url = "http://www.dushuge.net/";
            web.SearchUrl = "http://www.dushuge.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6180;
            web.ObjectName = "WebBook";
            web.ChnName = "诺书网";
            web.Url = "http://www.nuoshu.com/";
            web.SearchUrl = "http://www.nuoshu.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6190 is one of the few plain MianFei entries in this stretch that sets its own
            // KeyWord, which the closing loop then keeps.
            web = new Web();
            web.WebId = 6190;
            web.ObjectName = "WebBook";
            web.KeyWord = "huaixiu";
            web.ChnName = "沸腾文学";
            web.Url = "http://www.huaixiu.net/";
            web.SearchUrl = "http://www.huaixiu.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6200;
            web.ObjectName = "WebBook";
            web.ChnName = "文书楼";
            web.Url = "http://www.wenshulou.com/";
            web.SearchUrl = "http://www.wenshulou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6210;
            web.ObjectName = "WebBook";
            web.ChnName = "文字书";
            web.Url = "http://www.wenzishu.com/";
            web.SearchUrl = "http://www.wenzishu.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6220's SearchUrl uses a short search path instead of the module script path
            // that many neighbouring entries share; the token is still SpiderBookNameY.
            web = new Web();
            web.WebId = 6220;
            web.ObjectName = "WebBook";
            web.ChnName = "看小说";
            web.Url = "http://www.kanxs.net/";
            web.SearchUrl = "http://www.kanxs.net/search/?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6230 sets CanUpdate to false explicitly, so the CanUpdated filter drops it,
            // and it assigns no CanSearch. Its ChapterCollectionElement selects a div by class.
            web = new Web();
            web.WebId = 6230;
            web.ObjectName = "WebBook";
            web.ChnName = "生活在线";
            web.Url = "http://book.lifezx.org/";
            web.SearchUrl = "http://book.lifezx.org/pdnovel.php?mod=search&ac=name&searchsubmit=yes&srchtxt=SpiderBookNameY";
            web.CanUpdate = false;
            web.ChapterCollectionElement = ".//div[@class='contentlist']";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6240;
            web.ObjectName = "WebBook";
            web.ChnName = "吉林小说网";
            web.Url = "http://www.jlgcyy.com/";
            web.SearchUrl = "http://www.jlgcyy.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6250 has top and library addresses and a ChapterTxtFileElement that selects a
            // span by class; CanUpdate is set, CanSearch is not.
            web = new Web();
            web.WebId = 6250;
            web.ObjectName = "WebBook";
            web.ChnName = "百想书城";
            web.Url = "http://www.bxbook.net/";
            web.TopUrl = "http://www.bxbook.net/top.php";
            web.SearchUrl = "http://www.bxbook.net/search.php?type=bookname&key=SpiderBookNameY";
            web.LibraryUrl = "http://www.bxbook.net/over.php";
            web.ChapterTxtFileElement = ".//span[@class='STYLE1']";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6260;
            web.ObjectName = "WebBook";
            web.ChnName = "要看书";
            web.Url = "http://www.1kanshu.com/";
            web.SearchUrl = "http://www.1kanshu.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6270 sets both CanSearch and CanUpdate; its search script path differs from
            // the module path used by the entries around it.
            web = new Web();
            web.WebId = 6270;
            web.ObjectName = "WebBook";
            web.ChnName = "八戒中文网";
            web.Url = "http://www.8jzw.com/";
            web.SearchUrl = "http://www.8jzw.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6280's SearchUrl ends with a fixed percent-encoded submit parameter, which is
            // stored verbatim next to the SpiderBookNameY token.
            web = new Web();
            web.WebId = 6280;
            web.ObjectName = "WebBook";
            web.ChnName = "蛋疼中文网";
            web.Url = "http://www.dantenw.com/";
            web.SearchUrl = "http://www.dantenw.com/search.asp?S=SpiderBookNameY&Submit=%CB%D1%CB%F7";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6290 uses the SpiderBookNameU token and fixed image coordinate parameters in
            // its SearchUrl.
            web = new Web();
            web.WebId = 6290;
            web.ObjectName = "WebBook";
            web.ChnName = "小说世界网";
            web.Url = "http://www.novelworld.net/";
            web.SearchUrl = "http://www.novelworld.net/search.asp?image.x=26&image.y=14&so=SpiderBookNameU";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6300 sets chapter-list, chapter-collection and image XPaths, each selecting a
            // div by class; CanUpdate and CanSearch are true.
            web = new Web();
            web.WebId = 6300;
            web.ObjectName = "WebBook";
            web.ChnName = "520小说";
            web.Url = "http://www.5200xs.net/";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@class='list_box']";
            web.ChapterListUrlElement = ".//div[@class='movieDetail']";
            web.BookImageElement = ".//div[@class='moviePic']";
            web.SearchUrl = "http://www.5200xs.net/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6310 sets its KeyWord explicitly, as do WebIds 6311 and 6312 that follow.
            web = new Web();
            web.WebId = 6310;
            web.ObjectName = "WebBook";
            web.ChnName = "电子书屋";
            web.KeyWord = "txtwu";
            web.Url = "http://www.txtwu.net/";
            web.SearchUrl = "http://www.txtwu.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6311;
            web.ObjectName = "WebBook";
            web.ChnName = "52中文网";
            web.KeyWord = "52hyy";
            web.Url = "http://www.52hyy.net/";
            web.SearchUrl = "http://www.52hyy.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6312;
            web.ObjectName = "WebBook";
            web.ChnName = "都市文学";
            web.KeyWord = "dushiwenxue";
            web.Url = "http://www.dushiwenxue.com/";
            web.SearchUrl = "http://www.dushiwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6320;
            web.ObjectName = "WebBook";
            web.ChnName = "YY书屋";
            web.Url = "http://www.yytxt.com/";
            web.SearchUrl = "http://www.yytxt.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6321;
            web.ObjectName = "WebBook";
            web.ChnName = "900号书屋";
            web.Url = "http://www.900hao.com/";
            web.SearchUrl = "http://www.900hao.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6330 uses EqualsBookUrl, not NoReplace, and its ChapterCollectionElement
            // selects a span by class.
            web = new Web();
            web.WebId = 6330;
            web.ObjectName = "WebBook";
            web.ChnName = "追新小说";
            web.ChapterCollectionElement = ".//span[@class='tigtag_content4_r5']";
            web.Url = "http://www.bookzx.net/";
            web.SearchUrl = "http://www.bookzx.net/search.php?nam=1&sear=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);

            // ChapterCollectionElement .//ul selects every descendant ul element, with no
            // attribute test, so it matches more broadly than the class- or id-based selectors of
            // other entries.
            web = new Web();
            web.WebId = 6340;
            web.ObjectName = "WebBook";
            web.ChnName = "全本小说吧";
            web.ChapterCollectionElement = ".//ul";
            web.Url = "http://www.qbxs8.com/";
            web.SearchUrl = "http://www.qbxs8.com/Book/Search.aspx?SeaButton.x=30&SeaButton.y=12&SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;

            items.Add(web);

            // WebId 6350 selects its chapter collection by the id BookText, the same XPath WebId
            // 6430 uses.
            web = new Web();
            web.WebId = 6350;
            web.ObjectName = "WebBook";
            web.ChnName = "摘书网";
            web.ChapterCollectionElement = ".//div[@id='BookText']";
            web.Url = "http://www.zhaishu.com/";
            web.SearchUrl = "http://www.zhaishu.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6360 uses the same ChapterCollectionElement XPath as WebId 6020.
            web = new Web();
            web.WebId = 6360;
            web.ObjectName = "WebBook";
            web.ChnName = "言情皇朝";
            web.ChapterCollectionElement = ".//div[@id='list']";
            web.Url = "http://www.yqhc.net/";
            web.SearchUrl = "http://www.yqhc.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6370 uses EqualsBookUrl, and its ChapterCollectionElement selects a td cell by
            // class.
            web = new Web();
            web.WebId = 6370;
            web.ObjectName = "WebBook";
            web.ChnName = "小言情小说网";
            web.ChapterCollectionElement = ".//td[@class='even']";
            web.Url = "http://www.2yq.com/";
            web.SearchUrl = "http://www.2yq.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6380 selects chapter lists from a span by class and chapter collections from a
            // div by class.
            web = new Web();
            web.WebId = 6380;
            web.ObjectName = "WebBook";
            web.ChnName = "穿越小说吧";
            web.ChapterCollectionElement = ".//div[@class='zjlist4']";
            web.ChapterListUrlElement = ".//span[@class='btopt']";
            web.Url = "http://www.sj131.com/";
            web.SearchUrl = "http://www.sj131.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6390;
            web.ObjectName = "WebBook";
            web.ChnName = "闪文书库";
            web.ChapterCollectionElement = ".//div[@class='bookdetail']";
            web.Url = "http://www.shanwen.com/";
            web.SearchUrl = "http://www.shanwen.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6400 sets only a ChapterListUrlElement among the XPaths.
            web = new Web();
            web.WebId = 6400;
            web.ObjectName = "WebBook";
            web.ChnName = "思源中文网";
            web.ChapterListUrlElement = ".//div[@class='wbutton']";
            web.Url = "http://www.syzww.net/";
            web.SearchUrl = "http://www.syzww.net/search.php?key=SpiderBookNameY&type=bookname";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6410;
            web.ObjectName = "WebBook";
            web.ChnName = "读客吧";
            web.Url = "http://www.dukeba.com/";
            web.SearchUrl = "http://www.dukeba.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6420;
            web.ObjectName = "WebBook";
            web.ChnName = "33小说网";
            web.Url = "http://www.33xs.com/";
            web.SearchUrl = "http://www.33xs.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6430 sets a ChapterListUrlElement whose class value contains a space;
            // @class='...' matches only an attribute equal to that exact string.
            web = new Web();
            web.WebId = 6430;
            web.ObjectName = "WebBook";
            web.ChnName = "438中文网";
            web.Url = "http://www.438zw.net/";
            web.SearchUrl = "http://www.438zw.net/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.ChapterListUrlElement = ".//div[@class='L l']";
            web.ChapterCollectionElement = ".//div[@id='BookText']";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6440 has top and library addresses but assigns neither CanSearch nor
            // CanUpdate, so among the filters on the default list only SelectWebs(WebType.MianFei)
            // is sure to return it.
            web = new Web();
            web.WebId = 6440;
            web.ObjectName = "WebBook";
            web.ChnName = "青帝文学";
            web.Url = "http://www.qingdi.com/";
            web.TopUrl = "http://www.qingdi.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.qingdi.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.qingdi.com/modules/article/articlelist.php?class=0";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6450 gives ContainsTopKeyWord and ContainsLibraryKeyWord the same fragment and
            // TopUrl and LibraryUrl the same address; no capability flag is set.
            web = new Web();
            web.WebId = 6450;
            web.ObjectName = "WebBook";
            web.ChnName = "UC电子书";
            web.Url = "http://www.uctxt.com/";
            //http://www.uctxt.com/ucbook/allvisit/
            web.TopUrl = "http://www.uctxt.com/ucbook/allvisit/";
            web.LibraryUrl = "http://www.uctxt.com/ucbook/allvisit/";
            web.ContainsTopKeyWord = "uctxt.com/ucbook";
            web.ContainsLibraryKeyWord = "uctxt.com/ucbook";
            web.SearchUrl = "http://www.uctxt.com/modules/article/schs.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebIds 6460 and 6470 use EqualsBookUrl with the same ChapterCollectionElement and
            // assign no capability flag.
            web = new Web();
            web.WebId = 6460;
            web.ObjectName = "WebBook";
            web.ChnName = "小说天下";
            web.Url = "http://www.17313.com/";
            web.SearchUrl = "http://www.17313.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@class='booklist clearfix']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6470;
            web.ObjectName = "WebBook";
            web.ChnName = "久久读书人";
            web.Url = "http://www.99reader.cn/";
            web.SearchUrl = "http://www.99reader.cn/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@class='booklist clearfix']";
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6480 sets CanUpdate only.
            web = new Web();
            web.WebId = 6480;
            web.ObjectName = "WebBook";
            web.ChnName = "五味文字";
            web.Url = "http://www.58booker.com/";
            web.SearchUrl = "http://www.58booker.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6490 sets its own KeyWord and a DefaultImageChapterPath that selects a div by
            // id, and reuses the ChapterCollectionElement of WebIds 40 and 240.
            web = new Web();
            web.WebId = 6490;
            web.ObjectName = "WebBook";
            web.KeyWord = "caihongwenxue";
            web.ChnName = "彩虹文学";
            web.Url = "http://www.caihongwenxue.com/";
            web.SearchUrl = "http://www.caihongwenxue.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.ChapterCollectionElement = ".//div[@class='directory_con']";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.DefaultImageChapterPath = ".//div[@id='htmlContent']";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6500;
            web.ObjectName = "WebBook";
            web.KeyWord = "baishuku";
            web.ChnName = "百书库";
            web.Url = "http://baishuku.com/";
            web.SearchUrl = "http://baishuku.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 6510 assigns no ChapertsReplace, so it keeps Web's default for that property;
            // the same holds for WebIds 6520, 6530, 6540 and 6550 below.
            web = new Web();
            web.WebId = 6510;
            web.ObjectName = "WebBook";
            web.ChnName = "零点书屋";
            web.Url = "http://www.02345.com/";
            // ChapterTxtFileElement selects a p element by its align attribute.
            web.ChapterTxtFileElement = ".//p[@align='left']";
            web.ChapterCollectionElement = ".//table[@class='border']";
            web.DefaultImageChapterPath = ".//table[@width='85%']";
            web.SearchUrl = "http://www.02345.com/search.asp?searchlist=SpiderBookNameY&SearchClass=1";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            items.Add(web);

            // WebId 6520 shares its ChapterCollectionElement and DefaultImageChapterPath XPaths
            // with WebId 6510 and adds a ChapterElement that selects a span by id.
            web = new Web();
            web.WebId = 6520;
            web.ObjectName = "WebBook";
            web.ChnName = "567中文";
            web.Url = "http://www.567zw.com/";
            web.ChapterElement = ".//span[@id='booktext']";
            web.ChapterCollectionElement = ".//table[@class='border']";
            web.DefaultImageChapterPath = ".//table[@width='85%']";
            web.SearchUrl = "http://www.567zw.com/search.php?asc=desc&keyword=SpiderBookNameY&sch_area=0&searchtype=articlename&step=2";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            items.Add(web);

            // WebId 6530 and WebId 6550 use the same ChapterListUrlElement XPath.
            web = new Web();
            web.WebId = 6530;
            web.ObjectName = "WebBook";
            web.ChnName = "文学天地";
            web.Url = "http://www.wxsky.net/";
            web.ChapterCollectionElement = ".//div[@id='content']";
            web.ChapterListUrlElement = ".//span[@id='bt_1']";
            web.SearchUrl = "http://www.wxsky.net/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            items.Add(web);

            web = new Web();
            web.WebId = 6540;
            web.ObjectName = "WebBook";
            web.ChnName = "欢庆小说网";
            web.Url = "http://www.hqnovel.com/";
            web.ChapterCollectionElement = ".//div[@id='content']";
            web.SearchUrl = "http://www.hqnovel.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            items.Add(web);

            web = new Web();
            web.WebId = 6550;
            web.ObjectName = "WebBook";
            web.ChnName = "188小说网";
            web.Url = "http://www.188xiaoshuo.com/";
            web.ChapterCollectionElement = ".//td[@class='ccss']";
            web.ChapterListUrlElement = ".//span[@id='bt_1']";
            web.SearchUrl = "http://www.188xiaoshuo.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            items.Add(web);

            // WebId 6570 selects every descendant ul as its chapter collection, as WebId 6340
            // does, and sets CanUpdate without CanSearch.
            web = new Web();
            web.WebId = 6570;
            web.ObjectName = "WebBook";
            web.ChnName = "米花在线书库";
            web.Url = "http://book.mihua.net/";
            web.ChapterCollectionElement = ".//ul";
            web.SearchUrl = "http://book.mihua.net/mcms/search.php?by=title&kw=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 6580;
            web.ObjectName = "WebBook";
            web.ChnName = "品书网";
            web.Url = "http://www.vodtw.com/";
            web.ChapterCollectionElement = ".//div[@class='insert_list']";
            web.SearchUrl = "http://www.vodtw.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);



            // WebIds drop below the values above from here on; list order, not WebId, is the order
            // loads and filters return. From here to WebId 4850, each entry sets CanUpdate and
            // Type MianFei, and only WebIds 4321 and 4780 also set CanSearch.
            web = new Web();
            web.WebId = 4280;
            web.ObjectName = "WebBook";
            web.KeyWord = "1677";
            web.ChnName = "1677小说网";
            web.Url = "http://www.1677.net/";
            web.SearchUrl = "http://www.1677.net/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4281 has its own KeyWord and a SearchUrl without a searchtype parameter.
            web = new Web();
            web.WebId = 4281;
            web.ObjectName = "WebBook";
            web.KeyWord = "yjxs";
            web.ChnName = "异界小说";
            web.Url = "http://www.yjxs.net/";
            web.SearchUrl = "http://www.yjxs.net/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4283;
            web.ObjectName = "WebBook";
            web.KeyWord = "fyxs";
            web.ChnName = "风云小说";
            web.Url = "http://www.fyxs.net/";
            web.SearchUrl = "http://www.fyxs.net/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4285's SearchUrl names the search type with a parameter t, not searchtype.
            web = new Web();
            web.WebId = 4285;
            web.ObjectName = "WebBook";
            web.KeyWord = "blygo";
            web.ChnName = "读书客";
            web.Url = "http://www.blygo.com/";
            web.SearchUrl = "http://www.blygo.com/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4310;
            web.ObjectName = "WebBook";
            web.KeyWord = "d3zw";
            web.ChnName = "第三中文网";
            web.Url = "http://www.d3zw.com/";
            web.SearchUrl = "http://www.d3zw.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4320;
            web.ObjectName = "WebBook";
            web.KeyWord = "hotsk";
            web.ChnName = "热点书库";
            web.Url = "http://www.hotsk.com/";
            web.SearchUrl = "http://www.hotsk.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4321 is the first of the two entries in this stretch that also set CanSearch.
            web = new Web();
            web.WebId = 4321;
            web.ObjectName = "WebBook";
            web.KeyWord = "kewaishu";
            web.ChnName = "课外书";
            web.Url = "http://www.kewaishu.net/";
            web.SearchUrl = "http://www.kewaishu.net/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4330;
            web.ObjectName = "WebBook";
            web.KeyWord = "geiliwx";
            web.ChnName = "给力文学网";
            web.Url = "http://www.geiliwx.com/";
            web.SearchUrl = "http://www.geiliwx.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4360 sets a DefaultImageChapterPath and a ChapterListUrlElement, both
            // selecting a div by id, and has top and library addresses.
            web = new Web();
            web.WebId = 4360;
            web.ObjectName = "WebBook";
            web.ChnName = "燃文";
            web.DefaultImageChapterPath = ".//div[@id='oldtext']";
            web.ChapterListUrlElement = ".//div[@id='btn_bn_11']";
            web.Url = "http://www.ranwen.cc/";
            web.TopUrl = "http://www.ranwen.cc/Book/ShowBookTop.aspx";
            web.SearchUrl = "http://www.ranwen.cc/Book/Search.aspx?SearchClass=1&&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.ranwen.cc/Book/ShowBookOver.aspx";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4370 selects its chapter-list link from a td by a width attribute.
            web = new Web();
            web.WebId = 4370;
            web.ObjectName = "WebBook";
            web.ChnName = "泡书吧";
            web.ChapterListUrlElement = ".//td[@width='12%']";
            web.Url = "http://www.paoshu8.com/";
            web.TopUrl = "http://www.paoshu8.com/Book/ShowBookTop.aspx";
            web.SearchUrl = "http://www.paoshu8.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.LibraryUrl = "http://www.paoshu8.com/Book/ShowBookList.aspx";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4380 gives TopUrl and LibraryUrl the same address.
            web = new Web();
            web.WebId = 4380;
            web.ObjectName = "WebBook";
            web.ChnName = "在线书吧";
            web.Url = "http://www.bookba.net/";
            web.TopUrl = "http://www.bookba.net/Book/ShowBookTop.aspx";
            web.SearchUrl = "http://www.bookba.net/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.LibraryUrl = "http://www.bookba.net/Book/ShowBookTop.aspx";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4390 gives TopUrl and LibraryUrl the same address, a sorted top list.
            web = new Web();
            web.WebId = 4390;
            web.ObjectName = "WebBook";
            web.ChnName = "创客小说";
            web.Url = "http://www.chkee.com/";
            web.TopUrl = "http://www.chkee.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.chkee.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.chkee.com/modules/article/toplist.php?sort=allvisit";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4440 is the only default entry that sets ChapterTxtFileScriptElement.
            web = new Web();
            web.WebId = 4440;
            web.ObjectName = "WebBook";
            web.ChnName = "亲亲小说网";
            web.ChapterTxtFileScriptElement = ".//div[@id='text_area']";
            web.Url = "http://www.77shu.com/";
            web.SearchUrl = "http://www.77shu.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.77shu.com/page_allvote_1.html";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4450 uses the SpiderBookNameU token, as WebId 4470 does.
            web = new Web();
            web.WebId = 4450;
            web.ObjectName = "WebBook";
            web.ChnName = "看书窝";
            web.Url = "http://www.kanshuwo.com/";
            web.SearchUrl = "http://www.kanshuwo.com/SearchBook.aspx?keyword=SpiderBookNameU&t=1";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4460;
            web.ObjectName = "WebBook";
            web.ChnName = "我看书斋";
            web.Url = "http://www.5ccc.net/";
            web.SearchUrl = "http://www.5ccc.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4470;
            web.ObjectName = "WebBook";
            web.ChnName = "妮妮小说网";
            web.Url = "http://www.ninixs.com/";
            web.SearchUrl = "http://www.ninixs.com/Book/Search?key=SpiderBookNameU";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4480;
            web.ObjectName = "WebBook";
            web.ChnName = "90686小说阅读";
            web.Url = "http://www.90686.com/";
            web.SearchUrl = "http://www.90686.com/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4500;
            web.ObjectName = "WebBook";
            web.ChnName = "8度吧小说网";
            web.Url = "http://www.8du8.com/";
            web.SearchUrl = "http://www.8du8.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4510;
            web.ObjectName = "WebBook";
            web.ChnName = "回味书库";
            web.Url = "http://www.hweisk.com/";
            web.SearchUrl = "http://www.hweisk.com/book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4530;
            web.ObjectName = "WebBook";
            web.ChnName = "免费小说阅读网";
            web.Url = "http://www.mode98.com/";
            web.SearchUrl = "http://www.mode98.com/modules/article/search.php?searchtype=1&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4540;
            web.ObjectName = "WebBook";
            web.ChnName = "零点看书";
            web.Url = "http://www.lingdiankanshu.com/";
            web.SearchUrl = "http://www.lingdiankanshu.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4560's SearchUrl includes a fixed percent-encoded parameter, stored verbatim
            // after the token.
            web = new Web();
            web.WebId = 4560;
            web.ObjectName = "WebBook";
            web.ChnName = "理想文学";
            web.Url = "http://www.03wx.cc/";
            web.CanUpdate = true;
            web.SearchUrl = "http://www.03wx.cc/modules/article/websearch.php?searchkey=SpiderBookNameY&searchtype=articlename&searchom=%CB%D1+%CB%F7";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4570;
            web.ObjectName = "WebBook";
            web.ChnName = "123书库";
            web.CanUpdate = true;
            web.Url = "http://www.123sk.net/";
            web.SearchUrl = "http://www.123sk.net/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4580;
            web.ObjectName = "WebBook";
            web.ChnName = "新笔下文学";
            web.CanUpdate = true;
            web.Url = "http://www.bxwx.cc/";
            web.SearchUrl = "http://www.bxwx.cc/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4660;
            web.ObjectName = "WebBook";
            web.ChnName = "书阁网";
            web.CanUpdate = true;
            web.Url = "http://www.bookgew.com/";
            web.SearchUrl = "http://www.bookgew.com/Book/ShowBookList.aspx?searchtext=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4670;
            web.ObjectName = "WebBook";
            web.ChnName = "纵横书海";
            web.CanUpdate = true;
            web.Url = "http://www.dodbook.com/";
            web.SearchUrl = "http://www.dodbook.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4671 has the same ChnName, Url and SearchUrl as WebId 6290 under another
            // WebId.
            web = new Web();
            web.WebId = 4671;
            web.ObjectName = "WebBook";
            web.ChnName = "小说世界网";
            web.Url = "http://www.novelworld.net/";
            web.SearchUrl = "http://www.novelworld.net/search.asp?image.x=26&image.y=14&so=SpiderBookNameU";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4700;
            web.ObjectName = "WebBook";
            web.ChnName = "金沙";
            web.Url = "http://www.jszw.net/";
            web.SearchUrl = "http://www.jszw.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4710;
            web.ObjectName = "WebBook";
            web.ChnName = "书道";
            web.Url = "http://www.shudao.net/";
            web.SearchUrl = "http://www.shudao.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4730;
            web.ObjectName = "WebBook";
            web.ChnName = "东方小说阅读网";
            web.Url = "http://www.lnwow.com/";
            web.SearchUrl = "http://www.lnwow.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4740;
            web.ObjectName = "WebBook";
            web.ChnName = "名书楼";
            web.Url = "http://www.mingshulou.com/";
            web.SearchUrl = "http://www.mingshulou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4750;
            web.ObjectName = "WebBook";
            web.ChnName = "平凡文学";
            web.Url = "http://www.pfwx.com/";
            web.SearchUrl = "http://www.pfwx.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4760;
            web.ObjectName = "WebBook";
            web.ChnName = "热点文学网";
            web.Url = "http://www.rdnovel.com/";
            web.SearchUrl = "http://www.rdnovel.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4770;
            web.ObjectName = "WebBook";
            web.ChnName = "书路文学";
            web.Url = "http://www.shulu.net/";
            web.SearchUrl = "http://www.shuluxs.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4780 is the second entry in this stretch that also sets CanSearch, so the
            // CanSearch filter returns it.
            web = new Web();
            web.WebId = 4780;
            web.ObjectName = "WebBook";
            web.ChnName = "吞噬小说网";
            web.Url = "http://www.tsxsw.com/";
            web.SearchUrl = "http://www.tsxsw.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.CanSearch = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4800;
            web.ObjectName = "WebBook";
            web.ChnName = "小说庵";
            web.Url = "http://www.xiaoshuoan.com/";
            web.SearchUrl = "http://www.xiaoshuoan.com/modules/article/ss.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4810;
            web.ObjectName = "WebBook";
            web.ChnName = "下载楼";
            web.Url = "http://www.xiazailou.com/";
            web.SearchUrl = "http://www.xiazailou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4820;
            web.ObjectName = "WebBook";
            web.ChnName = "新飞库小说网";
            web.Url = "http://www.xinfeiku.com/";
            web.SearchUrl = "http://www.xinfeiku.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4830;
            web.ObjectName = "WebBook";
            web.ChnName = "寻书网";
            web.Url = "http://www.xunshu.org/";
            web.SearchUrl = "http://www.xunshu.org/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4840;
            web.ObjectName = "WebBook";
            web.ChnName = "中国小说阅读网";
            web.Url = "http://www.zgbook.net/";
            web.SearchUrl = "http://www.zgbook.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4850;
            web.ObjectName = "WebBook";
            web.ChnName = "中文书库";
            web.Url = "http://www.zwsk.com/";
            web.SearchUrl = "http://www.zwsk.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // From WebId 4031 to WebId 4059, apart from WebId 4600, the entries assign neither
            // CanSearch nor CanUpdate. On the default list only SelectWebs(WebType.MianFei) is
            // sure to return them.
            web = new Web();
            web.WebId = 4031;
            web.ObjectName = "WebBook";
            web.ChnName = "小说2552";
            web.KeyWord = "2552";
            web.Url = "http://www.2552.net/";
            web.TopUrl = "http://www.2552.net/top/lastupdate.shtml";
            web.SearchUrl = "http://www.2552.net/Book/Search.aspx?SearchClass=1&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.2552.net/top/lastupdate.shtml";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4600 is the one entry in this stretch that sets CanUpdate.
            web = new Web();
            web.WebId = 4600;
            web.ObjectName = "WebBook";
            web.ChnName = "世纪书库";
            web.Url = "http://www.21shu.com/";
            web.SearchUrl = "http://www.21shu.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4033;
            web.ObjectName = "WebBook";
            web.ChnName = "txt小说网";
            web.KeyWord = "txtbbs";
            web.Url = "http://www.txtbbs.com/";
            web.SearchUrl = "http://so.txtbbs.com/?searchkey=SpiderBookNameY&searchtype=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4036 sets TopUrl and LibraryUrl to empty strings explicitly.
            web = new Web();
            web.WebId = 4036;
            web.ObjectName = "WebBook";
            web.ChnName = "爱尚小说";
            web.Url = "http://www.23hh.com/";
            web.TopUrl = "";
            web.SearchUrl = "http://www.23hh.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4037;
            web.ObjectName = "WebBook";
            web.ChnName = "珊珊小说网";
            web.Url = "http://www.5i33.com/";
            web.SearchUrl = "http://www.5i33.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4038 has a top list and an index page as LibraryUrl, with no capability flags.
            web = new Web();
            web.WebId = 4038;
            web.ObjectName = "WebBook";
            web.ChnName = "烟波小说网";
            web.Url = "http://www.ybxsw.com/";
            web.TopUrl = "http://www.ybxsw.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.ybxsw.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            //http://www.ybxsw.com/modules/article/index.php?class=0
            web.LibraryUrl = "http://www.ybxsw.com/modules/article/index.php?class=0";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4039;
            web.ObjectName = "WebBook";
            web.ChnName = "就爱中文网";
            web.Url = "http://www.bluewx.com";
            web.SearchUrl = "http://www.bluewx.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4040;
            web.ObjectName = "WebBook";
            web.ChnName = "八一中文网";
            web.Url = "http://www.81zw.com/";
            web.SearchUrl = "http://www.81zw.com/search/?skey=SpiderBookNameY&t=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4041;
            web.ObjectName = "WebBook";
            web.ChnName = "123读书网";
            web.Url = "http://www.123du.net/";
            web.SearchUrl = "http://www.123du.net/Search.asp?q=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4042;
            web.ObjectName = "WebBook";
            web.ChnName = "79小说阅读网";
            web.Url = "http://www.79wx.net/";
            web.SearchUrl = "http://www.79wx.net/book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4043;
            web.ObjectName = "WebBook";
            web.ChnName = "小说TXT";
            web.Url = "http://www.xstxt.com/";
            web.SearchUrl = "http://www.xstxt.com/search.asp?skey=SpiderBookNameY&t=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4044;
            web.ObjectName = "WebBook";
            web.ChnName = "三k小说网";
            web.Url = "http://www.kkkxs.com/";
            web.SearchUrl = "http://www.kkkxs.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4045;
            web.ObjectName = "WebBook";
            web.ChnName = "皮皮小说";
            web.Url = "http://www.ppxsw.com/";
            web.TopUrl = "http://www.ppxsw.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.ppxsw.com/modules/article/search.php?searchtype=1&searchkey=SpiderBookNameY&t=1http://www.ppxsw.com/modules/article/search.php?searchtype=1&searchkey=%ce%d2%b5%c4&t=1&jdfwkey=v6gq0";
            web.LibraryUrl = "http://www.ppxsw.com/modules/article/toplist.php?sort=allvisit";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4046;
            web.ObjectName = "WebBook";
            web.ChnName = "天天书吧";
            web.Url = "http://www.ttshu8.com/";
            web.SearchUrl = "http://www.ttshu8.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4048;
            web.ObjectName = "WebBook";
            web.ChnName = "博看小说网";
            web.Url = "http://www.bokon.net/";
            web.SearchUrl = "http://www.bokon.net/Search.asp?q=SpiderBookNameY&x=38&y=8";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();

            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4049 gives TopUrl and LibraryUrl the same address and ContainsTopKeyWord and
            // ContainsLibraryKeyWord the same fragment.
            web = new Web();
            web.WebId = 4049;
            web.ObjectName = "WebBook";
            web.ChnName = "落秋小说网";
            web.Url = "http://www.luoqiu.net";
            web.TopUrl = "http://www.luoqiu.net/modules/article/";
            web.LibraryUrl = "http://www.luoqiu.net/modules/article/";
            web.ContainsTopKeyWord = "luoqiu.com/gengxin";
            web.ContainsLibraryKeyWord = "luoqiu.com/gengxin";
            web.SearchUrl = "http://www.luoqiu.net/modules/article/seorch.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4050;
            web.ObjectName = "WebBook";
            web.ChnName = "思路客";
            web.Url = "http://www.siluke.com/";
            web.SearchUrl = "http://www.siluke.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4052 has separate top and library pages and a SearchUrl that searches by book
            // name through a key parameter.
            web = new Web();
            web.WebId = 4052;
            web.ObjectName = "WebBook";
            web.ChnName = "来看书";
            web.Url = "http://www.lkshu.com/";
            web.TopUrl = "http://www.lkshu.com/top.php";
            web.SearchUrl = "http://www.lkshu.com/search.php?key=SpiderBookNameY&type=bookname";
            web.LibraryUrl = "http://www.lkshu.com/sort.php";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            //http://www.bluewx.com/sort4_allvisit/0/1.html
            web = new Web();
            web.WebId = 4054;
            web.ObjectName = "WebBook";
            web.ChnName = "蓝色文学";
            web.WebName = "bluewx";
            web.Url = "http://www.bluewx.com";
            web.SearchUrl = "http://www.bluewx.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.bluewx.com/sort4_allvisit/0/1.html";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            //http://www.5wei8.com/4/1.html
            web = new Web();
            web.WebId = 4055;
            web.ObjectName = "WebBook";
            web.ChnName = "五味吧";
            web.WebName = "5wei8";
            web.TopUrl = "http://www.5wei8.com/4/1.html";
            web.Url = "http://www.5wei8.com/";
            web.SearchUrl = "http://www.5wei8.com/search.html?key=SpiderBookNameY";
            web.LibraryUrl = "http://www.5wei8.com/4/1.html";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            //http://www.78xs.com/
            web = new Web();
            web.WebId = 4057;
            web.ObjectName = "WebBook";
            web.ChnName = "78小说网";
            web.WebName = "78xs";
            web.Url = "http://www.78xs.com/";
            web.SearchUrl = "http://www.78xs.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            //http://www.92to.com/
            web = new Web();
            web.WebId = 4058;
            web.ObjectName = "WebBook";
            web.ChnName = "就爱读书";
            web.WebName = "92to";
            web.Url = "http://www.92to.com/";
            web.SearchUrl = "http://my.92to.com/searchs.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4059;
            web.ObjectName = "WebBook";
            web.ChnName = "灵思文学";
            web.Url = "http://www.04wx.com/";
            //http://www.04wx.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY
            web.SearchUrl = "http://www.04wx.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // From WebId 4860 to the end of the list, the entries set CanUpdate and Type MianFei
            // without CanSearch, so they appear in CanUpdated and MianFei results but not in
            // CanSearch results.
            web = new Web();
            web.WebId = 4860;
            web.ObjectName = "WebBook";
            web.ChnName = "好书楼";
            web.CanUpdate = true;
            web.Url = "http://www.haoshulou.com/";
            web.SearchUrl = "http://www.haoshulou.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4870;
            web.ObjectName = "WebBook";
            web.ChnName = "秀才屋";
            web.Url = "http://www.xiucaiwu.com/";
            web.SearchUrl = "http://www.xiucaiwu.com/s/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4880;
            web.ObjectName = "WebBook";
            web.ChnName = "爱阅览";
            web.Url = "http://www.aiyuelan.com/";
            web.SearchUrl = "http://www.aiyuelan.com/pdnovel.php?mod=search&ac=name&srchtxt=SpiderBookNameY&searchsubmit=yes";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4890;
            web.ObjectName = "WebBook";
            web.ChnName = "天籁小说网";
            web.Url = "http://tlxsw.com/";
            web.SearchUrl = "http://www.tlxsw.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4910;
            web.ObjectName = "WebBook";
            web.ChnName = "97小说";
            web.Url = "http://www.97xs.net/";
            web.SearchUrl = "http://www.97xs.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4920;
            web.ObjectName = "WebBook";
            web.ChnName = "秋舞文学网";
            web.Url = "http://www.qiuwu.net/";
            web.SearchUrl = "http://qiuwu.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4930;
            web.ObjectName = "WebBook";
            web.ChnName = "读书宝书库";
            web.Url = "http://book.dushubao.com/";
            web.SearchUrl = "http://book.dushubao.com/so.php?type=1&keywords=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4950 sets its own KeyWord. If it were empty, the closing loop would derive the
            // same keyword that WebId 110 sets.
            web = new Web();
            web.WebId = 4950;
            web.ObjectName = "WebBook";
            web.ChnName = "看书啦";
            web.KeyWord = "kanshu.la";
            web.Url = "http://www.kanshu.la/";
            web.SearchUrl = "http://www.kanshu.la/soso/?s=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4960;
            web.ObjectName = "WebBook";
            web.ChnName = "我爱小说网";
            web.Url = "http://www.waxs.info/";
            web.SearchUrl = "http://www.waxs.info/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4961;
            web.ObjectName = "WebBook";
            web.ChnName = "爱读屋";
            web.Url = "http://www.aiduw.com/";
            web.SearchUrl = "http://www.aiduw.com/modules/article/search.php?searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4962;
            web.ObjectName = "WebBook";
            web.ChnName = "小说阅读网";
            web.Url = "http://www.zwwx.com/";
            web.SearchUrl = "http://www.zwwx.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4963 sets its own KeyWord. Its Url has one more dot-separated piece than the
            // usual host shape, so the closing loop would take the country-ending piece instead of
            // the site name.
            web = new Web();
            web.WebId = 4963;
            web.ObjectName = "WebBook";
            web.ChnName = "天天看书网";
            web.KeyWord = "qingxin.sh";
            web.Url = "http://www.qingxin.sh.cn/";
            web.SearchUrl = "http://www.qingxin.sh.cn/search.php?key=SpiderBookNameY&type=bookname";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4964;
            web.ObjectName = "WebBook";
            web.ChnName = "一起看小说网";
            web.Url = "http://www.17ki.com/";
            web.SearchUrl = "http://www.17ki.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4971;
            web.ObjectName = "WebBook";
            web.ChnName = "非凡书屋";
            web.Url = "http://www.94feifan.com/";
            web.SearchUrl = "http://www.94feifan.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4972;
            web.ObjectName = "WebBook";
            web.ChnName = "重要小说网";
            web.Url = "http://www.zybook.net/";
            web.SearchUrl = "http://www.zybook.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4973;
            web.ObjectName = "WebBook";
            web.ChnName = "小燕文学";
            web.Url = "http://www.xiaoyanwenxue.com/";
            web.SearchUrl = "http://www.xiaoyanwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4974;
            web.ObjectName = "WebBook";
            web.ChnName = "小说领域";
            web.Url = "http://www.xiaoshuo01.com/";
            web.SearchUrl = "http://www.xiaoshuo01.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4975;
            web.ObjectName = "WebBook";
            web.ChnName = "第五文学";
            web.Url = "http://www.d5wx.com/";
            web.SearchUrl = "http://www.d5wx.com/modules/article/search99.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4977;
            web.ObjectName = "WebBook";
            web.ChnName = "来回看小说";
            web.Url = "http://www.laihuikan.com/";
            web.SearchUrl = "http://www.laihuikan.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4978;
            web.ObjectName = "WebBook";
            web.ChnName = "一人读小说网";
            web.Url = "http://www.yirendu.com/";
            web.SearchUrl = "http://www.yirendu.com/search.html?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4979;
            web.ObjectName = "WebBook";
            web.ChnName = "君子堂";
            web.Url = "http://www.junzt.com/";
            web.SearchUrl = "http://www.junzt.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4980;
            web.ObjectName = "WebBook";
            web.ChnName = "sae天空";
            web.Url = "http://www.xsduo.com/";
            web.SearchUrl = "http://www.xsduo.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4981;
            web.ObjectName = "WebBook";
            web.ChnName = "读读窝";
            web.Url = "http://www.duduwo.com/";
            web.SearchUrl = "http://www.duduwo.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4982;
            web.ObjectName = "WebBook";
            web.ChnName = "523小说";
            web.Url = "http://www.523xs.com/";
            web.SearchUrl = "http://www.523xs.com/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4983;
            web.ObjectName = "WebBook";
            web.ChnName = "81文学";
            web.Url = "http://www.81wx.net/";
            web.SearchUrl = "http://www.81wx.net/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4984;
            web.ObjectName = "WebBook";
            web.ChnName = "零点书屋";
            web.Url = "http://www.0dsw.com/";
            web.SearchUrl = "http://www.0dsw.com/search.asp?searchlist=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4985 has a SearchUrl on a separate search host with fixed encoding and
            // coordinate parameters.
            web = new Web();
            web.WebId = 4985;
            web.ObjectName = "WebBook";
            web.ChnName = "言情小说";
            web.Url = "http://www.yqxs.com/";
            web.SearchUrl = "http://so.yqxs.com/?q=SpiderBookNameY&ie=gb2312&searchnow.x=32&searchnow.y=15";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4986;
            web.ObjectName = "WebBook";
            web.ChnName = "猫咪书屋";
            web.Url = "http://www.maomibook.com/";
            web.SearchUrl = "http://www.maomibook.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4987;
            web.ObjectName = "WebBook";
            web.ChnName = "豆丁中文网";
            web.Url = "http://www.docin.net/";
            web.SearchUrl = "http://www.docin.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4988;
            web.ObjectName = "WebBook";
            web.ChnName = "酷文小说网";
            web.Url = "http://www.kuwen.net/";
            web.SearchUrl = "http://www.kuwen.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4989;
            web.ObjectName = "WebBook";
            web.ChnName = "我的书楼网";
            web.Url = "http://www.myshulou.com/";
            web.SearchUrl = "http://www.myshulou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4990;
            web.ObjectName = "WebBook";
            web.ChnName = "优雅书馆";
            web.Url = "http://www.yyxspa.com/";
            web.SearchUrl = "http://www.yyxspa.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4991;
            web.ObjectName = "WebBook";
            web.ChnName = "虾米文学";
            web.Url = "http://www.xiamiwenxue.com/";
            web.SearchUrl = "http://www.xiamiwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4992;
            web.ObjectName = "WebBook";
            web.ChnName = "非常文学";
            web.Url = "http://www.feichangwenxue.com/";
            web.SearchUrl = "http://www.feichangwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4993;
            web.ObjectName = "WebBook";
            web.ChnName = "第一中文网";
            web.Url = "http://www.dyzww.com/";
            web.SearchUrl = "http://www.dyzww.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4994;
            web.ObjectName = "WebBook";
            web.ChnName = "全本小说网";
            web.Url = "http://www.quanben.com/";
            web.SearchUrl = "http://www.quanben.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            // WebId 4995 sets its own KeyWord, which contains a dot, so the closing loop keeps it.
            web = new Web();
            web.WebId = 4995;
            web.ObjectName = "WebBook";
            web.ChnName = "飞卢小说网";
            web.Url = "http://b.faloo.com/";
            web.KeyWord = "b.faloo";
            web.SearchUrl = "http://b.faloo.com/l/0/1.html?t=1&k=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4996;
            web.ObjectName = "WebBook";
            web.ChnName = "QQ小说网";
            web.Url = "http://www.qq717.com/";
            web.SearchUrl = "http://www.qq717.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4998;
            web.ObjectName = "WebBook";
            web.ChnName = "五九小说网";
            web.Url = "http://www.59to.com/";
            web.SearchUrl = "http://www.59to.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);

            web = new Web();
            web.WebId = 4999;
            web.ObjectName = "WebBook";
            web.ChnName = "97小说网";
            web.Url = "http://www.97book.cc/";
            web.SearchUrl = "http://www.97book.cc/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            replace = new ChaptersReplace();
            replace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = replace;
            items.Add(web);


            // Runs after the last entry is added and before the save: each entry whose KeyWord is
            // empty gets one derived from its Url, and entries that set KeyWord keep theirs.
            for (int i = 0; i < items.Count; i++)
            {
                // String length is never negative, so Length <= 0 is true only for an empty
                // string.
                if (items[i].KeyWord.Length <= 0)
                {
                    string[] splitS = items[i].Url.Split('.');
                    // ToLower uses the current culture. The derived keyword is written to the same
                    // Web object held by items, because Web is a class; assigning a property
                    // through the list indexer would not compile for a struct.
                    items[i].KeyWord = splitS[splitS.Length - 2].ToLower();
                }
            }
            // Writes to the same path LoadWebCollection reads. It has to come after the KeyWord
            // loop, so that the saved entries carry the derived keywords.
            ObjectUtils.Save(items, SysConfigure.BookDirectory + "WebCollection.sws");
        }
    }
}
