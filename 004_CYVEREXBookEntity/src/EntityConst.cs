/*
 * Holds shared file names, suffixes, an XPath selector and image sizes for book data, plus helpers
 * that turn JSON text or files into Book, BookCollection, ChapterCollection, Page and TopType
 * objects through Json.NET. Files are read as whole text in the platform's default encoding before
 * being deserialized. Most loaders catch exceptions and return null, while LoadBooksFromJson,
 * LoadChaptersJason, LoadTopTypeFromFile and LoadChaptersFromFile let read and parse errors reach
 * the caller. LoadPageList walks one directory and hands each page file to LoadPageFromFile. The
 * Update class is a separate serializable holder for a version number, a date, a file list and a
 * description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace CYVEREX.Book.Entity
{
    public static class EntityConst
    {
        /// <summary>
        /// 书籍集合文件的名字
        /// </summary>
        public static string PageCollectionFileName = "Pages.pgs";
       
       /// <summary>
       /// 页文件的后缀
       /// </summary>
        public static string PageFileName = ".pag";

        /// <summary>
        /// 书籍集合文件名
        /// </summary>
        public static string BookCollectionFileName = "BookCollection.bks";

        /// <summary>
        /// The fields in this class are public static but not readonly, so any code can reassign
        /// them and every later use sees the new value.
        /// </summary>
        public static string ChapterSuffixName = ".txt";  // 章节名的后缀
        /// <summary>
        /// 网站章节图片章节
        /// </summary>
        public static string WebImageChapterElement = ".//div[@class='divimage']";

        /// <summary>
        /// 书籍图片宽度
        /// </summary>
        public static int BookImageWidth = 120;
        /// <summary>
        /// 书籍图片高度
        /// </summary>
        public static int BookImageHeigh = 150;
        /// <summary>
        /// 获取集合
        /// </summary>
        /// <param name="jason"></param>
        /// <returns></returns>
        public static BookCollection LoadBooksFromJson(string jason)
        {
            #region 定义变量

            // Json.NET exceptions for malformed text are not caught here, unlike
            // LoadBookFromString and LoadChaptersFromString, which return null instead.
            BookCollection bc = Newtonsoft.Json.JsonConvert.DeserializeObject<BookCollection>(jason);
            return bc;
            #endregion

        }

        /// <summary>
        /// 通过Jason 加载
        /// </summary>
        /// <param name="jason"></param>
        /// <returns></returns>
        public static ChapterCollection LoadChaptersJason(string jason)
        {
            #region 定义变量

            // Same parse as LoadChaptersFromString, but errors reach the caller.
            ChapterCollection cc = Newtonsoft.Json.JsonConvert.DeserializeObject<ChapterCollection>(jason);
            return cc;
            #endregion

        }

        #region  从文件读取书籍集合

        /// <summary>
        /// 从文件中加载书籍集合
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static BookCollection LoadBooksFromFile(string fileName)
        {
            #region 定义变量

            try
            {

                // Null comes back both when the file does not exist and when reading or parsing
                // fails, so a null result does not tell the caller which of these happened.
                if (System.IO.File.Exists(fileName))
                {
                    // Encoding.Default is the platform's default encoding, so the file must have
                    // been written in that same encoding for non-ASCII text to read back
                    // correctly.
                    string text = System.IO.File.ReadAllText(fileName, Encoding.Default);
                    BookCollection bc = Newtonsoft.Json.JsonConvert.DeserializeObject<BookCollection>(text);
                    return bc;
                }
                return null;
            }
            catch
            {
                return null;
            }
            #endregion

        }

        /// <summary>
        /// 从文件读取页
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Page LoadPageFromFile(string fileName)
        {
            #region 定义变量

            string str;
            try
            {
                str = System.IO.File.ReadAllText(fileName, Encoding.Default);
                Page page = Newtonsoft.Json.JsonConvert.DeserializeObject<Page>(str);
                return page;

            }
            catch (Exception ex)
            {
                // Only a Json.NET error whose message contains this exact text leads to a retry;
                // the check depends on the wording of the exception message, and any other failure
                // returns null.
                if (ex.Message.Contains("After parsing a value an unexpected character was encountered"))
                {
                    // The file is read again and every NUL character removed, so text such as
                    // '{...}' followed by '\0\0\0' parses as '{...}'.
                    str = System.IO.File.ReadAllText(fileName, Encoding.Default);
                    str = str.Replace("\0", "");
                    try
                    {
                        Page page = Newtonsoft.Json.JsonConvert.DeserializeObject<Page>(str);
                        return page;
                    }
                    catch (Exception t)
                    {

                        // A second failure gives up and returns null, the same as the non-matching
                        // case.
                        return null;
                    }
                }
                else
                    return null;
            }
            


            #endregion

        }

        /// <summary>
        /// 从文件加载列表
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static TopType LoadTopTypeFromFile(string fileName)
        {
            #region 定义变量

            // Nothing is caught: a missing file throws FileNotFoundException and bad JSON throws
            // from Json.NET, both straight to the caller.
            string str = System.IO.File.ReadAllText(fileName, Encoding.Default);
            TopType tt = Newtonsoft.Json.JsonConvert.DeserializeObject<TopType>(str);
            return tt;
            #endregion

        }

        #endregion

        #region  加载 页

        /// <summary>
        /// 从目录加载页
        /// </summary>
        /// <param name="path">文件目录</param>
        /// <param name="DownloadType"></param>
        /// <returns></returns>
        public static List<Page> LoadPageList(string path, BookCountType DownloadType)
        {
            #region 定义变量

            // An empty list, never null, is returned when the directory is missing or holds no
            // matching files.
            List<Page> pageList = new List<Page>();

            if (Directory.Exists(path))
            {
                // GetFiles lists only the top level of the directory, not subfolders, and returns
                // full paths in no guaranteed order, so the list order follows the file system.
                var files = Directory.GetFiles(path);
                foreach(var file in files)
                {
                    // The test is a substring match on the full path, so any path containing
                    // '.pag' passes, not only names ending in it.
                    if (file.Contains(PageFileName))
                    {
                        // LoadPageFromFile returns null on failure and that null is still added,
                        // so callers must expect null entries.
                        Page page = LoadPageFromFile(file);
                        pageList.Add(page);
                    }
                }
            }
            return pageList;
            #endregion

        }

        #region 下载书籍信息

        /// <summary>
        /// 从文件加载书籍信息
        /// </summary>
        /// <param name="fileName">加载json字符串的</param>
        /// <returns></returns>
        public static Book LoadBookFromFile(string fileName)
        {
            #region 定义变量


            string str;
            try
            {
                // Any read or parse error, including a missing file, is swallowed and reported as
                // null.
                str = File.ReadAllText(fileName, Encoding.Default);
                Book book = Newtonsoft.Json.JsonConvert.DeserializeObject<Book>(str);
                return book;
            }
            catch (Exception t)
            {

                return null;
            }


            #endregion

        }

        /// <summary>
        /// 通过字符串加载书籍
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Book LoadBookFromString(string text)
        {
            try
            {
                Book book = Newtonsoft.Json.JsonConvert.DeserializeObject<Book>(text);
                return book;
            }
            catch (Exception T)
            {

                return null;
            }
        }

        /// <summary>
        /// 从字符串中加载书籍章节集合
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static ChapterCollection LoadChaptersFromString(string text)
        {
            try
            {
                ChapterCollection cc = Newtonsoft.Json.JsonConvert.DeserializeObject<ChapterCollection>(text);
                return cc;
            }
            catch (Exception T)
            {

                return null;
            }
        }

        /// <summary>
        /// 从文件加载章节信息
        /// </summary>
        /// <param name="fileName">json 字符串文件名</param>
        /// <returns></returns>
        public static ChapterCollection LoadChaptersFromFile(string fileName)
        {
            // Like LoadTopTypeFromFile, read and parse errors are not caught here.
            string str = File.ReadAllText(fileName, Encoding.Default);
            ChapterCollection chapters = Newtonsoft.Json.JsonConvert.DeserializeObject<ChapterCollection>(str);
            return chapters;
        }

        #endregion

        #endregion
    }

    /// <summary>  
    /// 程序升级类  
    /// </summary>
    [Serializable]
    public class Update
    {

        #region 定义变量

        /// <summary>
        /// Stays null until UpdateFiles is set; no list is created by default.
        /// </summary>
        private List<string> updateFile;  // 更新的文件
        private double _currentVersion = 1.0;  // 当前版本
        /// <summary>
        /// Takes the date part of the local time when the object is constructed, so its time of day
        /// is midnight.
        /// </summary>
        private DateTime _updateDate = System.DateTime.Now.Date;
        private string _descript = "";

        #endregion

        public double VersionNum
        {
            get { return _currentVersion; }
            set { _currentVersion = value; }

        }

        public DateTime UpdateDate
        {
            get { return _updateDate; }
            set { _updateDate = value; }
        }

        public List<string> UpdateFiles
        {
            get { return updateFile; }
            set { updateFile = value; }
        }

        public string UpdateDescript
        {
            get { return _descript; }
            set { _descript = value; }
        }
    }
}
