using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 网址解析
    /// </summary>
    public static class UrlParser
    {
        /// <summary>
        /// 获取绝对地址; "" for a link that cannot be resolved.
        /// </summary>
        public static string GetAbsoluteUrl(string url, string baseUrl)
        {
            return UriParse.GetAbsoluteUrl(url, baseUrl);
        }

        /// <summary>
        /// 根据网站的章节地址规则从书地址得到章节列表地址.
        /// FromBookUrl swaps MuchKeyWord for ReplaceKeyWord, AddToBookUrlLast appends ReplaceKeyWord,
        /// EqualsBookUrl gives the book address itself; any other rule, or a book address without
        /// MuchKeyWord, gives "" so the caller looks for the link on the page.
        /// </summary>
        public static string GetBookChaptersUrl(Web web, Entity.Book book)
        {
            if (web == null || web.ChapertsReplace == null || book == null || book.BookUrl == null || book.BookUrl.Length <= 0)
                return "";
            ChaptersReplace replace = web.ChapertsReplace;
            string much = replace.MuchKeyWord == null ? "" : replace.MuchKeyWord;
            string rep = replace.ReplaceKeyWord == null ? "" : replace.ReplaceKeyWord;
            switch (replace.ReplaceFrom)
            {
                case ChaptersUrlReplaceType.FromBookUrl:
                    if (much.Length > 0 && book.BookUrl.Contains(much))
                        return book.BookUrl.Replace(much, rep);
                    return "";
                case ChaptersUrlReplaceType.AddToBookUrlLast:
                    return book.BookUrl + rep;
                case ChaptersUrlReplaceType.EqualsBookUrl:
                    return book.BookUrl;
                default:
                    return "";
            }
        }

        /// <summary>
        /// 获取分页页码, relative to page.PageUrl.
        /// </summary>
        public static void GetNumbersPage(Page page, HtmlNodeCollection nodes)
        {
            AddPagers(page, nodes, page.PageUrl);
        }

        /// <summary>
        /// 获取分页页码, relative to url.
        /// </summary>
        public static void GetNumbersPage(Page page, HtmlNodeCollection nodes, Web web, string url)
        {
            AddPagers(page, nodes, url);
        }

        /// <summary>
        /// 获取排行页的所有页码, relative to page.PageUrl.
        /// </summary>
        public static void GetAllPageNumbers(Page page, HtmlNodeCollection nodes, Web web)
        {
            AddPagers(page, nodes, page.PageUrl);
        }

        /// <summary>
        /// Each link on the same host whose text is a page number, bare or in brackets ("2", "[2]",
        /// "【2】"), becomes a Pager; a number already in page.Pagers is kept once. PageCount is the
        /// highest number seen.
        /// </summary>
        private static void AddPagers(Page page, HtmlNodeCollection nodes, string baseUrl)
        {
            if (page.Pagers == null)
                page.Pagers = new List<Pager>();
            if (nodes == null || baseUrl == null || baseUrl.Length <= 0)
                return;
            string host = GetHost(baseUrl);
            for (int i = 0; i < nodes.Count; i++)
            {
                string caption = StringUtils.DeleteHtml(nodes[i].InnerText).Trim();
                string text = caption.Trim('[', ']', '【', '】', ' ', '\u3000');
                int number;
                if (text.Length <= 0 || text.Length > 5 || !int.TryParse(text, out number) || number <= 0)
                    continue;
                string url = GetAbsoluteUrl(nodes[i].Attributes["href"].Value, baseUrl);
                if (url.Length <= 0 || GetHost(url) != host)
                    continue;
                if (page.Pagers.Find(b => b.PageNumber == number) != null)
                    continue;
                Pager pager = new Pager();
                pager.Caption = caption;
                pager.Url = url;
                pager.PageNumber = number;
                page.Pagers.Add(pager);
                if (number > page.PageCount)
                    page.PageCount = number;
            }
        }

        private static string GetHost(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri))
                return uri.Host.ToLower();
            return "";
        }

        /// <summary>
        /// 网站关键字: the second-to-last label of the host, the rule the site lists use
        /// ("http://www.23us.com/" gives "23us").
        /// </summary>
        public static string GetUrlKeyWord(string url)
        {
            if (url == null) return "";
            string u = url.Trim();
            if (!u.Contains("://"))
                u = "http://" + u;
            string host = GetHost(u);
            if (host.Length <= 0) return "";
            string[] labels = host.Split('.');
            if (labels.Length < 2) return host;
            return labels[labels.Length - 2];
        }
    }
}
