namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// 请求方式，Factory.CreateObject 据此创建请求对象
    /// </summary>
    public enum HttpSocketType
    {
        /// <summary>
        /// HttpWebRequest请求(默认)
        /// </summary>
        HttpWebRequest = 0,
        /// <summary>
        /// WebRequest请求
        /// </summary>
        WebRequest,
        /// <summary>
        /// HttpRequest请求
        /// </summary>
        HttpRequest,
        /// <summary>
        /// 地址请求
        /// </summary>
        UrlRequest,
        /// <summary>
        /// Socket请求
        /// </summary>
        Socket,
        /// <summary>
        /// Socket请求(替代WebRequest)
        /// </summary>
        SocketUseWebRequest,
        /// <summary>
        /// 普通请求
        /// </summary>
        CommonRequest,
        /// <summary>
        /// 快速Http客户端
        /// </summary>
        ClientFastHttp,
        /// <summary>
        /// Ajax请求
        /// </summary>
        AjaxWeb,
        /// <summary>
        /// Http请求
        /// </summary>
        Http,
        /// <summary>
        /// 自定义Http请求
        /// </summary>
        MyHttp,
        /// <summary>
        /// 简单请求
        /// </summary>
        Simple
    }
}
