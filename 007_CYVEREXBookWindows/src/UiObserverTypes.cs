/*
 * Shared types for the book windows. They include the observer contract that receives UI messages
 * and enums naming message kinds, download options, command buttons, read-date filters and chapter
 * image states. There is also a delegate that carries a book together with the type of button
 * pressed.
 */
using System.Windows.Forms;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 这个类是整个系统通信的桥梁，所有的更新，以及UI部分的刷新部分都通过这个类来进行操作。
    /// </summary>
    public interface IUiObserver
    {
        /// <summary>
        /// Implementers receive every message through this single method and decide what to do from
        /// its contents.
        /// </summary>
        void Refresh(UiMessage Value);
    }

    /// <summary>
    /// Values are explicit integers, so any stored or switched-on number stays valid only while
    /// these assignments are kept.
    /// </summary>
    public enum UiMessageObjectType
    {
        // 网站集合对象连接字符串
        Webs = 0,

        // 配置网站表格项
        ConfigureWebTableItem = 1,

        // 配置下载表格项
        ConfigureDownloadItem = 2,

        // 下载配置项
        DownloadConfigure = 3,

        // 全屏幕
        FullScreen = 4,

        // 阅读图书
        ReadBook = 5,

        // 阅读图书索引
        ReadBookIndex = 6,

        // 查询图书
        SearchBook = 7,

        //下载图书
        DownloadBook=8,

        // 添加图书
        AppendBookToTree=9,

        // 删除当前图书
        DeleteCurrentBook = 10,

        // 标志已经成功的注册了用户
        SuccessRegisterUser=11,

        // 导出文本方式
        ExportTxt=12,

        //  扫描网站
        ScanWeb=13,

        // 加载可选网站
        LoadTopWeb = 14,

        // 阅读文件型YF书籍
        ReadYFBook=15,

        // 最小化
        MinSized=16
    }

    /// <summary>
    /// 下载书本的选项类型
    /// </summary>
    public enum DownloadBookOptionType
    {
        // 从网络下载书籍
        Download = 0,

        // 更新书籍
        Updated = 1,

        // 不执行任何操作
        None = 2
    }

    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum CommandType
    {
        // 添加图书
        AppendBook = 0,

        // 下载图书
        DownloadBook = 1,

        // 阅读图书
        ReadBook = 2,

        // 删除图书
        DeleteBook = 3
    }

    /// <summary>
    /// 选择读书的类型
    /// </summary>
    public enum SelectBookReadType
    {
        // 全部
        All = -100,

        // 今天
        Today = 0,

        // 昨天
        Yesterday = -1,

        // 前天
        TheDayBeforeYesterday = -2,

        // 更早以前
        MoreEarly = -30
    }

    /// <summary>
    /// Values run from 0 to 4 in the order listed, and any code that uses the number directly
    /// depends on that order.
    /// </summary>
    public enum BookChapterImage
    {

        /// <summary>
        /// 显示本地未下载的章节图片索引
        /// </summary>
        WaitDownload = 0,

        /// <summary>
        /// 显示本地已下载的章节图片索引
        /// </summary>
        Downloaded = 1,

        /// <summary>
        /// 显示本地已下载的已阅读章节图片索引
        /// </summary>
        Read = 2,

        /// <summary>
        /// 显示重下载的图片索引
        /// </summary>
        Refulsh = 3,

        /// <summary>
        /// 显示下载错误的图片索引
        /// </summary>
        Error = 4
    }

    /// <summary>
    /// Handlers receive the book a command applies to and which of the four CommandType actions was
    /// requested.
    /// </summary>
    public delegate void CommendEvent(Book.Entity.Book book,CommandType ButtonType);
}
