/*
 * Supplies fixed endpoint addresses for a web service, a lazily built description of one source
 * website, and a list of ranking categories. The address fields are plain public static strings
 * that can be reassigned at run time. Yfzww builds its Web object on first access and returns the
 * same instance afterwards. GetTops returns a new list on each call, built in a fixed order with
 * header entries placed between the ranking entries.
 */
using System;
using System.Collections.Generic;

namespace CYVEREX.Book.Entity.MyWeb
{
    /// <summary>
    /// 我的网站常量
    /// </summary>
    public static class MyWebConst
    {
        #region 定义变量

        /// <summary>
        /// Cache behind the Yfzww property; it stays null until the property is first read.
        /// </summary>
        private static Web _yfzww = null;
        /// <summary>
        /// Top 库的url 地址
        /// </summary>
        public static string BaseTopLibraryUrl = "http://www.book-portal.example/HttpHandle/BookLibrary/LoadTopPage.ashx";
        /// <summary>
        /// 查询的url 地址
        /// </summary>
        public static string BaseSearchUrl = "http://www.book-portal.example/HttpHandle/SearchBook.ashx";
        /// <summary>
        /// 读取书籍详情的url 地址
        /// </summary>
        public static string BaseReadBookDetailUrl = "http://www.book-portal.example/HttpHandle/BookLibrary/LoadBook.ashx";

        /// <summary>
        /// 写书籍评论的url
        /// </summary>
        public static string BaseWriteBookCommentUrl = "http://www.book-portal.example/HttpHandle/BookLibrary/WriteBookComment.ashx";
        /// <summary>
        /// 注册用户的Url
        /// </summary>
        public static string BaseRegesiterUser = "http://www.book-portal.example/HttpHandle/BookUser/RegisterUser.ashx";
        /// <summary>
        /// 登录Url
        /// </summary>
        public static string BaseLoginUrl = "http://www.book-portal.example/HttpHandle/BookUser/Login.ashx";
        /// <summary>
        /// 升级的URL 地址
        /// </summary>
        public static string UpdateUrl = "http://www.book-portal.example/HttpHandle/Update/UpdateApp.ashx";

        /// <summary>
        /// 更新网站配置文件集合的地址
        /// </summary>
        public static string UpdateWebCollectionUrl = "http://www.book-portal.example/HttpHandle/Update/ConfigureFile/";
        /// <summary>
        /// 读取服务器上的网站配置文件集合
        /// </summary>
        public static string LoadWebCollection = "http://www.book-portal.example/HttpHandle/BookWeb/LoadWeb.ashx";
        #endregion

        /// <summary>
        /// 首发网站
        /// </summary>
        public static Web Yfzww
        {
            get {
                // After the first read, every later read returns this cached instance, so changes
                // a caller makes to it last for the rest of the process.
                if (_yfzww != null)
                    return _yfzww;
                else {
                    // WebId is 1 and Type is ShouFa; the three IsCustom flags are set true, TopUrl
                    // is left empty, and the two XPath strings select the element with id
                    // 'btnRead' and the ul with id 'chapterslist'.
                    _yfzww = new Web() { WebId = 1, ObjectName = "YfzwwWebBook", ChnName = "示例小说网", WebName = "yfzww", KeyWord = "yfzww", 
                    Type = WebType.ShouFa,Url = "http://www.novel-site.example",TopUrl = "",SearchUrl = "http://www.novel-site.example/s.html?searchkey=",
                    IsCustomSearch = true, IsCustomDownloadChapter = true, IsCustomDownloadPage = true, ChapterListUrlElement = ".//a[@id='btnRead']",
                    ChapterCollectionElement = ".//ul[@id='chapterslist']" };
                    return _yfzww;
                }
            }
        
        }

        /// <summary>
        /// 获取Top类型集合
        /// </summary>
        /// <returns></returns>
        public static List<TopType> GetTops()
        {
            // A fresh list is built on each call, so callers may change it without affecting later
            // calls.
            List<TopType> list = new List<TopType>();
            
            #region Top 排行榜

            TopType tt = new TopType();
            tt.Caption = "总排行榜";
            tt.Name = "TopAll";
            // Name is set before Url because the Url is built from it; for TopAll the result is
            // BaseTopLibraryUrl followed by '?OrderBy=TopAll'.
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "推荐排行榜";
            // Entries with IsGroup true get only a caption and no Name or Url; the entries after
            // one come before the next header in the list.
            tt.IsGroup = true;
            list.Add(tt);

            // Each of the six recommendation entries uses its Name as the OrderBy value in its
            // Url, following the same pattern as TopAll.
            tt = new TopType();
            tt.Caption = "资深读者推荐";
            tt.Name = "RecommendVipUser";
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "评论专家推荐";
            tt.Name = "RecommendExpertUser";
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "作者推荐";
            tt.Name = "RecommendAuthorUser";
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "版主推荐";
            tt.Name = "RecommendModeratorUser";
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "普通读者推荐";
            tt.Name = "RecommendCommonUser";
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "合集推荐";
            tt.Name = "RecommendCollection";
            tt.Url = BaseTopLibraryUrl + "?OrderBy=" + tt.Name;
            list.Add(tt);
            
            // Second header, followed by the four reading entries.
            tt = new TopType();
            tt.IsGroup = true;
            tt.Caption = "阅读排行榜";
            list.Add(tt);
           
            tt = new TopType();
            tt.Caption = "今日阅读排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "本周阅读排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "本月阅读排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "总阅读排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            
            // Third and last header; the four download entries after it close the list.
            tt = new TopType();
            tt.Caption = "下载排行榜";
            tt.IsGroup = true;
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "今日下载排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "本周下载排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "本月下载排行榜";
            tt.Name = "DayRead";
            list.Add(tt);

            tt = new TopType();
            tt.Caption = "总下载排行榜";
            tt.Name = "DayRead";
            list.Add(tt);
            #endregion
            // The list always holds 18 entries: three headers and fifteen ranking entries, with
            // TopAll first and ahead of any header.
            return list;
        }
    }
}
