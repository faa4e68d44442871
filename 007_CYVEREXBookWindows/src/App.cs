/*
 * Holds process-wide static state that other code sets and reads: an internet-connection flag and
 * three web collections, all null until assigned. GetOnlineWeb downloads a JSON list of webs and
 * turns it into a WebCollection, returning an empty one rather than null or an exception.
 */
using System;
using System.Text;
using CYVEREX.HttpSocket;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    public static class App
    {
        private static bool _isConnectInternet = false;
        private static WebCollection _all = null;
        private static WebCollection _updateWebs = null;
        private static WebCollection _shouFaWebs = null;

        /// <summary>
        /// 是否连接上互联网
        /// </summary>
        public static bool IsConnectInternet
        {
            get { return _isConnectInternet; }
            set { _isConnectInternet = value; }
        }

        /// <summary>
        /// 全部书籍的网站
        /// </summary>
        public static WebCollection AllWebs
        {
            get { return _all; }
            set { _all = value; }
        }
        /// <summary>
        /// 更新书籍的网站
        /// </summary>
        public static WebCollection UpdateWebs
        {
            get { return _updateWebs; }
            set { _updateWebs = value; }
        }
        /// <summary>
        /// 收发的网站
        /// </summary>
        public static WebCollection ShouFaWebs
        {
            get { return _shouFaWebs; }
            set { _shouFaWebs = value; }
        }

        public static WebCollection GetOnlineWeb()
        {
            WebCollection webs = new WebCollection();

            try
            {
                string collectionUrl = CYVEREX.Book.Entity.MyWeb.MyWebConst.LoadWebCollection;
                HttpRequest request = new HttpRequest();
                // The response is decoded as gb2312 before being parsed as JSON.
                request.EncoderType = Encoding.GetEncoding("gb2312");

                string strJson = request.Get(collectionUrl);

                webs = Newtonsoft.Json.JsonConvert.DeserializeObject<WebCollection>(strJson);
                // Deserializing an empty body or the text null yields null, so it is replaced by
                // an empty collection.
                if (webs == null)
                    webs = new WebCollection();
                return webs;
            }
            catch (Exception)
            {
                // Any failure returns the empty collection created at the start, so callers never
                // receive null.
                return webs;
            }
        }
    }
}
