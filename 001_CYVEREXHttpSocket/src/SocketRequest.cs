/*
 * Synchronous HTTP client over a TCP socket for pages, Ajax calls and file downloads, with
 * optional POST. Each public entry point first rebuilds headers with Init or InitImage. Send then
 * opens a new connection, writes the request and lets ReceiveHeader parse the response header. The
 * private Get, DownloadFile or GetFileStream then reads the body from the same socket. Redirects
 * are handled per caller: Get(url) and GetAjaxRequest return the Location inside a marker string
 * and store Set-Cookie for the next request, while DownloadMemoryStream follows one redirect
 * itself.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// Socket请求
    /// </summary>
    public class SocketRequest : BaseSocket
    {

        /// <summary>
        /// 初始化
        /// </summary>
        public SocketRequest()
        {
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="url"></param>
        public SocketRequest(string url)
        {
            Init(url, false);
        }
        private bool _ispost = false;
        private string _action = "GET";//动作
        private string _postData = "";//POST数据
        /// <summary>
        /// Shuts down only a still-connected socket, but clears the field either way, so the next
        /// Send starts from a fresh socket.
        /// </summary>
        private void Close()
        {
            if (socket != null)
            {
                if (socket.Connected)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                }
                socket = null;
            }
        }
        /// <summary>
        /// POST请求
        /// </summary>
        public bool IsPost
        {
            // Chooses the verb, POST or GET, that Send writes on the request line.
            set
            {
                _ispost = value;
                if (_ispost)
                    _action = "POST";
                else
                    _action = "GET";
            }
            get
            {
                return _ispost;
            }
        }
        /// <summary>
        /// POST数据
        /// </summary>
        public string PostData
        {
            set
            {
                _postData = value;
            }
            get
            {
                return _postData;
            }
        }
        protected bool Send()
        {
            try
            {
                // Any earlier connection is dropped, because each Send opens a new TCP connection
                // to HostEndPoint.
                if (socket != null)
                {
                    if (socket.Connected)
                        Close();
                    socket = null;
                }
                IPEndPoint ep = HostEndPoint();
                socket = new Socket(ep.AddressFamily,
                                                SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(ep);
                socket.SetSocketOption(SocketOptionLevel.Socket,
                    SocketOptionName.SendTimeout, TimeOut);
                socket.SetSocketOption(SocketOptionLevel.Socket,
                       SocketOptionName.ReceiveTimeout, TimeOut);
                if (_ispost)
                {
                    // POST requests get the target's own address as Referer unless Init already
                    // set one.
                    if (Headers["Referer"] == null)
                    {
                        Headers["Referer"] = RequestUri.AbsoluteUri;
                    }
                }
                // The header block from WebHeaderCollection.ToString() ends with a blank line, so
                // for POST the PostData appended next is the body, ASCII-encoded with the rest.
                string cmd = _action + " " + RequestUri.PathAndQuery + " HTTP/1.0\r\n" + Headers + "";
                if (_ispost)
                    cmd += PostData;
                socket.Send(Encoding.ASCII.GetBytes(cmd));
                // Consumes the response header immediately. On return, Header, Headers,
                // ContentLength and KeepAlive describe this response, and the socket is positioned
                // at the body.
                ReceiveHeader();
                return true;
            }
            catch (SocketException)
            {
              // Only SocketException becomes false; other exception types propagate to the caller.
              return false;
            }
        }
        private MemoryStream DownloadFile()
        {
            try
            {
                byte[] received = new byte[10240];
                int rev;
                int size = 0;
                MemoryStream ms = new MemoryStream();

                while ((rev = socket.Receive(received, 0, 10240, SocketFlags.None)) > 0)
                {

                    size += rev;
                    ms.Write(received, 0, rev);
                    // With ContentLength 15000, reads of 10240 and 4760 bytes reach 15000 and stop
                    // without waiting for the server to close. Without a positive ContentLength
                    // the loop ends only when Receive returns 0.
                    if (size >= ContentLength && ContentLength > 0)//如果接收到的数据达到(Header里的ContentLength记录的大小，则终止接收)
                        break;
                }
                // Decompresses gzip or deflate data as the header indicates. The socket is closed
                // after every download.
                ms = GetGipMemoryStream(ms);
                Close();
                return ms;
            }
            catch (SocketException ex)
            {
                Close();
                return null;
            }
           
        }
        public override bool DownloadFile(string fileName, string url)
        {
            try
            {
                MemoryStream ms = DownloadMemoryStream(url);//获取文件流
                if (ms != null)
                {
                    // GetBuffer exposes the stream's whole internal array, which can be longer
                    // than the data, so the write is limited to ms.Length.
                    byte[] mBui1d = ms.GetBuffer();//创建图象文件
                    FileStream of = new FileStream(fileName, FileMode.Create);
                    of.Write(mBui1d, 0, (int)ms.Length);//图象文件写人缓冲

                    of.Close();
                    ms.Close();//只有最后释放资源，释放顺序自上而下
                    return true;
                }
                return false;
            }
            catch
            { 
            return false;
            }
          
        }
        /// <summary>
        /// Downloads a URL into memory with image-style headers. A failed Send or a 404 Not Found
        /// returns null. A 302 status or any Location header triggers one more request to that
        /// Location, and that body is returned instead.
        /// </summary>
        public MemoryStream DownloadMemoryStream(string url)
        {
            MemoryStream ms = null;
            InitImage(url);//重新初始化对象
            bool isSucceed = Send();//发送请求
            if (isSucceed)//如果请求响应成功
            {
                if (!Header.Contains("200"))//如果响应状态码有错误
                {
                    if (Header.Contains("404 Not Found"))//如果文件没找到
                        return null;
                }
                if (Header.Contains("302 Moved Temporarily") || Headers["Location"] != null)
                {
                    string url_302 = Headers["Location"].ToString();
                    InitImage(url_302);
                    isSucceed = Send();//发送请求
                    if (isSucceed)
                        ms = DownloadFile();//获取文件流

                }
                else
                    ms = DownloadFile();//获取文件流

            }
            return ms;
        }
        /// <summary>
        /// Like DownloadFile, but returns the raw, still-compressed bytes, and closes the socket
        /// only when the response did not ask for keep-alive.
        /// </summary>
        private MemoryStream GetFileStream(string url)
        {
            try
            {
                InitImage(url);//重新初始化对象
                bool isSucceed = Send();//发送请求
                if (!isSucceed)//如果请求响应失败
                {
                    return null;
                }

                byte[] received = new byte[10240];
                int rev;
                int size = 0;
                MemoryStream ms = new MemoryStream();

                while ((rev = socket.Receive(received, 0, 10240, SocketFlags.None)) > 0)
                {
                    
                    size += rev;
                    ms.Write(received, 0, rev);
                    if (size >= ContentLength && ContentLength > 0)//如果接收到的数据达到(Header里的ContentLength记录的大小，则终止接收)
                        break;
                }
                if (!KeepAlive) Close();
                return ms;
            }
            catch (SocketException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 请求Ajax
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public override string GetAjaxRequest(string url)
        {
            string result = "";
            bool first = Init(url, true);//初始化
            bool isSucceed = Send();//发送请求
            if (isSucceed)//如果请求响应成功
            {
                // On a redirect the body is not read. The caller gets "YFSocketRedirect=" plus the
                // Location value and decides whether to follow it, with the returned cookie
                // already stored for that request.
                if (Header.Contains("302 Moved Temporarily") || Headers["Location"] != null)
                {
                    string url_302 = Headers["Location"].ToString();
                    result = "YFSocketRedirect=" + url_302;//重定向地址
                    if (Headers["Set-Cookie"] != null)//是否存在下次访问Cookie
                        Cookie = Headers["Set-Cookie"].ToString();
                }
                else
                    result = Get();
            }
            return result;
        }
        /// <summary>
        /// 请求资源
        /// </summary>
        /// <param name="url">请求资源Url</param>
        /// <returns></returns>
        public override string Get(string url)
        {
            bool first = Init(url, false);//初始化
            // An invalid URL returns an empty string without any network access.
            if (!first) return "";
            string result = "";
            bool isSucceed = Send();//发送请求
            if (isSucceed)//如果请求响应成功
            {
                if (Header.Contains("302 Moved Temporarily") || Headers["Location"] != null)
                {
                    string url_302 = Headers["Location"].ToString();
                    result = "YFSocketRedirect=" + url_302;//重定向地址
                    if (Headers["Set-Cookie"] != null)//是否存在下次访问Cookie
                        Cookie = Headers["Set-Cookie"].ToString();
                }
                else
                    result = Get();
            }
            return result;
        }
        /// <summary>
        /// The body is decoded three ways, as EncoderType, UTF-8 and GB2312, so the charset found
        /// in a meta tag can pick the matching text afterwards without reading the body again.
        /// </summary>
        private string Get()//获取HTML代码 
        {
            string Text = "";//用来保存HTML代码的字符串
            byte[] received = new byte[10240];//接收数据的缓冲区
            int rev;//记录上次接受到的个字节数
            int size = 0;//总过接收到的字节数
            MemoryStream ms = new MemoryStream();//包含每一次接收到的数据
            string UTF8Str = "";
            string GB2312Str = "";
            Encoding Gb2312 = Encoding.GetEncoding("gb2312");
            try
            {
                do
                {
                    // Each chunk is also decoded at once. If a SocketException such as a receive
                    // timeout interrupts the loop, the text gathered so far is still available to
                    // the catch below.
                    rev = socket.Receive(received, 0, 10240, SocketFlags.None);
                    size += rev;
                    if (rev > 0)//如果不是滞留在接收的循环里
                    {
                        ms.Write(received, 0, rev);//把每一次收到的数据保存到MemoryStream
                        Text += EncoderType.GetString(received, 0, rev);
                        UTF8Str += Encoding.UTF8.GetString(received, 0, rev);
                        GB2312Str += Gb2312.GetString(received, 0, rev);
                    }
                    if (size >= ContentLength && ContentLength > 0)//如果接收到的数据达到(Header里的ContentLength记录的大小，则终止接收)
                        break;
                } while (rev > 0);////当多次接收到的数据为0（说明在接收完最后一个后又执行了一次），也就是没接收到是终止
                // A multi-byte character can straddle two reads, so the texts are decoded again
                // from the whole body.
                byte[] body = ms.ToArray();
                Text = EncoderType.GetString(body);
                UTF8Str = Encoding.UTF8.GetString(body);
                GB2312Str = Gb2312.GetString(body);
                //                /*这是信息头里的Content-Enocoding属性是gzip压缩形式*/
                bool gzip = false;
                // Only the Content-Encoding header decides gzip here. GetGipString then
                // decompresses with EncoderType, and also applies deflate if the raw header
                // mentions it.
                if (Headers["Content-Encoding"] != null && Headers["Content-Encoding"].ToLower().Contains("gzip"))
                    gzip = true;
                //                /*这种编码方式需要gzip解压*/
                if (gzip)
                {
                    Text = GetGipString(ms);//从MemoryStream中把数据解压出来
                }

                // encod records the charset chosen from the meta tag. For gzip bodies it is used
                // to decompress again, because UTF8Str and GB2312Str were decoded from the
                // compressed bytes.
                Encoding encod = Encoding.Default;
                // Skipped when ReceiveHeader already found a charset in Content-Type.
                if (!AutoReadEncoderType)
                {
                    // Captures the value after charset= up to a closing quote on one line. For
                    // example, <meta http-equiv="Content-Type" content="text/html; charset=utf-8">
                    // yields "utf-8". The search runs on the possibly decompressed Text.
                    Regex re2 = new Regex("<\\s*meta.+charset\\s*=\\s*(\\S+)\\s*\"", RegexOptions.IgnoreCase);
                    Match info = re2.Match(Text);
                    if (info.Success)
                    {
                        try
                        {
                            string str = info.Groups[1].Value.ToLower();
                            // Checked in order: a value containing utf selects the UTF-8 decoding,
                            // and gbk or gb2312 selects the GB2312 decoding. Any other charset
                            // keeps the EncoderType text.
                            if (str.Contains("utf"))
                            {
                                encod = Encoding.UTF8;
                                Text = CYVEREX.Utilities.Encode.ToDefaultCode(UTF8Str, encod);
                            }
                            else if (str.Contains("gbk"))
                            {
                                encod = Encoding.Default;
                                Text = GB2312Str;
                            }
                            else if (str.Contains("gb2312"))
                            {
                                Text = GB2312Str;
                                encod = System.Text.Encoding.GetEncoding("gb2312");
                            }

                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    //                    /*这种编码方式需要解压*/
                    if (gzip)
                        Text = GetGipString(ms, encod);
                }
               
                // The socket is closed after every page read, even if the response asked for
                // keep-alive.
                Close();
            }
            catch (SocketException ex)
            {
                Close();
                // After a socket error, text that already holds </html> counts as a complete page.
                // Otherwise the marker "Again" tells the caller to request again.
                if (Text.Contains("</html>"))//如果网页已经完全接收
                    return Text;
                return "Again";//重新读取
            }
            return Text;
        }
    }
}
