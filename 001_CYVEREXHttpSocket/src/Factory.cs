namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// 请求对象工厂
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// 按请求方式创建请求对象。WebRequest 一类用 HttpRequest，其余用 SocketRequest；
        /// 两者都把重定向报告为 "YFSocketRedirect=" 加新地址，失败时返回空字符串。
        /// </summary>
        /// <param name="type">请求方式，默认 HttpWebRequest</param>
        /// <returns>请求对象</returns>
        public static IResponse CreateObject(HttpSocketType type = default(HttpSocketType))
        {
            switch (type)
            {
                case HttpSocketType.HttpWebRequest:
                case HttpSocketType.WebRequest:
                case HttpSocketType.HttpRequest:
                case HttpSocketType.UrlRequest:
                    // Callers of the factory test for an empty reply, not for "SystemError".
                    return new HttpRequest("");
                default:
                    return new SocketRequest();
            }
        }
    }
}
