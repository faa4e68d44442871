/*
 * Maps ranking links to known book types: for each link whose text GetBookType recognises, a
 * TopType is built with the link's absolute href and the matched type's name.
 */
using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 日排行榜
    /// </summary>
    public static class DayHotBookParser
    {
        /// <summary>
        /// 初始化网站分类
        /// </summary>
        private static void InitWebTops(HtmlNodeCollection hc, Web web, string sourceurl)
        {
            var bts = BookTypeCollection.LoadBookTypes();
            for (int i = 0; i < hc.Count; i++)
            {
                var tcaption = hc[i].InnerText;

                BookType bt = BookDetailParser.GetBookType(tcaption);
                if (bt != null)
                {
                    TopType topType = new TopType();
                    // Each recognised link must carry an href attribute, and relative values are
                    // resolved against sourceurl.
                    topType.Url = UrlParser.GetAbsoluteUrl(hc[i].Attributes["href"].Value, sourceurl);
                    topType.Caption = bt.TypeName;
                }
            }
        }
    }
}
