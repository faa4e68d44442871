using CYVEREX.Book.Entity;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// Base of the mobile book site spiders; the generic WebBook parsing serves them.
    /// </summary>
    public class MobileBookSiteBase : WebBook
    {
    }
}
