/*
 * Describes one book site: its identity and type, the addresses work starts from, the node
 * selectors used to parse its pages, switches for what the site supports, page limits and timing
 * figures, plus state filled in while the program runs. Every property is a plain field-backed
 * value with a default, so a site file read by LoadFromFile that lacks a field keeps that default:
 * empty strings, false switches, zero counts and null rules. Members marked JsonIgnore are neither
 * saved nor read; TypeNme, WebDirectory and WebWorkDirectory are computed from other fields, and
 * Tops and IsLoad come back as null and false after loading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 网站信息：一个站点的地址、解析规则和能力开关
    /// </summary>
    [Serializable]
    public class Web
    {
        #region 基本信息
        /// <summary>
        /// The search parser copies this number into Chapter.WebId for every hit on this site.
        /// </summary>
        private int _webId;
        /// <summary>
        /// 网站编号
        /// </summary>
        public int WebId
        {
            get { return _webId; }
            set { _webId = value; }
        }

        /// <summary>
        /// Also names the folder returned by WebDirectory, so renaming it moves that folder at
        /// once.
        /// </summary>
        private string _objectName = "";
        /// <summary>
        /// 解析类名（CYVEREX.Book.WebSpider 中的类）
        /// </summary>
        public string ObjectName
        {
            get { return _objectName; }
            set { _objectName = value; }
        }

        /// <summary>
        /// The search parser copies this name, not WebName, into a chapter's WebName.
        /// </summary>
        private string _chnName = "";
        /// <summary>
        /// 中文名称
        /// </summary>
        public string ChnName
        {
            get { return _chnName; }
            set { _chnName = value; }
        }

        private string _webName = "";
        /// <summary>
        /// 网站名称
        /// </summary>
        public string WebName
        {
            get { return _webName; }
            set { _webName = value; }
        }

        /// <summary>
        /// The search parser finds a site by exact, case-sensitive equality between this value and
        /// a lowercase host label, so it has to be that lowercase label alone, without dots.
        /// </summary>
        private string _keyWord = "";
        /// <summary>
        /// 网站关键字（匹配主机名），空时由站点列表按 Url 补上
        /// </summary>
        public string KeyWord
        {
            get { return _keyWord; }
            set { _keyWord = value; }
        }

        /// <summary>
        /// A new site, or a loaded one whose file has no type, defaults to ShouFa.
        /// </summary>
        private WebType _type = WebType.ShouFa;
        /// <summary>
        /// 网站类型
        /// </summary>
        public WebType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 网站类型的显示文本
        /// </summary>
        [JsonIgnore]
        public string TypeNme
        {
            // Display text only and never saved; an enum value with no case here shows as an empty
            // string.
            get
            {
                switch (_type)
                {
                    case WebType.ShouFa:
                        return "首发";
                    case WebType.Zonghe:
                        return "综合";
                    case WebType.WenXue:
                        return "文学";
                    case WebType.MianFei:
                        return "免费";
                    case WebType.OnlyBaidu:
                        return "只从百度";
                    case WebType.Boy:
                        return "男生";
                    case WebType.Girl:
                        return "女生";
                    case WebType.StopUpdate:
                        return "停止小说";
                    case WebType.StopUpdateDownload:
                        return "不在下载";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so until it is set it compares earlier than any real time.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.MinValue;
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { _lastUpdateTime = value; }
        }
        #endregion

        #region 地址
        /// <summary>
        /// Address fields start empty; none are checked or made absolute here, so relative or empty
        /// values are stored as given.
        /// </summary>
        private string _url = "";
        /// <summary>
        /// 首页地址
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        private string _topUrl = "";
        /// <summary>
        /// 排行榜地址
        /// </summary>
        public string TopUrl
        {
            get { return _topUrl; }
            set { _topUrl = value; }
        }

        private string _searchUrl = "";
        /// <summary>
        /// 搜索地址，书名位置用 SpiderBookNameY/U/R 表示
        /// </summary>
        public string SearchUrl
        {
            get { return _searchUrl; }
            set { _searchUrl = value; }
        }

        private string _libraryUrl = "";
        /// <summary>
        /// 书库地址
        /// </summary>
        public string LibraryUrl
        {
            get { return _libraryUrl; }
            set { _libraryUrl = value; }
        }

        private string _startUrl = "";
        /// <summary>
        /// 开始地址
        /// </summary>
        public string StartUrl
        {
            get { return _startUrl; }
            set { _startUrl = value; }
        }

        private string _downloadStartUrl = "";
        /// <summary>
        /// 整站下载的开始地址
        /// </summary>
        public string DownloadStartUrl
        {
            get { return _downloadStartUrl; }
            set { _downloadStartUrl = value; }
        }

        private string _updateUrl = "";
        /// <summary>
        /// 更新列表地址
        /// </summary>
        public string UpdateUrl
        {
            get { return _updateUrl; }
            set { _updateUrl = value; }
        }

        private string _containsTopKeyWord = "";
        /// <summary>
        /// 排行榜链接包含的关键字
        /// </summary>
        public string ContainsTopKeyWord
        {
            get { return _containsTopKeyWord; }
            set { _containsTopKeyWord = value; }
        }

        private string _containsLibraryKeyWord = "";
        /// <summary>
        /// 书库链接包含的关键字
        /// </summary>
        public string ContainsLibraryKeyWord
        {
            get { return _containsLibraryKeyWord; }
            set { _containsLibraryKeyWord = value; }
        }
        #endregion

        #region 解析节点
        /// <summary>
        /// Each selector below is stored as a plain string, empty by default, and is neither
        /// checked nor parsed here.
        /// </summary>
        private string _bookImageElement = "";
        /// <summary>
        /// 书封面节点
        /// </summary>
        public string BookImageElement
        {
            get { return _bookImageElement; }
            set { _bookImageElement = value; }
        }

        private string _chapterListUrlElement = "";
        /// <summary>
        /// 章节列表链接节点
        /// </summary>
        public string ChapterListUrlElement
        {
            get { return _chapterListUrlElement; }
            set { _chapterListUrlElement = value; }
        }

        private string _chapterCollectionElement = "";
        /// <summary>
        /// 章节列表节点
        /// </summary>
        public string ChapterCollectionElement
        {
            get { return _chapterCollectionElement; }
            set { _chapterCollectionElement = value; }
        }

        private string _chapterElement = "";
        /// <summary>
        /// 章节节点
        /// </summary>
        public string ChapterElement
        {
            get { return _chapterElement; }
            set { _chapterElement = value; }
        }

        private string _chapterTxtFileElement = "";
        /// <summary>
        /// 章节内容节点
        /// </summary>
        public string ChapterTxtFileElement
        {
            get { return _chapterTxtFileElement; }
            set { _chapterTxtFileElement = value; }
        }

        private string _chapterTxtFileScriptElement = "";
        /// <summary>
        /// 章节内容脚本节点
        /// </summary>
        public string ChapterTxtFileScriptElement
        {
            get { return _chapterTxtFileScriptElement; }
            set { _chapterTxtFileScriptElement = value; }
        }

        private string _defaultImageChapterPath = "";
        /// <summary>
        /// 图片章节节点
        /// </summary>
        public string DefaultImageChapterPath
        {
            get { return _defaultImageChapterPath; }
            set { _defaultImageChapterPath = value; }
        }

        private ChaptersReplace _chapertsReplace = null;
        /// <summary>
        /// 章节列表地址替换规则，未设置时为 null
        /// </summary>
        public ChaptersReplace ChapertsReplace
        {
            get { return _chapertsReplace; }
            set { _chapertsReplace = value; }
        }
        #endregion

        #region 能力
        /// <summary>
        /// Every capability switch below starts false, so a site has each one off unless its file
        /// turns it on.
        /// </summary>
        private bool _canSearch = false;
        public bool CanSearch
        {
            get { return _canSearch; }
            set { _canSearch = value; }
        }

        private bool _canTopBrowse = false;
        public bool CanTopBrowse
        {
            get { return _canTopBrowse; }
            set { _canTopBrowse = value; }
        }

        private bool _canDownloadWeb = false;
        public bool CanDownloadWeb
        {
            get { return _canDownloadWeb; }
            set { _canDownloadWeb = value; }
        }

        private bool _canLibraryBrowse = false;
        public bool CanLibraryBrowse
        {
            get { return _canLibraryBrowse; }
            set { _canLibraryBrowse = value; }
        }

        private bool _canUpdate = false;
        public bool CanUpdate
        {
            get { return _canUpdate; }
            set { _canUpdate = value; }
        }

        private bool _canDayHot = false;
        public bool CanDayHot
        {
            get { return _canDayHot; }
            set { _canDayHot = value; }
        }

        /// <summary>
        /// The IsCustom switches also start false and are saved with the site like the capability
        /// switches.
        /// </summary>
        private bool _isCustomSearch = false;
        public bool IsCustomSearch
        {
            get { return _isCustomSearch; }
            set { _isCustomSearch = value; }
        }

        private bool _isCustomDownloadPage = false;
        public bool IsCustomDownloadPage
        {
            get { return _isCustomDownloadPage; }
            set { _isCustomDownloadPage = value; }
        }

        private bool _isCustomDownloadTopPage = false;
        public bool IsCustomDownloadTopPage
        {
            get { return _isCustomDownloadTopPage; }
            set { _isCustomDownloadTopPage = value; }
        }

        private bool _isCustomDownloadChapter = false;
        public bool IsCustomDownloadChapter
        {
            get { return _isCustomDownloadChapter; }
            set { _isCustomDownloadChapter = value; }
        }

        private bool _isCustomDownloadChapterList = false;
        public bool IsCustomDownloadChapterList
        {
            get { return _isCustomDownloadChapterList; }
            set { _isCustomDownloadChapterList = value; }
        }

        private bool _isCustomPageColumn = false;
        public bool IsCustomPageColumn
        {
            get { return _isCustomPageColumn; }
            set { _isCustomPageColumn = value; }
        }

        private bool _isCustomerPageUrl = false;
        public bool IsCustomerPageUrl
        {
            get { return _isCustomerPageUrl; }
            set { _isCustomerPageUrl = value; }
        }
        #endregion

        #region 下载与评级
        /// <summary>
        /// Page counts start at zero; nothing here enforces a range, so any value, negative ones
        /// included, is stored as given.
        /// </summary>
        private int _maxPageCount = 0;
        /// <summary>
        /// 整站下载的最大页数
        /// </summary>
        public int MaxPageCount
        {
            get { return _maxPageCount; }
            set { _maxPageCount = value; }
        }

        private int _maxUpdatePageCount = 0;
        /// <summary>
        /// 更新列表的最大页数
        /// </summary>
        public int MaxUpdatePageCount
        {
            get { return _maxUpdatePageCount; }
            set { _maxUpdatePageCount = value; }
        }

        /// <summary>
        /// Saved with the site, unlike the run-time members marked JsonIgnore, so its value
        /// survives a restart.
        /// </summary>
        private int _currentDownloadPageIndex = 0;
        /// <summary>
        /// 整站下载已完成的页码，0 表示尚未开始
        /// </summary>
        public int CurrentDownloadPageIndex
        {
            get { return _currentDownloadPageIndex; }
            set { _currentDownloadPageIndex = value; }
        }

        /// <summary>
        /// The three timing figures start at zero and are saved as plain integers.
        /// </summary>
        private int _searchLevel = 0;
        /// <summary>
        /// 搜索用时（秒）
        /// </summary>
        public int SearchLevel
        {
            get { return _searchLevel; }
            set { _searchLevel = value; }
        }

        private int _speedLevel = 0;
        /// <summary>
        /// 排行榜用时（秒）
        /// </summary>
        public int SpeedLevel
        {
            get { return _speedLevel; }
            set { _speedLevel = value; }
        }

        private int _downloadWebLevel = 0;
        /// <summary>
        /// 下载用时（秒）
        /// </summary>
        public int DownloadWebLevel
        {
            get { return _downloadWebLevel; }
            set { _downloadWebLevel = value; }
        }
        #endregion

        #region 运行时
        private List<TopType> _tops = null;
        /// <summary>
        /// 排行榜/书库分类，null 表示尚未加载。
        /// Kept out of JSON: its pages hold books whose Web is this site, so a saved Book, Page or
        /// Web would otherwise refer back to itself.
        /// </summary>
        [JsonIgnore]
        public List<TopType> Tops
        {
            get { return _tops; }
            set { _tops = value; }
        }

        /// <summary>
        /// Unlike Tops this list is saved, so columns recognised once come back with the site.
        /// </summary>
        private List<BookAttribute> _bindColumnsTopType = null;
        /// <summary>
        /// 列表页的列，null 表示尚未识别
        /// </summary>
        public List<BookAttribute> BindColumnsTopType
        {
            get { return _bindColumnsTopType; }
            set { _bindColumnsTopType = value; }
        }

        private bool _isLoad = false;
        /// <summary>
        /// 是否选中加载（界面状态）
        /// </summary>
        [JsonIgnore]
        public bool IsLoad
        {
            get { return _isLoad; }
            set { _isLoad = value; }
        }

        /// <summary>
        /// 网站目录：程序目录下以解析类名命名的文件夹，与 BaseWeb 相同
        /// </summary>
        [JsonIgnore]
        public string WebDirectory
        {
            // Computed on every read and never saved, so it always follows the current ObjectName.
            get { return AppDomain.CurrentDomain.BaseDirectory + ObjectName + "\\"; }
        }

        /// <summary>
        /// 书库工作目录：程序目录下的 BookLibrary 文件夹，与 BaseWeb.WorkDirectory 相同
        /// </summary>
        [JsonIgnore]
        public string WebWorkDirectory
        {
            // Depends on nothing in the site, so every Web returns the same folder.
            get { return AppDomain.CurrentDomain.BaseDirectory + "BookLibrary\\"; }
        }
        #endregion

        /// <summary>
        /// 从文件加载网站信息，读取或解析失败返回 null
        /// </summary>
        public static Web LoadFromFile(string file)
        {
            // Any failure, such as a missing file, unreadable text or malformed JSON, returns null
            // instead of throwing, so callers have to check for null.
            try
            {
                // Read with Encoding.Default, so non-ASCII text loads intact only when the file
                // uses that same encoding or starts with a byte order mark, which ReadAllText
                // honours.
                string json = System.IO.File.ReadAllText(file, Encoding.Default);
                return JsonConvert.DeserializeObject<Web>(json);
            }
            catch
            {
                return null;
            }
        }
    }
}
