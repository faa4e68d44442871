using System.Collections.Generic;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// One site crawler contract. DownloadBooks, DownloadChapter and DownloadBookDetail write to
    /// the database, as their own comments say, so calling them has side effects beyond the
    /// returned value. Search, GetPage and DownloadChapters carry no such note. GetPage has two
    /// overloads: one locates a listing page by category name and page index, and the other builds
    /// it from an already loaded HTML document and the paging link that was clicked.
    /// </summary>
    public interface IBookSpider
    {
        /// <summary>
        /// 搜索图书(获取图书结果)
        /// </summary>
        /// <param name="web">网页对象</param>
        /// <param name="bookName">图书名</param>
        /// <returns></returns>
        BookCollection Search(Web web, string bookName);

        /// <summary>
        /// 下载图书(本方法保存数据到数据库)
        /// </summary>
        /// <param name="page">正在下载的页面对象</param>
        BookCollection DownloadBooks(Page page);

        /// <summary>
        /// 下载页面
        /// </summary>
        Page DownloadPage();

        /// <summary>
        /// 获取相应的页面
        /// </summary>
        /// <param name="web">网页对象</param>
        /// <param name="typeName">分类名称</param>
        /// <param name="pageIndex">页面数</param>
        /// <returns></returns>
        Page GetPage(Web web, string typeName, int pageIndex);

        /// <summary>
        /// 获取相应的页面
        /// </summary>
        /// <param name="web">网站对象</param>
        /// <param name="doc">HTML文档</param>
        /// <param name="SourceUrl">点击的页码的连接地址</param>
        /// <returns></returns>
        Page GetPage(Web web, HtmlAgilityPack.HtmlDocument doc, string SourceUrl);

        /// <summary>
        /// 下载页面集合
        /// </summary>
        /// <param name="downloadBookType">图书数量类型</param>
        /// <returns></returns>
        List<Page> DownloadPages(BookCountType downloadBookType);

        /// <summary>
        /// 根据分页规则获取分页Url
        /// </summary>
        /// <param name="pageNumber">页面数量</param>
        /// <param name="sourceUrl">原地址</param>
        /// <returns></returns>
        string GetPagerUrl(string pageNumber, string sourceUrl);

        /// <summary>
        /// 重新加载图书类型Url
        /// </summary>
        /// <param name="web">网站对象</param>
        void ReloadLibraryTopUrl(TopType top, Web web);

        /// <summary>
        /// 加载图书类型
        /// </summary>
        /// <param name="web">网站对象</param>
        /// <param name="doc">HTML文档对象</param>
        /// <param name="sourceUrl">原地址</param>
        void LoadLibraryTopUrl(Web web, HtmlAgilityPack.HtmlDocument doc, string sourceUrl);

        /// <summary>
        /// 下载图书章节
        /// </summary>
        /// <param name="book">图书对象</param>
        /// <returns></returns>
        ChapterCollection DownloadChapters(Entity.Book book);

        /// <summary>
        /// 下载章节内容(本方法保存数据到数据库)
        /// </summary>
        /// <param name="chapter">章节对象</param>
        /// <param name="web">网站对象</param>
        /// <returns></returns>
        bool DownloadChapter(Chapter chapter, Web web);

        /// <summary>
        /// 下载图书详细信息并更新数据库(本方法保存数据到数据库)
        /// </summary>
        /// <param name="book">图书对象</param>
        bool DownloadBookDetail(Entity.Book book);
    }

    /// <summary>
    /// 搜索其它书源网站
    /// </summary>
    public interface ISearchWeb
    {
        /// <summary>
        /// Looks for the given book's chapters on other source sites. If pn is omitted, the value 0
        /// is compiled into the calling code, so changing this default only takes effect after
        /// callers are recompiled.
        /// </summary>
        ChapterCollection Search(Entity.Book book, Chapter chapter, int pn = 0);
    }
}
