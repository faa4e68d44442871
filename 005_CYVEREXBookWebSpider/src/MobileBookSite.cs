/*
 * Subclasses MobileBookSiteBase, changing nothing but setting Kind to 3 in its constructor.
 */
using HtmlAgilityPack;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;

namespace CYVEREX.Book.WebSpider
{
    public class MobileBookSite : MobileBookSiteBase
    {
        public MobileBookSite()
        {
            this.Kind = 3;
        }
    }
}
