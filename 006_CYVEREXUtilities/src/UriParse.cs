using System;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 网址解析
    /// </summary>
    public static class UriParse
    {
        /// <summary>
        /// 获取绝对地址
        /// </summary>
        /// <param name="url">页面中的地址，可以是相对地址</param>
        /// <param name="baseUrl">所在页面的地址</param>
        /// <returns>绝对地址，无法解析(空、脚本、邮件等)时返回空字符串</returns>
        public static string GetAbsoluteUrl(string url, string baseUrl)
        {
            if (url == null) return "";
            url = url.Trim();
            if (url.Length <= 0) return "";
            string lower = url.ToLower();
            if (lower.StartsWith("javascript:") || lower.StartsWith("mailto:") || lower.StartsWith("#"))
                return "";
            // An address that already names its scheme is returned as written.
            if (lower.StartsWith("http://") || lower.StartsWith("https://"))
                return url;
            try
            {
                Uri baseUri = new Uri(baseUrl);
                return new Uri(baseUri, url).AbsoluteUri;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
