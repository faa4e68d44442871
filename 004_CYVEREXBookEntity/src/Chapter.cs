/*
 * Represents one chapter of a book and manages its text on disk. LocalHostPath is used as a plain
 * prefix, so it must end with a directory separator. The existence checks look for the chapter id
 * plus one of four extensions, and they update ChapterStatus as a side effect. Loading, saving,
 * renaming and deleting instead use the chapter name plus a text suffix. Members marked JsonIgnore
 * are left out when Newtonsoft.Json serializes a chapter.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Entity
{
    [Serializable]
    public class Chapter : BaseEntity
    {
       
        private int _chapterId;
       private string _contentUrl;
       private string _name;
        private string _localHostFilePath;
        private string _keyWork;
        /// <summary>
        /// A new chapter starts as Online, the not-downloaded state, until a file check or a caller
        /// changes it.
        /// </summary>
        private DownloadType _status = DownloadType.Online;
        private Book _book;
        private string _objectName = "";
        private string _bookName = "";
        private string _opertionStatus = "";
        private int _seq = 0;
        private int _volume = 0;
        private bool _isFind = false;
        private bool _isChapterListUrl = false;
        private string  _sourceUrl = "";
        private string _infactUrl = "";
       


        /// <summary>
        /// 静态化的章节构造函数
        /// </summary>
        public Chapter() 
        { 
        
        }


        /// <summary>
        /// Only links the owning book; BookName, ObjectName and the paths are not filled from it.
        /// </summary>
        public Chapter(Book book) { this.Book = book; }

        /// <summary>
        /// 编号
        /// </summary>
         [Book(Caption = "编号",Visable=false)]
        public int ChapterId
       {
           get { return _chapterId; }
           set { this._chapterId = value; }
       }


        public int Seq
        {
            get { return _seq; }
            set { this._seq = value; }
        }


        public int Volume
        {
            get { return _volume; }
            set { this._volume = value; }
        }

        /// <summary>
        /// Left out of JSON, so a serialized chapter does not carry its book object.
        /// </summary>
        [JsonIgnore]
        [Book(Caption = "书对象", Visable = false)]
        public  Book Book
        { 
             get {return _book;}
             set {_book=value;} 

        }



        [Book(Caption = "对象", Visable = false)]
        public string ObjectName
        {
            get { return _objectName; }
            set { _objectName = value; }
        }

        [JsonIgnore]
        [Book(Caption = "书名", Visable = false)]
        public string BookName
        {
            get { return _bookName; }
            set { _bookName = value; }
        }


        /// <summary>
        /// 章节名称
        /// </summary>
        [Book(Caption = "章节名称",Visable=true)]
        public string ChapterName {get { return _name; }
                            set { _name = value; }}

        /// <summary>
        /// 文件存放磁盘地址
        /// </summary>
         [Book(Caption = "文件路径", Visable = true)]
        public string LocalHostPath
       {
           get { return _localHostFilePath; }
           set { this._localHostFilePath = value; }
       }

        
        [Book(Caption = "搜索关键字", Visable = false)]
        public string KeyWork {
            get {return _keyWork;}
            set {_keyWork=value;} 
        }

        [Book(Caption = "章节状态", Visable = false)]
        public DownloadType ChapterStatus
       {
           get { return _status; }
           set { this._status = value; }
       }

        private string dv;
        /// <summary>
        /// 章节下载或者其它状态
        /// </summary>
         [JsonIgnore]
         [Book(Caption = "章节状态文本", Visable = true)]
        public string StatusText
       {
           get { return dv; }
           set { this.dv = value; }
       }

        /// <summary>
        /// 是否是章节列表地址
        /// </summary>
         [JsonIgnore]
        public bool IsChapterListUrl
        {
            get { return _isChapterListUrl; }
            set { _isChapterListUrl = value; }
        }

        

        /// <summary>
        /// 章节状态
        /// </summary>
          [JsonIgnore]
          [Book(Caption = "章节状态文本", Visable = true)]
        public string OpertionStatus
        {
            get { return _opertionStatus; }
            set { _opertionStatus = value; }
        }



        /// <summary>
        /// 内容的浏览地址
        /// </summary>
        [Book(Caption = "内容浏览地址", Visable = false)]
        public string ContentUrl
       {
           get { return _contentUrl; }
           set { this._contentUrl = value; }
       }
        /// <summary>
        /// 来源地址
        /// </summary>
        [Book(Caption = "来源地址", Visable = false)]
        public string SourceUrl
        {
            get { return _sourceUrl; }
            set { this._sourceUrl = value; }
        }


        /// <summary>
        /// 实际下载地址
        /// </summary>
        [Book(Caption = "实际下载地址", Visable = false)]
        public string InFactUrl
        {
            get { return _infactUrl; }
            set { this._infactUrl = value; }
        }


        public string GetChapterFileHouZhui()
        {
            // Probes .txt, .gif, .jpg and .png in that order and returns the first extension whose
            // file exists. Example: with ChapterId 12 it checks <LocalHostPath>12.txt first; if
            // only 12.png exists, it returns ".png" and sets ChapterStatus to Img. A .txt hit sets
            // Txt. No hit returns an empty string and leaves ChapterStatus unchanged.
            string localPath = this.LocalHostPath + this.ChapterId.ToString();
            string[] houzuis = { ".txt", ".gif", ".jpg", ".png" };
            // The bound 4 is the array length, so adding an extension means changing both.
            for (int i = 0; i < 4; i++)
            {
                if (File.Exists(localPath + houzuis[i]))
                {
                    if (i == 0)
                        this.ChapterStatus = DownloadType.Txt;
                    else
                        this.ChapterStatus = DownloadType.Img;
                    return houzuis[i];
                }
            }
            return "";
        }

        public string GetChapterFilePath()
        {
            // Same probe and status side effect as GetChapterFileHouZhui, but it returns the full
            // path, such as <LocalHostPath>12.txt, or an empty string when none of the files
            // exists.
            string localPath = this.LocalHostPath + this.ChapterId.ToString();
            string[] houzuis = { ".txt", ".gif", ".jpg", ".png" };
            for (int i = 0; i < 4; i++)
            {
                if (File.Exists(localPath + houzuis[i]))
                {
                    if (i == 0)
                        this.ChapterStatus = DownloadType.Txt;
                    else
                        this.ChapterStatus = DownloadType.Img;
                    return localPath + houzuis[i];
                }
            }
            return "";
        }
        [Book(Caption = "是否下载", Visable = false)]
        [JsonIgnore]
        public bool IsDownload
        {
            get
            {
                // Reading this property checks the disk up to four times and may change
                // ChapterStatus. Anything that reads it, such as data binding, triggers those file
                // checks.
                string localPath = this.LocalHostPath + this.ChapterId.ToString();
                string[] houzuis = { ".txt", ".gif", ".jpg", ".png" };
                for (int i = 0; i < 4; i++)
                {
                    if (File.Exists(localPath + houzuis[i]))
                    {
                        if (i == 0)
                            this.ChapterStatus = DownloadType.Txt;
                        else
                            this.ChapterStatus = DownloadType.Img;

                        return true;
                    }

                }
                return false;

            }
        }



        

       /// <summary>
       /// 读取章节内容
       /// </summary>
       /// <returns></returns>
       public string LoadChapterContent()
        {
            // A null or empty LocalHostPath returns an empty string without touching the disk. A
            // missing file also returns an empty string, so callers cannot tell an empty chapter
            // from one that is not on disk.
            if (this.LocalHostPath != null
                && this.LocalHostPath.Length > 0)
            {
                string path = this.LocalHostPath + this.ChapterName;
                // The suffix comes from EntityConst, while Save, Delete and ReName hard-code
                // ".txt". Both must name the same file, or saved text cannot be loaded back.
                path += EntityConst.ChapterSuffixName;
                if (File.Exists(path))
                {
                    string txt = File.ReadAllText(
                        path,
                        Encoding.Default);
                    return txt;
                }
            }

            return "";
        }

        /// <summary>
        /// 删除章节的内容
        /// </summary>
        public bool Delete()
        {
            try
            {
                // File.Delete does not throw for a missing file in an existing folder, so that
                // case also returns true. Other I/O errors return false.
                string path = this.LocalHostPath + this.ChapterName + ".txt";
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 文件重命名
        /// </summary>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool ReName(string newName)
        {
            try
            {
                // Only the file moves; ChapterName is not changed. The caller must set it to
                // newName afterwards, or later loads and saves will use the old name. A missing
                // source file still returns true. An existing target makes File.Move throw, which
                // returns false.
                string path = this.LocalHostPath + this.ChapterName + ".txt";
                string pathNew = this.LocalHostPath + newName + ".txt";
                if (File.Exists(path))
                {
                    File.Move(path, pathNew);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool Save(string content)
        {
            try
            {

                string localChapterPath = this.LocalHostPath + this.ChapterName + ".txt";
                // The folder is created first (this does nothing when it already exists), so the
                // first save of a book succeeds. An existing chapter file is overwritten.
                Directory.CreateDirectory(this.LocalHostPath);
                File.WriteAllText(localChapterPath,
                         content,
                         Encoding.Default);
               
            }
            catch (Exception)
            {
                // Any failure, including a null or invalid LocalHostPath, is reported only as
                // false.
                return false;
            }

            return true;
        }
    }
}
