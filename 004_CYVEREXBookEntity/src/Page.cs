/*
 * Holds the state of one downloaded listing page: its URL, local storage path, the books found on
 * it, progress counters and a numeric pipeline status. The paging fields (Pagers, PageCount,
 * Begin, End) and CurrentBook carry JsonIgnore, so Newtonsoft.Json skips them. The book list,
 * counters, status and IsLoad are not marked. Save creates the page directory and writes the
 * serialized object to a file named from PageIndex. DownloadPageStatusText turns the status code
 * into its display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using CYVEREX.Utilities;
using System.IO;
using System.Xml.Serialization;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 下载网页实体类
    /// </summary>
    [Serializable]
    public class Page
    {
        public Page()
        {
            // The list exists from construction, so Books is non-null until a caller assigns null.
            _books = new BookCollection();
        }
        /// <summary>
        /// 这是页面的本地化名称, 也是页面的存储路径（目录结构）
        /// </summary>
        public string LocalHostPath { get; set; }

        /// <summary>
        /// 页面名称
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 网页连接
        /// </summary>
        public string PageUrl { get; set; }

        /// <summary>
        /// 书籍列表
        /// </summary>
        private List<Book> _books = null;
        public List<Book> Books
        {
            get
            {
                return _books;
            }
            set
            {
                _books = value;
            }
        }

        /// <summary>
        /// Nothing in this class changes the counter, so callers must keep it in step with the
        /// books they process.
        /// </summary>
        private int _downloadBookDetails = 0;
        /// <summary>
        /// 已下载书详细书目数
        /// </summary>
        public int DownloadBookDetailCount
        {
            get
            {
                return _downloadBookDetails;
            }
            set
            {
                _downloadBookDetails = value;
            }
        }

        private int _insertBooks = 0;
        /// <summary>
        /// 已插入数据库
        /// </summary>
        public int InsertBookDetailCount
        {
            get
            {
                return _insertBooks;
            }
            set
            {
                _insertBooks = value;
            }
        }

        /// <summary>
        /// 下载数据时间
        /// </summary>
        public DateTime DownloadDate { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _topType ="";
        public string TopType
        {
            get
            {
                return _topType;
            }
            set
            {
                _topType = value;
            }
        }

        /// <summary>
        /// A public field rather than a property; JsonIgnore still applies to it under
        /// Newtonsoft.Json.
        /// </summary>
        [JsonIgnore]
        public List<Pager> Pagers = new List<Pager>();

        private int _pageCount = 0;
        [JsonIgnore]
        public int PageCount
        {
            get
            {
                return _pageCount;
            }
            set
            {
                _pageCount = value;
            }
        }

        private int _begin = 0;
        [JsonIgnore]
        public int Begin
        {
            get
            {
                return _begin;
            }
            set
            {
                _begin = value;
            }
        }

        private int _end = 0;
        [JsonIgnore]
        public int End
        {
            get
            {
                return _end;
            }
            set
            {
                _end = value;
            }
        }

        /// <summary>
        /// Numbering starts at 1, and the value also forms the saved file name in Save.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex
        {
            get
            {
                return _pageIndex;
            }
            set
            {
                _pageIndex = value;
            }
        }

        /// <summary>
        /// Starts at -1, unknown, until a download stage records progress.
        /// </summary>
        private int _downloadPageStatus = -1;

        /// <summary>
        /// 页数（下载书记录）  0:下载页码  1:下载书详细信息  2:入库
        /// -1  未知
        ///  0  已下载页码
        ///  1  所有书详细信息已下载
        ///  2  所有书已入库
        /// -2  部分书籍未成功获取详细信息
        /// -3  部分书籍未成功入库
        /// </summary>
        public int DownloadPageStatus
        {
            get
            {
                return _downloadPageStatus;
            }
            set
            {
                _downloadPageStatus = value;
            }
        }

        public string DownloadPageStatusText()
        {
            // Code 3 also has its own text; codes outside -3 through 3 fall to the default, which
            // returns the string "-1" rather than a message.
            switch (DownloadPageStatus)
            { 
                case -3:
                    return "部分书籍未成功入库";
                case -2:
                    return "部分书籍未成功获取详细信息";
                case -1:
                    return "未知";
                case 0:
                    return "已下载页码";
                case 1:
                    return "所有书详细信息已下载";
                case 2:
                    return "所有书已入库";
                case 3:
                    return "所有书目录文件已下载";
                default:
                    return "-1";
            }
        }

        /// <summary>
        /// 是否加载书籍明细
        /// </summary>
        private bool isLoader;
        public bool IsLoad
        {
            get
            {
                return isLoader;
            }
            set
            {
                isLoader = value;
            }
        }

        /// <summary>
        /// 当前下载的书信息
        /// </summary>
        private Book currentBook;
        [JsonIgnore]
        public Book CurrentBook
        {
            get
            {
                return currentBook;
            }
            set
            {
                currentBook = value;
            }
        }
        #region public method
        /// <summary>
        /// 保存页面详细信息
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                string bookPageFullPath = this.LocalHostPath;

                // Creates the whole directory chain as needed and leaves an existing directory as
                // it is, so repeated saves do not fail here.
                DirectoryInfo df = Directory.CreateDirectory(bookPageFullPath);

                // The parts are joined by plain concatenation, so LocalHostPath must end with its
                // own separator; for example "data/list/" with PageIndex 3 gives "data/list/3"
                // followed by EntityConst.PageFileName.
                string pageFullPath = bookPageFullPath + this.PageIndex.ToString() + EntityConst.PageFileName;

                string str = ObjectUtils.ToJason(this);
                // Overwrites any earlier file for the same page index.
                File.WriteAllText(pageFullPath, str, Encoding.Default);
                return true;
            }
            catch (Exception )
            {
                // Failures in creating the directory, serializing or writing are reported only as
                // false, and the exception is discarded.
                return false;
            }
        }
        #endregion
    }
}
