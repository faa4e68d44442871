using System.Collections.Generic;
using System.Text.RegularExpressions;
using CYVEREX.Book.Entity;
using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    // Sites that the built-in lists name by ObjectName without a spider of their own; the
    // generic parsing of their base serves them.

    /// <summary>
    /// 新浪图书
    /// </summary>
    public class sina : WebBook
    {
    }

    /// <summary>
    /// 17k文学
    /// </summary>
    public class k17 : WebBook
    {
        /// <summary>
        /// The list address ends in "_N.html" (all/0_0_sc_0__1.html), N being the page; with no
        /// such end, or more than one, the address comes back unchanged.
        /// </summary>
        public override string GetPagerUrl(string pageNumber, string sourceUrl)
        {
            MatchCollection matches = Regex.Matches(sourceUrl, @"_[0-9]{1,}\.html");
            if (matches.Count != 1) return sourceUrl;
            return sourceUrl.Replace(matches[0].Value, "_" + pageNumber + ".html");
        }

        /// <summary>
        /// The list pages are read by their column titles, as the library browse reads this
        /// site's pages; with no titles found the page is null.
        /// </summary>
        public override Page GetPage(Web web, HtmlDocument doc, string SourceUrl)
        {
            List<BookAttribute> columns = TitleParser.GetListTitle(doc);
            if (columns == null) return null;
            web.BindColumnsTopType = columns;
            return PageParser.Download(web, doc, SourceUrl);
        }
    }

    /// <summary>
    /// 17K女性: lists addressed as 17k's (mm/0_0__0__1.html), books of kind 3.
    /// </summary>
    public class k17mm : k17
    {
        public k17mm()
        {
            this.Kind = 3;
        }
    }

    /// <summary>
    /// 言情小说吧
    /// </summary>
    public class xs8 : WebBook
    {
    }

    public class cuiweiju : WebBook
    {
    }

    /// <summary>
    /// 凤凰原创 (aggregator list)
    /// </summary>
    public class yifeng : BaseZongHe
    {
    }
}
