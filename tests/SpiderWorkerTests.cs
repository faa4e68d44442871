using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using CYVEREX.Spider;
using CYVEREX.Stubs.WebSite;
using Newtonsoft.Json;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// The web stand-in, started once for the worker tests on a free 127.0.0.1 port.
	/// </summary>
	public sealed class SpiderWorkerSite : IDisposable
	{
		public readonly WebSiteServer Server;

		public SpiderWorkerSite()
		{
			Server = new WebSiteServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), null, 0);
			Server.Start();
		}

		/// <summary>
		/// The site list as the author's service hands it out (novel-a, then novel-b), fresh each call.
		/// </summary>
		public WebCollection Webs()
		{
			using (WebClient client = new WebClient { Encoding = Encoding.UTF8 }) {
				string json = client.DownloadString(Server.AddressBase(WebSiteServer.PortalHost) + "/HttpHandle/Update/ConfigureFile/WebCollection.sws");
				return JsonConvert.DeserializeObject<WebCollection>(json);
			}
		}

		public void Dispose()
		{
			Server.Stop();
		}
	}

	[Collection("SysConfigure.BookDirectory")]
	public class SpiderWorkerTests : IClassFixture<SpiderWorkerSite>, IDisposable
	{
		private readonly SpiderWorkerSite _site;
		private readonly TargetThread _target = new TargetThread();
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "yfworker" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
		private readonly ManualResetEvent _ended = new ManualResetEvent(false);

		public SpiderWorkerTests(SpiderWorkerSite site)
		{
			_site = site;
			Directory.CreateDirectory(_dir);
		}

		public void Dispose()
		{
			_target.Dispose();
			if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
		}

		/// <summary>
		/// Book 1 of novel-a (星河剑主, two chapters) as a search result leaves it: only its page is known.
		/// </summary>
		private CYVEREX.Book.Entity.Book NovelABook()
		{
			Web web = _site.Webs()[0];
			CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
			book.BookId = 1;
			book.BookName = "星河剑主";
			book.Web = web;
			book.BookUrl = web.Url + "book/1.html";
			book.LocalHostPath = _dir;
			return book;
		}

		[Fact]
		public void GetChapterListWorkerSavesTheChapterListOfTheBook()
		{
			CYVEREX.Book.Entity.Book book = NovelABook();
			GetChapterListWorker worker = new GetChapterListWorker(_target, book, _site.Webs());
			worker.DownLoadFinish += delegate { _ended.Set(); };

			worker.Start();

			Assert.True(_ended.WaitOne(30000), "the chapter list did not come");
			Assert.Equal(new[] { "第1章 小镇铁匠", "第2章 铸剑阁" }, book.Chapters.ConvertAll(c => c.ChapterName).ToArray());
			Assert.True(book.IsDownloadChaptersFile);
			Assert.Equal(book.Web.Url + "html/1/", book.ChaptersUrl);
		}
			[Fact]
		public void GetChapterWorkerSavesTheChapterTextAndCompletes()
		{
			CYVEREX.Book.Entity.Book book = NovelABook();
			Chapter chapter = new Chapter { ChapterId = 2, ChapterName = "第2章 铸剑阁", ContentUrl = book.Web.Url + "html/1/2.html", LocalHostPath = _dir };
			GetChapterWorker worker = new GetChapterWorker(_target, book, chapter, book.Web);
			worker.Completed += delegate { _ended.Set(); };

			worker.Start();

			Assert.True(_ended.WaitOne(30000), "the chapter did not come");
			Assert.True(chapter.IsDownload);
			Assert.Contains("铸剑", File.ReadAllText(_dir + "2.txt"));
			Assert.False(worker.IsRunning);
		}

		[Fact]
		public void DownloadBookWorkerDownloadsEveryChapterOfAQueuedBook()
		{
			CYVEREX.Book.Entity.Book book = NovelABook();
			DownloadBookWorker worker = new DownloadBookWorker(_target, book.Web);
			CYVEREX.Book.Entity.Book done = null;
			worker.DownloadCompleted += delegate (CYVEREX.Book.Entity.Book b, Chapter c) { done = b; };
			worker.Completed += delegate { _ended.Set(); };

			worker.AddBook(book);

			try {
				Assert.True(_ended.WaitOne(60000), "the download did not complete");
				Thread.Sleep(300);
				Assert.Same(book, done);
				Assert.Equal(CurrentStatusType.Success, book.CurrentStatus);
				Assert.Equal(2, book.ProcessValue);
				Assert.All(book.Chapters, c => Assert.True(c.IsDownload));
				Assert.True(File.Exists(_dir + "Book.bok"));
			} finally {
				worker.Cancel();
			}
		}

		[Fact]
		public void UpdateChaptersWorkerBringsTheMissingChapterFromAnotherSite()
		{
			CYVEREX.Book.Entity.Book book = NovelABook();
			// Chapter 1 is on disk already; chapter 2 is still missing.
			Directory.CreateDirectory(_dir + "1");
			File.WriteAllText(_dir + "1" + Path.DirectorySeparatorChar + "1.txt", "正文");
			WebCollection others = new WebCollection();
			others.Add(_site.Webs()[1]);
			UpdateChaptersWorker worker = new UpdateChaptersWorker(_target, book, others);
			worker.UpdatedFinish += delegate { _ended.Set(); };

			worker.Start();

			Assert.True(_ended.WaitOne(60000), "the update did not finish");
			Assert.Equal(2, book.Chapters.Count);
			Assert.True(book.Chapters[1].IsDownload);
			Assert.Equal(others[0].ChnName, book.CurrentUpdateWebName);
			Assert.Equal(CurrentStatusType.Succeed, book.CurrentStatus);
		}
			[Fact]
		public void DownloadPageBookDetailWorkerTakesEveryBookOfTheSavedPages()
		{
			Web web = _site.Webs()[0];
			// The first library page, read as a crawl reads it.
			HtmlAgilityPack.HtmlDocument doc = HtmlDocumentUtils.LoadDocument(web.DownloadStartUrl);
			web.BindColumnsTopType = TitleParser.GetListTitle(doc);
			Page saved = PageParser.Download(web, doc, web.DownloadStartUrl);
			saved.LocalHostPath = web.WebDirectory + "Pages\\";
			saved.PageIndex = 1;
			List<Page> reported = new List<Page>();
			ManualResetEvent waiting = new ManualResetEvent(false);
			DownloadPageBookDetailWorker worker = new DownloadPageBookDetailWorker(_target, web);
			worker.SuccessDownLoadBook += delegate (Page p) { lock (reported) reported.Add(p); };
			worker.WaitDoEvent += delegate { waiting.Set(); };
			worker.Cancelled += delegate { _ended.Set(); };
			try {
				Assert.True(saved.Save());

				worker.Start();

				// Once every book has its details the worker waits for new pages.
				Assert.True(waiting.WaitOne(60000), "the worker did not come to wait");
				worker.Cancel();
				Assert.True(_ended.WaitOne(30000), "the cancel was not acknowledged");
				Page page = EntityConst.LoadPageFromFile(web.WebDirectory + "Pages\\1" + EntityConst.PageFileName);
				Assert.Equal(1, page.DownloadPageStatus);
				Assert.Equal(10, page.DownloadBookDetailCount);
				Assert.All(page.Books, b => Assert.Equal(1, b.DownloadStatus));
				lock (reported) Assert.Equal(11, reported.Count);
			} finally {
				worker.Cancel();
				if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			}
		}
			/// <summary>
		/// novel-a crawled by the 17k rule: its library pages are addressed as 17k's are (…_N.html),
		/// two pages of ten books, then "not found".
		/// </summary>
		private Web CrawledSite()
		{
			Web web = _site.Webs()[0];
			web.ObjectName = "k17";
			if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			return web;
		}

		[Fact]
		public void DownloadPagesWorkerSavesEveryListPageAndItsPlaceThenStops()
		{
			Web web = CrawledSite();
			List<int> saved = new List<int>();
			int stoppedAt = 0;
			DownloadPagesWorker worker = new DownloadPagesWorker(_target, web);
			worker.SuccessDownLoad += delegate (Page p, int index) { saved.Add(index); };
			worker.StopDownload += delegate (int index) { stoppedAt = index; };
			worker.Completed += delegate { _ended.Set(); };
			try {
				worker.Start();

				Assert.True(_ended.WaitOne(60000), "the crawl did not stop");
				Thread.Sleep(300);
				Assert.Equal(new[] { 1, 2 }, saved.ToArray());
				// Pages 3 to 13 fail; past ten failures at MaxPageCount the crawl stops.
				Assert.Equal(14, stoppedAt);
				Page second = EntityConst.LoadPageFromFile(web.WebDirectory + "Pages\\2" + EntityConst.PageFileName);
				Assert.Equal(10, second.Books.Count);
				Assert.Equal("我的窗外有灯", second.Books[0].BookName);
				Assert.Equal(2, Web.LoadFromFile(web.WebDirectory + "k17.jon").CurrentDownloadPageIndex);
			} finally {
				if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			}
		}
	}
}
