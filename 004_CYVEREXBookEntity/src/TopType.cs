/*
 * Holds the settings and paging state for one book listing and saves them to disk. Naming,
 * grouping, Url, BookTypeId, keywords, bound columns and a parameter pair sit beside paging state:
 * Page and Pager lists, the current page, next pager, index and count. Save turns the whole object
 * into JSON through ObjectUtils.ToJason and writes it as Library.json under LocalHostPath.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVEREX.Utilities;
namespace CYVEREX.Book.Entity
{
    public class TopType
    {

        #region 属性
        /// <summary>
        /// Name and OptionGroupName start empty rather than null, while Caption and Url start null.
        /// </summary>
        private string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// GroupId defaults to -1, so an instance never given a group reads -1, not 0.
        /// </summary>
        private int _groupId = -1;

        public int GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        private string _optionGroup = "";

        public string OptionGroupName
        {
            get { return _optionGroup; }
            set { _optionGroup = value; }
        }

        private bool _isGroup = false;
        public bool IsGroup
        {
            get { return _isGroup; }
            set { _isGroup = value; }
        }
        private string _caption;
 
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        
        private string _url;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
       
        private int _bookTypeId;

        public int BookTypeId
        {
            get { return _bookTypeId; }
            set { _bookTypeId = value; }
        }

        private Page _currentPage;

        public Page CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }
        /// <summary>
        /// Pages starts as an empty list, but Pagers below starts null and must be checked before
        /// use until assigned.
        /// </summary>
        private List<Page> _pages = new List<Page>();
        [Newtonsoft.Json.JsonIgnore()]
        public List<Page> Pages
        {
            get { return _pages; }
            set { _pages = value; }
        }
        private List<Pager> _pagers;
        /// <summary>
        /// 分页控制器
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public List<Pager> Pagers
        {
            get { return _pagers; }
            set { _pagers = value; }
        }
        private Pager _nextPage;
        public Pager NextPage
        {
            get { return _nextPage; }
            set { _nextPage = value; }
        }
        private int _currentPageIndex;

        public int CurrentPageIndex
        {
            get { return _currentPageIndex; }
            set { _currentPageIndex = value; }
        }
        /// <summary>
        /// PageCount defaults to 1 while CurrentPageIndex defaults to 0.
        /// </summary>
        private int _pageCount = 1;

        public int PageCount
        {
            get { return _pageCount; }
            set { _pageCount = value; }
        }


        private string _muchKeyWords;

        public string MuchKeyWords
        {
            get { return _muchKeyWords; }
            set { _muchKeyWords = value; }
        }
        private string _equalKeyWords;

        public string EqualKeyWords
        {
            get { return _equalKeyWords; }
            set { _equalKeyWords = value; }
        }


        private string _localHostPath;
        public string LocalHostPath
        {
            get { return _localHostPath; }
            set { _localHostPath = value; }
        }

        private List<BookAttribute> _bindColumns = null;
        public List<BookAttribute> BindColumns
        {
            get { return _bindColumns; }
            set { _bindColumns = value; }
        }

        private int _failDownloadCount = 0;
        [Newtonsoft.Json.JsonIgnore()]
        public int FailDownloadCount
        {
            get { return _failDownloadCount; }
            set { _failDownloadCount = value; }
        }

        private string _paramName;
        public string ParamName
        {
            get { return _paramName; }
            set { _paramName = value; }
        }

        private string _paramValue;
        public string ParamValue
        {
            get { return _paramValue; }
            set { _paramValue = value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// Returns true once the file is written; any exception from the path, the serialiser or
        /// the write is caught and reported only as false, with no detail kept.
        /// </summary>
        public bool Save()
        {
            try
            {
                // The path is joined by plain concatenation, so LocalHostPath needs a trailing
                // separator: C:\lib\ gives C:\lib\Library.json, but C:\lib gives
                // C:\libLibrary.json. A null or empty path makes CreateDirectory throw, so Save
                // returns false.
                string dir = this.LocalHostPath;
                System.IO.Directory.CreateDirectory(dir);
                string file = dir + "Library.json";
                string json = ObjectUtils.ToJason(this);
                // Any existing Library.json is overwritten, and Encoding.Default depends on the
                // runtime (the ANSI code page on .NET Framework, UTF-8 on .NET Core), so the
                // written bytes can differ between machines.
                System.IO.File.WriteAllText(file, json, System.Text.Encoding.Default);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
