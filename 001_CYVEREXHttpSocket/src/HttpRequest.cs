/*
 * Sends HTTP GET and form POST requests through HttpWebRequest and returns the answer body as
 * text, or saves it to a file. Get, GetAjaxRequest and Post all go through Request, which builds
 * the request with CreateRequest, reads the whole body with ReadAll and picks a text encoding in
 * Decode; DownloadFile uses CreateRequest and ReadAll directly. All requests made by one instance
 * share its cookie container, and Request writes RequestUri, ContentType and AutoReadEncoderType
 * on inherited members as it runs, so these describe the latest call. Failures never escape the
 * public methods: text calls return the error text and DownloadFile returns false.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// HttpWebRequest请求。
    /// 重定向不跟随，返回 "YFSocketRedirect=" 加新地址；失败时返回 "SystemError"。
    /// </summary>
    public class HttpRequest : BaseHttpReponse
    {
        /// <summary>
        /// Callers see a redirect as this prefix followed by the raw Location value, which may be
        /// relative and then has to be resolved against the requested address.
        /// </summary>
        private const string Redirect = "YFSocketRedirect=";
        /// <summary>
        /// Returned in place of a body by every failing text request; the internal constructor lets
        /// a factory choose another text.
        /// </summary>
        private string _errorResult = "SystemError";//失败时返回的文字
        /// <summary>
        /// One container per instance: cookies set by any answer, a redirect answer included, are
        /// sent again by later calls on the same object.
        /// </summary>
        private CookieContainer _cookies = new CookieContainer();//同一对象的多次请求共用Cookie
        private Encoding _defaultEncoding = Encoding.Default;

        /// <summary>
        /// 初始化
        /// </summary>
        public HttpRequest()
        {
        }
        /// <summary>
        /// Factory 用：失败时返回 errorResult
        /// </summary>
        internal HttpRequest(string errorResult)
        {
            _errorResult = errorResult;
        }
        /// <summary>
        /// 应答头和页面都没有给出编码时使用的编码
        /// </summary>
        public Encoding DefaultEncoding
        {
            get { return _defaultEncoding; }
            // Null is accepted; Decode then falls back to Encoding.Default.
            set { _defaultEncoding = value; }
        }
        /// <summary>
        /// 请求资源
        /// </summary>
        /// <param name="url">请求资源Url</param>
        /// <returns></returns>
        public override string Get(string url)
        {
            // A null body makes Request send a GET, and the empty referer means no Referer header
            // is sent.
            return Request(url, false, null, null, "", DefaultEncoding);
        }
        /// <summary>
        /// 请求Ajax
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public override string GetAjaxRequest(string url)
        {
            // Same as Get, except that CreateRequest adds the JSON Accept header and
            // X-Requested-With.
            return Request(url, true, null, null, "", DefaultEncoding);
        }
        /// <summary>
        /// POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="postData">POST数据</param>
        /// <param name="encodingName">POST数据的编码，如 gb2312；应答没有给出编码时也按它解码</param>
        /// <param name="refererUrl">来源页面，空时不发送</param>
        /// <returns></returns>
        public string Post(string url, string postData, string encodingName, string refererUrl)
        {
            try
            {
                // An unknown or null encoding name makes GetEncoding throw, so no request is sent
                // and the error text comes back. The same encoding encodes the body and is the
                // last-resort decoder for the answer.
                Encoding encoding = Encoding.GetEncoding(encodingName);
                // A null postData is turned into "" here, because Request takes null to mean GET;
                // Post therefore always sends a POST, possibly with an empty body.
                return Request(url, false, postData ?? "", encoding, refererUrl, encoding);
            }
            catch (Exception)
            {
                return _errorResult;
            }
        }
        /// <summary>
        /// 下载资源文件，跟随重定向；只有成功时才写文件
        /// </summary>
        /// <param name="fileName">保存后的文件名</param>
        /// <param name="url">下载文件的连接</param>
        /// <returns></returns>
        public override bool DownloadFile(string fileName, string url)
        {
            try
            {
                HttpWebRequest request = CreateRequest(url, false, "");
                // CreateRequest switches redirects off; they are turned back on here so the
                // runtime follows Location hops before the status is checked.
                request.AllowAutoRedirect = true;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Error statuses make GetResponse throw and end in the catch; any other status
                    // besides 200 that does not throw also returns false.
                    if (response.StatusCode != HttpStatusCode.OK)
                        return false;
                    // The whole body is read into memory before the file is opened, so a failed
                    // read leaves an existing file untouched.
                    byte[] data = ReadAll(response);
                    File.WriteAllBytes(fileName, data);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private HttpWebRequest CreateRequest(string url, bool isAjaxRequest, string refererUrl)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Stored before anything is sent, so RequestUri names the last attempted address even
            // when the request then fails.
            RequestUri = request.RequestUri;
            request.AllowAutoRedirect = false;
            // TimeOut is passed in milliseconds, the unit HttpWebRequest uses, and bounds both the
            // wait for the answer and each stream read or write.
            request.Timeout = TimeOut;
            request.ReadWriteTimeout = TimeOut;
            request.CookieContainer = _cookies;
            // Compressed bodies are unpacked by the runtime, so ReadAll and Decode see plain
            // bytes; the runtime also advertises gzip and deflate in Accept-Encoding.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:25.0) Gecko/20100101 Firefox/25.0";
            request.Headers["Accept-Language"] = "zh-cn,zh;q=0.8,en-us;q=0.5,en;q=0.3";
            if (isAjaxRequest)
            {
                request.Accept = "application/json,text/javascript,*/*";
                request.Headers["X-Requested-With"] = "XMLHttpRequest";
            }
            else
                request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            if (!string.IsNullOrEmpty(refererUrl))
                request.Referer = refererUrl;
            return request;
        }

        /// <summary>
        /// 发送请求并把应答解码为文字。postData 为 null 时是 GET
        /// </summary>
        private string Request(string url, bool isAjaxRequest, string postData, Encoding postEncoding, string refererUrl, Encoding fallback)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = CreateRequest(url, isAjaxRequest, refererUrl);
                // Only null means GET; "" still sends a POST with a zero-length body.
                if (postData != null)
                {
                    byte[] data = postEncoding.GetBytes(postData);
                    request.Method = "POST";
                    // The charset named in the header is the WebName of the same encoding that
                    // produced the bytes, so the two always agree.
                    request.ContentType = "application/x-www-form-urlencoded; charset=" + postEncoding.WebName;
                    // ContentLength has to be set before GetRequestStream is opened; the body is
                    // written in one piece and the stream closed before the answer is read.
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    // A status that the runtime treats as an error still carries the response,
                    // which may be a redirect.
                    response = ex.Response as HttpWebResponse;
                    // No response at all, such as a timeout or a connection or name failure, is
                    // rethrown and ends in the outer catch as the error text.
                    if (response == null) throw;
                }
                int status = (int)response.StatusCode;
                // Example: a 302 with Location "/b/2.html" returns "YFSocketRedirect=/b/2.html"; a
                // 3xx without Location falls through to the next check and yields the error text.
                if (status >= 300 && status < 400 && !string.IsNullOrEmpty(response.Headers["Location"]))
                    return Redirect + response.Headers["Location"];//重定向地址
                if (status < 200 || status >= 300)
                    return _errorResult;
                // ContentType is updated only for 2xx answers; after a redirect or a failure it
                // keeps the previous call's value.
                ContentType = response.ContentType;
                return Decode(ReadAll(response), response.ContentType, fallback);
            }
            catch (Exception)
            {
                return _errorResult;
            }
            finally
            {
                // Also closes a response taken from the WebException, whichever return or
                // exception leaves the try.
                if (response != null)
                    response.Close();
            }
        }

        private static byte[] ReadAll(HttpWebResponse response)
        {
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 编码顺序：EncoderType(调用者指定)、应答头的charset、页面meta的charset、fallback。
        /// 前三者之一给出编码时 AutoReadEncoderType 为 true
        /// </summary>
        private string Decode(byte[] data, string contentType, Encoding fallback)
        {
            int start = 0;
            Encoding encoding = EncoderType;
            // A UTF-8 byte order mark is always skipped by moving start past it, even when
            // EncoderType names another encoding; UTF-8 is chosen only when EncoderType is null.
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
            {
                start = 3;
                if (encoding == null) encoding = Encoding.UTF8;
            }
            if (encoding == null)
                encoding = GetCharset(contentType);
            if (encoding == null)
            {
                // The meta tag is ASCII, so the bytes are read one to one to find it.
                string head = Encoding.GetEncoding(28591).GetString(data, 0, Math.Min(data.Length, 4096));
                // Example: <meta http-equiv="Content-Type" content="text/html; charset=gb2312">
                // gives group "gb2312", which is handed to GetCharset with a "charset=" prefix so
                // the same name lookup is reused.
                Match match = Regex.Match(head, "<meta[^>]*charset\\s*=\\s*[\"']?\\s*([\\w-]+)", RegexOptions.IgnoreCase);
                if (match.Success)
                    encoding = GetCharset("charset=" + match.Groups[1].Value);
            }
            // Set before the fallback is applied, so a BOM, the header or the meta tag makes it
            // true and the fallback leaves it false.
            AutoReadEncoderType = encoding != null;
            if (encoding == null)
                encoding = fallback ?? Encoding.Default;
            return encoding.GetString(data, start, data.Length - start);
        }

        private static Encoding GetCharset(string contentType)
        {
            if (string.IsNullOrEmpty(contentType)) return null;
            // Example: "text/html; charset=GBK" gives "GBK"; a quote after '=' is allowed, and the
            // name stops at the first character that is not a letter, digit, underscore or hyphen.
            Match match = Regex.Match(contentType, "charset\\s*=\\s*[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
            if (!match.Success) return null;
            try
            {
                // A name the runtime does not know throws ArgumentException, which becomes null so
                // Decode goes on to the next source.
                return Encoding.GetEncoding(match.Groups[1].Value);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
