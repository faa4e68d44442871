// Stands in for the author's web service (www.book-portal.example, www.novel-site.example) and for
// the novel sites the program reads (www.novel-a.example, www.novel-b.example, www.mingyuege.com
// of the built-in site list, and the day-hot lists of xiaoshuo.360.cn and 123.sogou.com). This file is the HTTP server: it listens on 127.0.0.1, reads one request per
// connection and hands it to the site named by the Host header (or, when the Host is an address,
// by the first path segment).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CYVEREX.Stubs.WebSite
{
    /// <summary>
    /// The stand-in web server. Start it in-process with new WebSiteServer(dataDirectory,
    /// stateDirectory, port).Start(), port 0 taking a free port (read it back from Port).
    /// </summary>
    public class WebSiteServer : IDisposable
    {
        public const string PortalHost = "www.book-portal.example";
        public const string OwnSiteHost = "www.novel-site.example";
        public const string NovelSiteHost = "www.novel-a.example";
        public const string NovelSiteBHost = "www.novel-b.example";
        public const string Hot360Host = "xiaoshuo.360.cn";
        public const string HotSogouHost = "123.sogou.com";
        /// <summary>明月阁 (WebId 270) of the program's built-in site list, as configured there.</summary>
        public const string MingyuegeHost = "www.mingyuege.com";

        /// <summary>
        /// The host names the server answers for; start.sh maps each of them to 127.0.0.1.
        /// </summary>
        public static readonly string[] Hosts = new string[] { PortalHost, OwnSiteHost, NovelSiteHost, NovelSiteBHost, Hot360Host, HotSogouHost, MingyuegeHost };

        private readonly Dictionary<string, ISite> _sites = new Dictionary<string, ISite>(StringComparer.OrdinalIgnoreCase);
        private TcpListener _listener;
        private Thread _acceptThread;
        private volatile bool _running;
        private int _port;

        public WebSiteServer(string dataDirectory, string stateDirectory, int port)
        {
            Store = new BookStore(dataDirectory, stateDirectory);
            _port = port;
            _sites[PortalHost] = new PortalSite(Store);
            _sites[OwnSiteHost] = new OwnLibrarySite(Store);
            _sites[NovelSiteHost] = new NovelSite(Store);
            _sites[NovelSiteBHost] = new NovelSiteB(Store);
            _sites[Hot360Host] = new Hot360Site(Store);
            _sites[HotSogouHost] = new HotSogouSite(Store);
            _sites[MingyuegeHost] = new NovelSite(Store, "明月阁", NovelSite.ToplistUrl);
        }

        public BookStore Store { get; private set; }

        /// <summary>
        /// Where each request is logged ("GET host/path -> status"); null logs nothing.
        /// </summary>
        public TextWriter Log { get; set; }

        /// <summary>
        /// The port the server listens on (the free port chosen when 0 was given).
        /// </summary>
        public int Port
        {
            get { return _port; }
        }

        /// <summary>
        /// "http://127.0.0.1:port/host" — the address-style base of a site, for entries built by tests.
        /// </summary>
        public string AddressBase(string host)
        {
            return "http://127.0.0.1:" + _port + "/" + host;
        }

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Loopback, _port);
            // A restart on the same port must not wait for the old connections' TIME_WAIT.
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _running = true;
            _acceptThread = new Thread(AcceptLoop);
            _acceptThread.IsBackground = true;
            _acceptThread.Start();
        }

        public void Stop()
        {
            _running = false;
            if (_listener != null)
                _listener.Stop();
        }

        public void Dispose()
        {
            Stop();
        }

        private void AcceptLoop()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (!_running) return;
                    continue;
                }
                ThreadPool.QueueUserWorkItem(Serve, client);
            }
        }

        private void Serve(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                client.ReceiveTimeout = 30000;
                client.SendTimeout = 30000;
                NetworkStream stream = client.GetStream();
                WebRequestData request = WebRequestData.Read(stream, _port);
                if (request == null) return;
                WebResponseData response;
                try
                {
                    response = Dispatch(request);
                }
                catch (Exception ex)
                {
                    response = WebResponseData.Text(500, "server error: " + ex.Message);
                }
                TextWriter log = Log;
                if (log != null)
                    log.WriteLine(request.Method + " " + request.Host + request.RawPath + " -> " + response.Status);
                response.Write(stream, request.Method == "HEAD");
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// Picks the site: by the Host header, or for an address (127.0.0.1, localhost) by the first
        /// path segment, so "http://127.0.0.1:port/www.novel-a.example/book/1.html" reaches the
        /// novel site. "localhost/CYVEREX.Book.WebUI/..." is the service's own address.
        /// </summary>
        public WebResponseData Dispatch(WebRequestData request)
        {
            ISite site;
            string host = request.Host;
            if (_sites.TryGetValue(host, out site))
                return site.Handle(new SiteContext(request, host, "", request.Path, false));

            string path = request.Path;
            int slash = path.IndexOf('/', 1);
            string first = slash > 0 ? path.Substring(1, slash - 1) : path.Substring(1);
            string rest = slash > 0 ? path.Substring(slash) : "/";
            if (_sites.TryGetValue(first, out site))
                return site.Handle(new SiteContext(request, first, "/" + first, rest, true));
            if (first == "CYVEREX.Book.WebUI")
                return _sites[PortalHost].Handle(new SiteContext(request, PortalHost, "/" + first, rest, false));
            if (path == "/")
            {
                StringBuilder list = new StringBuilder();
                foreach (string name in Hosts)
                    list.AppendLine(name);
                return WebResponseData.Text(200, list.ToString());
            }
            return WebResponseData.NotFound();
        }
    }

    /// <summary>
    /// One site of the stand-in.
    /// </summary>
    public interface ISite
    {
        WebResponseData Handle(SiteContext context);
    }

    /// <summary>
    /// A request as one site sees it, and the way its links are written so that they lead back to
    /// this server: "http://host[:port]/path" when the request named the host, or
    /// "http://127.0.0.1:port/host/path" when it came to an address with the host as first segment.
    /// </summary>
    public class SiteContext
    {
        public SiteContext(WebRequestData request, string siteHost, string prefix, string path, bool addressStyle)
        {
            Request = request;
            SiteHost = siteHost;
            Prefix = prefix;
            Path = path;
            AddressStyle = addressStyle;
        }

        /// <summary>True when links are written as "http://address/host/path".</summary>
        public bool AddressStyle { get; private set; }

        public WebRequestData Request { get; private set; }
        public string SiteHost { get; private set; }
        public string Prefix { get; private set; }
        /// <summary>The path inside the site, starting with "/".</summary>
        public string Path { get; private set; }

        public string Url(string path)
        {
            return Url(SiteHost, path);
        }

        public string Url(string host, string path)
        {
            if (AddressStyle)
                return "http://" + Request.Authority + "/" + host + path;
            return "http://" + host + Request.PortSuffix + path;
        }
    }

    public class WebRequestData
    {
        public string Method { get; set; }
        public string RawPath { get; set; }
        public string Path { get; set; }
        public string Query { get; set; }
        public string Host { get; set; }
        /// <summary>The Host header as sent (with its port, if any).</summary>
        public string Authority { get; set; }
        /// <summary>":port" to add to host names in links, "" on port 80.</summary>
        public string PortSuffix { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public byte[] Body { get; set; }

        public string Header(string name)
        {
            string value;
            return Headers.TryGetValue(name, out value) ? value : "";
        }

        public Dictionary<string, string> QueryValues()
        {
            return FormText.Parse(Query);
        }

        public string QueryValue(string name)
        {
            string value;
            return QueryValues().TryGetValue(name, out value) ? value : "";
        }

        /// <summary>
        /// The body as text: the charset of the Content-Type, else UTF-8 when the bytes are valid
        /// UTF-8, else GB2312 (the program posts in gb2312).
        /// </summary>
        public string BodyText()
        {
            if (Body == null || Body.Length == 0) return "";
            string contentType = Header("content-type").ToLower();
            int at = contentType.IndexOf("charset=");
            if (at >= 0)
            {
                string charset = contentType.Substring(at + 8).Split(';')[0].Trim().Trim('"');
                try
                {
                    return Encoding.GetEncoding(charset).GetString(Body);
                }
                catch (Exception)
                {
                }
            }
            return FormText.DecodeBytes(Body);
        }

        /// <summary>
        /// The posted fields: a JSON object body gives its properties, otherwise the body is read as
        /// name=value pairs; the query's fields are added where the body lacks them.
        /// </summary>
        public Dictionary<string, string> Fields()
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string text = BodyText().Trim();
            if (text.StartsWith("{"))
            {
                try
                {
                    Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(text);
                    foreach (Newtonsoft.Json.Linq.JProperty property in json.Properties())
                        fields[property.Name] = property.Value.Type == Newtonsoft.Json.Linq.JTokenType.Null ? "" : property.Value.ToString();
                }
                catch (Exception)
                {
                }
            }
            else if (text.Length > 0)
            {
                foreach (KeyValuePair<string, string> pair in FormText.Parse(text))
                    fields[pair.Key] = pair.Value;
            }
            foreach (KeyValuePair<string, string> pair in QueryValues())
            {
                if (!fields.ContainsKey(pair.Key))
                    fields[pair.Key] = pair.Value;
            }
            return fields;
        }

        /// <summary>
        /// Reads the request line, the headers and a Content-Length body. Answers
        /// "Expect: 100-continue" first, as HttpWebRequest waits for it before posting.
        /// </summary>
        public static WebRequestData Read(Stream stream, int localPort)
        {
            string requestLine = ReadLine(stream);
            if (string.IsNullOrEmpty(requestLine)) return null;
            string[] parts = requestLine.Split(' ');
            if (parts.Length < 2) return null;
            WebRequestData request = new WebRequestData();
            request.Method = parts[0].ToUpper();
            request.Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string line;
            while ((line = ReadLine(stream)) != null && line.Length > 0)
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }

            string target = parts[1];
            // An absolute target (a proxy-style request) carries its own host.
            if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                Uri uri = new Uri(target);
                if (!request.Headers.ContainsKey("host"))
                    request.Headers["host"] = uri.Authority;
                target = uri.PathAndQuery;
            }
            request.RawPath = target;
            int question = target.IndexOf('?');
            request.Path = question >= 0 ? target.Substring(0, question) : target;
            request.Query = question >= 0 ? target.Substring(question + 1) : "";
            if (request.Path.Length == 0) request.Path = "/";

            string authority = request.Header("host").Trim();
            if (authority.Length == 0) authority = "127.0.0.1";
            string hostName = authority;
            bool hasPort = false;
            int portColon = authority.LastIndexOf(':');
            if (portColon > 0 && authority.IndexOf(']') < portColon)
            {
                hostName = authority.Substring(0, portColon);
                hasPort = true;
            }
            request.Host = hostName.ToLower();
            string suffix = hasPort ? authority.Substring(portColon) : (localPort == 80 ? "" : ":" + localPort);
            if (suffix == ":80") suffix = "";
            request.PortSuffix = suffix;
            request.Authority = hostName + suffix;

            if (request.Header("expect").ToLower() == "100-continue")
            {
                byte[] go = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(go, 0, go.Length);
                stream.Flush();
            }
            int length;
            if (int.TryParse(request.Header("content-length"), out length) && length > 0)
            {
                byte[] body = new byte[length];
                int read = 0;
                while (read < length)
                {
                    int n = stream.Read(body, read, length - read);
                    if (n <= 0) break;
                    read += n;
                }
                request.Body = body;
            }
            else
                request.Body = new byte[0];
            return request;
        }

        private static string ReadLine(Stream stream)
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n') break;
                if (b != '\r') line.WriteByte((byte)b);
            }
            if (b < 0 && line.Length == 0) return null;
            return Encoding.UTF8.GetString(line.ToArray());
        }
    }

    public class WebResponseData
    {
        public int Status { get; set; }
        public string ContentType { get; set; }
        public byte[] Body { get; set; }
        public string Location { get; set; }

        public static WebResponseData Html(string html)
        {
            return new WebResponseData { Status = 200, ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html) };
        }

        /// <summary>
        /// Text in the given encoding, named in the Content-Type so that readers decode it alike.
        /// </summary>
        public static WebResponseData Encoded(string text, string mediaType, string charset)
        {
            return new WebResponseData { Status = 200, ContentType = mediaType + "; charset=" + charset, Body = Encoding.GetEncoding(charset).GetBytes(text) };
        }

        public static WebResponseData Text(int status, string text)
        {
            return new WebResponseData { Status = status, ContentType = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(text) };
        }

        public static WebResponseData File(string path, string contentType)
        {
            return new WebResponseData { Status = 200, ContentType = contentType, Body = System.IO.File.ReadAllBytes(path) };
        }

        public static WebResponseData NotFound()
        {
            return Text(404, "not found");
        }

        public static WebResponseData Redirect(string location)
        {
            return new WebResponseData { Status = 302, ContentType = "text/html; charset=utf-8", Body = new byte[0], Location = location };
        }

        public void Write(Stream stream, bool headOnly)
        {
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.0 ").Append(Status).Append(' ').Append(Reason(Status)).Append("\r\n");
            head.Append("Server: YFBook-WebSite-stand-in\r\n");
            head.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            if (ContentType != null)
                head.Append("Content-Type: ").Append(ContentType).Append("\r\n");
            if (Location != null)
                head.Append("Location: ").Append(Location).Append("\r\n");
            head.Append("Content-Length: ").Append(Body.Length).Append("\r\n");
            head.Append("Connection: close\r\n\r\n");
            byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
            stream.Write(headBytes, 0, headBytes.Length);
            if (!headOnly)
                stream.Write(Body, 0, Body.Length);
            stream.Flush();
        }

        private static string Reason(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 302: return "Found";
                case 404: return "Not Found";
                default: return "Error";
            }
        }
    }

    /// <summary>
    /// Reading of name=value text (queries and form bodies) whose values may be percent-encoded in
    /// UTF-8 (Mono's Encoding.Default) or GB2312 (Windows' Encoding.Default, and the program's posts).
    /// </summary>
    public static class FormText
    {
        private static readonly Encoding StrictUtf8 = new UTF8Encoding(false, true);

        public static Dictionary<string, string> Parse(string text)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(text)) return values;
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0) continue;
                int equals = pair.IndexOf('=');
                string name = Decode(equals >= 0 ? pair.Substring(0, equals) : pair);
                string value = equals >= 0 ? Decode(pair.Substring(equals + 1)) : "";
                values[name] = value;
            }
            return values;
        }

        public static string Decode(string text)
        {
            MemoryStream bytes = new MemoryStream();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '%' && i + 2 < text.Length && IsHex(text[i + 1]) && IsHex(text[i + 2]))
                {
                    bytes.WriteByte(Convert.ToByte(text.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else if (c == '+')
                    bytes.WriteByte((byte)' ');
                else
                {
                    byte[] encoded = Encoding.UTF8.GetBytes(c.ToString());
                    bytes.Write(encoded, 0, encoded.Length);
                }
            }
            return DecodeBytes(bytes.ToArray());
        }

        public static string DecodeBytes(byte[] bytes)
        {
            try
            {
                return StrictUtf8.GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("gb2312").GetString(bytes);
            }
        }

        private static bool IsHex(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        }
    }
}
