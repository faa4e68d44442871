/*
 * Holds the reader's shared state (version, configuration, site collection, local books and their
 * types, fonts) and broadcasts UI messages to registered IUiObserver instances. InitApplication
 * sets up this state in order: it reads or writes Version.ini, loads or creates the configuration,
 * loads the site collection, notifies observers with it and loads the local books. Every
 * SendMessage helper stores its message in _newsObject and calls NotifyObserver, which hands that
 * one message to each observer's Refresh. Other methods register a file extension in the Windows
 * registry, check for a newer version, and add books to the local shelf, asking the user through a
 * dialog when the name is already present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using Newtonsoft.Json;
using System.IO;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity.MyWeb;
using CYVEREX.Book.WebSpider;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.Drawing.Text;
using Microsoft.Win32;
using System.Windows.Forms;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// UI界面观察者，可以监视到UI界面的起点与发出的操作信息，比如读取书籍、导出txt等等
    /// </summary>
    public static class UiObserver
    {
        /// <summary>
        /// Set together with UpdateApplaction only by CheckUpdate, when the server reports a higher
        /// version number.
        /// </summary>
        public static bool CanUpdateApplication = false;
        public static Update UpdateApplaction = null;
        /// <summary>
        /// web网站集合
        /// </summary>
        private static WebCollection _webs = null;

        /// <summary>
        /// 当前的UI界面信息。
        /// </summary>
        private static UiMessage _newsObject = null;
        //工作目录
        public static string BookWorkDirectory = "MyReadBooks";
        //版本Ini文件
        public static string VersionIniFile = AppDomain.CurrentDomain.BaseDirectory + "Version.ini";
        /// <summary>
        /// This default is replaced by WriteVersion with the value read from Version.ini when that
        /// file already exists.
        /// </summary>
        public static string Version = "2.0";
        //工作目录全路径
        public static string WorkDirectory = AppDomain.CurrentDomain.BaseDirectory + BookWorkDirectory + "\\";
        //应用程序的配置文件
        public static string ApplicationConfigureFileName = AppDomain.CurrentDomain.BaseDirectory + @"Configure\Configure.cfg";
        //当前应用程序的书架存储到本地的文件
        public static string ApplicationConfigureMyBooksFileName = AppDomain.CurrentDomain.BaseDirectory + @"Configure\MyWritebooks.bks";
        //本地书籍集合
        public static BookCollection LocalBooks = new BookCollection();
        //当前书籍的所有分类集合
        public static List<CYVEREX.Book.Entity.BookType> BookTypes = new List<CYVEREX.Book.Entity.BookType>();
        //当前存储到本地的用户所搜集的书籍
        public static BookCollection MyWriteBooks = new BookCollection();
        //应用程序配置参数
        public static ApplicationConfigure Configure = new ApplicationConfigure();
        //字体库
        public static PrivateFontCollection PrivateFonts = new PrivateFontCollection();
        //UI界面观察者参数是否允许下载
        public static DownloadBookOptionType CanDownloadBook = DownloadBookOptionType.None;

            #region 用户界面界面观察者用到的方法
        /// <summary>
        /// 用户界面观察者，把List中的观察者列表，用类表示，其实可以用List，然后把观察者注册，遍历的时候使用；这里采用的是把观察者类作为接口变量来表示的，这样会比较好管理。
        /// </summary>
        public static List<IUiObserver> _observerList = new List<IUiObserver>();
        /// <summary>
        /// Associates the extension with this executable under HKEY_CLASSES_ROOT. For fileExt "abc"
        /// the key is ".abc". It gets a Create value holding the executable path, a DefaultIcon
        /// pointing to fileIcon in the startup folder, the type name as its default value, and a
        /// Shell\Open\Command that passes the opened file as a quoted argument.
        /// </summary>
        public static void RegFile(string fileTypeName, string fileExt, string fileIcon)
        {
            string fileExtDesc = "." + fileExt;
            RegistryKey root = null;
            bool isWrite = true;
            try
            {
                // The key is opened read-only here and only inspected, so rewriting goes through
                // CreateSubKey below.
                root = Registry.ClassesRoot.OpenSubKey(fileExtDesc);
                if (root == null)
                {
                    isWrite = true;
                }
                else
                {
                    // A key whose Create value already names this executable is kept as it is. If
                    // the Create value is missing, GetValue returns null and ToString throws,
                    // which the catch turns into a rewrite without deleting the key first.
                    if (root.GetValue("Create").ToString() == Application.ExecutablePath.ToString())
                    {
                        isWrite = false;
                    }
                    else //否则，我们就应该替换原有的关联了
                    {
                        // A key left by another program is removed with all its subkeys before it
                        // is written again.
                        Registry.ClassesRoot.DeleteSubKeyTree(fileExtDesc);
                        isWrite = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while inspecting the existing key leads to writing the association.
                isWrite = true;
            }
            if (isWrite)
            {
                try
                {
                    //修改注册表内容以实现后缀名关联
                    RegistryKey rootKey = Registry.ClassesRoot.CreateSubKey(fileExtDesc);
                    // Create is the marker that the check above compares on later runs.
                    rootKey.SetValue("Create", Application.ExecutablePath.ToString());
                    //加上Open操作
                    RegistryKey key1 = rootKey.CreateSubKey("DefaultIcon");
                    key1.SetValue("", System.Windows.Forms.Application.StartupPath + "\\" + fileIcon);
                    //关联文件擅长换 
                    rootKey.SetValue("", fileTypeName);
                    rootKey = rootKey.CreateSubKey("Shell");
                    rootKey = rootKey.CreateSubKey("Open");
                    rootKey = rootKey.CreateSubKey("Command");
                    rootKey.SetValue("", "\"" + Application.ExecutablePath.ToString() + "\" \"%1\"");//要加上引号，否则就不支持路径有空格的了（另外，如果需要传递路径名，也要加引号）



                    // Reopens the extension key from the root, because rootKey now points at the
                    // Command subkey.
                    rootKey = Registry.ClassesRoot.CreateSubKey(fileExtDesc);
                    rootKey.SetValue("", fileTypeName);
                }
                catch (Exception ex)
                {
                    string str = ex.Message;
                }
            }
        }
        
        /// <summary>
        /// Compares the local Version with the server's Update record. When the server's number is
        /// higher, it appends it to Version.ini and publishes the record through
        /// CanUpdateApplication and UpdateApplaction.
        /// </summary>
        public static void CheckUpdate()
        {
            // Version.ini is read outside the try, so the file must already exist, as WriteVersion
            // ensures during InitApplication.
            string ini = File.ReadAllText(VersionIniFile, System.Text.Encoding.Default);
            string url = MyWebConst.UpdateUrl;
            HttpRequest http = new HttpRequest();
            // The timeout value is interpreted by HttpRequest.
            http.TimeOut = 1000 * 10;
            try
            {
                string js = http.Get(url);
                // A "SystemError" reply or an empty body means no update information, and nothing
                // changes.
                if (js != "SystemError" && js.Length > 0)
                {
                    Update up = JsonConvert.DeserializeObject<Update>(js);
                    // Version comes from the first segment of Version.ini, so it is parsed only
                    // when StringUtils.IsAllNumber accepts it.
                    if (StringUtils.IsAllNumber(Version))
                    {
                        double verison = double.Parse(Version);
                        if (up.VersionNum > verison)
                        {
                            // Each newer result adds another |NewVersion segment. WriteVersion
                            // reads only the first segment, so these additions never change
                            // Version.
                            ini += "|NewVersion=" + up.VersionNum.ToString("F");//“F”格式为保留两位小数，不5舍6入
                            File.WriteAllText(VersionIniFile, ini);
                            CanUpdateApplication = true;
                            UpdateApplaction = up;
                        }
                    }
                }
            }
            catch (Exception errorEx)
            {

            }


        }

        /// <summary>
        /// 初始化界面。
        /// </summary>
        public static void InitUiForWebs()
        {
            // Sends the site collection to every observer as a Webs message with no sender name.
            _newsObject = new UiMessage() { Object = Webs, MessageType = UiMessageObjectType.Webs };
            NotifyObserver();
        }
        /// <summary>
        /// 写入版本
        /// </summary>
        private static void WriteVersion()
        {
            // On first run this writes, for example, "VersionNum=2.0|UpdateDate=..." with the
            // current time. On later runs the stored number wins over the built-in default.
            if (!File.Exists(VersionIniFile))
            {
                string ini = "VersionNum=" + Version + "|UpdateDate=" + System.DateTime.Now.ToString();
                File.WriteAllText(VersionIniFile, ini);
            }
            else
            {
                string ini = File.ReadAllText(VersionIniFile, System.Text.Encoding.Default);
                // Takes the text between the first '=' and the first '|':
                // "VersionNum=1.15|UpdateDate=..." gives "1.15". A file without '=' in its first
                // segment would throw here.
                string numStr = ini.Split('|')[0].Split('=')[1];
                Version = numStr;
            }
        }
        /// <summary>
        /// 初始化应用程序
        /// </summary>
        public static void InitApplication()
        {
            //如果版本文件不存在，就写入版本文件
            WriteVersion();
            // An existing configuration file is deserialized and replaces the default
            // ApplicationConfigure instance.
            if (File.Exists(ApplicationConfigureFileName))
            {
                string js = File.ReadAllText(ApplicationConfigureFileName, Encoding.Default);
                Configure = JsonConvert.DeserializeObject<ApplicationConfigure>(js);
                // Only for stored versions of 1.15 or lower: on the first run of such a version,
                // the local WebCollection.sws is deleted and the flag is saved as false, so this
                // happens once.
                if (double.Parse(Version) <= 1.15)
                {
                    if (Configure.IsFirstRunThisVersion)
                    {
                        File.Delete(Application.StartupPath + @"\Configure\WebCollection.sws");
                        Configure.IsFirstRunThisVersion = false;
                        ObjectUtils.Save(Configure, ApplicationConfigureFileName);
                    }
                }
            }
            else
            {
                // Without a configuration file, the default settings are written out so the next
                // start finds them.
                CYVEREX.Utilities.ObjectUtils.Save(Configure, ApplicationConfigureFileName);//初始化默认的应用程序配置参数
            }
            // The site collection has to be loaded before InitUiForWebs, which sends Webs to the
            // observers. The books come last.
            Webs = WebCollection.LoadWebCollection();
            InitUiForWebs();
            LoadBooks();
        }
        /// <summary>
        /// 加载本机字体
        /// </summary>
        public static void LoadFont()
        {
            // A missing Font folder leaves PrivateFonts empty.
            string fontDir = Application.StartupPath + @"\Font\";
            if (!Directory.Exists(fontDir))
                return;
            string[] files = Directory.GetFiles(fontDir);
            foreach (var fontPath in files)
            {
                try
                {
                    var type = fontPath.ToLower();
                    // The test is a substring match on the lower-cased path, so any name
                    // containing ".ttf" is tried. A file that fails to load is skipped without
                    // stopping the loop.
                    if (type.Contains(".ttf"))
                    {
                        PrivateFonts.AddFontFile(fontPath);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 首次加载本地所有书籍。
        /// </summary>
        public static void LoadBooks()
        {
            // Each book lives in its own subfolder of WorkDirectory, holding a Book.bok file.
            // Folders without one, or whose file loads as null, are skipped.
            if (!Directory.Exists(WorkDirectory))
                return;
            // Counts only the books that actually loaded, so skipped folders leave no gaps in the
            // Index values.
            int index = 0;
            string[] userDirectoryList = Directory.GetDirectories(WorkDirectory);
            foreach (string bookDir in userDirectoryList)
            {
                string filename = bookDir + "\\Book.bok";
                if (File.Exists(filename))
                {
                    CYVEREX.Book.Entity.Book book = EntityConst.LoadBookFromFile(filename);
                    if (book != null)
                    {
                        // Index starts at 0 on each call, while books are appended to LocalBooks.
                        // It matches the list position only when the list was empty before.
                        book.Index = index;
                        book.IsDownloadNow = false;
                        // Each book's type is added to BookTypes once, and only if
                        // BookTypeCollection.BookAllTypes knows that type id.
                        int native = BookTypes.FindIndex(b => b.TypeId == book.BookTypeId);
                        if (native < 0)//如果当前的分类列表中没有这本书的分类
                        {
                            CYVEREX.Book.Entity.BookType bookType = CYVEREX.Book.Entity.BookTypeCollection.BookAllTypes.Find(b => b.TypeId == book.BookTypeId);
                            if (bookType != null)//并且所有的网络分类中有新加入的书籍的分类
                                BookTypes.Add(bookType);//加入本地的分类列表中
                        }
                        LocalBooks.Add(book);
                        index++;
                    }
                }
            }
        }



        /// <summary>
        /// 获取当前最大的网站ID号
        /// </summary>
        public static int GetMaxWebId()
        {
            // Returns one more than the highest WebId, or 0 when there is no collection or it is
            // empty. For ids 3, 7 and 5 it returns 8.
            if (Webs == null)
                return 0;
            else if (Webs.Count > 0)
            {
                int maxId = Webs[0].WebId;
                for (int i = 1; i < Webs.Count; i++)
                {
                    int web = Webs[i].WebId;
                    if (maxId < web)
                    {
                        maxId = web;
                    }
                }
                maxId++;
                return maxId;
            }
            else
                return 0;
        }


        /// <summary>
        /// 新书加速
        /// </summary>
        /// <param name="book"></param>
        private static int NewBook(CYVEREX.Book.Entity.Book book)
        {
            // The new id is one more than MaxBookId reports, and the book's folder under
            // WorkDirectory is named after it. An id of 12 gives "...\MyReadBooks\12\".
            int bookId = LocalBooks.MaxBookId();
            bookId++;
            book.BookId = bookId;
            // Progress, chapters and the update date are reset, so the book starts as a fresh
            // download from its source.
            book.LocalHostPath = WorkDirectory + book.BookId.ToString() + "\\";
            book.LastUpdateDate = System.DateTime.Now;
            book.Chapters = new CYVEREX.Book.Entity.ChapterCollection();
            book.ProcessValue = 0;
            book.IsDownloadFromSource = true;
            string oldName = book.BookName;
            // The stored name is the one returned by GetInfactBookName, which can differ from the
            // name callers searched for.
            book.BookName = CYVEREX.Book.WebSpider.BookDetailParser.GetInfactBookName(oldName);
            // New books always go to the front of the shelf. Index 0 is the position returned, and
            // Save writes the book after these fields are set.
            LocalBooks.Insert(0, book);
            book.Index = 0;
            book.Save();
            return 0;

        }
        /// <summary>
        /// 追读一本书籍，如果当前存储到本地的书架上了，那么就返回index，否则，创建一本新书加入到书架上
        /// </summary>
        public static int AppendReadBook(CYVEREX.Book.Entity.Book book)
        {

            //如果当前书籍存在，就读取，否则，创建并加入到本地的历史记录里面。
            int index = LocalBooks.FindIndex(b => b.BookName == book.BookName);
            // The lookup is an exact match on the incoming BookName. When nothing matches, NewBook
            // inserts the book and returns 0, its new position.
            if (index < 0)
            {
                index = NewBook(book);
            }
            return index;

        }
        /// <summary>
        /// //下载一本书籍，如果没下载，就添加到，如果下载过了，看详细的URL是不是一样，如果一样就提示是否更新，提供一个用户选择选项；然后添加；
        /// </summary>
        /// <param name="book"></param>
        /// <param name="index">如果返回为True，那么index返回这本书的所在位置，如果为False，v则表示当前导入的这个操作被取消</param>
        public static DownloadBookOptionType AddNewBook(CYVEREX.Book.Entity.Book book,ref int index)
        {
            // Returns what was done with the book and sets index to its position, or to -1 when
            // the user declined.
            DownloadBookOptionType ok = DownloadBookOptionType.None;
            // For a new name the book is inserted at the front, index becomes 0 and the result is
            // Download, with no dialog shown.
            index = LocalBooks.FindIndex(b => b.BookName == book.BookName);
            if (index < 0)
            {
                index = NewBook(book);
                 ok = DownloadBookOptionType.Download;
            }
            else
            {
                string newName = book.BookName+"   来源网站：" + book.WebName;
                string oldName = LocalBooks[index].BookName + "   来源网站:" + LocalBooks[index].WebName;
                // The modal dialog sets the static CanDownloadBook to the user's choice. That
                // value is read once the dialog closes and then reset to None, so the next call
                // starts from None.
                FrmDownloadBook frmDownload = new FrmDownloadBook(newName,oldName);
                frmDownload.ShowDialog();
                ok = CanDownloadBook;
                switch (CanDownloadBook)
                { 
                    case DownloadBookOptionType.Download:
                        {
                            // Download keeps the existing entry and adds the new book as a second
                            // entry with the same name at index 0.
                            index = NewBook(book);
                        }
                        break;
                    case DownloadBookOptionType.Updated:
                        {
                            // The book from the new site takes the place of the old one: its id,
                            // folder and chapters.
                            book.BookId = LocalBooks[index].BookId;
                            // With Updated, index keeps pointing at the existing entry, and the
                            // incoming book takes over that entry's id, folder and chapter list.
                            book.LocalHostPath = LocalBooks[index].LocalHostPath;
                            book.Chapters = LocalBooks[index].Chapters;
                        }
                        break;
                    case DownloadBookOptionType.None:
                        {
                            // None, including a dialog that never set a choice, reports -1 to the
                            // caller.
                            index = -1;
                        }
                        break;
                }
                CanDownloadBook = DownloadBookOptionType.None;
            }
            return ok;//把对象更新之后的序号返回给调用者。
        }


        /// <summary>
        /// web网站集合
        /// </summary>
        public static WebCollection Webs
        {
            get
            {
                return _webs;
            }
            set 
            {
                _webs = value;
            }
        }

        /// <summary>
        /// List.Add accepts duplicates, so an observer registered twice is refreshed twice for each
        /// message.
        /// </summary>
        public static void RegisterObserver(IUiObserver observer)
        {
            _observerList.Add(observer);
        }

        public static void RemoveObserver(IUiObserver observer)
        {
            if (_observerList.IndexOf(observer) != 0)
                _observerList.Remove(observer);
        }

        /// <summary>
        /// Every observer receives the same current message, which holds the last value passed to
        /// SendMessageChanged or set by InitUiForWebs.
        /// </summary>
        public static void NotifyObserver()
        {
            // The bound is read again on each pass, so an observer registered during a Refresh is
            // reached in the same broadcast.
            for (int i = 0; i < _observerList.ToArray().Length; i++)
            {
                IUiObserver observer = _observerList[i];
                observer.Refresh(_newsObject);
            }
        }
        /****************各种类型观察者方法********************/
        public static void SendMessageChanged(UiMessage message)
        {
            // The message stays in _newsObject after the broadcast, until the next message
            // replaces it.
            _newsObject = message;
            NotifyObserver();
        }
        public static void SendMessageReadBook(CYVEREX.Book.Entity.Book book, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.ReadBook, Object = book, SendObjectName = sendObject });
        }
        public static void SendMessageReadBookIndex(int index, string sendObject)
        {
            // The payload of the index messages is a boxed int, so receivers cast Object according
            // to MessageType.
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.ReadBookIndex, Object = index, SendObjectName = sendObject });
        }
        public static void SendMessageAppendBookToTree(int index, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.AppendBookToTree, Object = index, SendObjectName = sendObject });
        }


        public static void SendMessageSearchBook(CYVEREX.Book.Entity.Book book, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.SearchBook, Object = book, SendObjectName = sendObject });
        }
        public static void SendMessageMinSized()
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.MinSized });
        }
        public static void SendMessageExportBook(CYVEREX.Book.Entity.Book book, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.ExportTxt, Object = book, SendObjectName = sendObject });
        }
        public static void SendMessageReadYFBook(string path)
        {
            // For ReadYFBook the payload is a file path string, and the sender name is empty.
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.ReadYFBook, Object = path, SendObjectName = "" });
        }
        public static void SendMessageSuccessRegister(BookUser user, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.SuccessRegisterUser, Object = user, SendObjectName = sendObject });
        }
        public static void SendMessageDeleteBook(CYVEREX.Book.Entity.Book book, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.DeleteCurrentBook, Object = book, SendObjectName = sendObject });
        }

        /// <summary>
        /// 扫描发送扫描网站消息
        /// </summary>
        /// <param name="web"></param>
        /// <param name="sendObject"></param>
        public static void SendMessageScanWeb(Web web, string sendObject)
        {
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.ScanWeb, Object = web, SendObjectName = sendObject });
        }
        public static void SendMessageReloadTopWeb()
        {
            // LoadTopWeb carries no payload. Observers act on the message type alone.
            SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.LoadTopWeb, Object = null, SendObjectName = "" });
        }
        /// <summary>
        /// 刷新网站
        /// </summary>
        /// <param name="sendObject"></param>
        public static void ChangesWebs(string sendObject)
        {
            SendMessageChanged(new UiMessage { Object = Webs, MessageType = UiMessageObjectType.Webs, SendObjectName = sendObject });
        }

        /// <summary>
        /// 下载一本书籍的详细信息
        /// </summary>
        public static void DownloadBookDetail(CYVEREX.Book.Entity.Book book)
        {
            // Only books that have a site and a non-empty URL are sent to a spider. The parser is
            // chosen by the site's ObjectName, and the returned flag is ignored.
            if (book.Web != null && book.BookUrl.Length > 0)
            {
                //使用反射方式和工厂模式创建一个解释书籍的类对象
                IBookSpider interpret = CYVEREX.Book.WebSpider.Factory.GetObject(book.Web.ObjectName);
                //由类对象来下载书籍详细信息
                bool result = interpret.DownloadBookDetail(book);
            }

        }
        /// <summary>
        /// 指定命令源的命令参数，主要用在ButtonItem事件上
        /// </summary>
        /// <param name="nod"></param>
        /// <param name="source"></param>
        public static void BookCommandExecute(Node nod, ICommandSource source, string controlName)
        {
            // The node's Tag must hold a Book, or the cast throws. A null node does nothing.
            if (nod != null)
            {
                CYVEREX.Book.Entity.Book book = (CYVEREX.Book.Entity.Book)nod.Tag;
                if (source.CommandParameter is string)
                {
                    // Details are fetched for any string parameter before the switch, even one
                    // that matches none of the cases.
                    UiObserver.DownloadBookDetail(book);
                    switch (source.CommandParameter.ToString())
                    {
                        case "Read":
                            {
                                UiObserver.SendMessageReadBook(book, controlName);
                            }
                            break;
                        // Download has no dedicated helper, so the DownloadBook message is built
                        // here with the book and the control name.
                        case "Download":
                            {
                                UiObserver.SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.DownloadBook, Object = book, SendObjectName = controlName });
                            }
                            break;
                        case "Search":
                            {
                                UiObserver.SendMessageSearchBook(book, controlName);

                            }
                            break;
                    }
                }
            }

        }


        #endregion

    }
}
