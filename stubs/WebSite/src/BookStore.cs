// Stands in for the author's web service and the novel sites: the store every answer is computed
// from. Data/books.json lists the books, Data/Books/<BookId>.txt holds each book's chapters ("## "
// starts a chapter title, every other non-empty line is a paragraph), Data/Covers the covers
// (<BookId>.jpg, else the blank blank.jpg), Data/users.json the accounts, Data/Update the offered version and its files. Registered
// users and written comments are kept in memory and, when a state directory is given, in
// users.json / comments.json there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace CYVEREX.Stubs.WebSite
{
    public class StoreChapter
    {
        public int ChapterId { get; set; }
        public string Title { get; set; }
        public List<string> Paragraphs { get; set; }

        public int ChineseCount
        {
            get { return Paragraphs.Sum(p => BookStore.ChineseCount(p)); }
        }
    }

    public class StoreBook
    {
        public int BookId { get; set; }
        public string BookName { get; set; }
        public string AuthorName { get; set; }
        /// <summary>Channel: 1 文学, 2 男频, 3 女频 (the 一凡书库 channel buttons).</summary>
        public int Kind { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        /// <summary>The program's BookType (BookTypeCollection) of the genre, as the service files it.</summary>
        public int BookTypeId { get; set; }
        public int SecondCategoryId { get; set; }
        /// <summary>1 连载中, 2 完本 (the 写作进度 buttons).</summary>
        public int Status { get; set; }
        /// <summary>Days between the last chapter and today, so the 更新时间 filters keep meaning.</summary>
        public int UpdatedDaysAgo { get; set; }
        public long ClickCount { get; set; }
        public long MonthClickCount { get; set; }
        public long WeekClickCount { get; set; }
        public long DayClickCount { get; set; }
        public long Recommended { get; set; }
        public long MonthRecommended { get; set; }
        public long CollectionCount { get; set; }
        public long RecommendVipUser { get; set; }
        public long RecommendExpertUser { get; set; }
        public long RecommendAuthor { get; set; }
        public long RecommendCollection { get; set; }
        public float Score { get; set; }
        public string Introduction { get; set; }

        [JsonIgnore]
        public List<StoreChapter> Chapters { get; set; }

        [JsonIgnore]
        public string StatusName
        {
            get { return Status == 2 ? "完本" : "连载中"; }
        }

        [JsonIgnore]
        public DateTime LastUpdate
        {
            get { return DateTime.Today.AddDays(-UpdatedDaysAgo); }
        }

        [JsonIgnore]
        public long WordCount
        {
            get { return Chapters.Sum(c => (long)c.ChineseCount); }
        }

        [JsonIgnore]
        public StoreChapter LastChapter
        {
            get { return Chapters[Chapters.Count - 1]; }
        }
    }

    public class StoreUser
    {
        public string LoginName { get; set; }
        /// <summary>The password in plain text (the program sends it DES-encoded).</summary>
        public string Password { get; set; }
        public string NickName { get; set; }
        public int Sex { get; set; }
    }

    public class StoreComment
    {
        public int BookId { get; set; }
        public string BookName { get; set; }
        public int WebId { get; set; }
        public string Comment { get; set; }
        public DateTime Date { get; set; }
    }

    public class StoreUpdate
    {
        public double VersionNum { get; set; }
        public int UpdatedDaysAgo { get; set; }
        public string UpdateDescript { get; set; }
    }

    public class BookStore
    {
        private readonly object _lock = new object();
        private readonly string _stateDirectory;
        private readonly List<StoreUser> _users;
        private readonly List<StoreComment> _comments;

        public BookStore(string dataDirectory, string stateDirectory)
        {
            DataDirectory = Path.GetFullPath(dataDirectory);
            _stateDirectory = stateDirectory;
            Books = JsonConvert.DeserializeObject<List<StoreBook>>(ReadText("books.json"));
            foreach (StoreBook book in Books)
                book.Chapters = ReadChapters(Path.Combine(DataDirectory, "Books", book.BookId + ".txt"));
            Update = JsonConvert.DeserializeObject<StoreUpdate>(ReadText(Path.Combine("Update", "update.json")));
            _users = JsonConvert.DeserializeObject<List<StoreUser>>(ReadText("users.json"));
            _comments = new List<StoreComment>();
            if (_stateDirectory != null)
            {
                Directory.CreateDirectory(_stateDirectory);
                string users = Path.Combine(_stateDirectory, "users.json");
                if (File.Exists(users))
                {
                    foreach (StoreUser user in JsonConvert.DeserializeObject<List<StoreUser>>(File.ReadAllText(users, Encoding.UTF8)))
                    {
                        if (FindUser(user.LoginName) == null)
                            _users.Add(user);
                    }
                }
                string comments = Path.Combine(_stateDirectory, "comments.json");
                if (File.Exists(comments))
                    _comments.AddRange(JsonConvert.DeserializeObject<List<StoreComment>>(File.ReadAllText(comments, Encoding.UTF8)));
            }
        }

        public string DataDirectory { get; private set; }
        public List<StoreBook> Books { get; private set; }
        public StoreUpdate Update { get; private set; }

        public StoreBook FindBook(int bookId)
        {
            return Books.Find(b => b.BookId == bookId);
        }

        /// <summary>The page of the book whose id is the path's first number; not found when there is none.</summary>
        public WebResponseData WithBook(System.Text.RegularExpressions.Match m, Func<StoreBook, WebResponseData> page)
        {
            StoreBook book = FindBook(int.Parse(m.Groups[1].Value));
            return book == null ? WebResponseData.NotFound() : page(book);
        }

        /// <summary>The page of the chapter whose id is the path's second number, in the book of the first.</summary>
        public WebResponseData WithChapter(System.Text.RegularExpressions.Match m, Func<StoreBook, StoreChapter, WebResponseData> page)
        {
            int chapterId = int.Parse(m.Groups[2].Value);
            return WithBook(m, book =>
            {
                StoreChapter chapter = book.Chapters.Find(c => c.ChapterId == chapterId);
                return chapter == null ? WebResponseData.NotFound() : page(book, chapter);
            });
        }

        /// <summary>
        /// The genres in the order their first book appears.
        /// </summary>
        public List<StoreBook> GenreSamples()
        {
            List<StoreBook> samples = new List<StoreBook>();
            foreach (StoreBook book in Books)
            {
                if (samples.Find(b => b.CategoryId == book.CategoryId) == null)
                    samples.Add(book);
            }
            return samples;
        }

        public string CoverPath(int bookId)
        {
            string path = Path.Combine(DataDirectory, "Covers", bookId + ".jpg");
            return File.Exists(path) ? path : Path.Combine(DataDirectory, "Covers", "blank.jpg");
        }

        public string UpdateFilesDirectory
        {
            get { return Path.Combine(DataDirectory, "Update", "Files"); }
        }

        public StoreUser FindUser(string loginName)
        {
            lock (_lock)
            {
                return _users.Find(u => string.Equals(u.LoginName, loginName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Adds the user unless the login name is taken; false when it is.
        /// </summary>
        public bool AddUser(StoreUser user)
        {
            lock (_lock)
            {
                if (_users.Find(u => string.Equals(u.LoginName, user.LoginName, StringComparison.OrdinalIgnoreCase)) != null)
                    return false;
                _users.Add(user);
                SaveState("users.json", _users);
                return true;
            }
        }

        public void AddComment(StoreComment comment)
        {
            lock (_lock)
            {
                _comments.Add(comment);
                SaveState("comments.json", _comments);
            }
        }

        public List<StoreComment> Comments(int bookId)
        {
            lock (_lock)
            {
                return _comments.FindAll(c => c.BookId == bookId);
            }
        }

        private void SaveState(string name, object value)
        {
            if (_stateDirectory == null) return;
            File.WriteAllText(Path.Combine(_stateDirectory, name), JsonConvert.SerializeObject(value, Formatting.Indented), Encoding.UTF8);
        }

        private string ReadText(string name)
        {
            return File.ReadAllText(Path.Combine(DataDirectory, name), Encoding.UTF8);
        }

        private static List<StoreChapter> ReadChapters(string path)
        {
            List<StoreChapter> chapters = new List<StoreChapter>();
            StoreChapter chapter = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("## "))
                {
                    chapter = new StoreChapter { ChapterId = chapters.Count + 1, Title = line.Substring(3).Trim(), Paragraphs = new List<string>() };
                    chapters.Add(chapter);
                }
                else if (line.Length > 0 && chapter != null)
                    chapter.Paragraphs.Add(line);
            }
            return chapters;
        }

        public static int ChineseCount(string text)
        {
            int count = 0;
            foreach (char c in text)
            {
                if (c >= '\u4e00' && c <= '\u9fa5') count++;
            }
            return count;
        }
    }
}
