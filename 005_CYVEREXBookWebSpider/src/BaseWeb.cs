using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Web;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public class BaseWeb
    {
        private Web _webinfor;
        private string _bookChaptersUrl;
        private string _bookListUrlGrammar;
        private string _bookUrlGrammar;
        private string _bookContentUrlGrammar;
        private string _workDirectory;
        protected string _webDirectory;
        private BookCollection _books;
        private HttpSocketType _httpSocketType = HttpSocketType.HttpWebRequest;
        private static string _bookCollectionFileName = "BookLibrary";
        protected CYVEREX.HttpSocket.IResponse _response = null;
        public string HrefGrammar = ".//a[@href]";
        public int MaxFileCount = 1000;
        public BaseWeb()
        {
            this.WorkDirectory = AppDomain.CurrentDomain.BaseDirectory + _bookCollectionFileName + "\\";
            string s = this.ToString();
            string[] l = s.Split(new char[] { '.' });
            string model = l[l.Length - 1];
            _webDirectory = AppDomain.CurrentDomain.BaseDirectory + model + "\\";

            Directory.CreateDirectory(WorkDirectory);
            _webinfor = new Web();
            string[] k = this.ToString().Split(new char[] { '.' });
            this.Web.ObjectName = k[k.Length - 1];
        }
        #region 获取书籍(书籍简介+章节目录)

        public Book GetBook(Book book)
        {
            if (book.ChaptersUrl.Length > 0)
            {
                return book;
            }

            {
                string bookConfigurationFile = book.LocalHostPath + this.Web.ObjectName + ".json";
                // 是否已经下载过目录
                if (System.IO.File.Exists(bookConfigurationFile))
                {
                    //是
                    //读取此书的配置文件
                    book = EntityConst.LoadBookFromFile(bookConfigurationFile);
                    return book;
                }
                else
                {
                    //搜索书籍列表,找到目标网站的此书,获取目录
                    BookCollection books = null;
                    books = this.Search(book.BookName);
                    if (books != null && books.Count >= 1)
                    {
                        //修改本图为以前配置时候的bookId和文件路径
                        for (int b = 0; b < books.Count; b++)
                        {
                            if (books[b].BookName == book.BookName)
                            {
                                books[b].LocalHostPath = book.LocalHostPath;
                                books[b].BookId = book.BookId;
                                return books[b];
                            }
                        }
                        return null;
                    }
                    else
                        return null;
                }
            }
        }

        public virtual BookCollection Search(string bookName)
        {
            return null;
        }

        public virtual string GetPageUrl(int p, string url)
        {
            return "";
        }

        public virtual Page GetPage(Web web, string typeName)
        {
            return null;

        }


        public ChapterCollection FindDownload(Book sourceBook, Book aimBook)
        {
            ChapterCollection book = new ChapterCollection();
            if (aimBook.Chapters == null || aimBook.Chapters.Count <= 0)
            {
                return book;
            }
            //对比旧的
            if (sourceBook.Chapters == null || sourceBook.Chapters.Count <= 0)
            {

                for (int i = 0; i < aimBook.Chapters.Count; i++)
                {
                    aimBook.Chapters[i].ChapterId = i;
                    sourceBook.Chapters.Add(aimBook.Chapters[i]);
                }
                //章节列表重拍
                sourceBook.SaveChapters();
                return aimBook.Chapters;
            }
            else
            {

                book.Clear();
                List<Chapter> newChapters = new List<Chapter>();
                for (int i = 0; i < sourceBook.Chapters.Count; i++)
                {
                    CYVEREX.Book.Entity.Chapter chapter = sourceBook.Chapters[i];
                    string chapterName = chapter.ChapterName;
                    string keyword = chapter.KeyWork;
                    bool isLook = false;
                    int aimIndex = -1;
                    for (int l = 0; l < aimBook.Chapters.Count; l++)
                    {

                        string aimKeyWord = aimBook.Chapters[l].KeyWork;
                        isLook = false;
                        if (keyword == aimKeyWord)
                        {
                            aimIndex = l;
                            isLook = true;
                            break;
                        }
                    }
                    if (isLook)
                    {

                        // 是否下载
                        if (sourceBook.Chapters[i].IsDownload == false)
                        {
                            //修改为最新的监测点
                            aimBook.Chapters[aimIndex].ChapterId = sourceBook.Chapters[i].ChapterId;
                            aimBook.Chapters[aimIndex].LocalHostPath = sourceBook.Chapters[i].LocalHostPath;
                            aimBook.Chapters[aimIndex].ChapterStatus = DownloadType.NotDownload;
                            sourceBook.Chapters[chapter.Index].ContentUrl = aimBook.Chapters[aimIndex].ContentUrl;
                            sourceBook.Chapters[chapter.Index].KeyWork = aimBook.Chapters[aimIndex].KeyWork;

                            sourceBook.Chapters[chapter.Index].ObjectName = aimBook.Web.ObjectName;
                            book.Add(aimBook.Chapters[aimIndex]);
                            aimBook.Chapters.RemoveAt(aimIndex);
                            aimIndex = -1;

                        }
                        else
                        {
                            aimBook.Chapters.RemoveAt(aimIndex);
                            aimIndex = -1;
                        }

                    }
                    else
                    {
                        //新的书
                        string str = chapter.KeyWork + "---" + chapter.ChapterName;
                        newChapters.Add(chapter);
                    }
                }

                for (int i = 0; i < aimBook.Chapters.Count; i++)
                {
                    if (aimBook.Chapters[i].ChapterId >= (sourceBook.Chapters.Count - 5))
                    {
                        book.Add(aimBook.Chapters[i]);
                        Chapter add = aimBook.Chapters[i];
                        add.ChapterId = sourceBook.Chapters.Count + 1;
                        sourceBook.Chapters.Add(add);
                    }
                }

                //章节列表重拍
                sourceBook.SaveChapters();
                return book;
            }
        }
        public HtmlDocument GetDocument(string value)
        {
            HtmlDocument doc = new HtmlDocument();
            //猜测编码   读取正确的编码，限制网站编码也得写入页面中
            if (!Response.AutoReadEncoderType)
            {
                string v = value;
                Regex charsetRegex = new Regex("<\\s*meta.+charset\\s*=\\s*(\\S+)\\s*\"", RegexOptions.IgnoreCase);
                Match match = charsetRegex.Match(v);
                if (match.Success)//有编码
                {
                    try
                    {

                        System.Text.Encoding pageEncoding = System.Text.Encoding.GetEncoding(match.Groups[1].Value.Trim()); // 指定读取文件的编码格式
                        byte[] orginalBytes = System.Text.Encoding.Default.GetBytes(value);

                        // from Page Encoding to UTF-8
                        v = pageEncoding.GetString(orginalBytes);
                        doc = new HtmlDocument();
                        doc.LoadHtml(v);


                    }
                    catch (Exception ex)
                    {
                        doc.LoadHtml(value);

                        return doc;
                    }

                }
                else
                    doc.LoadHtml(value);
            }
            else
                doc.LoadHtml(value);
            return doc;

        }

        #endregion
        #region 属性
        /// <summary>
        /// 书籍
        /// </summary>
        public BookCollection Books
        {
            get
            {
                if (null == _books)
                {
                    if (File.Exists(_webDirectory + EntityConst.BookCollectionFileName))
                        _books = EntityConst.LoadBooksFromFile(_webDirectory + EntityConst.BookCollectionFileName);
                    else
                        _books = new BookCollection();
                }
                return _books;
            }
        }

        /// <summary>
        /// 获取某本书籍的存储路径：自动分文件夹
        /// 1/1001/img   chapters
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        public string GetBookWorkDirtcory(Book book)
        {
            string workDirectory = WorkDirectory;
            int fileCount = book.BookId / MaxFileCount;
            workDirectory = workDirectory + (fileCount + 1) + "\\";
            workDirectory = workDirectory + book.BookId + "\\";
            return workDirectory;
        }
        /// <summary>
        /// 创建新书籍:自动填充版本和网站信息
        /// </summary>
        /// <returns></returns>
        protected Book NewBook()
        {
            Book book = new Book();
            book.Web = this.Web;
            book.LocalHostPath = this.WorkDirectory;
            return book;
        }
        /// <summary>
        /// 工作路径
        /// </summary>
        public string WorkDirectory
        {
            get
            {
                return _workDirectory;
            }

            set
            {
                _workDirectory = value;
            }
        }
        /// <summary>
        /// 当前网站情况
        /// </summary>
        public Web Web
        {
            get
            {
                return _webinfor;
            }
        }
        /// <summary>
        /// 请求方式，默认是HttpWenRequest
        /// </summary>
        public HttpSocketType HttpSocketType
        {
            get
            {
                return _httpSocketType;
            }

            set
            {
                _httpSocketType = value;
            }
        }
        /// <summary>
        /// 请求处理
        /// </summary>
        public IResponse Response
        {
            get
            {
                if (null == _response)
                {
                    //2014-9-9 需要设置，否则无法赋值
                    _response = CYVEREX.HttpSocket.Factory.CreateObject(this.HttpSocketType);
                }
                return _response;
            }
            set
            {
                _response = value;
            }
        }
        #endregion

        #region 下载：页面、章节
        public virtual List<Page> DownloadPages(BookCountType downloadBookType)
        {
            return null;
        }

        public bool DownloadBook(Page page)
        {
            return false;
        }
        public virtual ChapterCollection DownloadChapters(Book book)
        {
            return null;
        }

        public virtual bool DownloadChapter(Chapter chapter)
        {
            return false;
        }
        #endregion
        public List<Page> GetBookPages(DownloadType type)
        {
            return null;
        }
    }
}
