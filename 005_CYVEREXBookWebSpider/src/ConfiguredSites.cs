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
    }

    /// <summary>
    /// 17K女性
    /// </summary>
    public class k17mm : KindThreeWebBook
    {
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
