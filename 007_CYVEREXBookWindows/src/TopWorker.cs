using System.ComponentModel;
using CYVEREX.Spider;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using CYVEREX.Book.Entity.MyWeb;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 一凡书库的后台加载：按分类读取书籍分页列表，或按关键字搜索，然后逐本下载封面。
    /// The public fields are the query of the next Start; one worker is started again for every
    /// page. 一凡排行榜 (MyWebTopList) sets topPage and top instead: the ranking page at
    /// topPage.PageUrl is read through MyWebParser.OpenTopPage.
    /// </summary>
    public class TopWorker : CYVEREX.Spider.AsyncOperation
    {
        public delegate void ReadPageEvent(Page page);
        public delegate void MatchEventGetImage(CYVEREX.Book.Entity.Book book);
        /// <summary>
        /// Raised once per run with the page, or with null when the page could not be read.
        /// </summary>
        public event ReadPageEvent ReadPage;
        /// <summary>
        /// Raised for each book of the page after its cover download was tried.
        /// </summary>
        public event MatchEventGetImage FindImage;

        //true 为搜索，false 为分类浏览
        public bool search = false;
        public string kind = "1";
        public string category = "-1";
        public string secondcategory = "-1";
        public string status = "0";
        public string lastupdate = "0";
        public string orderbyname = "0";
        public string key = "";
        public string searchtype = "0";
        public int pageindex = 1;
        public Page topPage = null;
        public TopType top = null;

        public TopWorker(ISynchronizeInvoke isi)
            : base(isi)
        { }

        protected override void DoWork()
        {
            YfzwwWebBook webBook = new YfzwwWebBook();
            Page page = null;
            if (topPage != null)
            {
                // A ranking that cannot be read (GetTops gives the reading and download rankings no
                // address) ends the run with no page, so the list can load the next one.
                try
                {
                    page = MyWebParser.OpenTopPage(top, topPage);
                }
                catch (System.Exception)
                {
                    page = null;
                }
                // The ranking's books are the own site's, which reading and downloading use.
                for (int i = 0; page != null && i < page.Books.Count; i++)
                    page.Books[i].Web = MyWebConst.Yfzww;
            }
            else if (search)
                page = webBook.SearchBooks(searchtype, key, pageindex);
            else
                page = webBook.GetPage(kind, category, secondcategory, status, lastupdate, orderbyname, pageindex);
            OnReadPage(page);
            // The list is shown first; the covers follow one by one.
            if (page != null && page.Books != null)
            {
                for (int i = 0; i < page.Books.Count && !CancelRequested; i++)
                {
                    CYVEREX.Book.Entity.Book book = page.Books[i];
                    BookDetailParser.GetBookImageObject(book);
                    OnFindImage(book);
                }
            }
            if (CancelRequested)
                AcknowledgeCancel();
            else
                CompleteOperation();
        }

        private void OnReadPage(Page page)
        {
            lock (this)
            {
                FireAsync(ReadPage, new object[] { page });
            }
        }

        private void OnFindImage(CYVEREX.Book.Entity.Book book)
        {
            lock (this)
            {
                FireAsync(FindImage, new object[] { book });
            }
        }
    }
}
