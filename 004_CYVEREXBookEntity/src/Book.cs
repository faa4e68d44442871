/*
 * Holds the descriptive, ranking and local-storage data for one book, mostly as plain properties
 * tagged with BookAttribute metadata (a caption, a visibility flag and, on many,
 * IsInsertDatabase). The chapter list is loaded lazily from a JSON file named "Chapters.chs" under
 * LocalHostPath the first time Chapters is read, and a private flag records whether that parse
 * failed so SaveChapters will not overwrite the file. Save writes the whole object as JSON to
 * "Book.bok" in the same folder, and SaveImage writes the cover image there and then calls Save so
 * the new path is persisted. FromDataRow fills properties by reflection, matching each column name
 * to a property name. Because file names are appended straight onto LocalHostPath, it needs a
 * trailing directory separator for the files to land inside the folder that the save methods
 * create.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 书的基本信息
    /// </summary>
    [Serializable]
    public class Book : BaseEntity
    {
        /// <summary>
        /// Backing fields for the ranking counters exposed in the review region below; they start
        /// at zero and nothing in this class changes them except their setters.
        /// </summary>
        private long _collection;
        private long _clickCount;
        private long _recommentCount;
        private long _bookLevel;
        /// <summary>
        /// Stays null until Chapters is first read or assigned; the Chapters getter treats null as
        /// "not loaded yet" and calls LoadChapters.
        /// </summary>
        private ChapterCollection _chapters;
        /// <summary>
        /// Excluded from binary serialization, so a deserialized copy starts with false;
        /// LoadChapters sets it on a parse failure and the Chapters setter clears it.
        /// </summary>
        [NonSerialized]
        private bool _chaptersLoadFailed = false;
        private BookType _type = new BookType();
        private int _process = 0;
        private string _chaptersUrl = "";
        private string _author = "";
        private string _status = "";
        private long _wordCount = 0L;
        /// <summary>
        /// Defaults to the moment the object was constructed, not to an empty date.
        /// </summary>
        private DateTime _lastReadDate = DateTime.Now;
        private string _keyWord = "";
        private string _loclaHostPath = "";
        private string _captersFileName = "";
        private CurrentStatusType _currentStatus = CurrentStatusType.Normal;
        private string _bookUrl = "";
        private int _falidCount = 0;
        private string _lastChapterName = "";
        private string _webChnName = "";
        private string _booksourceUrl = "";
        private string _bookSourceImageUrl = "";
        private string _webSourceName = "";
        /// <summary>
        /// Numeric ids and status codes in this block default to -1; DownloadStatusName reports -1
        /// as unknown, and SaveImage uses the local book id, also -1 by default, in the cover file
        /// name.
        /// </summary>
        private int _webSourceId = -1;
        private string _chaptersSourceUrl = "";
        private string _bookSourceTypeName = "";
        private int _id = -1;
        private int _statusId = -1;
        private int _downloadStatusId = -1;
        private int _isVip = -1;
        private int _kind = 2;
        private int _categoryId = -1;
        private string _categoryName = "";
        private string _bookImageUrl = "";
        private string _bookImagePath = "";
        private string _typeName = "";
        private int _typeId = -1;
        private string _introduction = "";
        private string _bookProperty = "";
        private bool _isUpdate = false;
        /// <summary>
        /// Starts as an empty list, so callers can add to NoFindUpdateWeb without a null check
        /// unless the setter has been given null.
        /// </summary>
        private List<string> _noWebs = new List<string>();
        private bool _isDownloadFromSource = true;
        private bool _isCustomBook = false;
        private string _lastChapterUrl = "";
        private int _zan = 0;
        private int _cai = 0;

        private string _bookName = "";
        /// <summary>
        /// 书名
        /// </summary>
        [BookAttribute(Caption = "书名", Visable = true, IsInsertDatabase = true)]
        public string BookName
        {
            get { return _bookName; }
            set { _bookName = value; }
        }

        /// <summary>
        /// Backing field for Description, declared here rather than with the other fields above.
        /// </summary>
        private string _description = "";
        [BookAttribute(Caption = "首发来源网站引用地址", Visable = false, IsInsertDatabase = true)]
        public string BookSourceUrl
        {
            get { return _booksourceUrl; }
            set { _booksourceUrl = value; }
        }
        [BookAttribute(Caption = "首发来源网站书封面URL", Visable = false, IsInsertDatabase = true)]
        public string BookSourceImageUrl
        {
            get { return _bookSourceImageUrl; }
            set { _bookSourceImageUrl = value; }
        }
        /// <summary>
        /// 来源网站的名称
        /// </summary>
        [BookAttribute(Caption = "首发来源网站", Visable = true, IsInsertDatabase = true)]
        public string WebSourceName
        {
            get { return _webSourceName; }
            set { _webSourceName = value; }
        }
        /// <summary>
        /// 来源网站的编号
        /// </summary>
        [BookAttribute(Caption = "首发来源网站ID", Visable = true, IsInsertDatabase = true)]
        public int WebSourceId
        {
            get { return _webSourceId; }
            set { _webSourceId = value; }
        }
        /// <summary>
        /// 远程书的章节列表地址
        /// </summary>
        [BookAttribute(Caption = "首发来源网站章节列表url", Visable = false, IsInsertDatabase = true)]
        public string ChaptersSourceUrl
        {
            get { return _chaptersSourceUrl; }
            set { _chaptersSourceUrl = value; }
        }
        [BookAttribute(Caption = "源网站书籍类别", Visable = false, IsInsertDatabase = true)]
        public string BookSourceTypeName
        {
            get { return _bookSourceTypeName; }
            set { _bookSourceTypeName = value; }
        }

        [BookAttribute(Caption = "远程书编号", Visable = false)]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [BookAttribute(Caption = "书的状态ID", Visable = false, IsInsertDatabase = true)]
        public int Status
        {
            get { return _statusId; }
            set { _statusId = value; }
        }
        [BookAttribute(Caption = "书的状态ID", Visable = false, IsInsertDatabase = true)]
        public string StatusName
        {
            get
            {
                // The text is derived from the numeric Status on every read; for example Status 2
                // gives "完本", while 0, -1 or any code above 5 falls to the default "未知".
                switch (Status)
                {
                    case 1:
                        {
                            return "连载中";
                        }
                    case 2:
                        {
                            return "完本";
                        }
                    case 3:
                        {
                            return "精彩纷呈";
                        }
                    case 4:
                        {
                            return "停更";
                        }
                    case 5:
                        {
                            return "新书上传";
                        }
                    default:
                        {
                            return "未知";
                        }
                }
            }
            // The setter discards its value, so assigning StatusName never changes anything; the
            // text always follows Status.
            set { //不能改的为止
            }
        }
        /// <summary>
        /// Maps a DownloadStatus code to display text; -1 and any unlisted value such as 3 both
        /// give "未知", so an unknown code never throws.
        /// </summary>
        public static string DownloadStatusName(int s)
        {
            switch (s)
            {
                case -1:
                    return "未知";
                case 0:
                    return "刚进入页码";
                case 1:
                    return "详细信息已记录";
                case 2:
                    return "章节封面信息已下载";
                default:
                    return "未知";
            }
        }
        /// <summary>
        /// The raw code behind DownloadStatusName; the property itself stores any integer without
        /// checking it against the listed codes.
        /// </summary>
        [BookAttribute(Caption = "书的下载状态ID", Visable = false, IsInsertDatabase = true)]
        public int DownloadStatus
        {
            get { return _downloadStatusId; }
            set { _downloadStatusId = value; }
        }
        [BookAttribute(Caption = "书的付费状态", Visable = false, IsInsertDatabase = true)]
        public int VipStatus
        {
            get { return _isVip; }
            set { _isVip = value; }
        }
        [BookAttribute(Caption = "书的大的分类", Visable = false, IsInsertDatabase = true)]
        public int Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        [BookAttribute(Caption = "书的大的分类ID", Visable = false, IsInsertDatabase = true)]
        public int CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }
        [BookAttribute(Caption = "书的大的分类", Visable = false, IsInsertDatabase = true)]
        public string CategoryName
        {
            get { return _categoryName; }
            set { _categoryName = value; }
        }
        /// <summary>
        /// These string fields and the press and create-date fields below have no initializer, so
        /// they are null by default, unlike the other string fields that start as "".
        /// </summary>
        private string last_vip_chapter_url;
        [BookAttribute(Caption = "最后章节的引用地址", Visable = false, IsInsertDatabase = true)]
        public string LastVipChapterUrl
        {
            get { return last_vip_chapter_url; }
            set { last_vip_chapter_url = value; }
        }
        private string last_vip_chapter_name;
        [BookAttribute(Caption = "最后章节名称", Visable = false, IsInsertDatabase = true)]
        public string LastVipChaptername
        {
            get { return last_vip_chapter_name; }
            set { last_vip_chapter_name = value; }
        }
        /// <summary>
        /// Kept as text rather than a DateTime, so whatever format the source gives is stored
        /// unparsed.
        /// </summary>
        private string last_vip_chapter_updatetime;
        [BookAttribute(Caption = "最后章节更新时间", Visable = false, IsInsertDatabase = true)]
        public string LastVipChapterUpdatetime
        {
            get { return last_vip_chapter_updatetime; }
            set { last_vip_chapter_updatetime = value; }
        }

        private string press;
        [BookAttribute(Caption = "出版社", Visable = false, IsInsertDatabase = true)]
        public string Press
        {
            get
            {
                return press;
            }
            set
            {
                press = value;
            }
        }

        private string create_date;
        [BookAttribute(Caption = "书籍创建时间", Visable = false, IsInsertDatabase = true)]
        public string CreateDate
        {
            get
            {
                return create_date;
            }
            set
            {
                create_date = value;
            }
        }

        /// <summary>
        /// Local book number, distinct from the remote ID above; SaveImage names the cover file
        /// after it, so with LocalHostPath "D:\\Books\\A\\" and BookId 12 the cover goes to
        /// "D:\\Books\\A\\12.jpg".
        /// </summary>
        private int _bookid = -1;
        /// <summary>
        /// 本地书的
        /// </summary>
        [BookAttribute(Caption = "本地书编号", Visable = false)]
        public int BookId
        {
            get { return _bookid; }
            set { _bookid = value; }
        }
        /// <summary>
        /// 书的URL地址
        /// </summary>
        [BookAttribute(Caption = "书详细信息页地址", Visable = false, IsInsertDatabase = true)]
        public string BookUrl
        {
            get { return _bookUrl; }
            set { _bookUrl = value; }
        }
        [BookAttribute(Caption = "书封面URL", Visable = false, IsInsertDatabase = true)]
        public string BookImageUrl
        {
            get { return _bookImageUrl; }
            set { _bookImageUrl = value; }
        }

        [BookAttribute(Caption = "书封面本地路径", Visable = false, IsInsertDatabase = true)]
        public string BookImageLocalFilePath
        {
            get { return _bookImagePath; }
            set { _bookImagePath = value; }
        }
        [BookAttribute(Caption = "作者", Visable = true, IsInsertDatabase = true)]
        public string AuthorName
        {
            get { return _author; }
            set { _author = value; }
        }
        [BookAttribute(Caption = "书小类别名称", Visable = true, IsInsertDatabase = true)]
        public string BookTypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }
        [BookAttribute(Caption = "书类别Id", Visable = false, IsInsertDatabase = true)]
        public int BookTypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }
        [BookAttribute(Caption = "描述", Visable = true, IsInsertDatabase = true)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        [BookAttribute(Caption = "简介", Visable = true, IsInsertDatabase = true)]
        public string Introduction
        {
            get { return _introduction; }
            set { _introduction = value; }
        }
        [BookAttribute(Caption = "搜索关键字", Visable = false, IsInsertDatabase = true)]
        public string KeyWord
        {
            get { return (_keyWord); }
            set { _keyWord = value; }
        }
        /// <summary>
        /// Free-text status, separate from the numeric Status and its derived StatusName; setting
        /// one does not update the other.
        /// </summary>
        [BookAttribute(Caption = "书状态", Visable = true)]
        public string BookStatus
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Used as a plain string prefix for "Book.bok", "Chapters.chs" and the cover file, so
        /// "D:\\Books\\A" without a trailing separator would produce "D:\\Books\\AChapters.chs"
        /// next to the folder instead of inside it.
        /// </summary>
        [BookAttribute(Caption = "本地路径", Visable = false, IsInsertDatabase = true)]
        public string LocalHostPath
        {
            get
            {
                return _loclaHostPath;
            }
            set
            {
                _loclaHostPath = (value);
            }
        }
        [BookAttribute(Caption = "属性", Visable = false)]
        public string BookProperty
        {
            get { return _bookProperty; }
            set { _bookProperty = value; }
        }
        public bool IsUpdated
        {
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }
        [BookAttribute(Caption = "下载失败章节数量", Visable = false)]
        public int FaildChapterCount
        {
            get { return _falidCount; }
            set { _falidCount = value; }
        }
        /// <summary>
        /// 记录未找到指定的书的网站
        /// 减少更新检查时查询未找到书的时间
        /// </summary>
        public List<string> NoFindUpdateWeb
        {
            get { return _noWebs; }
            set { _noWebs = value; }
        }
        [BookAttribute(Caption = "书籍当前状态", Visable = false)]
        public CurrentStatusType CurrentStatus
        {
            get { return _currentStatus; }
            set
            {
                _currentStatus = value;
            }
        }
        /// <summary>
        /// This flag backs IsDownload and is independent of the _isDownload field behind
        /// IsDownloadNow further down; changing one does not affect the other.
        /// </summary>
        private bool is_download = false;

        public bool IsDownload
        {
            get { return is_download; }
            set { is_download = value; }
        }
        /// <summary>
        /// 指出电子书是从资源站点写入来的还是通过剪贴板写入的
        /// </summary>
        public bool IsDownloadFromSource
        {
            get { return _isDownloadFromSource; }
            set { _isDownloadFromSource = value; }
        }
        /// <summary>
        /// 是否是自定义书籍信息
        /// true表示是用户自己提交的
        /// </summary>
        public bool IsCustomBook
        {
            get { return _isCustomBook; }
            set { _isCustomBook = value; }
        }
        [BookAttribute(Caption = "下载进度值", Visable = false)]
        public int ProcessValue
        {
            get { return _process; }
            set { _process = value; }
        }

        private string current_update_web_name = "";

        public string CurrentUpdateWebName
        {
            get { return current_update_web_name; }
            set { current_update_web_name = value; }
        }
        [BookAttribute(Caption = "最后章节名称", Visable = true)]
        public string LastChapterName
        {
            get { return _lastChapterName; }
            set { _lastChapterName = value; }
        }
        [BookAttribute(Caption = "最后章节地址", Visable = false)]
        public string LastChapterUrl
        {
            get
            {
                return _lastChapterUrl;
            }
            set
            {
                _lastChapterUrl = (value);
            }
        }

        [BookAttribute(Caption = "章节列表文件名", Visable = false)]
        public string ChaptersFileName
        {
            get
            {
                return _captersFileName;
            }
            set
            {
                _captersFileName = (value);
            }
        }
        [BookAttribute(Caption = "章节列表url", Visable = false, IsInsertDatabase = true)]
        public string ChaptersUrl
        {
            get
            {
                return _chaptersUrl;
            }
            set
            {
                _chaptersUrl = (value);
            }
        }
        [BookAttribute(Caption = "阅读时间", Visable = false)]
        public DateTime LastReadDate
        {
            get { return _lastReadDate; }
            set { _lastReadDate = value; }
        }
        /// <summary>
        /// Without an initializer this starts at DateTime.MinValue, unlike _lastReadDate which
        /// starts at construction time.
        /// </summary>
        DateTime last_updated_date;

        public DateTime LastUpdateDate
        {
            get { return last_updated_date; }
            set { last_updated_date = value; }
        }

        string _lastUpdate = "";
        /// <summary>
        /// 网站上显示的最后更新（原文），能解析为日期时另存到 LastUpdateDate
        /// </summary>
        public string LastUpdate
        {
            // The setter stores the text only; nothing in this class parses it into
            // LastUpdateDate.
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }

        string _resourceId = "";
        /// <summary>
        /// 来源网站上的书籍编号
        /// </summary>
        public string ResourceId
        {
            get { return _resourceId; }
            set { _resourceId = value; }
        }

        /// <summary>
        /// 获取本书是否已经下载
        /// </summary>
        [JsonIgnore]
        [BookAttribute(Caption = "是否已下载", Visable = false)]
        public bool IsDownloadChaptersFile
        {
            get
            {
                // Checks the ChaptersFileName property, not the "Chapters.chs" path used by
                // LoadChapters and SaveChapters, so the two can disagree; a null or empty name
                // returns false without touching the disk.
                if (ChaptersFileName != null && ChaptersFileName.Length > 0)
                {
                    // Queries the file system on every read, and a relative name is resolved
                    // against the process's current directory.
                    if (System.IO.File.Exists(ChaptersFileName))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        int _lastReadChapterd = -1;
        public int LastReadChapterId
        {
            get { return _lastReadChapterd; }
            set { _lastReadChapterd = value; }
        }

        string _lastReadChapterName = "";
        public string LastReadChapterName
        {
            get { return _lastReadChapterName; }
            set { _lastReadChapterName = value; }
        }
        /// <summary>
        /// 加载电子书的章节列表
        /// </summary>
        public void LoadChapters()
        {
            // Same path that GetChaptersFileName and SaveChapters build, and read with
            // Encoding.Default to match the encoding SaveChapters writes with.
            string filename = LocalHostPath + "Chapters.chs";
            // Cleared before the attempt so a successful reload lifts an earlier failure and lets
            // SaveChapters write again.
            this._chaptersLoadFailed = false;
            // A missing file is not a failure: the list becomes empty, the flag stays false, and
            // the next SaveChapters creates the file.
            if (System.IO.File.Exists(filename))
            {
                try
                {
                    string data = System.IO.File.ReadAllText(filename, Encoding.Default);
                    this._chapters = Newtonsoft.Json.JsonConvert.DeserializeObject<ChapterCollection>(data);
                }
                catch
                {
                    // An unreadable or corrupt chapter file gives an empty list, and SaveChapters
                    // will not overwrite the file until a new list is assigned or a load succeeds.
                    this._chaptersLoadFailed = true;
                    this._chapters = new ChapterCollection();
                }
            }
            else
                this._chapters = new ChapterCollection();
        }
        /// <summary>
        /// 获取或设置章节列表
        /// </summary>
        [JsonIgnore]
        [BookAttribute(Caption = "章节列表", Visable = false)]
        public ChapterCollection Chapters
        {
            get
            {
                // Lazy load on first access; after that the cached list is returned and later
                // changes to the file are not re-read unless LoadChapters is called again.
                if (_chapters == null)
                {
                    LoadChapters();
                }
                return _chapters;
            }
            // Assigning a list, even an empty one, clears the failure flag, which is the intended
            // way to allow SaveChapters to overwrite a file that could not be parsed.
            set { _chapters = value; _chaptersLoadFailed = false; }
        }
        /// <summary>
        /// 获取或设置字数统计
        /// </summary>
        [BookAttribute(Caption = "总字数", Visable = false, IsInsertDatabase = true)]
        public long WordCount
        {
            get { return _wordCount; }
            set { _wordCount = value; }
        }
        #region 评论相关信息

        [BookAttribute(Caption = "赞", Visable = false, IsInsertDatabase = true)]
        public int Zan
        {
            get { return _zan; }
            set { _zan = value; }
        }
        [BookAttribute(Caption = "踩", Visable = false, IsInsertDatabase = true)]
        public int Cai
        {
            get { return _cai; }
            set { _cai = value; }
        }
        [BookAttribute(Caption = "总收藏", Visable = false, IsInsertDatabase = true)]
        public long CollectionCount
        {
            get { return _collection; }
            set { _collection = value; }
        }
        [BookAttribute(Caption = "总点击", Visable = false, IsInsertDatabase = true)]
        public long ClickCount
        {
            get { return _clickCount; }
            set { _clickCount = value; }
        }
        [BookAttribute(Caption = "总推荐数", Visable = false, IsInsertDatabase = true)]
        public long RecommentCount
        {
            get { return _recommentCount; }
            set { _recommentCount = value; }
        }
        [BookAttribute(Caption = "书籍等级", Visable = false)]
        public long Lev
        {
            get { return _bookLevel; }
            set { _bookLevel = value; }
        }
        [BookAttribute(Caption = "书籍分数", Visable = false)]
        public float Score
        {
            get
            {
                return _score;
            }
            set
            {
                _score = value;
            }
        }
        /// <summary>
        /// The score starts at 20 rather than zero until a caller sets it.
        /// </summary>
        float _score = 20;
        /// <summary>
        /// 获取或设置票数
        /// </summary>
        [BookAttribute(Caption = "票数", Visable = false)]
        public long TicketCount { get; set; }
        /// <summary>
        /// 获取或设置日点击
        /// </summary>
        [BookAttribute(Caption = "日点击", Visable = false)]
        public long DayClickCount { get; set; }
        /// <summary>
        /// 获取或设置月点击
        /// </summary>
        [BookAttribute(Caption = "月点击", Visable = false)]
        public long MonthClickCount { get; set; }
        /// <summary>
        /// 获取或设置周点击
        /// </summary>
        [BookAttribute(Caption = "周点击", Visable = false)]
        public long WeekClickCount { get; set; }
        /// <summary>
        /// 获取或设置会员推荐数
        /// </summary>
        [JsonIgnore]
        public long RecommendVipUser { get; set; }
        /// <summary>
        /// 获取或设置推荐推荐数,专家
        /// </summary>
        [JsonIgnore]
        public long RecommendExpertUser { get; set; }
        /// <summary>
        /// 获取或设置作者推荐数
        /// </summary>
        [JsonIgnore]
        public long RecommendAuthor { get; set; }
        /// <summary>
        /// 获取或设置累计推荐
        /// </summary>
        [JsonIgnore]
        public long Recommended { get; set; }
        /// <summary>
        /// 获取或设置月推荐
        /// </summary>
        [JsonIgnore]
        public long MonthRecommended { get; set; }
        /// <summary>
        /// 获取或设置推荐收藏
        /// </summary>
        [JsonIgnore]
        public long RecommendCollection { get; set; }
        /// <summary>
        /// 获取或设置推荐类别
        /// </summary>
        [JsonIgnore]
        public string TopCountCaption { get; set; }
        /// <summary>
        /// Marked JsonIgnore below, so the image itself is not written to "Book.bok"; only
        /// BookImageLocalFilePath, set by SaveImage, records where the cover lives.
        /// </summary>
        System.Drawing.Image _bookImage = null;
        /// <summary>
        /// 获取或设置封面图片
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Image BookImage
        {
            get { return _bookImage; }
            set { _bookImage = value; }
        }
        #endregion

        #region 系统运行使用参数
        /// <summary>
        /// Runtime-only flag behind IsDownloadNow, kept out of JSON by its JsonIgnore attribute and
        /// unrelated to is_download.
        /// </summary>
        bool _isDownload = false;
        /// <summary>
        /// 获取或设置是否马上下载
        /// </summary>
        [JsonIgnore]
        public bool IsDownloadNow
        {
            get { return _isDownload; }
            set { _isDownload = value; }
        }
        #endregion
        /// <summary>
        /// Defaults to true, so a new book is treated as updatable from its source site until a
        /// caller sets this to false.
        /// </summary>
        bool _isupdateSource = true;


        public bool IsUpdateSourceWeb
        {
            get { return _isupdateSource; }
            set { _isupdateSource = value; }
        }
        /// <summary>
        /// 从数据行读取书籍信息，列名即属性名；没有对应属性的列和空值跳过
        /// </summary>
        /// <returns>值无法转换时返回 false</returns>
        public bool FromDataRow(System.Data.DataRow row)
        {
            try
            {
                // For each column the property is looked up by its exact, case-sensitive name; a
                // row with columns BookName and Foo sets BookName and silently skips Foo.
                foreach (System.Data.DataColumn column in row.Table.Columns)
                {
                    System.Reflection.PropertyInfo info = this.GetType().GetProperty(column.ColumnName);
                    object value = row[column];
                    // DBNull.Value is a single shared instance, so the reference comparison
                    // reliably skips database nulls and leaves the property at its current value.
                    if (info != null && value != null && value != DBNull.Value)
                    {
                        // Every value goes through its string form before conversion, so the
                        // target property's type is handled by BookAttributeUtils from text.
                        BookAttributeUtils.SetBookPropertyValue(this, info, value.ToString(), null, "");
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception stops the loop and returns false, but properties already assigned
                // from earlier columns keep their new values, leaving the object partly filled.
                return false;
            }
        }
        /// <summary>
        /// 保存在本地的书信息
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                string path = LocalHostPath + "Book.bok";
                // Creates the folder if needed and does nothing if it already exists, so saving a
                // new book does not fail on a missing directory.
                System.IO.Directory.CreateDirectory(LocalHostPath);
                // The whole object is turned into JSON; on reading the file back, properties left
                // out of that JSON keep their defaults.
                string jsonData = CYVEREX.Utilities.ObjectUtils.ToJason(this);
                System.IO.File.WriteAllText(path, jsonData, Encoding.Default);
                return true;
            }
            catch (Exception es)
            {
                // Any I/O or serialization error is swallowed and reported only as false; the
                // exception is discarded.
                return false;
            }
        }
        /// <summary>
        /// 保存书的封面,缺省的是保存目录下;本地书编号+".jpg"
        /// </summary>
        /// <returns></returns>
        public bool SaveImage()
        {
            try
            {
                // The folder is created even when there is no image to save.
                System.IO.Directory.CreateDirectory(LocalHostPath);
                // With no image loaded nothing is written and the method still returns true, so
                // true does not mean a cover file exists.
                if (BookImage != null)
                {
                    string path = LocalHostPath + this.BookId + ".jpg";
                    // Image.Save with only a path picks the format from the image itself, not from
                    // the ".jpg" extension, so the file's contents may not be JPEG.
                    BookImage.Save(path);
                    BookImageLocalFilePath = path;
                    // Persists the new BookImageLocalFilePath into "Book.bok"; its return value is
                    // ignored, so SaveImage returns true even if that write fails.
                    Save();
                }
                return true;
            }
            catch (Exception es)
            {
                return false;
            }
        }
        /// <summary>
        /// 获取章节信息文件名
        /// </summary>
        /// <returns></returns>
        public string GetChaptersFileName()
        {

            // Returns the same path LoadChapters and SaveChapters use, which is not necessarily
            // the value of the ChaptersFileName property.
            return LocalHostPath + "Chapters.chs";
        }
        /// <summary>
        /// 保存章节列表到章节列表文件
        /// </summary>
        /// <returns></returns>
        public bool SaveChapters()
        {
            try
            {
                string path = LocalHostPath + "Chapters.chs";
                System.IO.Directory.CreateDirectory(LocalHostPath);
                // Reading Chapters here loads the list from disk when it has not been loaded yet,
                // so saving an untouched book writes back what was read; if the file could not be
                // parsed, nothing is written and false is returned.
                string jsonData = Chapters.ToJason();
                // Checked after reading Chapters because that read may be the one that triggers
                // LoadChapters and sets the flag.
                if (_chaptersLoadFailed)
                    return false;
                // Overwrites any existing file in full with the current list, using the same
                // encoding LoadChapters reads with.
                System.IO.File.WriteAllText(path, jsonData, Encoding.Default);
                return true;
            }
            catch (Exception es)
            {
                // Errors from creating the folder, serializing or writing are reported only as
                // false.
                return false;
            }
        }


    }

    /// <summary>
    /// A plain holder of a caption and two keyword strings with no logic of its own.
    /// </summary>
    public class KeyWord
    {
        public string Caption { get; set; }

        public string MuchKeyWords { get; set; }

        public string EqualKeyWords { get; set; }
    }
}
