using CYVEREX.Utilities;

namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// 用 SocketRequest 取网页，跟随重定向
    /// </summary>
    public static class SocketUtils
    {
        private const string Redirect = "YFSocketRedirect=";

        /// <summary>
        /// 取网页
        /// </summary>
        /// <param name="url">网页地址，成功后改为跟随重定向后的最终地址</param>
        /// <param name="n">最多跟随的重定向次数</param>
        /// <returns>网页源码，失败时返回空字符串</returns>
        public static string GetHtml(ref string url, int n)
        {
            return GetHtml(ref url, n, "", "");
        }

        /// <summary>
        /// 取网页
        /// </summary>
        /// <param name="url">网页地址，成功后改为跟随重定向后的最终地址</param>
        /// <param name="n">最多跟随的重定向次数</param>
        /// <param name="cookie">请求时发送的Cookie，空时不发送</param>
        /// <param name="refererUrl">来源页面，空时不发送</param>
        /// <returns>网页源码，失败时返回空字符串</returns>
        public static string GetHtml(ref string url, int n, string cookie, string refererUrl)
        {
            // One request object for the whole chain, so a cookie set by a redirect is sent on.
            SocketRequest request = new SocketRequest();
            if (!string.IsNullOrEmpty(cookie))
                request.Cookie = cookie;
            if (refererUrl != null)
                request.RefererUrl = refererUrl;
            string current = url;
            for (int i = 0; i <= n; i++)
            {
                string html = request.Get(current);
                if (html.StartsWith(Redirect))
                {
                    current = UriParse.GetAbsoluteUrl(html.Substring(Redirect.Length), current);
                    if (current.Length <= 0) return "";
                    continue;
                }
                // "Again" is SocketRequest's answer to a broken connection: the page is asked for
                // again.
                if (html == "Again") continue;
                url = current;
                return html;
            }
            return "";
        }
    }
}
