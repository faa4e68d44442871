/*
 * Builds, stores and lazily loads two fixed lists of book sites: one of literary sites and one of
 * general sites. Each list is kept as a ".sws" file in the configuration folder. Callers read a
 * list through its static property, which calls the matching Load method on first use. That method
 * writes the built-in defaults through the matching Write method when the file is missing, then
 * parses the file as JSON into a WebCollection. The result is cached in a static field for the
 * rest of the process, so later edits to the file are not picked up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVEREX.Utilities;
using Newtonsoft.Json;
using System.IO;

namespace CYVEREX.Book.Entity
{
    public class AppConfigure
    { 
       
    }

    /// <summary>
    /// 对应的配置信息
    /// </summary>
    public class WebSysCollection : List<Web>
    {


        /// <summary>
        ///获取文学配置
        /// </summary>
        static WebCollection _sysWenXueWebs = null;
        /// <summary>
        /// 获取综合配置文件
        /// </summary>
        static WebCollection _sysZongHeWebs = null;

        /// <summary>
        /// 加载文件配置
        /// </summary>
        public static WebCollection LoadSysWenXueWebCollection()
        {
            WebCollection webCollection = new WebCollection();

            // The path is the configuration folder plus a fixed file name. The default
            // BookDirectory already ends with a backslash, so plain concatenation puts the file
            // inside that folder.
            string filePath = SysConfigure.BookDirectory
                + "SysWenXueCollection"
                + ".sws";
            // A missing file is first recreated from the built-in defaults, so a first run gets a
            // usable list. An existing file is never overwritten here, so edits made to it are
            // kept.
            if (!File.Exists(filePath))
            {
                WriteSysWenXueWebs();
            }

            // The file is read with the system default code page and must hold JSON that fits
            // WebCollection. A parse error is not caught, so it propagates out of this method and
            // out of the property getter that called it.
            string json = File.ReadAllText(filePath, Encoding.Default);
            webCollection = JsonConvert.DeserializeObject<WebCollection>(json);
            return webCollection;
        }

        /// <summary>
        /// 加载文件配置
        /// </summary>
        public static WebCollection LoadSysZongHeWebCollection()
        {
            WebCollection webCollection = new WebCollection();

            string filePath = SysConfigure.BookDirectory
                + "SysZongHeCollection"
                + ".sws";
            if (!File.Exists(filePath))
            {
                WriteSysZongHeWebs();
            }

            string json = File.ReadAllText(filePath, Encoding.Default);
            webCollection = JsonConvert.DeserializeObject<WebCollection>(json);
            return webCollection;
        }

        public static WebCollection SysWebWenxue
        {
            get
            {
                // The first call loads from disk and keeps the result. Every later call returns
                // that same instance, so changes a caller makes to the returned list are seen by
                // all later readers.
                if (_sysWenXueWebs == null)
                {
                    _sysWenXueWebs = LoadSysWenXueWebCollection();
                    return _sysWenXueWebs;
                }
                else
                {
                    return _sysWenXueWebs;
                }
            }
           
        }

        public static WebCollection SysWebZongHe
        {
            get
            {
                // Same lazy load and caching as SysWebWenxue, but with the general-site file and
                // its own cache field.
                if (_sysZongHeWebs == null)
                {
                    _sysZongHeWebs = LoadSysZongHeWebCollection();
                    return _sysZongHeWebs;
                }
                else
                {
                    return _sysZongHeWebs;
                }
            }
            
        }

        #region 系统默认的搜索站点（发生变更可到这里变更）
        /// <summary>
        /// 写入系统配置文件
        /// </summary>
        public static void WriteSysWenXueWebs()
        {
            // The default literary list is built in memory. Each site block creates a Web, sets
            // its URLs, capability flags and XPath selectors, attaches a chapter-link rule and
            // adds the Web to the list.
            WebCollection sysCollection = new WebCollection();
            ChaptersReplace chaptersReplace = new ChaptersReplace();//章节链接替换规则

            #region 凤凰文学

            Web cifeng = new Web();
            cifeng.WebId = 1040;//webid

            cifeng.ObjectName = "cifeng";

            cifeng.ChnName = "凤凰文学";
            cifeng.WebName = "cifeng";
            // KeyWord is set here, so the keyword fallback loop at the end of the method leaves
            // this entry unchanged.
            cifeng.KeyWord = "book.ifeng.com";//关键词
            cifeng.Type = WebType.WenXue;
            cifeng.Url = "http://book.ifeng.com/";
            cifeng.TopUrl = "http://v.book.ifeng.com/shuku.htm?yc=1&o_type=1&p=1";
            // The search URL is stored with a literal placeholder token in place of the book name
            // and is saved exactly as written.
            cifeng.SearchUrl = "http://v.book.ifeng.com/read/search.htm?s_type=1&key=SpiderBookNameU";
            cifeng.LibraryUrl = "http://v.book.ifeng.com/shuku.htm?yc=1&o_type=1&p=1";//首次下载全部下载页面

            cifeng.DownloadStartUrl = "http://v.book.ifeng.com/shuku.htm?yc=1&o_type=1&p=1";

            cifeng.StartUrl = "http://v.book.ifeng.com/read/shuku.htm";
            
            cifeng.ContainsTopKeyWord = "v.book.ifeng.com/shuku.htm?yc=1";
            cifeng.IsCustomDownloadPage = true;
            cifeng.IsCustomDownloadTopPage = true;
            cifeng.CanSearch = true;//能否搜索
            cifeng.CanTopBrowse = false;//top浏览
            cifeng.CanDownloadWeb = false;
            cifeng.CanLibraryBrowse = true;
            // Selectors are relative XPath expressions (leading .//) that match on the class
            // attribute. They only find an element whose markup has exactly this attribute value.
            cifeng.ChapterCollectionElement = @".//div[@class='book_neirong_left']";
            cifeng.BookImageElement = @".//div[@class='book_neirong_left_fm1']";

            cifeng.IsCustomDownloadChapter = true;
            // Each site gets a fresh ChaptersReplace. If one instance were shared, changing one
            // site's rule would also change the rule of every other site that holds the same
            // object.
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            cifeng.ChapertsReplace = chaptersReplace;
            sysCollection.Add(cifeng);
            #endregion

            #region 榕树下


            Web rongshuxia = new Web();
            rongshuxia.WebId = 1000;

            rongshuxia.ObjectName = "rongshuxia";

            rongshuxia.ChnName = "榕树下";
            rongshuxia.KeyWord = "rongshuxia";//关键词

            rongshuxia.IsCustomDownloadPage = true;
            rongshuxia.IsCustomPageColumn = true;
            rongshuxia.Type = WebType.WenXue;
            rongshuxia.Url = "http://www.rongshuxia.com/";
            rongshuxia.TopUrl = "http://www.rongshuxia.com/list/?cat=1&type=&status=&wnum=&char=&sort=allviews";
            rongshuxia.SearchUrl = "http://www.rongshuxia.com/search?keyword=SpiderBookNameY&channel=YUNCHENG";
            rongshuxia.LibraryUrl = "http://www.rongshuxia.com/list/?cat=1&type=&status=&wnum=&char=&sort=allviews";
            rongshuxia.DownloadStartUrl = "http://www.rongshuxia.com/list/?cat=1&type=&elite=&good=&wnum=&status=&char=&speid=&sort=allviews&page=1.html";
            rongshuxia.StartUrl = "http://www.rongshuxia.com/list/?";
            rongshuxia.IsCustomDownloadTopPage = true;//是否自定义topPage页面
            rongshuxia.ContainsTopKeyWord = "rongshuxia.com/list/?";
            rongshuxia.ContainsLibraryKeyWord = "rongshuxia.com/list/?";
            rongshuxia.CanLibraryBrowse = true;
            rongshuxia.CanSearch = true;
            // This is the only literary entry that enables top browsing and whole-site download;
            // the other three set both flags to false.
            rongshuxia.CanTopBrowse = true;
            rongshuxia.ChapterListUrlElement = @".//div[@class='coverPicture']";
            rongshuxia.ChapterCollectionElement = @".//div[@class='lists']";

          
            rongshuxia.CanDownloadWeb = true;



            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            chaptersReplace.MuchKeyWord = ".htm";
            chaptersReplace.ReplaceKeyWord = "/index.html";
            rongshuxia.ChapertsReplace = chaptersReplace;
            sysCollection.Add(rongshuxia);

            #endregion

            #region 矮番薯
            Web ifanshu = new Web();
            ifanshu.WebId = 1010;

            ifanshu.ObjectName = "ifanshu";

            ifanshu.ChnName = "矮番薯";
            ifanshu.KeyWord = "ifanshu";//关键词

            ifanshu.Type = WebType.WenXue;
            ifanshu.Url = "http://www.ifanshu.com/index.html";
            ifanshu.TopUrl = "http://www.ifanshu.com/book/index.html";
            ifanshu.SearchUrl = "http://www.ifanshu.com/search.php?q=SpiderBookNameU";
            ifanshu.LibraryUrl = "http://www.ifanshu.com/book/index.html";
            ifanshu.StartUrl = "http://www.ifanshu.com/book/index.html";
            ifanshu.ContainsTopKeyWord = "ifanshu.com/book/type";
            ifanshu.IsCustomDownloadPage = true;
            ifanshu.CanSearch = true;
            ifanshu.CanTopBrowse = false;
            ifanshu.CanDownloadWeb = false;
            ifanshu.CanLibraryBrowse = true;
            // @class= compares the whole attribute string. This selector therefore matches only an
            // element whose class attribute is exactly these names, in this order and with this
            // spacing.
            ifanshu.ChapterListUrlElement = ".//div[@class='booktxt2a box2_l lt mtop20']";
            ifanshu.BookImageElement = ".//div[@class='booktxt2 box2_l lt']";
            ifanshu.ChapterCollectionElement = ".//ul[@id='list']";
            ifanshu.ChapterElement = ".//div[@class='reviewtit2b box2_l lt mtop6']";
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            ifanshu.ChapertsReplace = chaptersReplace;
            sysCollection.Add(ifanshu);
            #endregion

            #region 云文学
            Web yunwenxue = new Web();
            yunwenxue.WebId = 1020;

            yunwenxue.ObjectName = "yunwenxue";

            yunwenxue.ChnName = "云文学";
            yunwenxue.KeyWord = "yunwenxue";//关键词

            yunwenxue.Type = WebType.WenXue;
            yunwenxue.Url = "http://www.yunwenxue.com/index.html";
            yunwenxue.TopUrl = "http://www.yunwenxue.com/index.php?r=books/index";
            yunwenxue.SearchUrl = "http://www.yunwenxue.com/index.php?r=books/index&skw=SpiderBookNameY";
            yunwenxue.LibraryUrl = "http://www.yunwenxue.com/index.php?r=books/index";
            yunwenxue.StartUrl = "http://www.yunwenxue.com/index.php?r=books/index";
            yunwenxue.IsCustomDownloadPage = true;
            yunwenxue.CanSearch = true;
            yunwenxue.CanTopBrowse = false;
            yunwenxue.CanDownloadWeb = false;
            yunwenxue.CanLibraryBrowse = true;
            yunwenxue.ChapterListUrlElement = ".//div[@class='d_menu']";
            yunwenxue.BookImageElement = @".//div[@class='b_pic']";
            yunwenxue.ChapterCollectionElement = @".//div[@class='panel_lst feed_bdr']";
            yunwenxue.ChapterElement = @".//div[@class='cont_txt']";
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            yunwenxue.ChapertsReplace = chaptersReplace;
            sysCollection.Add(yunwenxue);
            #endregion

            //生成对应的关键词-------
            for (int i = 0; i < sysCollection.Count; i++)
            {
                // Keyword fallback for entries with an empty KeyWord. The URL is split on dots and
                // the second-to-last piece is lower-cased and used as the keyword. Example: a URL
                // shaped like a.Site.b splits into "a", "Site" and "b", giving "site". A URL with
                // fewer than three pieces leaves the keyword empty.
                if (sysCollection[i].KeyWord.Length <= 0)
                {
                    string[] keys = sysCollection[i].Url.Split('.');
                    if (keys.Length >= 3)
                    {
                        sysCollection[i].KeyWord = keys[keys.Length - 2].ToLower();
                    }
                }

            }

            // This must be the same path that LoadSysWenXueWebCollection reads. If the two file
            // names differ, the loader writes one file and then tries to read a path that does not
            // exist.
            ObjectUtils.Save(sysCollection, SysConfigure.BookDirectory + "SysWenXueCollection" + ".sws");
        }

        /// <summary>
        /// 写入系统配置文件
        /// </summary>
        public static void WriteSysZongHeWebs()
        {
            // The general list is built the same way, with its own fresh ChaptersReplace for each
            // entry.
            WebCollection sysCollection = new WebCollection();

            ChaptersReplace chaptersReplace = new ChaptersReplace();//章节链接替换规则


            #region 360小说
            Web web360 = new Web();
            web360.WebId = 2000;//webid

            web360.Type = WebType.Zonghe;
            web360.ObjectName = "book360";
            web360.KeyWord = "xiaoshuo.360";
            web360.ChnName = "360小说";
            web360.Url = "http://xiaoshuo.360.cn/list?type=3";
            web360.TopUrl = "http://xiaoshuo.360.cn/list?type=3";
            // In the two WebType.Zonghe entries, ContainsTopKeyWord and ContainsLibraryKeyWord
            // hold XPath selectors, whereas the ifeng-style entries put URL fragments in
            // ContainsTopKeyWord. Code that reads these fields sees both forms.
            web360.ContainsTopKeyWord = @".//ul[@class='nav-views gclearfix']";//包括topwords
            web360.ContainsLibraryKeyWord = @".//div[@class='figure-horizontal figure-1']";

            web360.CanDayHot = true;
            web360.ChapterListUrlElement = ".//div[@id='view-all']";

            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            web360.ChapertsReplace = chaptersReplace;
            sysCollection.Add(web360);
            #endregion

            #region 综合凤凰原创

            Web yifeng = new Web();
            yifeng.WebId = 1050;//webid

            yifeng.ObjectName = "yifeng";
            yifeng.WebName = "yifeng";
            yifeng.ChnName = "凤凰原创";
            yifeng.KeyWord = "book.ifeng.com";//关键词
            yifeng.Type = WebType.WenXue;
            yifeng.Url = "http://v.book.ifeng.com/read/shuku.htm?yc=0&o_type=1";
            yifeng.TopUrl = "http://v.book.ifeng.com/shuku.htm?yc=0&f_cate=374&o_type=1&p=1";
            yifeng.SearchUrl = "http://v.book.ifeng.com/read/search.htm?s_type=1&key=SpiderBookNameU";
            yifeng.LibraryUrl = "http://v.book.ifeng.com/shuku.htm?yc=0&f_cate=374&o_type=1&p=1";
            yifeng.DownloadStartUrl = "http://v.book.ifeng.com/shuku.htm?yc=0&f_cate=374&o_type=1&p=1";
            yifeng.ContainsTopKeyWord = "v.book.ifeng.com/shuku.htm?yc=0";
            yifeng.StartUrl = "http://v.book.ifeng.com/read/shuku.htm?yc=0&o_type=1";
            yifeng.IsCustomDownloadPage = true;
            yifeng.IsCustomDownloadTopPage = true;
            yifeng.CanSearch = true;
            yifeng.CanTopBrowse = false;
            yifeng.CanDownloadWeb = false;
            yifeng.CanLibraryBrowse = true;
            yifeng.ChapterCollectionElement = @".//div[@class='book_neirong_left']";
            yifeng.BookImageElement = @".//div[@class='book_neirong_left_fm1']";

            yifeng.IsCustomDownloadChapter = true;
            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.EqualsBookUrl;
            yifeng.ChapertsReplace = chaptersReplace;
            sysCollection.Add(yifeng);
            #endregion

            #region sougou
            Web sougou = new Web();
            sougou.WebId = 2040;//webid

            sougou.Type = WebType.Zonghe;
            sougou.ObjectName = "sougou";
            sougou.KeyWord = "sougou";
            sougou.ChnName = "sougou小说";
            sougou.Url = "http://123.sogou.com/xiaoshuo/?cate=quanbu#xs_category";
            sougou.TopUrl = "http://123.sogou.com/xiaoshuo/c1/";
            sougou.CanDayHot = true;
            sougou.ContainsTopKeyWord = @".//div[@class='common_nav']";
            sougou.ContainsLibraryKeyWord = @".//li[@class='descr']";


            chaptersReplace = new ChaptersReplace();
            chaptersReplace.ReplaceFrom = ChaptersUrlReplaceType.NoReplace;
            sougou.ChapertsReplace = chaptersReplace;
            sysCollection.Add(sougou);

            #endregion
           

             
            //生成对应的关键词-------
            for (int i = 0; i < sysCollection.Count; i++)
            {
                // Same keyword fallback as in WriteSysWenXueWebs: the second-to-last dot-separated
                // piece of the URL, lower-cased, when at least three pieces exist.
                if (sysCollection[i].KeyWord.Length <= 0)
                {
                    string[] keys = sysCollection[i].Url.Split('.');
                    if (keys.Length >= 3)
                    {
                        sysCollection[i].KeyWord = keys[keys.Length - 2].ToLower();
                    }
                }

            }

            // This must match the file name read by LoadSysZongHeWebCollection, otherwise the
            // loader's read after writing the defaults finds no file.
            ObjectUtils.Save(sysCollection, SysConfigure.BookDirectory + "SysZongHeCollection" + ".sws");





        }


        #endregion
    }
}
