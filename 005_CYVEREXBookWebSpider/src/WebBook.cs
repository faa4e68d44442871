/*
 * A base spider whose virtual members mostly return placeholders (null, false, "" or true) for
 * site spiders to override. Search picks its path from web.IsCustomSearch: either a spider created
 * by name through Factory, or SearchParser. FindDownload reconciles a stored book's chapter list
 * with one freshly fetched from another site. It returns the chapters still to download and saves
 * the merged list through SaveChapters.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using CYVEREX.HttpSocket;
using System.Web;


namespace CYVEREX.Book.WebSpider
{
    public class WebBook : IBookSpider
    {
        private BookCollection _books;
        public int MaxFileCount = 1000;
        /// <summary>
        /// Backs Kind with a default of 2, which subclasses may override or set.
        /// </summary>
        private int _kind = 2;

        public virtual int Kind
        {
            get
            {
                return _kind;
            }
            set
            {
                _kind = value;
            }
        }
        public WebBook()
        {
        }
        /// <summary>
        /// 这页页面的地址
        /// </summary>
        /// <param name="p"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public virtual string GetPageUrl(int p,string url)
        {
            return "";
        }
        /// <summary>
        /// The spider from Factory.GetObject(web.ObjectName) receives the same web and bookName, so
        /// its result is returned unchanged.
        /// </summary>
        public virtual BookCollection Search(Web web, string bookName)
        {
            if (web.IsCustomSearch)
            {
                IBookSpider b = Factory.GetObject(web.ObjectName);
                return b.Search(web, bookName);
            }
            else
            {
                return SearchParser.Search(web, bookName);
            }
        }

        public virtual Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            return null;
        }

        public virtual bool DownloadBookDetail(Entity.Book book)
        {
            return true;
        }




       

        public virtual Page GetPage(Web web, string typeName, int pageIndex)
        {
            return null;
        }
        public virtual BookCollection DownloadBooks(Page page)
        {
            

            return null;

        }


        public virtual string GetPagerUrl(string pageNumber,string sourceUrl)
        {
            return "";
        }
        public virtual void ReloadLibraryTopUrl(TopType top,Web web)
        {

           
        }
        public virtual void LoadLibraryTopUrl(Web web, HtmlDocument doc, string sourceUrl)
        {
          
        }

        public virtual Page DownloadPage()
        {
            return null;
        }
        public virtual Page DownloadBook()
        {
            return null;
        }

        /// <summary>
        /// 这里执行的并不是下载小说 是下载章节地址
        /// </summary>
        /// <param name="book"></param>
        /// <returns></returns>
        public virtual ChapterCollection DownloadChapters(Entity.Book book)
        {
            return null;
        }

        public  virtual bool DownloadChapter(Chapter chapter , Web web)
        {
            return false;
        }
        /// <summary>
        /// 下载最近更新最近上榜最新入库页面的小说
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<Page> GetBookPages(DownloadType type)
        {
            return null;
        }

        /// <summary>
        /// Only the site's top-level listing is fetched, and PageParser.Resolve does all the
        /// parsing from web.TopUrl.
        /// </summary>
        public Page DownloadPage(Web web)
        {
            Page page = PageParser.Resolve(web.TopUrl);
            return page;
        }
        public virtual List<Page> DownloadPages(BookCountType downloadBookType)
        {
            return null;
        }

        public Entity.Book GetBook(Entity.Book book)
        {
            return null;
        }

        /// <summary>
        /// If aimBook has no chapters, an empty collection is returned. If sourceBook has none,
        /// every aim chapter is renumbered 0..n-1, appended, saved and returned. Otherwise each
        /// source chapter is paired with the first remaining aim chapter that has an equal KeyWork.
        /// </summary>
        public ChapterCollection FindDownload(Entity.Book sourceBook, Entity.Book aimBook)
        {
            ChapterCollection temp = new ChapterCollection();
            if (aimBook.Chapters == null || aimBook.Chapters.Count <= 0) return temp;
            if (sourceBook.Chapters == null || sourceBook.Chapters.Count <= 0)
            {
                for (int i = 0; i < aimBook.Chapters.Count; i++)
                {
                    aimBook.Chapters[i].ChapterId = i;
                    sourceBook.Chapters.Add(aimBook.Chapters[i]);
                }
                sourceBook.SaveChapters();
                return aimBook.Chapters;
            }
            else
            {
                temp.Clear();
                List<Chapter> miss = new List<Chapter>();
                for (int i = 0; i < sourceBook.Chapters.Count; i++)
                {
                    Chapter s = sourceBook.Chapters[i];
                    string j = s.KeyWork;
                    bool find = false;
                    int index = -1;
                    for (int w = 0; w < aimBook.Chapters.Count; w++)
                    {
                        var t = aimBook.Chapters[w].KeyWork;
                        find = false;
                        if (j  == t)
                        {
                            index = w;
                            find = true;
                            break;
                        }
                    }
                    if (find)
                    {
                        // A match that is not yet downloaded takes the source's ChapterId and
                        // local path, is reset to Normal and queued. The source entry at s.Index
                        // takes the new content URL, keyword and the aim site's object name. Every
                        // matched aim chapter is removed, so no later source chapter can pair with
                        // it again.
                        if (!sourceBook.Chapters[i].IsDownload)
                        {
                            aimBook.Chapters[index].ChapterId = sourceBook.Chapters[i].ChapterId;
                            aimBook.Chapters[index].LocalHostPath = sourceBook.Chapters[i].LocalHostPath;
                            aimBook.Chapters[index].ChapterStatus = DownloadType.Normal;
                            sourceBook.Chapters[s.Index].ContentUrl = aimBook.Chapters[index].ContentUrl;
                            sourceBook.Chapters[s.Index].KeyWork = aimBook.Chapters[index].KeyWork;
                            sourceBook.Chapters[s.Index].ObjectName = aimBook.Web.ObjectName;
                            temp.Add(aimBook.Chapters[index]);
                            aimBook.Chapters.RemoveAt(index);
                            index = -1;
                        }
                        else
                        {
                            aimBook.Chapters.RemoveAt(index);
                            index = -1;
                        }
                    }
                    else
                    {
                        miss.Add(s);
                    }
                }
                // Leftover aim chapters had no match; only those with ChapterId >= source count -
                // 5 are treated as new. Example: with 100 source chapters, an unmatched chapter
                // with ChapterId 96 is queued and appended as ChapterId 101, while one with
                // ChapterId 80 is ignored.
                for (int i = 0; i < aimBook.Chapters.Count; i++)
                {
                    if (aimBook.Chapters[i].ChapterId >= sourceBook.Chapters.Count - 5)
                    {
                        temp.Add(aimBook.Chapters[i]);
                        Chapter c = aimBook.Chapters[i];
                        // The threshold is recomputed from the growing count, so each append
                        // raises the bar for later leftovers by one.
                        c.ChapterId = sourceBook.Chapters.Count + 1;
                        sourceBook.Chapters.Add(c);
                    }
                }
                sourceBook.SaveChapters();
                return temp;
            }
        }

        /// <summary>
        /// Returns a new, empty document; value is not loaded into it.
        /// </summary>
        public HtmlDocument GetDocument( string value )
        {
            HtmlDocument doc = new HtmlDocument();
            return doc;
        }
    }
}
