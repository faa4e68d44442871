/*
 * Builds a fixed catalogue of site descriptors (Web objects), saves it to SysUpdateCollection.sws
 * in the book directory, and serves it back through a lazily cached static property. SysUpdateWebs
 * calls LoadSysUpdateWebCollection on first use. That method calls WriteSysUpdateWebs only when
 * the file is absent, then always reads the file and deserializes it with Json.NET into a
 * WebCollection. WriteSysUpdateWebs fills a WebCollection one entry at a time, derives a KeyWord
 * from the Url for every entry left without one, and hands the collection to ObjectUtils.Save at
 * the same path the loader reads. Once the file exists, callers see the file's contents, not the
 * list in code, and the static cache keeps the first non-null load for the life of the process.
 */
using System.Collections.Generic;
using System.Text;

using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using System.IO;

using System;
using Newtonsoft.Json;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// Derives from List&lt;Web&gt;, yet every member is static and works on WebCollection, so no
    /// instance of this class carries the catalogue; callers use the static members directly.
    /// </summary>
    public class WebSysUpdateCollection : List<Web>
    {

        /// <summary>
        /// Returns the catalogue as parsed from disk, first creating the file from the built-in
        /// list if it does not exist. The result is whatever JsonConvert produces, so a file whose
        /// content is the JSON literal null gives back null. Read and parse exceptions are not
        /// caught here and reach the caller.
        /// </summary>
        public static WebCollection LoadSysUpdateWebCollection()
        {
            WebCollection webCollection = new WebCollection();
            // BookDirectory is concatenated without inserting a separator, so it must already end
            // with one. WriteSysUpdateWebs builds the same expression for its save call, and the
            // two must stay identical; otherwise the file would be saved in one place and
            // ReadAllText below would look in another and throw.
            string local = SysConfigure.BookDirectory + "SysUpdateCollection.sws";
            // An existing file is used as it stands. Changes made to the list in
            // WriteSysUpdateWebs reach a machine only after this file has been removed, because
            // nothing here compares or refreshes it.
            if (!File.Exists(local))
            {
                WriteSysUpdateWebs();
            }

            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core and later. Whatever ObjectUtils.Save wrote must decode correctly with it, which
            // matters for the non-ASCII ChnName values.
            string json = File.ReadAllText(local, System.Text.Encoding.Default);
            // The JSON must describe a WebCollection. Every field of every entry comes from the
            // file at this point, so a hand-edited file overrides the values assigned in
            // WriteSysUpdateWebs.
            webCollection = JsonConvert.DeserializeObject<WebCollection>(json); 

            return webCollection;
        }

        /// <summary>
        /// Backing field for SysUpdateWebs; null means no load has yet produced a collection.
        /// </summary>
        private static WebCollection _sysUpdateWebs = null;

        /// <summary>
        /// Loads the catalogue once, then hands back the same WebCollection object on every access.
        /// Changes a caller makes to it are therefore seen by later callers, and they are not
        /// written back to the file.
        /// </summary>
        public static WebCollection SysUpdateWebs
        {
            get
            {
                // If the loader returned null, the field stays null and the next access runs
                // LoadSysUpdateWebCollection again, rereading the file.
                if (_sysUpdateWebs == null)
                {
                    _sysUpdateWebs = LoadSysUpdateWebCollection();
                    return _sysUpdateWebs;
                }
                return _sysUpdateWebs;
            }
        }



        /// <summary>
        /// Writes the built-in catalogue to disk. Entries are appended in source order, each a new
        /// Web configured only through property setters. After the last entry, a single pass fills
        /// in KeyWord for entries that lack one, and only then is the whole collection saved.
        /// Nothing is returned; LoadSysUpdateWebCollection reads the saved file back right after
        /// calling this.
        /// </summary>
        public static void WriteSysUpdateWebs()
        {
            WebCollection webs = new WebCollection();
            // One ChaptersReplace variable is reused throughout, but each entry assigns it a new
            // instance before attaching it, so no two entries share a ChaptersReplace object. The
            // instance created on this line is replaced at the first entry before anything uses
            // it.
            ChaptersReplace chaptersReplace = new ChaptersReplace();
	   
            // First entry. Its KeyWord is set explicitly, so the derivation loop at the end of
            // this method leaves it as written. TopUrl and LibraryUrl are never assigned and keep
            // whatever Web initializes them to.
            Web web = new Web();        
            web.WebId = 4000;
            web.ObjectName = "WebBook";
            web.KeyWord = "huaixiu";
            web.ChnName = "沸腾文学";
            web.Url = "http://www.huaixiu.net/";
            // The book-name slot of the query holds the literal text SpiderBookNameY. It is stored
            // verbatim; nothing in this method substitutes it.
            web.SearchUrl = "http://www.huaixiu.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            // Like most updatable entries, this one gets its own ChaptersReplace whose ReplaceFrom
            // is NoReplace before it is attached to the Web.
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
           
            // webs keeps a reference to this Web. The next entry assigns a new object to the local
            // variable rather than changing this one, so each Add must come before that
            // reassignment or the entry is lost.
            webs.Add(web);

            // TopUrl and LibraryUrl are set to the same page, with no ContainsTopKeyWord filter.
            // KeyWord is left empty here and filled in by the loop at the end from the Url.
            web = new Web();
            web.WebId = 4001;
            web.ObjectName = "WebBook";
            web.ChnName = "顶点";
            web.Url = "http://www.23us.com/";
            web.TopUrl = "http://www.23us.com/top/lastupdate_1.html";
            web.SearchUrl = "http://www.23us.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.23us.com/top/lastupdate_1.html";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // TopUrl and LibraryUrl are assigned empty strings explicitly instead of being left
            // unset. An empty KeyWord, by contrast, is what makes the final loop derive one from
            // the Url.
            web = new Web();
            web.WebId = 4002;
            web.ObjectName = "WebBook";
            web.ChnName = "三五小说网";
            web.Url = "http://www.xiaoshuo555.cn/";
            web.TopUrl = "";
            web.SearchUrl = "http://www.xiaoshuo555.cn/modules/article/search999.htm?searchkey=SpiderBookNameY&searchtype=articlename";
            web.LibraryUrl = "";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search-only configuration: apart from Url and SearchUrl, only CanUpdate, Type and
            // ChapertsReplace are set.
            web = new Web();
            web.WebId = 4003;
            web.ObjectName = "WebBook";
            web.ChnName = "神马小说网";
            web.Url = "http://www.shenmaxiaoshuo.com/";
            web.SearchUrl = "http://www.shenmaxiaoshuo.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Combines an explicit KeyWord with TopUrl and a ContainsTopKeyWord filter; LibraryUrl
            // is assigned an empty string.
            web = new Web();
            web.WebId = 4004;
            web.ObjectName = "WebBook";
            web.ChnName = "全文字小说网";
            web.KeyWord = "920kb";
            web.Url = "http://www.920kb.com/";
            web.TopUrl = "http://www.920kb.com/allvisit/1.html";
            // This filter is a file-name fragment, not a host name. It pairs only with TopUrl,
            // because this entry's LibraryUrl is empty and it sets no ContainsLibraryKeyWord.
            web.ContainsTopKeyWord = "1.html";
            web.SearchUrl = "http://www.920kb.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The first entry in the list to set CanSearch instead of CanUpdate, so CanUpdate
            // keeps Web's default value here.
            web = new Web();
            web.WebId = 4005;
            web.ObjectName = "WebBook";
            web.ChnName = "aiyun中文网";
            web.KeyWord = "aiyun";
            web.Url = "http://www.aiyun.com/";
            web.SearchUrl = "http://www.aiyun.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.CanSearch = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Sets WebName alongside ChnName and leaves KeyWord for derivation from Url. TopUrl
            // and LibraryUrl hold the same listing page.
            web = new Web();
            web.WebId = 4006;
            web.ObjectName = "WebBook";
            web.ChnName = "3z中文网";
            web.WebName = "3zzhongwen";
            web.TopUrl = "http://www.zzzcn.com/allvisit/1/";
            web.Url = "http://www.zzzcn.com/";
            web.SearchUrl = "http://www.zzzcn.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.zzzcn.com/allvisit/1/";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Unlike the neighbouring entries that reuse one page, TopUrl and LibraryUrl point to
            // two different listings here.
            web = new Web();
            web.WebId = 4007;
            web.ObjectName = "WebBook";
            web.ChnName = "无错小说";
            web.Url = "http://www.wcxiaoshuo.com/";
            web.TopUrl = "http://www.wcxiaoshuo.com/top-goodnew-1/";
            web.SearchUrl = "http://www.wcxiaoshuo.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.wcxiaoshuo.com/sort-1-1/";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Sets ContainsTopKeyWord to a path fragment and has a TopUrl, but assigns no
            // LibraryUrl at all.
            web = new Web();
            web.WebId = 4008;
            web.ObjectName = "WebBook";
            web.ChnName = "天使小说";
            web.Url = "http://www.tsxs.cc/";
            web.TopUrl = "http://www.tsxs.cc/modules/article/toplist.php?sort=allvisit";
            web.ContainsTopKeyWord = "/article/";
            web.SearchUrl = "http://www.tsxs.cc/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // This Url host has no www label, so the Url contains a single dot. Splitting it gives
            // only two pieces, and the derived KeyWord becomes the first piece with the scheme
            // still attached (see the loop at the end of the method). SearchUrl uses the www form
            // of the host, but derivation never reads SearchUrl.
            web = new Web();
            web.WebId = 4009;
            web.ObjectName = "WebBook";         
            web.ChnName = "歪歪小说网";
            web.Url = "http://yyreader.com/";
            web.SearchUrl = "http://www.yyreader.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Minimal updatable shape: Url, SearchUrl, CanUpdate, Type and a NoReplace
            // ChaptersReplace. Many entries below repeat it exactly, so an unset TopUrl,
            // LibraryUrl or KeyWord is the usual case rather than an omission to fill.
            web = new Web();
            web.WebId = 4010;
            web.ObjectName = "WebBook";
            web.ChnName = "读书阁";
            web.Url = "http://www.dushuge.net/";
            web.SearchUrl = "http://www.dushuge.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search goes to a Book/Search.aspx page with SearchClass=1 instead of the
            // modules/article search.php script. The same SpiderBookNameY text sits in the
            // SearchKey slot.
            web = new Web();
            web.WebId = 4011;
            web.ObjectName = "WebBook";
            web.ChnName = "诺书网";
            web.Url = "http://www.nuoshu.com/";
            web.SearchUrl = "http://www.nuoshu.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4012;
            web.ObjectName = "WebBook";
            web.ChnName = "文书楼";
            web.Url = "http://www.wenshulou.com/";
            web.SearchUrl = "http://www.wenshulou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4013;
            web.ObjectName = "WebBook";
            web.ChnName = "文字书";
            web.Url = "http://www.wenzishu.com/";
            web.SearchUrl = "http://www.wenzishu.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search uses a directory path ending in a slash, with the query string after it,
            // instead of a script name.
            web = new Web();
            web.WebId = 4014;
            web.ObjectName = "WebBook";
            web.ChnName = "看小说";
            web.Url = "http://www.kanxs.net/";
            web.SearchUrl = "http://www.kanxs.net/search/?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // ChapterCollectionElement is an XPath expression. Here .// matches descendants at any
            // depth below the context node, and [@class='contentlist'] requires the whole class
            // attribute to equal that text. An element carrying extra classes would not match.
            web = new Web();
            web.WebId = 4015;
            web.ObjectName = "WebBook";
            web.ChnName = "生活在线";
            web.Url = "http://book.lifezx.org/";
            // The search goes through a pdnovel.php script with mod, ac and srchtxt parameters,
            // the same form used by a later entry (WebId 4880).
            web.SearchUrl = "http://book.lifezx.org/pdnovel.php?mod=search&ac=name&searchsubmit=yes&srchtxt=SpiderBookNameY";
            web.CanUpdate = true;
            web.ChapterCollectionElement = ".//div[@class='contentlist']";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4016;
            web.ObjectName = "WebBook";
            web.ChnName = "吉林小说网";
            web.Url = "http://www.jlgcyy.com/";
            web.SearchUrl = "http://www.jlgcyy.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4017;
            web.ObjectName = "WebBook";
            web.ChnName = "燃痕小说网";
            web.Url = "http://www.ranhen.com/";
            web.SearchUrl = "http://www.ranhen.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl uses the SpiderBookNameU marker, preceded by a percent sign, instead of
            // SpiderBookNameY. The text is stored exactly as written.
            web = new Web();
            web.WebId = 4018;
            web.ObjectName = "WebBook";
            web.ChnName = "小说520";
            web.Url = "http://www.xs520.cc/";
            web.SearchUrl = "http://www.xs520.cc/search.aspx?key=%SpiderBookNameU&istitle=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // From here through WebId 4059, no entry sets CanUpdate or CanSearch, so both
            // properties keep Web's defaults for that run. The run ends with WebId 4060, which
            // sets CanUpdate again.
            web = new Web();
            web.WebId = 4030;
            web.ObjectName = "WebBook";
            web.ChnName = "经典小说网";
            web.KeyWord = "jdxs";
            web.Url = "http://www.jdxs.net/";
            web.TopUrl = "http://www.jdxs.net/modules/article/toplist.php?sort=allvisit";
            // This filter is a path-and-query prefix rather than the host or file-name fragments
            // used elsewhere.
            web.ContainsTopKeyWord = "article/toplist.php?";
            web.SearchUrl = "http://www.jdxs.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The explicit KeyWord equals what the final loop would derive from this Url (the
            // label between the first and last dot). The assignment only fixes the value before
            // that pass runs.
            web = new Web();
            web.WebId = 4031;
            web.ObjectName = "WebBook";
            web.ChnName = "我爱文学";
            web.KeyWord = "2552";
            web.Url = "http://www.2552.net/";
            web.TopUrl = "http://www.2552.net/top/lastupdate.shtml";
            web.SearchUrl = "http://www.2552.net/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.2552.net/top/lastupdate.shtml";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The search page is on a different subdomain from Url. KeyWord is explicit, and the
            // derivation loop would read Url, not SearchUrl, in any case.
            web = new Web();
            web.WebId = 4033;
            web.ObjectName = "WebBook";
            web.ChnName = "txt小说网";
            web.KeyWord = "txtbbs";
            web.Url = "http://www.txtbbs.com/";
            web.SearchUrl = "http://so.txtbbs.com/?searchkey=SpiderBookNameY&searchtype=1";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // TopUrl is a ranking page sorted by allvisit, and LibraryUrl is an article list
            // filtered with class=0. The two are different pages.
            web = new Web();
            web.WebId = 4034;
            web.ObjectName = "WebBook";
            web.ChnName = "青帝文学";
            web.Url = "http://www.qingdi.com/";
            web.TopUrl = "http://www.qingdi.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.qingdi.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.qingdi.com/modules/article/articlelist.php?class=0";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // One of the two entries that set both ContainsTopKeyWord and ContainsLibraryKeyWord;
            // here both hold the same host-and-path fragment, and TopUrl equals LibraryUrl. The
            // search script is schs.php rather than search.php.
            web = new Web();
            web.WebId = 4035;
            web.ObjectName = "WebBook";
            web.ChnName = "UC电子书";
            web.Url = "http://www.uctxt.com/";
            web.TopUrl = "http://www.uctxt.com/ucbook/allvisit/";
            web.LibraryUrl = "http://www.uctxt.com/ucbook/allvisit/";
            web.ContainsTopKeyWord = "uctxt.com/ucbook";
            web.ContainsLibraryKeyWord = "uctxt.com/ucbook";
            web.SearchUrl = "http://www.uctxt.com/modules/article/schs.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // TopUrl and LibraryUrl are explicitly empty, and search uses the searchClass
            // parameter spelling.
            web = new Web();
            web.WebId = 4036;
            web.ObjectName = "WebBook";
            web.ChnName = "爱尚小说";
            web.Url = "http://www.23hh.com/";
            web.TopUrl = "";
            web.SearchUrl = "http://www.23hh.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4037;
            web.ObjectName = "WebBook";
            web.ChnName = "珊珊小说网";
            web.Url = "http://www.5i33.com/";
            web.SearchUrl = "http://www.5i33.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Same layout as WebId 4034: TopUrl is an allvisit ranking, and LibraryUrl is an
            // article index filtered by class=0.
            web = new Web();
            web.WebId = 4038;
            web.ObjectName = "WebBook";
            web.ChnName = "烟波小说网";
            web.Url = "http://www.ybxsw.com/";
            web.TopUrl = "http://www.ybxsw.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.ybxsw.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.ybxsw.com/modules/article/index.php?class=0";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4039;
            web.ObjectName = "WebBook";
            web.ChnName = "就爱中文网";
            web.Url = "http://www.92zw.com/";
            web.SearchUrl = "http://www.92zw.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search takes skey and t parameters under a search directory, with the
            // SpiderBookNameY marker as the skey value.
            web = new Web();
            web.WebId = 4040;
            web.ObjectName = "WebBook";
            web.ChnName = "八一中文网";
            web.Url = "http://www.81zw.com/";
            web.SearchUrl = "http://www.81zw.com/search/?skey=SpiderBookNameY&t=1";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search is a Search.asp page with a single q parameter carrying the marker.
            web = new Web();
            web.WebId = 4041;
            web.ObjectName = "WebBook";
            web.ChnName = "123读书网";
            web.Url = "http://www.123du.net/";
            web.SearchUrl = "http://www.123du.net/Search.asp?q=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4042;
            web.ObjectName = "WebBook";
            web.ChnName = "79小说阅读网";
            web.Url = "http://www.79wx.net/";
            web.SearchUrl = "http://www.79wx.net/book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4043;
            web.ObjectName = "WebBook";
            web.ChnName = "小说TXT";
            web.Url = "http://www.xstxt.com/";
            web.SearchUrl = "http://www.xstxt.com/search.asp?skey=SpiderBookNameY&t=1";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4044;
            web.ObjectName = "WebBook";
            web.ChnName = "三k小说网";
            web.Url = "http://www.kkkxs.com/";
            web.SearchUrl = "http://www.kkkxs.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // TopUrl and LibraryUrl are the same allvisit ranking page.
            web = new Web();
            web.WebId = 4045;
            web.ObjectName = "WebBook";
            web.ChnName = "皮皮小说";
            web.Url = "http://www.ppxsw.com/";
            web.TopUrl = "http://www.ppxsw.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.ppxsw.com/modules/article/search.php?searchtype=1&searchkey=SpiderBookNameY&t=1http://www.ppxsw.com/modules/article/search.php?searchtype=1&searchkey=%ce%d2%b5%c4&t=1&jdfwkey=v6gq0";
            web.LibraryUrl = "http://www.ppxsw.com/modules/article/toplist.php?sort=allvisit";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4047;
            web.ObjectName = "WebBook";
            web.ChnName = "撒卓小说";
            web.Url = "http://www.sazhuo.com/";
            web.SearchUrl = "http://www.sazhuo.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl carries fixed x and y parameters after the marker; they are stored
            // verbatim like the rest of the string.
            web = new Web();
            web.WebId = 4048;
            web.ObjectName = "WebBook";
            web.ChnName = "博看小说网";
            web.Url = "http://www.bokon.net/";
            web.SearchUrl = "http://www.bokon.net/Search.asp?q=SpiderBookNameY&x=38&y=8";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The second entry with both keyword filters set. They share one fragment, TopUrl and
            // LibraryUrl share one page, and the search script name differs from the usual
            // search.php.
            web = new Web();
            web.WebId = 4049;
            web.ObjectName = "WebBook";
            web.ChnName = "落秋小说网";
            web.Url = "http://www.luoqiu.com/";
            web.TopUrl = "http://www.luoqiu.com/modules/article/";
            web.LibraryUrl = "http://www.luoqiu.com/modules/article/";
            web.ContainsTopKeyWord = "luoqiu.com/gengxin";
            web.ContainsLibraryKeyWord = "luoqiu.com/gengxin";
            web.SearchUrl = "http://www.luoqiu.com/modules/article/seorch.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4050;
            web.ObjectName = "WebBook";
            web.ChnName = "思路客";
            web.Url = "http://www.siluke.com/";
            web.SearchUrl = "http://www.siluke.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl uses the SpiderBookNameU marker in an so.aspx query with type=book.
            web = new Web();
            web.WebId = 4051;
            web.ObjectName = "WebBook";
            web.ChnName = "一流吧小说";
            web.Url = "http://www.168xs.com/";
            web.SearchUrl = "http://www.168xs.com/so.aspx?type=book&str=SpiderBookNameU";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // TopUrl, LibraryUrl and SearchUrl point to three different scripts. Search uses key
            // and type=bookname parameters.
            web = new Web();
            web.WebId = 4052;
            web.ObjectName = "WebBook";
            web.ChnName = "来看书";
            web.Url = "http://www.lkshu.com/";
            web.TopUrl = "http://www.lkshu.com/top.php";
            web.SearchUrl = "http://www.lkshu.com/search.php?key=SpiderBookNameY&type=bookname";
            web.LibraryUrl = "http://www.lkshu.com/sort.php";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The search-type parameter is named t here rather than searchtype.
            web = new Web();
            web.WebId = 4053;
            web.ObjectName = "WebBook";
            web.ChnName = "三联文学网";
            web.Url = "http://www.gdsanlian.com/";
            web.SearchUrl = "http://www.gdsanlian.com/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // WebName is set, and TopUrl equals LibraryUrl. Url is assigned after TopUrl here,
            // while other entries set Url first.
            web = new Web();
            web.WebId = 4054;
            web.ObjectName = "WebBook";
            web.ChnName = "读者吧";
            web.WebName = "dz88";
            web.TopUrl = "http://www.dz88.com/sort4_allvisit/0/1.html";
            web.Url = "http://www.dz88.com/";            
            web.SearchUrl = "http://www.dz88.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.dz88.com/sort4_allvisit/0/1.html";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Same layout as WebId 4054: WebName set and TopUrl equal to LibraryUrl. Search is a
            // search.html page with a single key parameter.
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
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // WebName is set but no TopUrl or LibraryUrl. Search is Search.aspx with SearchKey
            // placed before SearchClass.
            web = new Web();
            web.WebId = 4057;
            web.ObjectName = "WebBook";
            web.ChnName = "78小说网";
            web.WebName = "78xs";
            web.Url = "http://www.78xs.com/";
            web.SearchUrl = "http://www.78xs.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search runs on a separate subdomain through searchs.php. KeyWord is still derived
            // from Url at the end of the method.
            web = new Web();
            web.WebId = 4058;
            web.ObjectName = "WebBook";
            web.ChnName = "就爱读书";
            web.WebName = "92to";
            web.Url = "http://www.92to.com/";
            web.SearchUrl = "http://my.92to.com/searchs.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4059;
            web.ObjectName = "WebBook";
            web.ChnName = "灵思文学";
            web.Url = "http://www.04wx.com/";
            web.SearchUrl = "http://www.04wx.com/modules/article/search.php?searchClass=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Ends the run of entries without flags by setting CanUpdate. ChapterTxtFileElement
            // selects a span whose class attribute equals STYLE1 exactly, and the comparison is
            // case-sensitive as in any XPath string test.
            web = new Web();
            web.WebId = 4060;
            web.ObjectName = "WebBook";
            web.ChnName = "百想书城";
            web.Url = "http://www.bxbook.net/";
            web.TopUrl = "http://www.bxbook.net/top.php";
            web.SearchUrl = "http://www.bxbook.net/search.php?type=bookname&key=SpiderBookNameY";
            web.LibraryUrl = "http://www.bxbook.net/over.php";
            web.ChapterTxtFileElement = ".//span[@class='STYLE1']";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);
            

            // Sets both CanSearch and CanUpdate together with an explicit KeyWord.
            web = new Web();
            web.WebId = 4280;
            web.ObjectName = "WebBook";
            web.KeyWord = "1677";
            web.ChnName = "1677小说网";
            web.Url = "http://www.1677.net/";
            web.SearchUrl = "http://www.1677.net/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            // KeyWord is given explicitly, and SearchUrl carries only the searchkey parameter with
            // no search-type value.
            web = new Web();
            web.WebId = 4281;
            web.ObjectName = "WebBook";
            web.KeyWord = "yjxs";
            web.ChnName = "异界小说";
            web.Url = "http://www.yjxs.net/";
            web.SearchUrl = "http://www.yjxs.net/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Shares its KeyWord and Url values with the preceding entry; the two differ in WebId,
            // ChnName and the host in SearchUrl.
            web = new Web();
            web.WebId = 4283;
            web.ObjectName = "WebBook";
            web.KeyWord = "yjxs";
            web.ChnName = "风云小说";
            web.Url = "http://www.yjxs.net/";
            web.SearchUrl = "http://www.fyxs.net/modules/article/search.php?searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Explicit KeyWord, no flags, and the search-type parameter spelled t.
            web = new Web();
            web.WebId = 4285;
            web.ObjectName = "WebBook";
            web.KeyWord = "blygo";
            web.ChnName = "读书客";
            web.Url = "http://www.blygo.com/";
            web.SearchUrl = "http://www.blygo.com/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The Url has a single dot, so derivation would keep the scheme in the result. The
            // explicit KeyWord means the loop never derives one for this entry.
            web = new Web();
            web.WebId = 4290;
            web.ObjectName = "WebBook";
            web.KeyWord = "baishuku";
            web.ChnName = "百书库";
            web.Url = "http://baishuku.com/";
            web.SearchUrl = "http://baishuku.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Explicit KeyWord with both CanSearch and CanUpdate over a Search.aspx search; WebIds
            // 4310 and 4320 repeat this shape.
            web = new Web();
            web.WebId = 4300;
            web.ObjectName = "WebBook";
            web.KeyWord = "caihongwenxue";
            web.ChnName = "彩虹文学";
            web.Url = "http://www.caihongwenxue.com/";
            web.SearchUrl = "http://www.caihongwenxue.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            // ChapterCollectionElement selects a div whose class equals insert_list, and CanUpdate
            // is set without CanSearch.
            web = new Web();
            web.WebId = 4301;
            web.ObjectName = "WebBook";
            web.ChnName = "品书网";
            web.Url = "http://www.vodtw.com/";
            web.ChapterCollectionElement = ".//div[@class='insert_list']";
            web.SearchUrl = "http://www.vodtw.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4310;
            web.ObjectName = "WebBook";
            web.KeyWord = "d3zw";
            web.ChnName = "第三中文网";
            web.Url = "http://www.d3zw.com/";
            web.SearchUrl = "http://www.d3zw.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4320;
            web.ObjectName = "WebBook";
            web.KeyWord = "hotsk";
            web.ChnName = "热点书库";
            web.Url = "http://www.hotsk.com/";
            web.SearchUrl = "http://www.hotsk.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);



            // The same KeyWord and Url reappear in the last entry of the list (WebId 5920), which
            // is typed OnlyBaidu rather than MianFei.
            web = new Web();
            web.WebId = 4330;
            web.ObjectName = "WebBook";
            web.KeyWord = "geiliwx";
            web.ChnName = "给力文学";
            web.Url = "http://www.geiliwx.com/";
            web.SearchUrl = "http://www.geiliwx.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // No CanUpdate or CanSearch. TopUrl and LibraryUrl share one ranking page.
            web = new Web();
            web.WebId = 4350;
            web.ObjectName = "WebBook";
            web.ChnName = "文学度";
            web.Url = "http://www.wenxuedu.com/";
            web.TopUrl = "http://www.wenxuedu.com/book/topallvisit/0/1.html";
            web.SearchUrl = "http://www.wenxuedu.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.wenxuedu.com/book/topallvisit/0/1.html";
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Configures two XPath selectors that both match by id: DefaultImageChapterPath and
            // ChapterListUrlElement. Each expects an element with exactly that id attribute.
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
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // ChapterListUrlElement matches a td whose width attribute is exactly the text 12%.
            // XPath compares attribute values as strings, so a page that writes the width
            // differently will not match.
            web = new Web();
            web.WebId = 4370;
            web.ObjectName = "WebBook";
            web.ChnName = "泡书吧";
            web.ChapterListUrlElement = ".//td[@width='12%']";
            web.Url = "http://www.paoshu8.com/";
            web.TopUrl = "http://www.paoshu8.com/Book/ShowBookTop.aspx";
            web.SearchUrl = "http://www.paoshu8.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.LibraryUrl = "http://www.paoshu8.com/Book/ShowBookList.aspx";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The only entry that sets CanDownloadWeb. It sets neither CanUpdate nor CanSearch,
            // and its TopUrl and LibraryUrl are the same page.
            web = new Web();
            web.WebId = 4380;
            web.ObjectName = "WebBook";
            web.ChnName = "在线书吧";
            web.Url = "http://www.bookba.net/";
            web.TopUrl = "http://www.bookba.net/Book/ShowBookTop.aspx";
            web.SearchUrl = "http://www.bookba.net/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.LibraryUrl = "http://www.bookba.net/Book/ShowBookTop.aspx";
            web.CanDownloadWeb = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // TopUrl and LibraryUrl are the same allvisit ranking page, and CanUpdate is set.
            web = new Web();
            web.WebId = 4390;
            web.ObjectName = "WebBook";
            web.ChnName = "创客小说";
            web.Url = "http://www.chkee.com/";
            web.TopUrl = "http://www.chkee.com/modules/article/toplist.php?sort=allvisit";
            web.SearchUrl = "http://www.chkee.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.chkee.com/modules/article/toplist.php?sort=allvisit";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The only entry that sets ChapterTxtFileScriptElement. It also has a LibraryUrl but
            // no TopUrl.
            web = new Web();
            web.WebId = 4440;
            web.ObjectName = "WebBook";
            web.ChnName = "亲亲小说网";
            web.ChapterTxtFileScriptElement = ".//div[@id='text_area']";
            web.Url = "http://www.77shu.com/";
            web.SearchUrl = "http://www.77shu.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.LibraryUrl = "http://www.77shu.com/page_allvote_1.html";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl uses the SpiderBookNameU marker in a SearchBook.aspx query.
            web = new Web();
            web.WebId = 4450;
            web.ObjectName = "WebBook";
            web.ChnName = "看书窝";
            web.Url = "http://www.kanshuwo.com/";
            web.SearchUrl = "http://www.kanshuwo.com/SearchBook.aspx?keyword=SpiderBookNameU&t=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4460;
            web.ObjectName = "WebBook";
            web.ChnName = "我看书斋";
            web.Url = "http://www.5ccc.net/";
            web.SearchUrl = "http://www.5ccc.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl uses the SpiderBookNameU marker as the key parameter of a path-style
            // search.
            web = new Web();
            web.WebId = 4470;
            web.ObjectName = "WebBook";
            web.ChnName = "妮妮小说网";
            web.Url = "http://www.ninixs.com/";
            web.SearchUrl = "http://www.ninixs.com/Book/Search?key=SpiderBookNameU";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl carries only searchkey, with no search-type parameter.
            web = new Web();
            web.WebId = 4480;
            web.ObjectName = "WebBook";
            web.ChnName = "90686小说阅读";
            web.Url = "http://www.90686.com/";
            web.SearchUrl = "http://www.90686.com/modules/article/search.php?searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The Url is on a subdomain with three dot-separated parts. Derivation therefore picks
            // the middle label, and the search uses by=title and kw parameters.
            web = new Web();
            web.WebId = 4490;
            web.ObjectName = "WebBook";
            web.ChnName = "米花在线书库";
            web.Url = "http://book.mihua.net/";
            web.SearchUrl = "http://book.mihua.net/mcms/search.php?by=title&kw=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            web = new Web();
            web.WebId = 4500;
            web.ObjectName = "WebBook";
            web.ChnName = "8度吧小说网";
            web.Url = "http://www.8du8.com/";
            web.SearchUrl = "http://www.8du8.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Unlike most entries, this one never assigns ChapertsReplace, so that property keeps
            // whatever Web sets by default. WebIds 4502 and 4503 do the same. It is the only entry
            // that sets ChapterElement, and it sets three XPath selectors in all.
            web = new Web();
            web.WebId = 4501;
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
            webs.Add(web);

            // No ChapertsReplace, as with 4501. ChapterCollectionElement selects a div by its id,
            // and the entry is both searchable and updatable.
            web = new Web();
            web.WebId = 4502;
            web.ObjectName = "WebBook";
            web.ChnName = "欢庆小说网";
            web.Url = "http://www.hqnovel.com/";
            web.ChapterCollectionElement = ".//div[@id='content']";
            web.SearchUrl = "http://www.hqnovel.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanSearch =true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            webs.Add(web);


            // No ChapertsReplace. Pairs a chapter-collection selector on a td matched by class
            // with a chapter-list selector on a span matched by id.
            web = new Web();
            web.WebId = 4503;
            web.ObjectName = "WebBook";
            web.ChnName = "188小说网";
            web.Url = "http://www.188xiaoshuo.com/";
            web.ChapterCollectionElement = ".//td[@class='ccss']";
            web.ChapterListUrlElement = ".//span[@id='bt_1']";
            web.SearchUrl = "http://www.188xiaoshuo.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";          
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            webs.Add(web);

            web = new Web();
            web.WebId = 4510;
            web.ObjectName = "WebBook";
            web.ChnName = "回味书库";
            web.Url = "http://www.hweisk.com/";
            web.SearchUrl = "http://www.hweisk.com/book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search uses searchtype=1 rather than the articlename value used by most
            // modules/article entries.
            web = new Web();
            web.WebId = 4530;
            web.ObjectName = "WebBook";
            web.ChnName = "免费小说阅读网";
            web.Url = "http://www.mode98.com/";
            web.SearchUrl = "http://www.mode98.com/modules/article/search.php?searchtype=1&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4540;
            web.ObjectName = "WebBook";
            web.ChnName = "零点看书";
            web.Url = "http://www.lingdiankanshu.com/";
            web.SearchUrl = "http://www.lingdiankanshu.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4550;
            web.ObjectName = "WebBook";
            web.ChnName = "热书阁";
            web.Url = "http://www.01xs.com/";
            web.SearchUrl = "http://www.01xs.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4560;
            web.ObjectName = "WebBook";
            web.ChnName = "理想文学";
            web.Url = "http://www.03wx.com/";
            web.SearchUrl = "http://www.03wx.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4570;
            web.ObjectName = "WebBook";
            web.ChnName = "123书库";
            web.Url = "http://www.123sk.net/";
            web.SearchUrl = "http://www.123sk.net/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4580;
            web.ObjectName = "WebBook";
            web.ChnName = "新笔下文学";
            web.Url = "http://www.bxwx.cc/";
            web.SearchUrl = "http://www.bxwx.cc/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // ChapterCollectionElement selects a div whose class equals bookdetail. The entry is
            // both updatable and searchable.
            web = new Web();
            web.WebId = 4581;
            web.ObjectName = "WebBook";
            web.ChnName = "闪文书库";
            web.ChapterCollectionElement = ".//div[@class='bookdetail']";
            web.Url = "http://www.shanwen.com/";
            web.SearchUrl = "http://www.shanwen.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // ChapterListUrlElement matches a div whose class equals wbutton, and search uses key
            // and type=bookname parameters like WebId 4052.
            web = new Web();
            web.WebId = 4582;
            web.ObjectName = "WebBook";
            web.ChnName = "思源中文网";
            web.ChapterListUrlElement = ".//div[@class='wbutton']";
            web.Url = "http://www.syzww.net/";
            web.SearchUrl = "http://www.syzww.net/search.php?key=SpiderBookNameY&type=bookname";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4590;
            web.ObjectName = "WebBook";            
            web.ChnName = "小说天下";
            web.Url = "http://www.17313.com/";
            web.SearchUrl = "http://www.17313.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4600;
            web.ObjectName = "WebBook";
            web.ChnName = "世纪书库";
            web.Url = "http://www.21shu.com/";
            web.SearchUrl = "http://www.21shu.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4610;
            web.ObjectName = "WebBook";
            web.ChnName = "五味文字";
            web.Url = "http://www.58booker.com/";
            web.SearchUrl = "http://www.58booker.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // An updatable and searchable Search.aspx entry with no XPath selectors.
            web = new Web();
            web.WebId = 4611;
            web.ObjectName = "WebBook";
            web.ChnName = "读客吧";
            web.Url = "http://www.dukeba.com/";
            web.SearchUrl = "http://www.dukeba.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4612;
            web.ObjectName = "WebBook";
            web.ChnName = "33小说网";
            web.Url = "http://www.33xs.com/";
            web.SearchUrl = "http://www.33xs.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // ChapterListUrlElement requires the class attribute to equal 'L l' exactly, space
            // included. An element with the same classes in another order, or with one more class,
            // will not match. ChapterCollectionElement selects the div with id BookText.
            web = new Web();
            web.WebId = 4613;
            web.ObjectName = "WebBook";
            web.ChnName = "438中文网";
            web.Url = "http://www.438zw.net/";
            web.SearchUrl = "http://www.438zw.net/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.ChapterListUrlElement = ".//div[@class='L l']";
            web.ChapterCollectionElement = ".//div[@id='BookText']";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search is on a book subdomain that differs from the Url host; KeyWord derivation
            // still reads Url only.
            web = new Web();
            web.WebId = 4620;
            web.ObjectName = "WebBook";
            web.ChnName = "58小说";
            web.Url = "http://www.58xs.com/";
            web.SearchUrl = "http://book.58xs.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search runs on a separate subdomain under a book path, while Url keeps the www host
            // used for keyword derivation.
            web = new Web();
            web.WebId = 4630;
            web.ObjectName = "WebBook";
            web.ChnName = "89阅读网";
            web.Url = "http://www.89read.com/";
            web.SearchUrl = "http://u.89read.com/book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4640;
            web.ObjectName = "WebBook";
            web.ChnName = "就上中文";
            web.Url = "http://www.93zw.com/";
            web.SearchUrl = "http://www.93zw.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4650;
            web.ObjectName = "WebBook";
            web.ChnName = "久久读书人";
            web.Url = "http://www.99reader.cn/";
            web.SearchUrl = "http://www.99reader.cn/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search points to ShowBookList.aspx with a searchtext parameter rather than
            // Search.aspx with SearchKey.
            web = new Web();
            web.WebId = 4660;
            web.ObjectName = "WebBook";
            web.ChnName = "书阁网";
            web.Url = "http://www.bookgew.com/";
            web.SearchUrl = "http://www.bookgew.com/Book/ShowBookList.aspx?searchtext=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4670;
            web.ObjectName = "WebBook";
            web.ChnName = "纵横书海";
            web.Url = "http://www.dodbook.com/";
            web.SearchUrl = "http://www.dodbook.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl uses the SpiderBookNameU marker after fixed image.x and image.y
            // parameters, and the entry is marked both searchable and updatable.
            web = new Web();
            web.WebId = 4671;
            web.ObjectName = "WebBook";            
            web.ChnName = "小说世界网";
            web.Url = "http://www.novelworld.net/";
            web.SearchUrl = "http://www.novelworld.net/search.asp?image.x=26&image.y=14&so=SpiderBookNameU";
            web.CanSearch = true;
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            // The search script is search1.php rather than search.php.
            web = new Web();
            web.WebId = 4690;
            web.ObjectName = "WebBook";
            web.ChnName = "华夏书库";
            web.Url = "http://www.hxsk.net/";
            web.SearchUrl = "http://www.hxsk.net/modules/article/search1.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4700;
            web.ObjectName = "WebBook";
            web.ChnName = "金沙";
            web.Url = "http://www.jszw.net/";
            web.SearchUrl = "http://www.jszw.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4710;
            web.ObjectName = "WebBook";
            web.ChnName = "书道";
            web.Url = "http://www.shudao.net/";
            web.SearchUrl = "http://www.shudao.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4720;
            web.ObjectName = "WebBook";
            web.ChnName = "快眼123";
            web.Url = "http://www.kuaiyan123.com/";
            web.SearchUrl = "http://www.kuaiyan123.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Searchable and updatable modules/article entry with no selectors; the next entry has
            // the same shape.
            web = new Web();
            web.WebId = 4721;
            web.ObjectName = "WebBook";
            web.ChnName = "YY书屋";
            web.Url = "http://www.yytxt.com/";
            web.SearchUrl = "http://www.yytxt.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4722;
            web.ObjectName = "WebBook";           
            web.ChnName = "900号书屋";
            web.Url = "http://www.900hao.com/";
            web.SearchUrl = "http://www.900hao.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4730;
            web.ObjectName = "WebBook";
            web.ChnName = "东方小说阅读网";
            web.Url = "http://www.lnwow.com/";
            web.SearchUrl = "http://www.lnwow.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            // The only ChapterCollectionElement with no attribute predicate: .//ul matches every
            // ul descendant of the context node.
            web = new Web();
            web.WebId = 4731;
            web.ObjectName = "WebBook";         
            web.ChnName = "全本小说吧";           
            web.ChapterCollectionElement = ".//ul";
            web.Url = "http://www.qbxs8.com/";
            web.SearchUrl = "http://www.qbxs8.com/Book/Search.aspx?SeaButton.x=30&SeaButton.y=12&SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            // Uses the same BookText id selector as WebId 4613 for ChapterCollectionElement,
            // without a chapter-list selector.
            web = new Web();
            web.WebId = 4732;
            web.ObjectName = "WebBook";
            web.ChnName = "摘书网";
            web.ChapterCollectionElement = ".//div[@id='BookText']";
            web.Url = "http://www.zhaishu.com/";
            web.SearchUrl = "http://www.zhaishu.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            // ChapterCollectionElement selects the div whose id is list; WebId 4851 uses the same
            // selector.
            web = new Web();
            web.WebId = 4733;
            web.ObjectName = "WebBook";          
            web.ChnName = "言情皇朝";           
            web.ChapterCollectionElement = ".//div[@id='list']";
            web.Url = "http://www.yqhc.net/";
            web.SearchUrl = "http://www.yqhc.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The only entry whose ChaptersReplace uses EqualsBookUrl instead of NoReplace.
            // ChapterCollectionElement matches a td with class even.
            web = new Web();
            web.WebId = 4734;
            web.ObjectName = "WebBook";
            web.ChnName = "小言情小说网";           
            web.ChapterCollectionElement = ".//td[@class='even']";
            web.Url = "http://www.2yq.com/";
            web.SearchUrl = "http://www.2yq.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Sets both a chapter-collection selector (div by class) and a chapter-list selector
            // (span by class).
            web = new Web();
            web.WebId = 4735;
            web.ObjectName = "WebBook";          
            web.ChnName = "穿越小说吧";           
            web.ChapterCollectionElement = ".//div[@class='zjlist4']";
            web.ChapterListUrlElement = ".//span[@class='btopt']";
            web.Url = "http://www.sj131.com/";
            web.SearchUrl = "http://www.sj131.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Explicit KeyWord on a searchable and updatable entry; the next two entries follow
            // the same pattern.
            web = new Web();
            web.WebId = 4736;
            web.ObjectName = "WebBook";
            web.ChnName = "电子书屋";
            web.KeyWord = "txtwu";
            web.Url = "http://www.txtwu.net/";
            web.SearchUrl = "http://www.txtwu.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            web = new Web();
            web.WebId = 4737;
            web.ObjectName = "WebBook";
            web.ChnName = "52中文网";
            web.KeyWord = "52hyy";
            web.Url = "http://www.52hyy.net/";
            web.SearchUrl = "http://www.52hyy.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4738;
            web.ObjectName = "WebBook";
            web.ChnName = "都市文学";
            web.KeyWord = "dushiwenxue";
            web.Url = "http://www.dushiwenxue.com/";
            web.SearchUrl = "http://www.dushiwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.CanUpdate = true;
            web.CanSearch = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4740;
            web.ObjectName = "WebBook";
            web.ChnName = "名书楼";
            web.Url = "http://www.mingshulou.com/";
            web.SearchUrl = "http://www.mingshulou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4750;
            web.ObjectName = "WebBook";
            web.ChnName = "平凡文学";
            web.Url = "http://www.pfwx.com/";
            web.SearchUrl = "http://www.pfwx.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4760;
            web.ObjectName = "WebBook";
            web.ChnName = "热点文学网";
            web.Url = "http://www.rdnovel.com/";
            web.SearchUrl = "http://www.rdnovel.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search is on a different host from Url. The keyword loop derives from Url, so the
            // search host never affects KeyWord.
            web = new Web();
            web.WebId = 4770;
            web.ObjectName = "WebBook";
            web.ChnName = "书路文学";
            web.Url = "http://www.shulu.net/";
            web.SearchUrl = "http://www.shuluxs.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4780;
            web.ObjectName = "WebBook";
            web.ChnName = "吞噬小说网";
            web.Url = "http://www.tsxsw.com/";
            web.SearchUrl = "http://www.tsxsw.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4790;
            web.ObjectName = "WebBook";
            web.ChnName = "文学天地";
            web.Url = "http://www.wxsky.net/";
            web.SearchUrl = "http://www.wxsky.net/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The search script is ss.php under modules/article.
            web = new Web();
            web.WebId = 4800;
            web.ObjectName = "WebBook";
            web.ChnName = "小说庵";
            web.Url = "http://www.xiaoshuoan.com/";
            web.SearchUrl = "http://www.xiaoshuoan.com/modules/article/ss.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4810;
            web.ObjectName = "WebBook";
            web.ChnName = "下载楼";
            web.Url = "http://www.xiazailou.com/";
            web.SearchUrl = "http://www.xiazailou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4820;
            web.ObjectName = "WebBook";
            web.ChnName = "新飞库小说网";
            web.Url = "http://www.xinfeiku.com/";
            web.SearchUrl = "http://www.xinfeiku.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4830;
            web.ObjectName = "WebBook";
            web.ChnName = "寻书网";
            web.Url = "http://www.xunshu.org/";
            web.SearchUrl = "http://www.xunshu.org/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4840;
            web.ObjectName = "WebBook";          
            web.ChnName = "中国小说阅读网";
            web.Url = "http://www.zgbook.net/";
            web.SearchUrl = "http://www.zgbook.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4850;
            web.ObjectName = "WebBook";
            web.ChnName = "中文书库";
            web.Url = "http://www.zwsk.com/";
            web.SearchUrl = "http://www.zwsk.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // ChapterListUrlElement and BookImageElement hold the same XPath, so both select the
            // div whose id is fmimg.
            web = new Web();
            web.WebId = 4851;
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
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Sets BookImageElement to a p with class fmimage. SearchUrl has only the searchkey
            // parameter.
            web = new Web();
            web.WebId = 4852;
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
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4860;
            web.ObjectName = "WebBook";
            web.ChnName = "好书楼";
            web.Url = "http://www.haoshulou.com/";
            web.SearchUrl = "http://www.haoshulou.com/Book/Search.aspx?SearchKey=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The search script sits under an s directory rather than modules/article.
            web = new Web();
            web.WebId = 4870;
            web.ObjectName = "WebBook";
            web.ChnName = "秀才屋";
            web.Url = "http://www.xiucaiwu.com/";
            web.SearchUrl = "http://www.xiucaiwu.com/s/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search goes through pdnovel.php with the srchtxt parameter, the same form as WebId
            // 4015 with the parameters in a different order.
            web = new Web();
            web.WebId = 4880;
            web.ObjectName = "WebBook";
            web.ChnName = "爱阅览";
            web.Url = "http://www.aiyuelan.com/";
            web.SearchUrl = "http://www.aiyuelan.com/pdnovel.php?mod=search&ac=name&srchtxt=SpiderBookNameY&searchsubmit=yes";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // This Url has no www label and so only one dot: the derived KeyWord is the first
            // piece with the scheme attached. SearchUrl uses the www host but is not read during
            // derivation.
            web = new Web();
            web.WebId = 4890;
            web.ObjectName = "WebBook";
            web.ChnName = "天籁小说网";
            web.Url = "http://tlxsw.com/";
            web.SearchUrl = "http://www.tlxsw.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4910;
            web.ObjectName = "WebBook";
            web.ChnName = "97小说";
            web.Url = "http://www.97xs.net/";
            web.SearchUrl = "http://www.97xs.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // SearchUrl drops the www label that Url keeps. Derivation reads Url, whose three
            // pieces give the middle label.
            web = new Web();
            web.WebId = 4920;
            web.ObjectName = "WebBook";
            web.ChnName = "秋舞文学网";
            web.Url = "http://www.qiuwu.net/";
            web.SearchUrl = "http://qiuwu.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The Url is on a book subdomain, and search is an so.php script with type and
            // keywords parameters.
            web = new Web();
            web.WebId = 4930;
            web.ObjectName = "WebBook";
            web.ChnName = "读书宝书库";
            web.Url = "http://book.dushubao.com/";
            web.SearchUrl = "http://book.dushubao.com/so.php?type=1&keywords=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4940;
            web.ObjectName = "WebBook";
            web.ChnName = "读书宝书库";
            web.Url = "http://book.dushubao.com/";
            web.SearchUrl = "http://book.dushubao.com/so.php?type=1&keywords=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The explicit KeyWord contains a dot. A derived KeyWord never can, because the Url is
            // split on dots, so only an explicit assignment can produce a value like this.
            web = new Web();
            web.WebId = 4950;
            web.ObjectName = "WebBook";
            web.ChnName = "看书啦";
            web.KeyWord = "kanshu.la";
            web.Url = "http://www.kanshu.la/";
            web.SearchUrl = "http://www.kanshu.la/soso/?s=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4960;
            web.ObjectName = "WebBook";
            web.ChnName = "我爱小说网";
            web.Url = "http://www.waxs.info/";
            web.SearchUrl = "http://www.waxs.info/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4961;
            web.ObjectName = "WebBook";
            web.ChnName = "爱读屋";
            web.Url = "http://www.aiduw.com/";
            web.SearchUrl = "http://www.aiduw.com/modules/article/search.php?searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4962;
            web.ObjectName = "WebBook";
            web.ChnName = "小说阅读网";
            web.Url = "http://www.zwwx.com/";
            web.SearchUrl = "http://www.zwwx.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The host ends in a two-label country suffix. Splitting on dots would make the loop
            // pick the first suffix label instead of the site label, and the explicit KeyWord,
            // which itself contains a dot, avoids that.
            web = new Web();
            web.WebId = 4963;
            web.ObjectName = "WebBook";
            web.ChnName = "天天看书网";
            web.KeyWord = "qingxin.sh";
            web.Url = "http://www.qingxin.sh.cn/";
            web.SearchUrl = "http://www.qingxin.sh.cn/search.php?key=SpiderBookNameY&type=bookname";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4964;
            web.ObjectName = "WebBook";
            web.ChnName = "一起看小说网";
            web.Url = "http://www.17ki.com/";
            web.SearchUrl = "http://www.17ki.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4971;
            web.ObjectName = "WebBook";
            web.ChnName = "非凡书屋";
            web.Url = "http://www.94feifan.com/";
            web.SearchUrl = "http://www.94feifan.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4972;
            web.ObjectName = "WebBook";
            web.ChnName = "重要小说网";
            web.Url = "http://www.zybook.net/";
            web.SearchUrl = "http://www.zybook.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4973;
            web.ObjectName = "WebBook";
            web.ChnName = "小燕文学";
            web.Url = "http://www.xiaoyanwenxue.com/";
            web.SearchUrl = "http://www.xiaoyanwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4974;
            web.ObjectName = "WebBook";         
            web.ChnName = "小说领域";           
            web.Url = "http://www.xiaoshuo01.com/";            
            web.SearchUrl = "http://www.xiaoshuo01.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The search script is search99.php.
            web = new Web();
            web.WebId = 4975;
            web.ObjectName = "WebBook";          
            web.ChnName = "第五文学";           
            web.Url = "http://www.d5wx.com/";
            web.SearchUrl = "http://www.d5wx.com/modules/article/search99.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search is a search.asp page with a word parameter plus fixed m, s, x and y values.
            web = new Web();
            web.WebId = 4976;
            web.ObjectName = "WebBook";
            web.ChnName = "墨斋小说网";
            web.Url = "http://www.qsxiaoshuo.com/";
            web.SearchUrl = "http://www.qsxiaoshuo.com/search.asp?word=SpiderBookNameY&m=0&s=0&x=19&y=6";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);


            web = new Web();
            web.WebId = 4977;
            web.ObjectName = "WebBook";
            web.ChnName = "来回看小说";
            web.Url = "http://www.qsxiaoshuo.com/";
            web.SearchUrl = " http://www.laihuikan.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4978;
            web.ObjectName = "WebBook";
            web.ChnName = "一人读小说网";
            web.Url = "http://www.yirendu.com/";
            web.SearchUrl = "http://www.yirendu.com/search.html?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4979;
            web.ObjectName = "WebBook";
            web.ChnName = "君子堂";
            web.Url = "http://www.junzt.com/";
            web.SearchUrl = "http://www.junzt.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4980;
            web.ObjectName = "WebBook";
            web.ChnName = "sae天空";
            web.Url = "http://www.saesky.net/";
            web.SearchUrl = "http://www.saesky.net/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4981;
            web.ObjectName = "WebBook";
            web.ChnName = "读读窝";
            web.Url = "http://www.duduwo.com/";
            web.SearchUrl = "http://www.duduwo.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4982;
            web.ObjectName = "WebBook";
            web.ChnName = "523小说";
            web.Url = "http://www.523xs.com/";
            web.SearchUrl = "http://www.523xs.com/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4983;
            web.ObjectName = "WebBook";
            web.ChnName = "81文学";
            web.Url = "http://www.81wx.net/";
            web.SearchUrl = "http://www.81wx.net/modules/article/search.php?t=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search is a search.asp page with the marker in a searchlist parameter.
            web = new Web();
            web.WebId = 4984;
            web.ObjectName = "WebBook";
            web.ChnName = "零点书屋";
            web.Url = "http://www.0dsw.com/";
            web.SearchUrl = "http://www.0dsw.com/search.asp?searchlist=SpiderBookNameY&SearchClass=1";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // Search runs on a separate subdomain with a q parameter for the marker and an ie
            // parameter naming gb2312, stored verbatim.
            web = new Web();
            web.WebId = 4985;
            web.ObjectName = "WebBook";
            web.ChnName = "言情小说";
            web.Url = "http://www.yqxs.com/";
            web.SearchUrl = "http://so.yqxs.com/?q=SpiderBookNameY&ie=gb2312&searchnow.x=32&searchnow.y=15";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4986;
            web.ObjectName = "WebBook";
            web.ChnName = "猫咪书屋";
            web.Url = "http://www.maomibook.com/";
            web.SearchUrl = "http://www.maomibook.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4987;
            web.ObjectName = "WebBook";
            web.ChnName = "豆丁中文网";
            web.Url = "http://www.docin.net/";
            web.SearchUrl = "http://www.docin.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4987;
            web.ObjectName = "WebBook";
            web.ChnName = "酷文小说网";
            web.Url = "http://www.kuwen.net/";
            web.SearchUrl = "http://www.kuwen.net/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4988;
            web.ObjectName = "WebBook";
            web.ChnName = "要看书";
            web.Url = "http://www.1kanshu.com/";
            web.SearchUrl = "http://www.1kanshu.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4989;
            web.ObjectName = "WebBook";
            web.ChnName = "我的书楼网";
            web.Url = "http://www.myshulou.com/";
            web.SearchUrl = "http://www.myshulou.com/modules/article/search.php?searchkey=SpiderBookNameY&searchtype=articlename";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4990;
            web.ObjectName = "WebBook";
            web.ChnName = "优雅书馆";
            web.Url = "http://www.yyxspa.com/";
            web.SearchUrl = "http://www.yyxspa.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4991;
            web.ObjectName = "WebBook";
            web.ChnName = "虾米文学";
            web.Url = "http://www.xiamiwenxue.com/";
            web.SearchUrl = "http://www.xiamiwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4992;
            web.ObjectName = "WebBook";
            web.ChnName = "非常文学";
            web.Url = "http://www.feichangwenxue.com/";
            web.SearchUrl = "http://www.feichangwenxue.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4993;
            web.ObjectName = "WebBook";
            web.ChnName = "第一中文网";
            web.Url = "http://www.dyzww.com/";
            web.SearchUrl = "http://www.dyzww.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4994;
            web.ObjectName = "WebBook";
            web.ChnName = "全本小说网";
            web.Url = "http://www.quanben.com/";
            web.SearchUrl = "http://www.quanben.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // The Url is on a one-letter subdomain, so derivation picks the middle label. Search
            // goes to a listing path with t and k parameters.
            web = new Web();
            web.WebId = 4995;
            web.ObjectName = "WebBook";
            web.ChnName = "飞卢小说网";
            web.Url = "http://b.faloo.com/";
            web.SearchUrl = "http://b.faloo.com/l/0/1.html?t=1&k=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4996;
            web.ObjectName = "WebBook";
            web.ChnName = "QQ小说网";
            web.Url = "http://www.qq717.com/";
            web.SearchUrl = "http://www.qq717.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4998;
            web.ObjectName = "WebBook";
            web.ChnName = "五九小说网";
            web.Url = "http://www.59to.com/";
            web.SearchUrl = "http://www.59to.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 4999;
            web.ObjectName = "WebBook";
            web.ChnName = "97小说网";
            web.Url = "http://www.97book.cc/";
            web.SearchUrl = "http://www.97book.cc/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.CanUpdate = true;
            web.Type = WebType.MianFei;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            #region OnlyBaidu

            // Entries from here mostly carry WebType.OnlyBaidu and nothing beyond WebId,
            // ObjectName, ChnName and Url: no SearchUrl, no flags and no ChapertsReplace. The
            // region only groups source lines. Each entry's Type decides its kind, and some
            // entries inside the region are MianFei.
            web = new Web();
            web.WebId = 5010;
            web.ObjectName = "WebBook";
            web.ChnName = "哈哈文学网";
            web.Url = "http://www.hahawx.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5020;
            web.ObjectName = "WebBook";         
            web.ChnName = "哈哈文学网";           
            web.Url = "http://www.gd560.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // This Url has no www label and a single dot, so the final loop yields the
            // scheme-prefixed first piece as KeyWord.
            web = new Web();
            web.WebId = 5030;
            web.ObjectName = "WebBook";         
            web.ChnName = "绝对权力";           
            web.Url = "http://jueduiquanli.org/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5040;
            web.ObjectName = "WebBook";   
            web.ChnName = "疯狂中文网论坛";
            web.Url = "http://www.fkzww.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5040;
            web.ObjectName = "WebBook";        
            web.ChnName = "小说读一读";           
            web.Url = "http://www.duyidu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5050;
            web.ObjectName = "WebBook";           
            web.ChnName = "新奇点";           
            web.Url = "http://www.24novel.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5060;
            web.ObjectName = "WebBook";         
            web.ChnName = "清逸文学";           
            web.Url = "http://www.71wx.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5070;
            web.ObjectName = "WebBook";          
            web.ChnName = "豆豆小说阅读";           
            web.Url = "http://www.dddbbb.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5080;
            web.ObjectName = "WebBook";        
            web.ChnName = "牛bb文章网";           
            web.Url = "http://www.niubb.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5090;
            web.ObjectName = "WebBook";         
            web.ChnName = "万卷书屋";           
            web.Url = "http://www.wjxsw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // KeyWord is assigned after Url here. The order inside an entry does not change
            // derivation, because the keyword loop runs only after every entry has been added.
            web = new Web();
            web.WebId = 5100;
            web.ObjectName = "WebBook";        
            web.ChnName = "北京爱书";           
            web.Url = "http://www.bj-ibook.cn/";            
            web.KeyWord = "bj-ibook";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5110;
            web.ObjectName = "WebBook";            
            web.ChnName = "来书小说网";           
            web.Url = "http://www.laishu.com/";
            web.KeyWord = "laishu";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // This Url has no trailing slash. Splitting still gives three pieces, the last being
            // the bare suffix, so the derived KeyWord is the middle label just as with a slash.
            web = new Web();
            web.WebId = 5120;
            web.ObjectName = "WebBook";          
            web.ChnName = "课外书";           
            web.Url = "http://www.kewaishu.net";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5130;
            web.ObjectName = "WebBook";          
            web.ChnName = "奇书屋";           
            web.Url = "http://www.qishuwu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5140;
            web.ObjectName = "WebBook";         
            web.ChnName = "114中文网";           
            web.Url = "http://www.114zw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5150;
            web.ObjectName = "WebBook";        
            web.ChnName = "啃文书库";           
            web.Url = "http://www.kenwen.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5160;
            web.ObjectName = "WebBook";           
            web.ChnName = "800小说网";           
            web.Url = "http://www.800xiaoshuo.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Single-dot Url with an explicit KeyWord, so the loop does not derive a
            // scheme-prefixed value for this entry.
            web = new Web();
            web.WebId = 5170;
            web.ObjectName = "WebBook";        
            web.ChnName = "囧文";           
            web.Url = "http://jdxi.net/";
            web.KeyWord = "jdxi";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5180;
            web.ObjectName = "WebBook";            
            web.ChnName = "请看小说网";           
            web.Url = "http://www.qingkan.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5190;
            web.ObjectName = "WebBook";          
            web.ChnName = "吾读小说网";           
            web.Url = "http://www.56677.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5200;
            web.ObjectName = "WebBook";          
            web.ChnName = "gd560";           
            web.Url = "http://www.gd560.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5210;
            web.ObjectName = "WebBook";          
            web.ChnName = "小说52";           
            web.Url = "http://www.xs52.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5220;
            web.ObjectName = "WebBook";          
            web.ChnName = "梦轩阁";           
            web.Url = "http://www.38836.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5230;
            web.ObjectName = "WebBook";          
            web.ChnName = "天天中文";           
            web.Url = "http://www.ttzw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5240;
            web.ObjectName = "WebBook";           
            web.ChnName = "小说阅读网";           
            web.Url = "http://www.obooko.cn/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5250;
            web.ObjectName = "WebBook";         
            web.ChnName = "一起阅";           
            web.Url = "http://www.17yue.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5260;
            web.ObjectName = "WebBook";          
            web.ChnName = "想看就来";           
            web.Url = "http://www.xk9l.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5270;
            web.ObjectName = "WebBook";         
            web.ChnName = "第五中文网";           
            web.Url = "http://www.d5zw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5280;
            web.ObjectName = "WebBook";           
            web.ChnName = "天天中文网";           
            web.Url = "http://www.360118.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Typed MianFei although it sits among OnlyBaidu entries. It is configured like the
            // searchable entries above, with a table selector matched by class.
            web = new Web();
            web.WebId = 5281;
            web.ObjectName = "WebBook";         
            web.ChnName = "天天书吧";          
            web.Url = "http://www.ttshu8.com/";
            web.SearchUrl = "http://www.ttshu8.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//table[@class='acss']";
            web.CanSearch = true;
            web.CanUpdate = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            // OnlyBaidu entry that still sets ChapterTxtFileElement, a p whose align attribute
            // equals left.
            web = new Web();
            web.WebId = 5290;
            web.ObjectName = "WebBook";
            web.ChnName = "零点书屋";
            web.Url = "http://www.02345.com/";
            web.ChapterTxtFileElement = ".//p[@align='left']";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // OnlyBaidu entry with a DefaultImageChapterPath selecting a font element by id.
            web = new Web();
            web.WebId = 5300;
            web.ObjectName = "WebBook";
            web.ChnName = "天天书屋";
            web.Url = "http://www.ttshu.com/";
            web.DefaultImageChapterPath = ".//font[@id='253']";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5310;
            web.ObjectName = "WebBook";
            web.ChnName = "大家读";
            web.Url = "http://www.dajiadu.net";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5320;
            web.ObjectName = "WebBook";
            web.ChnName = "才子阁";
            web.Url = "http://www.caizige.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5330;
            web.ObjectName = "WebBook";
            web.ChnName = "追客小说";
            web.Url = "http://book.zhuike.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Single-dot Url, so the derived KeyWord keeps the scheme prefix on the first piece.
            web = new Web();
            web.WebId = 5330;
            web.ObjectName = "WebBook";
            web.ChnName = "百书楼";
            web.Url = "http://baishulou.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5340;
            web.ObjectName = "WebBook";
            web.ChnName = "百书斋";
            web.Url = "http://www.baishuzhai.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5350;
            web.ObjectName = "WebBook";
            web.ChnName = "900号书屋";
            web.Url = "http://www.900hao.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5360;
            web.ObjectName = "WebBook";
            web.ChnName = "搜客文学";
            web.Url = "http://www.skxsw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5370;
            web.ObjectName = "WebBook";
            web.ChnName = "读读看小说网";
            web.Url = "http://www.dukankan.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5380;
            web.ObjectName = "WebBook";
            web.ChnName = "一流小说";
            web.Url = "http://www.1lxs.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5390;
            web.ObjectName = "WebBook";
            web.ChnName = "梦雨轩";
            web.Url = "http://www.mengyuxuan.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5400;
            web.ObjectName = "WebBook";
            web.ChnName = "笔趣阁";
            web.Url = "http://www.biquge.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5410;
            web.ObjectName = "WebBook";
            web.ChnName = "叶子悠悠";
            web.Url = "http://www.yzuu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            // This Url has no www label, so the single dot yields a two-piece split and a
            // scheme-prefixed derived KeyWord.
            web = new Web();
            web.WebId = 5420;
            web.ObjectName = "WebBook";
            web.ChnName = "原点小说";
            web.Url = "http://ydnovel.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // The Url is on a read subdomain; its three pieces give the middle label as the
            // derived KeyWord.
            web = new Web();
            web.WebId = 5430;
            web.ObjectName = "WebBook";
            web.ChnName = "原点小说";
            web.Url = "http://read.5ccc.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5440;
            web.ObjectName = "WebBook";
            web.ChnName = "看书塔";
            web.Url = "http://www.kst8.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5450;
            web.ObjectName = "WebBook";
            web.ChnName = "寻书网";
            web.Url = "http://www.xunshu.org/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            // Two-letter subdomain host; derivation picks the middle of the three pieces.
            web = new Web();
            web.WebId = 5460;
            web.ObjectName = "WebBook";
            web.ChnName = "黄金屋中文";
            web.Url = "http://tw.hjwzw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5470;
            web.ObjectName = "WebBook";
            web.ChnName = "开心文学";
            web.Url = "http://www.kxwxw.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5480;
            web.ObjectName = "WebBook";
            web.ChnName = "最好看小说网";
            web.Url = "http://www.zuihaokan.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5480;
            web.ObjectName = "WebBook";
            web.ChnName = "草根看书网";
            web.Url = "http://www.cgshoping.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // The explicit KeyWord does not match the middle label of this Url. The loop keeps it
            // because it is non-empty.
            web = new Web();
            web.WebId = 5490;
            web.ObjectName = "WebBook";
            web.ChnName = "秋舞文学网";
            web.Url = "http://www.qiuwu.net/";
            web.Type = WebType.OnlyBaidu;
            web.KeyWord = "fengwu";
            webs.Add(web);


            web = new Web();
            web.WebId = 5500;
            web.ObjectName = "WebBook";
            web.ChnName = "极速中文网";
            web.Url = "http://www.jisuzw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5510;
            web.ObjectName = "WebBook";
            web.ChnName = "万卷书屋";
            web.Url = "http://www.wanjuanshuwu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Single-dot Url; the derived KeyWord is the first piece with the scheme attached.
            web = new Web();
            web.WebId = 5520;
            web.ObjectName = "WebBook";
            web.ChnName = "孔子文学";
            web.Url = "http://kzwx.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5530;
            web.ObjectName = "WebBook";
            web.ChnName = "5星天书网";
            web.Url = "http://www.5xts.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5540;
            web.ObjectName = "WebBook";
            web.ChnName = "老书迷小说";
            web.Url = "http://www.laoshumi.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5550;
            web.ObjectName = "WebBook";
            web.ChnName = "完结小说网";
            web.Url = "http://www.endtxt.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5560;
            web.ObjectName = "WebBook";
            web.ChnName = "800中文";
            web.Url = "http://www.800zw.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5570;
            web.ObjectName = "WebBook";
            web.ChnName = "7z小说";
            web.Url = "http://www.7zbook.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5580;
            web.ObjectName = "WebBook";
            web.ChnName = "落伍文学";
            web.Url = "http://www.65uu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5590;
            web.ObjectName = "WebBook";
            web.ChnName = "牛文小说网";
            web.Url = "http://www.nv001.cn/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5600;
            web.ObjectName = "WebBook";
            web.ChnName = "逆龙道中文";
            web.Url = "http://www.nilongdao.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5610;
            web.ObjectName = "WebBook";
            web.ChnName = "文学屋";
            web.Url = "http://www.wenxuewu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5620;
            web.ObjectName = "WebBook";
            web.ChnName = "书客居";
            web.Url = "http://www.shukeju.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5630;
            web.ObjectName = "WebBook";
            web.ChnName = "云霄阁";
            web.Url = "http://www.yxgsk.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5640;
            web.ObjectName = "WebBook";
            web.ChnName = "爱玲书院";
            web.Url = "http://www.ailing.cc/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5650;
            web.ObjectName = "WebBook";
            web.ChnName = "免费小说吧";
            web.Url = "http://www.xsb.cc/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5670;
            web.ObjectName = "WebBook";
            web.ChnName = "看书啦";
            web.Url = "http://www.kanshula.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // This Url has no www label, so it has a single dot and a scheme-prefixed derived
            // KeyWord.
            web = new Web();
            web.WebId = 5680;
            web.ObjectName = "WebBook";
            web.ChnName = "83k小说网";
            web.Url = "http://83kxs.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5690;
            web.ObjectName = "WebBook";         
            web.ChnName = "七星书院";           
            web.Url = "http://www.7xsy.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5700;
            web.ObjectName = "WebBook";          
            web.ChnName = "第二中文网";           
            web.Url = "http://www.u151.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);


            web = new Web();
            web.WebId = 5700;
            web.ObjectName = "WebBook";           
            web.ChnName = "阿里吧小说";           
            web.Url = "http://www.alitxt.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5710;
            web.ObjectName = "WebBook";           
            web.ChnName = "u8小说";           
            web.Url = "http://www.u8xs.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5720;
            web.ObjectName = "WebBook";           
            web.ChnName = "书书网";           
            web.Url = "http://www.shushuw.cn/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Single-dot Url, giving a two-piece split in the final loop.
            web = new Web();
            web.WebId = 5730;
            web.ObjectName = "WebBook";           
            web.ChnName = "哈十八";           
            web.Url = "http://ha18.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Single-dot Url; derivation takes the first of two pieces.
            web = new Web();
            web.WebId = 5740;
            web.ObjectName = "WebBook";          
            web.ChnName = "铁书网";           
            web.Url = "http://tieshu.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5750;
            web.ObjectName = "WebBook";          
            web.ChnName = "99k小说";           
            web.Url = "http://www.99kxs.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5760;
            web.ObjectName = "WebBook";           
            web.ChnName = "成都小说网";           
            web.Url = "http://www.book028.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // Typed MianFei inside the OnlyBaidu region, with a div selector matched by class and
            // both CanSearch and CanUpdate.
            web = new Web();
            web.WebId = 5780;
            web.ObjectName = "WebBook";          
            web.ChnName = "书馆中文网";           
            web.Url = "http://www.sgzww.com/";
            web.SearchUrl = "http://www.sgzww.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei;
            web.ChapterCollectionElement = ".//div[@class='book_article_texttable']";
            web.CanSearch = true;
            web.CanUpdate = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);

            web = new Web();
            web.WebId = 5790;
            web.ObjectName = "WebBook";
            web.ChnName = "比基尼小说";
            web.Url = "http://www.binishop.cn/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // OnlyBaidu entry that still has a SearchUrl, assigned before Url, with the marker in
            // an S parameter.
            web = new Web();
            web.WebId = 5800;
            web.ObjectName = "WebBook";
            web.ChnName = "猪八戒小说网";
            web.SearchUrl = "http://www.zs8080.com/search.asp?S=SpiderBookNameY";
            web.Url = "http://www.zs8080.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5810;
            web.ObjectName = "WebBook";
            web.ChnName = "扯蛋小说网";
            web.Url = "http://www.benniaow.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5820;
            web.ObjectName = "WebBook";
            web.ChnName = "快书网";
            web.Url = "http://www.kuaishu.org/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5830;
            web.ObjectName = "WebBook";
            web.ChnName = "异界小说网";
            web.Url = "http://www.1j3.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5840;
            web.ObjectName = "WebBook";
            web.ChnName = "悠悠中文";
            web.Url = "http://www.uuzw.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5850;
            web.ObjectName = "WebBook";
            web.ChnName = "E3小说";
            web.Url = "http://www.e3ghk.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5860;
            web.ObjectName = "WebBook";
            web.ChnName = "望书阁";
            web.Url = "http://www.wangshuge.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5870;
            web.ObjectName = "WebBook";
            web.ChnName = "my书吧";
            web.Url = "http://www.mybooks8.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5880;
            web.ObjectName = "WebBook";
            web.ChnName = "悦读小说";
            web.Url = "http://www.yueduxs.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5890;
            web.ObjectName = "WebBook";
            web.ChnName = "520小说";
            web.Url = "http://www.5200xs.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5900;
            web.ObjectName = "WebBook";
            web.ChnName = "歪歪小说网";
            web.Url = "http://www.yyshu8.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // This Url has no www label and a single dot, so the derived KeyWord is the
            // scheme-prefixed first piece.
            web = new Web();
            web.WebId = 5900;
            web.ObjectName = "WebBook";
            web.ChnName = "奇谭中文网";
            web.Url = "http://yyqitan.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5900;
            web.ObjectName = "WebBook";
            web.ChnName = "枫林小说网";
            web.Url = "http://www.chuxingyi.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5901;
            web.ObjectName = "WebBook";
            web.ChnName = "小说520";
            web.Url = "http://www.xiaoshuo520.info/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5902;
            web.ObjectName = "WebBook";
            web.ChnName = "小说导航";
            web.Url = "http://www.waok.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // OnlyBaidu entry that carries a Search.aspx SearchUrl but no flags or
            // ChapertsReplace.
            web = new Web();
            web.WebId = 5903;
            web.ObjectName = "WebBook";
            web.ChnName = "八戒中文网";
            web.Url = "http://www.8jzw.com/";
            web.SearchUrl = "http://www.8jzw.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5904;
            web.ObjectName = "WebBook";
            web.ChnName = "檀书香";
            web.Url = "http://www.tanxshu.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5905;
            web.ObjectName = "WebBook";
            web.ChnName = "追新小说";
            web.Url = "http://www.bookzx.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5906;
            web.ObjectName = "WebBook";
            web.ChnName = "小说阅读网";
            web.Url = "http://www.mfxsyd.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5907;
            web.ObjectName = "WebBook";
            web.ChnName = "看中文网";
            web.Url = "http://www.kanzww.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5908;
            web.ObjectName = "WebBook";
            web.ChnName = "冰火小说";
            web.Url = "http://www.binhuo.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5908;
            web.ObjectName = "WebBook";
            web.ChnName = "大文学";
            web.Url = "http://www.dawenxue.net/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5908;
            web.ObjectName = "WebBook";
            web.ChnName = "花魁小说坊";
            web.Url = "http://www.hkxs8.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5908;
            web.ObjectName = "WebBook";
            web.ChnName = "疯狂看小说";
            web.Url = "http://www.fkkxs.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5908;
            web.ObjectName = "WebBook";
            web.ChnName = "乐读窝";
            web.Url = "http://www.leduwo.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            web = new Web();
            web.WebId = 5909;
            web.ObjectName = "WebBook";
            web.ChnName = "玲珑书库";
            web.Url = "http://www.06sk.com/";
            web.Type = WebType.OnlyBaidu;
            webs.Add(web);

            // The host starts with a subdomain label, so derivation would pick the middle label.
            // The explicit KeyWord is the subdomain label instead, and the loop keeps it because
            // it is non-empty.
            web = new Web();
            web.WebId = 5910;
            web.ObjectName = "WebBook";
            web.ChnName = "爬书网";
            web.Url = "http://big5.pashuw.com/";
            web.Type = WebType.OnlyBaidu;
            web.KeyWord = "big5";
            webs.Add(web);

            // Last entry: the only OnlyBaidu entry given CanUpdate or a ChaptersReplace. It shares
            // KeyWord and Url with the MianFei entry WebId 4330.
            web = new Web();
            web.WebId = 5920;
            web.ObjectName = "WebBook";
            web.KeyWord = "geiliwx";
            web.ChnName = "给力文学网";
            web.Url = "http://www.geiliwx.com/";
            web.Type = WebType.OnlyBaidu;
            web.CanUpdate = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web.ChapertsReplace = chaptersReplace;
            webs.Add(web);
            #endregion

            // Runs once, after every entry is in the list, so it sees each entry no matter where
            // its KeyWord was set. Only entries whose KeyWord has length zero are changed, and
            // KeyWord must not be null here because Length is read without a check.
            for (int i = 0; i < webs.Count; i++)
            {
                if (webs[i].KeyWord.Length <= 0)
                {
                    string[] urls = webs[i].Url.Split('.');
                    // ToLower applies only to derived values. Explicit KeyWord values are saved
                    // exactly as written, mixed case included.
                    webs[i].KeyWord = urls[urls.Length - 2].ToLower();
                }
            }

            // Saves to the same path LoadSysUpdateWebCollection reads. That loader parses the file
            // with JsonConvert into a WebCollection, so the round trip works only if
            // ObjectUtils.Save writes JSON of that shape in an encoding that Encoding.Default
            // reads back.
            ObjectUtils.Save(webs, SysConfigure.BookDirectory + "SysUpdateCollection.sws");         
        }


       
    }
}
