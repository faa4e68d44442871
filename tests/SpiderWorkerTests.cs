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
	/// The 002 workers no screen starts, each started as a library caller starts it, against the
	/// web stand-in. Books and chapters go to a temporary folder; a site's crawl goes to its
	/// WebDirectory under the program folder, removed afterwards.
	/// </summary>
	[Collection("SysConfigure.BookDirectory")]
	public class SpiderWorkerTests : IClassFixture<WebSiteFixture>, IDisposable
	{
		private readonly WebSiteFixture _site;
		private readonly TargetThread _target = new TargetThread();
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "yfworker" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
		private readonly ManualResetEvent _ended = new ManualResetEvent(false);

		public SpiderWorkerTests(WebSiteFixture site)
		{
			_site = site;
			Directory.CreateDirectory(_dir);
			// The program's Configure folder: Mono gives the test domain's base folder without its last separator.
			SysConfigure.BookDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configure") + Path.DirectorySeparatorChar;
		}

		public void Dispose()
		{
			_target.Dispose();
			if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
		}

		/// <summary>
		/// A book of novel-a (book 1, 星河剑主, has two chapters) as a search leaves it: only its page is known.
		/// </summary>
		private CYVEREX.Book.Entity.Book NovelABook(int bookId)
		{
			Web web = _site.Webs()[0];
			CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book();
			book.BookId = bookId;
			book.BookName = "星河剑主";
			book.Web = web;
			book.BookUrl = web.Url + "book/" + bookId + ".html";
			book.LocalHostPath = _dir;
			return book;
		}

		/// <summary>
		/// Chapter files already on disk, where the chapter list puts them (LocalHostPath + BookId + "\").
		/// </summary>
		private void ChaptersOnDisk(int count)
		{
			Directory.CreateDirectory(_dir + "1");
			for (int i = 1; i <= count; i++)
				File.WriteAllText(_dir + "1" + Path.DirectorySeparatorChar + i + ".txt", "正文");
		}

		[Fact]
		public void GetChapterListWorkerSavesTheChapterListOfTheBookAndTakesTheNext()
		{
			CYVEREX.Book.Entity.Book book = NovelABook(1);
			GetChapterListWorker worker = new GetChapterListWorker(_target, book, _site.Webs());
			List<CYVEREX.Book.Entity.Book> finished = new List<CYVEREX.Book.Entity.Book>();
			AutoResetEvent completed = new AutoResetEvent(false);
			worker.DownLoadFinish += delegate (CYVEREX.Book.Entity.Book b) { finished.Add(b); };
			worker.Completed += delegate { completed.Set(); };

			worker.Start();

			Assert.True(completed.WaitOne(30000), "the chapter list did not come");
			Assert.Equal(new[] { "第1章 小镇铁匠", "第2章 铸剑阁" }, book.Chapters.ConvertAll(c => c.ChapterName).ToArray());
			Assert.Equal(book.Web.Url + "html/1/", book.ChaptersUrl);
			Assert.True(book.IsDownloadChaptersFile);

			// The same worker takes the next book.
			CYVEREX.Book.Entity.Book next = NovelABook(2);
			next.LocalHostPath = _dir + "2" + Path.DirectorySeparatorChar;
			worker.DownloadBook = next;
			worker.Start();

			Assert.True(completed.WaitOne(30000), "the second chapter list did not come");
			Assert.Equal(new[] { "第1章 枯井下的光", "第2章 黑袍来客" }, next.Chapters.ConvertAll(c => c.ChapterName).ToArray());
			Assert.Equal(new[] { book, next }, finished.ToArray());
		}

		[Fact]
		public void GetChapterWorkerSavesTheChapterTextAndCompletes()
		{
			CYVEREX.Book.Entity.Book book = NovelABook(1);
			Chapter chapter = new Chapter { ChapterId = 2, ChapterName = "第2章 铸剑阁", ContentUrl = book.Web.Url + "html/1/2.html", LocalHostPath = _dir };
			GetChapterWorker worker = new GetChapterWorker(_target, book, chapter, book.Web);
			worker.Completed += delegate { _ended.Set(); };

			worker.Start();

			Assert.True(_ended.WaitOne(30000), "the chapter did not come");
			Assert.True(chapter.IsDownload);
			Assert.Contains("铸剑", File.ReadAllText(_dir + "2.txt"));
			Assert.False(worker.IsRunning);
		}

		/// <summary>
		/// A queued book is downloaded chapter by chapter; a book whose chapter list cannot be had
		/// ends at once as finished with the Cancel state. Either way the worker completes.
		/// </summary>
		[Theory]
		[InlineData(1, CurrentStatusType.Success, 2)]
		[InlineData(99, CurrentStatusType.Cancel, 0)]
		public void DownloadBookWorkerDownloadsAQueuedBookAndCompletes(int bookId, CurrentStatusType status, int processValue)
		{
			CYVEREX.Book.Entity.Book book = NovelABook(bookId);
			DownloadBookWorker worker = new DownloadBookWorker(_target, book.Web);
			List<CYVEREX.Book.Entity.Book> done = new List<CYVEREX.Book.Entity.Book>();
			worker.DownloadCompleted += delegate (CYVEREX.Book.Entity.Book b, Chapter c) { done.Add(b); };
			worker.Completed += delegate { _ended.Set(); };
			try {
				worker.AddBook(book);
				// The same book again is not queued twice.
				worker.AddBook(book);

				Assert.True(_ended.WaitOne(60000), "the download did not complete");
				Assert.Equal(new[] { book }, done.ToArray());
				Assert.Equal(status, book.CurrentStatus);
				Assert.Equal("已完成", book.BookStatus);
				Assert.Equal(processValue, book.ProcessValue);
				Assert.Equal(processValue, book.Chapters.FindAll(c => c.IsDownload).Count);
			} finally {
				worker.Cancel();
			}
		}

		/// <summary>
		/// The chapter list is read again; with one chapter missing it is brought from the other
		/// configured site, with none missing the book is finished without asking any other site.
		/// </summary>
		[Theory]
		[InlineData(1, "乙丑文库")]
		[InlineData(2, "")]
		public void UpdateChaptersWorkerBringsOnlyTheMissingChapters(int chaptersOnDisk, string updateWebName)
		{
			CYVEREX.Book.Entity.Book book = NovelABook(1);
			ChaptersOnDisk(chaptersOnDisk);
			WebCollection others = new WebCollection();
			others.Add(_site.Webs()[1]);
			UpdateChaptersWorker worker = new UpdateChaptersWorker(_target, book, others);
			bool askedOthers = false;
			bool finished = false;
			worker.GetChapter += delegate { askedOthers = true; };
			worker.UpdatedFinish += delegate { finished = true; };
			worker.Completed += delegate { _ended.Set(); };

			worker.Start();

			Assert.True(_ended.WaitOne(60000), "the update did not complete");
			Assert.True(finished);
			Assert.False(worker.IsRunning);
			Assert.Equal(2, book.Chapters.Count);
			Assert.All(book.Chapters, c => Assert.True(c.IsDownload));
			Assert.Equal(updateWebName, book.CurrentUpdateWebName);
			Assert.Equal(chaptersOnDisk < 2, askedOthers);
			Assert.Equal(CurrentStatusType.Succeed, book.CurrentStatus);
			Assert.Equal("已完成", book.BookStatus);
		}

		/// <summary>
		/// novel-a crawled by the 17k rule: its library pages are addressed as 17k's are (…_N.html),
		/// five pages of ten books, then "not found".
		/// </summary>
		private Web CrawledSite()
		{
			Web web = _site.Webs()[0];
			web.ObjectName = "k17";
			if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			return web;
		}

		private DownloadPagesWorker NewCrawl(Web web, bool checkAll, List<int> saved, int[] stoppedAt)
		{
			DownloadPagesWorker worker = new DownloadPagesWorker(_target, web, checkAll);
			worker.SuccessDownLoad += delegate (Page p, int index) { saved.Add(index); };
			worker.StopDownload += delegate (int index) { stoppedAt[0] = index; };
			worker.Completed += delegate { _ended.Set(); };
			return worker;
		}

		[Fact]
		public void DownloadPagesWorkerSavesEveryListPageAndItsPlaceThenStops()
		{
			Web web = CrawledSite();
			List<int> saved = new List<int>();
			int[] stoppedAt = new int[1];
			DownloadPagesWorker worker = NewCrawl(web, false, saved, stoppedAt);
			try {
				worker.Start();

				Assert.True(_ended.WaitOne(60000), "the crawl did not stop");
				Assert.Equal(new[] { 1, 2, 3, 4, 5 }, saved.ToArray());
				// Pages 6 to 16 fail; past ten failures at MaxPageCount the crawl stops.
				Assert.Equal(17, stoppedAt[0]);
				Page second = EntityConst.LoadPageFromFile(web.WebDirectory + "Pages\\2" + EntityConst.PageFileName);
				Assert.Equal(10, second.Books.Count);
				Assert.Equal("我的窗外有灯", second.Books[0].BookName);
				Assert.Equal(5, Web.LoadFromFile(web.WebDirectory + "k17.jon").CurrentDownloadPageIndex);
			} finally {
				if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			}
		}

		/// <summary>
		/// A crawl goes on from the place saved in the .jon file; with checkAll it starts over but
		/// passes the page files already saved.
		/// </summary>
		[Theory]
		[InlineData(false, 4, false, new[] { 4, 5 })]
		[InlineData(true, 4, false, new[] { 1, 2, 3, 4, 5 })]
		[InlineData(true, 0, true, new[] { 2, 3, 4, 5 })]
		public void DownloadPagesWorkerResumesOrFillsTheGaps(bool checkAll, int savedPlace, bool firstPageSaved, int[] fetched)
		{
			Web web = CrawledSite();
			List<int> saved = new List<int>();
			int[] stoppedAt = new int[1];
			DownloadPagesWorker worker = NewCrawl(web, checkAll, saved, stoppedAt);
			try {
				if (savedPlace > 0)
					CYVEREX.Utilities.ObjectUtils.Save(new Web { ObjectName = "k17", CurrentDownloadPageIndex = savedPlace }, web.WebDirectory + "k17.jon");
				if (firstPageSaved)
					Assert.True(new Page { LocalHostPath = web.WebDirectory + "Pages\\", PageIndex = 1 }.Save());

				worker.Start();

				Assert.True(_ended.WaitOne(60000), "the crawl did not stop");
				Assert.Equal(fetched, saved.ToArray());
			} finally {
				if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			}
		}

		/// <summary>
		/// The details of every book of a saved page that still needs them are taken, then the
		/// worker waits for new pages until cancelled. A page marked done is passed over unless
		/// CheckAll is set and some of its books still need details.
		/// </summary>
		[Theory]
		[InlineData(-1, false, 1)]
		[InlineData(1, false, -1)]
		[InlineData(1, true, 1)]
		public void DownloadPageBookDetailWorkerTakesTheBooksOfTheSavedPages(int pageStatus, bool checkAll, int bookStatus)
		{
			Web web = _site.Webs()[0];
			// The first library page, read as a crawl reads it.
			HtmlAgilityPack.HtmlDocument doc = HtmlDocumentUtils.LoadDocument(web.DownloadStartUrl);
			web.BindColumnsTopType = TitleParser.GetListTitle(doc);
			Page saved = PageParser.Download(web, doc, web.DownloadStartUrl);
			saved.LocalHostPath = web.WebDirectory + "Pages\\";
			saved.PageIndex = 1;
			saved.DownloadPageStatus = pageStatus;
			List<Page> reported = new List<Page>();
			ManualResetEvent waiting = new ManualResetEvent(false);
			DownloadPageBookDetailWorker worker = new DownloadPageBookDetailWorker(_target, web, checkAll);
			worker.SuccessDownLoadBook += delegate (Page p) { lock (reported) reported.Add(p); };
			worker.WaitDoEvent += delegate { waiting.Set(); };
			worker.Cancelled += delegate { _ended.Set(); };
			try {
				Assert.True(saved.Save());

				worker.Start();

				Assert.True(waiting.WaitOne(60000), "the worker did not come to wait");
				worker.Cancel();
				Assert.True(_ended.WaitOne(30000), "the cancel was not acknowledged");
				Page page = EntityConst.LoadPageFromFile(web.WebDirectory + "Pages\\1" + EntityConst.PageFileName);
				Assert.Equal(1, page.DownloadPageStatus);
				Assert.Equal(10, page.Books.Count);
				Assert.All(page.Books, b => Assert.Equal(bookStatus, b.DownloadStatus));
				// One report a book, and one as the page is left.
				lock (reported) Assert.Equal(bookStatus == 1 ? 11 : 0, reported.Count);
			} finally {
				worker.Cancel();
				if (Directory.Exists(web.WebDirectory)) Directory.Delete(web.WebDirectory, true);
			}
		}
	}
}
