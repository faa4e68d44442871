/*
 * Tests the spider's search, chapter-list, chapter-text, update and URL parsers against
 * LocalNovelSite, a small HTTP server in the test process on a free loopback port. Each test
 * stores HTML in Pages under a path and builds a Web entry whose URLs point at that server. It
 * then runs a parser and checks the books, chapters or files produced. xUnit makes a new
 * WebSpiderTests instance per test, so every test gets its own server and GUID-named temp
 * directory, and Dispose removes both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using HtmlAgilityPack;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// A novel site on a free 127.0.0.1 port: answers GET with the page stored for the path (query
	/// left out), 404 otherwise. A path under /slow/ waits until Gate is set.
	/// </summary>
	public sealed class LocalNovelSite : IDisposable
	{
		private readonly TcpListener _listener;
		/// <summary>
		/// Answer reads Pages under a lock on the dictionary; the tests fill it before issuing
		/// requests.
		/// </summary>
		public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
		/// <summary>
		/// Gate starts set, so /slow/ requests pass straight through. Resetting it holds them until
		/// it is set again.
		/// </summary>
		public readonly ManualResetEvent Gate = new ManualResetEvent(true);
		/// <summary>
		/// A /slow/ request sets this on arrival, so a test can wait until the request has really
		/// reached the server.
		/// </summary>
		public readonly ManualResetEvent SlowRequested = new ManualResetEvent(false);
		public readonly int Port;

		public LocalNovelSite()
		{
			// Port 0 lets the OS choose a free port, and the chosen one is read back from
			// LocalEndpoint after Start.
			_listener = new TcpListener(IPAddress.Loopback, 0);
			_listener.Start();
			Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
			// A background thread does not keep the test process alive once the tests end.
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public string Url(string path)
		{
			return "http://127.0.0.1:" + Port + path;
		}

		/// <summary>
		/// A site entry handled by the generic parsers, as the site scan stores one.
		/// </summary>
		public Web WebBookEntry(string searchPath)
		{
			Web web = new Web();
			web.WebId = 6000;
			web.ObjectName = "WebBook";
			web.ChnName = "本地小说站";
			web.Url = Url("/");
			web.KeyWord = "127.0.0.1:" + Port;
			// The server ignores the query, so whatever search text ends up there, the page stored
			// under searchPath is served.
			web.SearchUrl = Url(searchPath + "?searchkey=SpiderBookNameU");
			web.CanSearch = true;
			web.ChapertsReplace = new ChaptersReplace();
			return web;
		}

		private void Serve()
		{
			while (true) {
				TcpClient client;
				// Dispose stops the listener, which makes AcceptTcpClient throw; that ends this
				// loop and the thread.
				try { client = _listener.AcceptTcpClient(); } catch (Exception) { return; }
				// Each connection gets a pool thread, so a request held at Gate doesn't block the
				// others.
				ThreadPool.QueueUserWorkItem(delegate { Answer(client); });
			}
		}

		private void Answer(TcpClient client)
		{
			using (client) {
				try {
					NetworkStream stream = client.GetStream();
					List<byte> head = new List<byte>();
					// Bytes are read one at a time until the last four are CRLF CRLF, the end of
					// the request head; any body is never read. If the client closes first,
					// ReadByte returns -1 and no reply is sent.
					while (head.Count < 4 || Encoding.ASCII.GetString(head.GetRange(head.Count - 4, 4).ToArray()) != "\r\n\r\n") {
						int b = stream.ReadByte();
						if (b < 0) return;
						head.Add((byte)b);
					}
					// The second space-separated token of the request line is the target, cut at
					// '?'. For example, GET /search.php?searchkey=x HTTP/1.1 gives /search.php.
					string path = Encoding.ASCII.GetString(head.ToArray()).Split(' ')[1].Split('?')[0];
					if (path.StartsWith("/slow/")) {
						SlowRequested.Set();
						Gate.WaitOne();
					}
					string page;
					lock (Pages) Pages.TryGetValue(path, out page);
					byte[] body = Encoding.UTF8.GetBytes(page ?? "");
					// A path with no stored page gets 404 and an empty body.
					string status = page == null ? "404 Not Found" : "200 OK";
					// Content-Length plus Connection: close lets the client read exactly the body,
					// and the socket closes when the using block ends.
					byte[] header = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
					// If the client has gone, a write throws IOException, which is swallowed so
					// the pool thread ends quietly.
					stream.Write(header, 0, header.Length);
					stream.Write(body, 0, body.Length);
				} catch (IOException) {
				}
			}
		}

		public void Dispose()
		{
			// Gate is set before the listener stops, releasing any handler still waiting on a
			// /slow/ path.
			Gate.Set();
			_listener.Stop();
		}

		/// <summary>
		/// Two result rows each hold a book link, a latest-chapter link, an author and a date. A
		/// navigation row adds a home link and a download link, which the search must not report as
		/// a book.
		/// </summary>
		public const string SearchPage = "<html><head><meta charset=\"utf-8\"><title>搜索结果</title></head><body>"
			+ "<div><a href=\"/\">首页</a> <a href=\"/download/1.html\">斗罗大陆下载</a></div><table>"
			+ "<tr><td><a href=\"/book/1.html\">斗罗大陆</a></td><td><a href=\"/html/1/9.html\">第9章 结局</a></td><td>唐家三少</td><td>2014-05-01</td></tr>"
			+ "<tr><td><a href=\"/book/2.html\">斗罗大陆外传</a></td><td><a href=\"/html/2/3.html\">第3章 重逢</a></td><td>唐家三少</td><td>2014-06-01</td></tr>"
			+ "</table></body></html>";

		public static string ChapterListPage()
		{
			// The nine chapter links are relative, 1001.html to 1009.html, so the parser must
			// resolve them against the list URL.
			StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><div><a href=\"/\">首页</a> <a href=\"/book/1.html\">返回书页</a></div><div class=\"list\">");
			string[] names = { "开始", "相遇", "学院", "试炼", "离别", "归来", "决战", "余波", "结局" };
			for (int i = 0; i < names.Length; i++)
				html.Append("<dd><a href=\"" + (1001 + i) + ".html\">第" + (i + 1) + "章 " + names[i] + "</a></dd>");
			return html.Append("</div></body></html>").ToString();
		}

		public static readonly string ChapterLine = "唐三站在山顶望着远方的云海心中默默想着师父的话";

		public static readonly string SideLine = "本站推荐热门小说排行榜每日更新欢迎收藏";

		/// <summary>
		/// The chapter text in lines split by br, or as one block of text; beside it a shorter
		/// block that is not the chapter.
		/// </summary>
		public static string ChapterPage(bool withBreaks)
		{
			// The side block holds six copies of SideLine, about 114 characters, against thirty
			// lines of ChapterLine in the content div. The parser must keep the long block and
			// drop the navigation and side text.
			StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>第1章 开始</title></head><body><div class=\"nav\"><a href=\"/\">首页</a></div><div class=\"side\">");
			for (int i = 0; i < 6; i++)
				html.Append(SideLine);
			html.Append("</div><div id=\"content\">");
			for (int i = 0; i < 30; i++)
				html.Append("　　" + ChapterLine + (withBreaks ? "<br/><br/>" : ""));
			return html.Append("</div></body></html>").ToString();
		}
	}

	// The search reads the genre list from SysConfigure.BookDirectory, which the entity tests move.
	[Collection("SysConfigure.BookDirectory")]
	public class WebSpiderTests : IDisposable
	{
		private readonly LocalNovelSite _site = new LocalNovelSite();
		/// <summary>
		/// The trailing separator matters because the parsers append folder and file names directly
		/// to LocalHostPath.
		/// </summary>
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "yfspider" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

		public void Dispose()
		{
			_site.Dispose();
			if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
		}

		[Fact]
		public void SearchParserFindsTheBookByItsNameOnTheSite()
		{
			_site.Pages["/search.php"] = LocalNovelSite.SearchPage;
			Web web = _site.WebBookEntry("/search.php");

			BookCollection books = SearchParser.Search(web, "斗罗大陆");

			Assert.NotNull(books);
			CYVEREX.Book.Entity.Book book = books.Find(b => b.BookName == "斗罗大陆");
			Assert.NotNull(book);
			Assert.Equal(_site.Url("/book/1.html"), book.BookUrl);
			Assert.Equal("第9章 结局", book.LastChapterName);
			Assert.Same(web, book.Web);
			// The download link in the navigation row must not appear among the results.
			Assert.DoesNotContain(books, b => b.BookUrl.Contains("download"));
		}

		[Fact]
		public void ChapterListParserReadsTheChapterListInOrder()
		{
			_site.Pages["/html/1/"] = LocalNovelSite.ChapterListPage();
			CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
			book.BookName = "斗罗大陆";
			book.BookId = 7;
			book.Web = _site.WebBookEntry("/search.php");
			book.BookUrl = _site.Url("/book/1.html");
			book.ChaptersUrl = _site.Url("/html/1/");
			book.LocalHostPath = _dir;

			ChapterCollection chapters = ChapterListParser.GetChapterCollection(book);

			Assert.Equal(9, chapters.Count);
			Assert.Equal("第1章 开始", chapters[0].ChapterName);
			Assert.Equal("第9章 结局", chapters[8].ChapterName);
			Assert.Equal(_site.Url("/html/1/1001.html"), chapters[0].ContentUrl);
			// The chapter folder is the book's LocalHostPath plus BookId and a literal backslash,
			// whatever the platform.
			Assert.Equal(_dir + "7\\", chapters[0].LocalHostPath);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void ChapterParserSavesTheChapterTextUnderItsId(bool withBreaks)
		{
			_site.Pages["/html/1/1001.html"] = LocalNovelSite.ChapterPage(withBreaks);
			Chapter chapter = new Chapter();
			chapter.ChapterId = 1;
			chapter.ChapterName = "第1章 开始";
			chapter.ContentUrl = _site.Url("/html/1/1001.html");
			chapter.LocalHostPath = _dir;

			// Both layouts, lines split by br or one unbroken block, must produce a file named
			// after ChapterId in LocalHostPath.
			Assert.True(ChapterParser.GetChapter(chapter, _site.WebBookEntry("/search.php")));

			string text = File.ReadAllText(_dir + "1.txt");
			Assert.Contains(LocalNovelSite.ChapterLine, text);
			Assert.DoesNotContain("首页", text);
			Assert.DoesNotContain(LocalNovelSite.SideLine, text);
		}

		[Fact]
		public void FromSearchChaptersFindsTheBookOnAnotherSiteAndReturnsTheChaptersStillMissing()
		{
			_site.Pages["/search.php"] = LocalNovelSite.SearchPage;
			_site.Pages["/book/1.html"] = "<html><head><meta charset=\"utf-8\"></head><body><h1>斗罗大陆</h1><a href=\"/html/1/\">点击阅读</a></body></html>";
			_site.Pages["/html/1/"] = LocalNovelSite.ChapterListPage();
			Web web = _site.WebBookEntry("/search.php");
			CYVEREX.Book.Entity.Book stored = new CYVEREX.Book.Entity.Book { BookName = "斗罗大陆", BookId = 7, LocalHostPath = _dir, Web = web };
			stored.BookUrl = _site.Url("/book/1.html");
			stored.ChaptersUrl = _site.Url("/html/1/");
			// The stored book knows chapters 1-6 and has downloaded 1-3.
			ChapterCollection chapters = ChapterListParser.GetChapterCollection(stored);
			// Dropping indexes 6 to 8 leaves chapters 1 to 6 in the stored book. The first three
			// then get text files, so they count as downloaded.
			chapters.RemoveRange(6, 3);
			stored.Chapters = chapters;
			Directory.CreateDirectory(_dir + "7\\");
			for (int i = 0; i < 3; i++) File.WriteAllText(chapters[i].LocalHostPath + chapters[i].ChapterId + ".txt", "正文");

			ChapterCollection missing = UpdateBookParser.FromSearchChapters(web, stored);

			// The missing list holds chapters 4 to 6, which are known but have no file, and
			// chapters 7 to 9, which are new on the site. Ids continue from the stored ones, and
			// stored.Chapters grows to nine, so the new chapters are also added to the stored
			// book.
			Assert.Equal(new[] { "第4章 试炼", "第5章 离别", "第6章 归来", "第7章 决战", "第8章 余波", "第9章 结局" }, missing.ConvertAll(c => c.ChapterName).ToArray());
			Assert.Equal(new[] { 4, 5, 6, 7, 8, 9 }, missing.ConvertAll(c => c.ChapterId).ToArray());
			Assert.All(missing, c => Assert.Equal(_dir + "7\\", c.LocalHostPath));
			Assert.Equal(9, stored.Chapters.Count);
		}

		/// <summary>
		/// FromBookUrl swaps MuchKeyWord for ReplaceKeyWord, giving an empty string when the book
		/// URL lacks the keyword. For example, a URL with Book/ becomes one with BookReader/.
		/// AddToBookUrlLast appends the keyword, EqualsBookUrl reuses the book URL, and NoReplace
		/// always gives an empty string.
		/// </summary>
		[Theory]
		[InlineData(ChaptersUrlReplaceType.FromBookUrl, "http://www.qidian.com/Book/", "http://read.qidian.com/BookReader/", "http://www.qidian.com/Book/12.aspx", "http://read.qidian.com/BookReader/12.aspx")]
		[InlineData(ChaptersUrlReplaceType.FromBookUrl, "book/", "showchapter/", "http://www.other.com/info/12.html", "")]
		[InlineData(ChaptersUrlReplaceType.AddToBookUrlLast, "", "list.shtml", "http://novel.hongxiu.com/a/12/", "http://novel.hongxiu.com/a/12/list.shtml")]
		[InlineData(ChaptersUrlReplaceType.EqualsBookUrl, "", "", "http://book.sina.com.cn/12.html", "http://book.sina.com.cn/12.html")]
		[InlineData(ChaptersUrlReplaceType.NoReplace, ".htm", "/index.html", "http://www.a.com/12.htm", "")]
		public void GetBookChaptersUrlFollowsTheSiteRule(ChaptersUrlReplaceType type, string much, string replace, string bookUrl, string expected)
		{
			Web web = new Web();
			web.ChapertsReplace = new ChaptersReplace { ReplaceFrom = type, MuchKeyWord = much, ReplaceKeyWord = replace };
			CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book { BookUrl = bookUrl };

			Assert.Equal(expected, UrlParser.GetBookChaptersUrl(web, book));
		}

		[Theory]
		[InlineData("http://www.23us.com/", "23us")]
		[InlineData("www.97book.cc", "97book")]
		[InlineData("http://book.zongheng.com/store/ALL.html", "zongheng")]
		public void GetUrlKeyWordTakesTheSecondToLastLabelOfTheHost(string url, string expected)
		{
			Assert.Equal(expected, UrlParser.GetUrlKeyWord(url));
		}

		[Fact]
		public void GetNumbersPageKeepsNumberedLinksOfTheSameHost()
		{
			HtmlDocument doc = new HtmlDocument();
			// The links numbered 1, [2] and 【3】 are kept. The next-page text is no number, and the
			// numbered link to another host is dropped. The repeated list_2.html link labelled 2
			// is not added again, leaving pages 1, 2 and 3 with hrefs resolved against PageUrl.
			doc.LoadHtml("<div><a href=\"list_1.html\">1</a><a href=\"list_2.html\">[2]</a><a href=\"list_3.html\">【3】</a>"
				+ "<a href=\"list_2.html\">下一页</a><a href=\"http://www.other.com/9.html\">9</a><a href=\"list_2.html\">2</a></div>");
			Page page = new Page();
			page.PageUrl = "http://www.23us.com/top/list_1.html";

			UrlParser.GetNumbersPage(page, HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href));

			Assert.Equal(new[] { 1, 2, 3 }, page.Pagers.ConvertAll(p => p.PageNumber).ToArray());
			Assert.Equal("http://www.23us.com/top/list_3.html", page.Pagers[2].Url);
		}
	}
}
