/*
 * Builds HTTP request headers and reads HTTP responses over a raw TCP socket for the request
 * subclasses. A subclass first calls Init or InitImage to set RequestUri and fill Headers. It then
 * opens a socket to the HostEndPoint address, applies SetTimeout, sends the request and calls
 * ReceiveHeader, which consumes exactly the response header and replaces Headers with the response
 * headers. The subclass then reads the body, and GetGipString or GetGipMemoryStream turns it into
 * text or bytes, choosing gzip or deflate from the parsed headers and the raw Header text.
 * Headers, Header, RequestUri, ContentLength, KeepAlive, ContentType and EncoderType are instance
 * state, and each step reads what the previous one left there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
namespace CYVEREX.HttpSocket
{
    public class BaseSocket : BaseHttpReponse
    {
        public BaseSocket()
        {
            // Decoding starts from Encoding.Default. ReceiveHeader replaces it when the response's
            // Content-Type names a charset.
            EncoderType = Encoding.Default;
        }
        /// <summary>
        /// Holds the outgoing request headers after Init or InitImage. After ReceiveHeader it holds
        /// the parsed response headers in a newly allocated collection.
        /// </summary>
        public WebHeaderCollection Headers;//请求头
        /// <summary>
        /// Raw response header text, status line included, as ReceiveHeader accumulated it. The
        /// decompression helpers search it for "gzip" and "deflate".
        /// </summary>
        public string Header;//服务器返回的头信息
        protected Socket socket;
        public int ContentLength;
        public bool KeepAlive;
        /// <summary>
        /// Becomes true once ReceiveHeader finds a charset in Content-Type. SocketRequest then
        /// skips looking for a meta charset in the page.
        /// </summary>
        private bool _autoReadCode = false;
        public string RefererUrl = "";//请求时登录页面的URL
        public override bool AutoReadEncoderType//是否读取编码
        {
            get
            {
                return _autoReadCode;
            }
            set
            {
                _autoReadCode = value;
            }
        }
        /// <summary>
        /// Prepares headers for an image download. Returns false for a null or empty URL or one the
        /// Uri constructor rejects. Otherwise it rebuilds Headers from scratch, so nothing from an
        /// earlier response survives.
        /// </summary>
        protected virtual bool InitImage(string url)
        {
            if (url == null)
                return false;
            if (url.Length == 0)
                return false;
            try
            {
                Headers = new WebHeaderCollection();
                Uri m_uri = new Uri(url);
                RequestUri = m_uri;
                Headers["Host"] = m_uri.Host;
                Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 5.1; rv:25.0) Gecko/20100101 Firefox/25.0";
                Headers["Accept-Encoding"] = "gzip, deflate";
                Headers["Accept"] = "image/png,image/*;q=0.8,*/*;q=0.5";
                Headers["Connection"] = "keep-alive";
                Headers["Accept-Language"] = "zh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3";
                if (RefererUrl.Length > 0)
                    Headers["Referer"] = RequestUri.AbsoluteUri;
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        string _cookie;
        public string Cookie
        {
            set { _cookie = value; }
            get { return _cookie; }
        }
        /// <summary>
        /// Rebuilds Headers for a page request or, with isAjaxRequest, for an XMLHttpRequest-style
        /// request, and replaces RequestUri. Returns false on a null, empty or unparsable URL. The
        /// stored Cookie is sent in both branches.
        /// </summary>
        protected virtual bool Init(string  url, bool isAjaxRequest)
        {

            if (url == null)
                return false;
            if (url.Length == 0)
                return false;
            try
            {
                Headers = new WebHeaderCollection();
                Uri m_uri = new Uri(url);
                RequestUri = m_uri;
                Headers["Host"] = m_uri.Host;
                Headers["User-Agent"] = "Mozilla/5.0 (Windows NT 5.1; rv:25.0) Gecko/20100101 Firefox/25.0";
                if (isAjaxRequest)
                {
                    Headers["Accept"] = "application/json,text/javascript,*/*";
                    Headers["Accept-Encoding"] = "gzip, deflate";
                    Headers["Accept-Language"] = "zh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3";
                    Headers["Connection"] = "Keep-Alive";
                    Headers["If-Modified-Since"] = "Sun, 14 Oct 2012 04:27:59 GMT";
                    // Ajax requests always carry a Referer: RefererUrl if set, otherwise the
                    // target's own absolute URI.
                    if (RefererUrl.Length <= 0)
                        Headers["Referer"] = RequestUri.AbsoluteUri;
                    else
                        Headers["Referer"] = RefererUrl;
                    if (!string.IsNullOrEmpty(Cookie))
                        Headers["Cookie"] = Cookie;
                    Headers["X-Requested-With"] = "XMLHttpRequest";
                    Headers["Content-type"] = "text/plain; charset=utf-8";
                    ContentType = "text/plain; charset=utf-8";
                }
                else
                {
                    if (Cookie != null)
                        Headers["Cookie"] = Cookie;
                    Headers["Accept"] = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
                    Headers["Accept-Encoding"] = "gzip, deflate";
                    Headers["Connection"] = "keep-alive";
                    Headers["Content-type"] = "text/html";
                    Headers["Accept-Language"] = "zh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3";
                    if (RefererUrl.Length > 0)
                        Headers["Referer"] = RefererUrl;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The address to connect to: the first IPv4 address that DNS returns for the host, else
        /// the first address.
        /// </summary>
        protected IPEndPoint HostEndPoint()
        {
            IPAddress[] addrs = Dns.GetHostEntry(RequestUri.Host).AddressList;
            // When no IPv4 address exists, Array.Find returns null and ?? falls back to addrs[0].
            // Example: a host resolving to an IPv6 address and then an IPv4 one connects to the
            // IPv4 one on the URI's port, 80 by default for http.
            return new IPEndPoint(Array.Find(addrs, a => a.AddressFamily == AddressFamily.InterNetwork) ?? addrs[0], RequestUri.Port);
        }
        protected void SetTimeout()
        {
            // TimeOut is in milliseconds. These options bound blocking Send and Receive calls,
            // such as those in ReceiveHeader.
            socket.SetSocketOption(SocketOptionLevel.Socket,
                  SocketOptionName.SendTimeout, TimeOut);
            socket.SetSocketOption(SocketOptionLevel.Socket,
                   SocketOptionName.ReceiveTimeout, TimeOut);
        }
        public void ReceiveHeader()
        {
            Header = "";
            Headers = new WebHeaderCollection();
            // Only the first byte of this buffer is used. Reading one byte per call stops exactly
            // at the blank line that ends the header, leaving the body unread in the socket for
            // the caller.
            byte[] received = new byte[10];
            try
            {
                while (socket.Receive(received,
                  0, //将接收到的数据存放在byHeader从0到1-1的位置
                  1,
                  SocketFlags.None) > 0)
                {
                    string s = Encoding.Default.GetString(received, 0, 1);
                    Header += s;
                    // Byte 10 is \n. The check on the whole string runs only after a line feed,
                    // the only byte on which \r\n\r\n can end.
                    if (received[0] == 10 && Header.EndsWith("\r\n\r\n"))
                        break; //如果这次接收的东西是\n并且Header是以\r\n\r\n作为结尾那么也终止读取
                }
                Regex rg = new Regex("[^\r\n]+");//不以\r\n开头 简短的将返回信息分割出来  也可以用Split方法
                // Matching runs of non-CR/LF characters gives one match per header line. Match 0
                // is the status line, such as "HTTP/1.1 200 OK", so the loop starts at 1 and
                // splits each later line on its first colon only.
                MatchCollection mc = rg.Matches(Header.TrimEnd('\r', '\n'));//去尾
                for (int i = 1; i < mc.Count; i++)//第一个把(Http/1.1 200 OK)去掉了
                {
                    string[] tmp = mc[i].Value.Split(new char[1] { ':' }, 2);//分割处Header的项和对应的值
                    if (tmp.Length > 0)
                        Headers[tmp[0].Trim()] = tmp[1].Trim(); //其实和这句代码功能相同 client.ResponseHeaders.Add(tmp[0],tmp[1]);
                }
                // For a 301 or 302 status the target comes from Location. RequestUri then points
                // at the redirect target, while the body read next still belongs to this response.
                if (mc.Count > 0 && (mc[0].Value.IndexOf(" 302 ") != -1 || mc[0].Value.IndexOf(" 301 ") != -1))//如果状态码是302或301
                {
                    if (Headers["Location"] != null) //并且返回了转到的地址
                    {
                        try
                        {
                            RequestUri = new Uri(Headers["Location"]);//那么把它保存
                        }
                        catch
                        {
                            // new Uri(string) throws on a relative Location such as "/next". That
                            // value is then resolved against the current RequestUri.
                            RequestUri = new Uri(RequestUri, Headers["Location"]); //可能只有部分连接
                        }

                    }
                }
                if (Headers["Content-Length"] != null)
                    ContentLength = int.Parse(Headers["Content-Length"]);

                // Connection or Proxy-Connection equal to keep-alive, in any case, sets KeepAlive.
                // SocketRequest's GetFileStream then leaves the socket open.
                KeepAlive = ((Headers["Connection"] != null && Headers["Connection"].ToLower() == "keep-alive") || (Headers["Proxy-Connection"] != null && Headers["Proxy-Connection"].ToLower() == "keep-alive"));
                ContentType = Headers["Content-Type"];
                if (ContentType.Length > 0)
                {
                    // For "text/html; charset=utf-8" the second part is " charset=utf-8". Its
                    // value after '=', trimmed and upper-cased, is "UTF-8", which
                    // Encoding.GetEncoding resolves. A Content-Type without a charset leaves
                    // EncoderType unchanged.
                    string[] contents = ContentType.Split(';');
                    if (contents.Length > 1 && contents[1].Split('=').Length > 0)
                    {
                        string charaset = contents[1].Split('=')[1].Trim();
                        EncoderType = Encoding.GetEncoding(charaset.ToUpper());
                        AutoReadEncoderType = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Gzip-only decompression with a caller-chosen encoding. It rewinds first, and leaveOpen
        /// true keeps ms usable after the reader is disposed.
        /// </summary>
        protected string GetGipString(MemoryStream ms, Encoding encod)
        {
            string result = "";
            ms.Seek(0, SeekOrigin.Begin);
            using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress, true))
            {
                using (StreamReader reader = new StreamReader(gzip, encod))
                {
                    result = reader.ReadToEnd();
                }
            }
            return result;
        }
        /// <summary>
        /// Turns a received body into text with EncoderType. The plain reading is kept unless the
        /// headers mark gzip, and "deflate" anywhere in the raw header text replaces the result
        /// again. Any failure, such as uncompressed data under a gzip mark, returns an empty
        /// string.
        /// </summary>
        protected string GetGipString(MemoryStream ms)
        {
            try
            {
                ms.Seek(0, SeekOrigin.Begin);//回到原来的位置
                StreamReader sr = new StreamReader(ms, EncoderType);
                string result = sr.ReadToEnd();//直接就把收到的数据从MemoryStream中读取出来
                // && binds tighter than ||. The test is therefore true when Content-Encoding is
                // exactly "gzip", or when "gzip" appears anywhere in the raw header text,
                // including another header's value.
                if (Headers["Content-Encoding"] != null && Headers["Content-Encoding"] == "gzip" || Header.ToLower().Contains("gzip"))//如果Headers中说了数据时gzip压缩
                {
                    ms.Seek(0, SeekOrigin.Begin);//这是用GZipStrern流解压
                    using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress, true))
                    {
                        using (StreamReader ss = new StreamReader(gzip, EncoderType, true))
                        {
                            result = ss.ReadToEnd();
                        }
                    }
                }
                if (Header.ToLower().Contains("deflate"))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    using (DeflateStream zip = new DeflateStream(ms, CompressionMode.Decompress, true))
                    {
                        using (StreamReader ss = new StreamReader(zip, EncoderType))
                        {
                            result = ss.ReadToEnd();
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Byte-level counterpart used for downloads. Returns a new stream holding the decompressed
        /// data, or ms itself when no compression is indicated. The copy is returned without
        /// rewinding, so its Position is at its end; SocketRequest reads it through GetBuffer and
        /// Length.
        /// </summary>
        protected MemoryStream GetGipMemoryStream(MemoryStream ms)
        {
            if (Headers["Content-Encoding"] != null && Headers["Content-Encoding"] == "gzip" || Header.ToLower().Contains("gzip"))//如果Headers中说了数据时gzip压缩
            {
                ms.Seek(0, SeekOrigin.Begin);
                MemoryStream ms2 = new MemoryStream();
                ms.Seek(0, SeekOrigin.Begin);//这是用GZipStrern流解压
                using (GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress, true))
                {
                    gzip.CopyTo(ms2);
                    return ms2;
                }
            }
            else
            {
                if (Header.ToLower().Contains("deflate"))
                {
                    MemoryStream ms2 = new MemoryStream();
                    ms.Seek(0, SeekOrigin.Begin);
                    using (DeflateStream zip = new DeflateStream(ms, CompressionMode.Decompress, true))
                    {
                        zip.CopyTo(ms2);
                        return ms2;
                    }
                }
                else
                    return ms;
            }
        }
    }
}
