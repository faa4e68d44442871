/*
 * A minimal HTTP server that lets the request classes be checked against set replies. The
 * constructor binds port 0 on loopback, so the system picks a free port, and builds Root from it.
 * A background thread accepts connections and hands each client to its own thread. Answer reads
 * the head byte by byte up to the blank line, then the Content-Length body, stores that body in
 * LastBody, and replies according to the path. LastBody is shared by all connections, so it holds
 * whatever body arrived last.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CYVEREX.HttpSocket;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// A small HTTP server on a free 127.0.0.1 port. It answers HTTP/1.0 and 1.1 and closes the
	/// connection after each reply.
	/// </summary>
	public class HttpSocketTestSite : IDisposable
	{
		/// <summary>
		/// The text that every page must decode back to, whatever encoding or split was used to
		/// send it.
		/// </summary>
		public const String Chinese = "第一章 风起云涌，中文内容。";
		private TcpListener listener;
		public String Root;
		public String LastBody = "";

		public HttpSocketTestSite()
		{
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Root = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (true) {
				TcpClient client;
				// Stopping the listener in Dispose makes AcceptTcpClient throw, which ends this
				// loop.
				try { client = listener.AcceptTcpClient(); } catch { return; }
				new Thread(() => Answer(client)) { IsBackground = true }.Start();
			}
		}

		private void Answer(TcpClient client)
		{
			using (client) {
				client.NoDelay = true;
				NetworkStream stream = client.GetStream();
				MemoryStream head = new MemoryStream();
				// The head is read one byte at a time so that no body bytes are consumed early. If
				// the connection closes before the blank line, nothing is answered.
				while (!Encoding.ASCII.GetString(head.ToArray()).EndsWith("\r\n\r\n")) {
					int b = stream.ReadByte();
					if (b < 0) return;
					head.WriteByte((byte)b);
				}
				String header = Encoding.ASCII.GetString(head.ToArray());
				// The path is the second space-separated token of the request line.
				String path = header.Split(' ')[1];
				int length = 0;
				foreach (String line in header.Split('\n'))
					if (line.ToLower().StartsWith("content-length:")) length = int.Parse(line.Substring(15).Trim());
				byte[] body = new byte[length];
				for (int read = 0; read < length;) read += stream.Read(body, read, length - read);
				LastBody = Encoding.GetEncoding("gb2312").GetString(body);

				Encoding gb = Encoding.GetEncoding("gb2312");
				if (path == "/gb.html") {
					// The charset is only in the meta tag, and the body comes in two pieces split
					// inside a Chinese character.
					byte[] page = gb.GetBytes("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\"></head><body>" + Chinese + "</body></html>");
					// The split falls just after the first GB2312 byte of 风, so the first write
					// ends halfway through a two-byte character, and the client has to join the
					// pieces before decoding.
					int split = Array.IndexOf(page, gb.GetBytes("风")[0]) + 1;
					// Send writes only the head here. The declared length is the whole page, and
					// the page bytes follow in the two delayed writes.
					Send(stream, "200 OK", "text/html", new byte[0], page.Length);
					stream.Write(page, 0, split);
					stream.Flush();
					Thread.Sleep(200);
					stream.Write(page, split, page.Length - split);
				} else if (path == "/utf8.html") {
					Send(stream, "200 OK", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<html><body>" + Chinese + "</body></html>"), -1);
				} else if (path == "/old") {
					// The Location is relative, so a client must resolve it against the request
					// address.
					String reply = "HTTP/1.0 302 Moved Temporarily\r\nLocation: /gb.html\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
					stream.Write(Encoding.ASCII.GetBytes(reply), 0, reply.Length);
				} else if (path == "/post") {
					Send(stream, "200 OK", "text/html; charset=gb2312", gb.GetBytes("<html><body>收到:" + LastBody + "</body></html>"), -1);
				} else {
					Send(stream, "404 Not Found", "text/html", Encoding.ASCII.GetBytes("<html>missing</html>"), -1);
				}
				stream.Flush();
			}
		}

		private static void Send(NetworkStream stream, String status, String contentType, byte[] body, int length)
		{
			// A negative length means the body's own length. The reply is plain ASCII, so its
			// character count equals its byte count in the Write call.
			String reply = "HTTP/1.0 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + (length < 0 ? body.Length : length) + "\r\nConnection: close\r\n\r\n";
			stream.Write(Encoding.ASCII.GetBytes(reply), 0, reply.Length);
			stream.Write(body, 0, body.Length);
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}

	public class HttpSocketTests : IClassFixture<HttpSocketTestSite>
	{
		private HttpSocketTestSite site;

		public HttpSocketTests(HttpSocketTestSite site)
		{
			this.site = site;
		}

		// Socket kinds go to SocketRequest, WebRequest kinds to HttpRequest; both must decode a
		// GB2312 page (charset only in the meta tag) and a UTF-8 page (charset in the header), and
		// hand a redirect back as "YFSocketRedirect=" the way the parsers test for it.
		[Theory]
		[InlineData(HttpSocketType.CommonRequest, "/gb.html", HttpSocketTestSite.Chinese)]
		[InlineData(HttpSocketType.CommonRequest, "/utf8.html", HttpSocketTestSite.Chinese)]
		[InlineData(HttpSocketType.CommonRequest, "/old", "YFSocketRedirect=/gb.html")]
		[InlineData(HttpSocketType.HttpWebRequest, "/gb.html", HttpSocketTestSite.Chinese)]
		[InlineData(HttpSocketType.HttpWebRequest, "/utf8.html", HttpSocketTestSite.Chinese)]
		[InlineData(HttpSocketType.HttpWebRequest, "/old", "YFSocketRedirect=/gb.html")]
		public void FactoryRequestReadsPagesAndReportsRedirects(HttpSocketType type, String path, String expected)
		{
			// The theory data expects each factory type to decode both pages and to report a
			// redirect in the text as "YFSocketRedirect=" followed by the Location.
			IResponse response = Factory.CreateObject(type);
			Assert.Contains(expected, response.Get(site.Root + path));
		}

		[Fact]
		public void HttpRequestPostsInTheGivenEncoding()
		{
			HttpRequest request = new HttpRequest();
			// The body is encoded as GB2312. The server decodes LastBody with the same encoding,
			// so the Chinese value must arrive unchanged and be echoed back.
			String reply = request.Post(site.Root + "/post", "BookName=间客", "gb2312", "");
			Assert.Equal("BookName=间客", site.LastBody);
			Assert.Contains("收到:BookName=间客", reply);
		}

		// A failed request reads "SystemError" from a plain HttpRequest (UiObserver checks for
		// it) and "" from one made by the factory (the parsers check the length).
		[Fact]
		public void HttpRequestFailureText()
		{
			Assert.Equal("SystemError", new HttpRequest().Get(site.Root + "/missing"));
			Assert.Equal("", Factory.CreateObject(HttpSocketType.WebRequest).Get(site.Root + "/missing"));
		}

		[Fact]
		public void SocketUtilsFollowsTheRedirectAndReturnsTheFinalAddress()
		{
			String url = site.Root + "/old";
			// The address is passed by ref and must be updated to the redirect target, with the
			// relative Location resolved against Root.
			String html = SocketUtils.GetHtml(ref url, 1, "", "");
			Assert.Contains(HttpSocketTestSite.Chinese, html);
			Assert.Equal(site.Root + "/gb.html", url);
		}

		[Fact]
		public void HttpRequestDownloadFileFollowsTheRedirectAndWritesTheBytes()
		{
			// A GUID in the name keeps parallel runs from sharing the file.
			String file = Path.Combine(Path.GetTempPath(), "yfdownload" + Guid.NewGuid().ToString("N") + ".tmp");
			Assert.True(new HttpRequest().DownloadFile(file, site.Root + "/old"));
			Assert.Contains(HttpSocketTestSite.Chinese, Encoding.GetEncoding("gb2312").GetString(File.ReadAllBytes(file)));
			// A 404 must return false and must not leave a file behind.
			Assert.False(new HttpRequest().DownloadFile(file + ".2", site.Root + "/missing"));
			Assert.False(File.Exists(file + ".2"));
			File.Delete(file);
		}
	}
}
