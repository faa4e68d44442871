/*
 * Checks the entity layer directly, without the UI. It covers the built-in site lists written to
 * and read from SysConfigure.BookDirectory, that every list entry names a spider the Factory can
 * build, and picking sites by task. It also covers saving and loading books, chapters, book lists
 * and Web files, and reading counts, list cells and data rows into a Book. Tests that need files
 * get a fresh folder from NewDirectory, so no test sees another test's files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using HtmlAgilityPack;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// Tests that point SysConfigure.BookDirectory at their own folder share this collection, so
	/// they do not run at the same time.
	/// </summary>
	[CollectionDefinition("SysConfigure.BookDirectory")]
	public class BookDirectoryCollection
	{
	}

	[Collection("SysConfigure.BookDirectory")]
	public class EntityTests
	{
		private static String NewDirectory()
		{
			// The N format gives a GUID with no separators, making each folder name unique. The
			// trailing separator lets callers append a file name directly.
			String dir = Path.Combine(Path.GetTempPath(), "yfentity" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir + Path.DirectorySeparatorChar;
		}

		private static WebCollection LoadSiteList(String fileName)
		{
			// Any other name falls through to the update list, so the theory's last row must use
			// the file name that this loader writes.
			switch (fileName) {
				case "WebCollection.sws": return WebCollection.LoadWebCollection();
				case "SysWenXueCollection.sws": return WebSysCollection.LoadSysWenXueWebCollection();
				case "SysZongHeCollection.sws": return WebSysCollection.LoadSysZongHeWebCollection();
				default: return WebSysUpdateCollection.LoadSysUpdateWebCollection();
			}
		}

		[Theory]
		[InlineData("WebCollection.sws", 196)]
		[InlineData("SysWenXueCollection.sws", 4)]
		[InlineData("SysZongHeCollection.sws", 3)]
		[InlineData("SysUpdateCollection.sws", 276)]
		public void BuiltInSiteListIsWrittenOnFirstStartAndReadBackOnTheNext(String fileName, int count)
		{
			// NewDirectory makes only the parent folder, so Configure does not exist until the
			// loader writes its file into it.
			String configure = NewDirectory() + "Configure" + Path.DirectorySeparatorChar;
			SysConfigure.BookDirectory = configure;

			WebCollection first = LoadSiteList(fileName);

			Assert.True(File.Exists(configure + fileName));
			Assert.Equal(count, first.Count);
			// Entries without a KeyWord get one from their Url before the list is written.
			Assert.All(first, w => Assert.NotEqual("", w.KeyWord));

			// The next start reads the file, so a change saved there is what comes back.
			first.RemoveAt(0);
			first[0].ChnName = "changed";
			ObjectUtils.Save(first, configure + fileName);
			WebCollection next = LoadSiteList(fileName);
			Assert.Equal(count - 1, next.Count);
			Assert.Equal("changed", next[0].ChnName);
			Assert.Equal(first[0].WebId, next[0].WebId);
		}

		[Fact]
		public void EveryBuiltInSiteNamesASpiderTheFactoryCreates()
		{
			SysConfigure.BookDirectory = NewDirectory();
			List<Web> webs = new List<Web>(WebCollection.LoadWebCollection());
			webs.AddRange(WebSysCollection.LoadSysWenXueWebCollection());
			webs.AddRange(WebSysCollection.LoadSysZongHeWebCollection());
			webs.AddRange(WebSysUpdateCollection.LoadSysUpdateWebCollection());
			// Yfzww is in none of the lists but also names a spider, so it is checked as well.
			webs.Add(CYVEREX.Book.Entity.MyWeb.MyWebConst.Yfzww);

			// Distinct checks each spider name once. A null from GetObject means a list entry
			// names a spider the factory does not create.
			foreach (String name in webs.Select(w => w.ObjectName).Distinct()) {
				Assert.NotNull(CYVEREX.Book.WebSpider.Factory.GetObject(name));
			}
		}

		[Fact]
		public void UnreadableWebCollectionIsReplacedByTheBuiltInList()
		{
			String configure = NewDirectory();
			SysConfigure.BookDirectory = configure;
			File.WriteAllText(configure + "WebCollection.sws", "{ not json");

			WebCollection webs = WebCollection.LoadWebCollection();

			// The unreadable file is answered with the built-in list: the same 196 entries a first
			// start writes, led by the entry whose ObjectName the next line checks.
			Assert.Equal(196, webs.Count);
			Assert.Equal("qidian", webs[0].ObjectName);
		}

		[Theory]
		[InlineData(WebCanDoType.Search, "CanSearch")]
		[InlineData(WebCanDoType.TopBrowse, "CanTopBrowse")]
		[InlineData(WebCanDoType.CanDownloadWeb, "CanDownloadWeb")]
		[InlineData(WebCanDoType.Update, "CanUpdate")]
		[InlineData(WebCanDoType.UpdateBook, "CanUpdate")]
		[InlineData(WebCanDoType.DayHot, "CanDayHot")]
		[InlineData(WebCanDoType.ShouFa, "CanLibraryBrowse")]
		public void SelectWebsKeepsTheSitesThatCanDoTheTask(WebCanDoType canDo, String flag)
		{
			// Each flag name must match a Web property, since the flag is set by reflection. With
			// one site per flag plus one site with none, exactly one site may be selected.
			String[] flags = { "CanSearch", "CanTopBrowse", "CanDownloadWeb", "CanUpdate", "CanDayHot", "CanLibraryBrowse" };
			WebCollection source = new WebCollection();
			foreach (String f in flags) {
				Web web = new Web() { ChnName = f };
				typeof(Web).GetProperty(f).SetValue(web, true, null);
				source.Add(web);
			}
			source.Add(new Web() { ChnName = "none" });

			// Update and UpdateBook both select the CanUpdate site, and ShouFa selects the
			// CanLibraryBrowse site.
			WebCollection selected = WebCollection.SelectWebs(canDo, source);

			Assert.Equal(new[] { flag }, selected.Select(w => w.ChnName).ToArray());
		}

		[Fact]
		public void BookWithChaptersIsSavedAndLoadedAgain()
		{
			String dir = NewDirectory();
			Web web = new Web() { WebId = 30, ObjectName = "sohutushu", ChnName = "搜狐图书" };
			Book book = new Book() { BookId = 7, BookName = "测试之书", AuthorName = "某人", LastUpdate = "2026-01-02", LocalHostPath = dir };
			book.Web = web;
			book.WebId = web.WebId;
			book.WebName = web.ChnName;
			book.CurrentStatus = CurrentStatusType.UpdateWait;
			// The site's ranking pages list this very book, which leads back to it through Web.
			TopType top = new TopType() { Caption = "总排行" };
			top.CurrentPage = new Page();
			top.CurrentPage.Books.Add(book);
			web.Tops = new List<TopType>() { top };
			book.Chapters = new ChapterCollection();
			for (int i = 0; i < 3; i++) {
				// The first chapter is marked as downloaded text and the others as not downloaded.
				// After loading, these read back as Txt and Online.
				book.Chapters.Add(new Chapter() { ChapterId = i + 1, Seq = i, ChapterName = "第" + (i + 1) + "章", ChapterStatus = i == 0 ? DownloadType.TxtDownload : DownloadType.NotDownload, Web = web, Index = i });
			}

			Assert.True(book.Save());
			Assert.True(book.SaveChapters());

			// Book.Save and SaveChapters write Book.bok and Chapters.chs into the book's
			// LocalHostPath.
			Assert.True(File.Exists(dir + "Book.bok"));
			Assert.True(File.Exists(dir + "Chapters.chs"));
			Book loaded = EntityConst.LoadBookFromFile(dir + "Book.bok");
			Assert.Equal("测试之书", loaded.BookName);
			Assert.Equal("2026-01-02", loaded.LastUpdate);
			Assert.Equal(CurrentStatusType.UpdateWait, loaded.CurrentStatus);
			// The site comes back both in the loaded Book.Web and in each chapter's Web, and each
			// chapter keeps its Index.
			Assert.Equal("sohutushu", loaded.Web.ObjectName);
			Assert.Equal(30, loaded.WebId);
			Assert.Null(loaded.Web.Tops);
			Assert.Equal(new[] { "第1章", "第2章", "第3章" }, loaded.Chapters.Select(c => c.ChapterName).ToArray());
			Assert.Equal(new[] { DownloadType.Txt, DownloadType.Online, DownloadType.Online }, loaded.Chapters.Select(c => c.ChapterStatus).ToArray());
			Assert.Equal(2, loaded.Chapters[2].Index);
			Assert.Equal("搜狐图书", loaded.Chapters[2].Web.ChnName);

			// A chapter file that cannot be read gives an empty list but is not overwritten with it.
			File.WriteAllText(dir + "Chapters.chs", "[{\"ChapterName\":");
			Book unreadable = EntityConst.LoadBookFromFile(dir + "Book.bok");
			Assert.Empty(unreadable.Chapters);
			Assert.False(unreadable.SaveChapters());
			Assert.Equal("[{\"ChapterName\":", File.ReadAllText(dir + "Chapters.chs"));
		}

		[Fact]
		public void BookCollectionIsSavedReadBackSortedNewestFirstAndGivesTheNextId()
		{
			String file = NewDirectory() + "MyWritebooks.bks";
			// An empty collection gives 0, so the first new id follows from it.
			Assert.Equal(0, new BookCollection().MaxBookId());
			BookCollection books = new BookCollection();
			books.Add(new Book() { BookId = 3, BookName = "old", LastUpdateDate = new DateTime(2020, 1, 1) });
			books.Add(new Book() { BookId = 9, BookName = "new", LastUpdateDate = new DateTime(2024, 1, 1) });
			// Two books share a LastUpdateDate, and the tie is settled in favour of the book that
			// has a CreateDate, which sorts ahead of new.
			books.Add(new Book() { BookId = 5, BookName = "new, created later", LastUpdateDate = new DateTime(2024, 1, 1), CreateDate = "2023-06-01" });

			Assert.True(books.Save(file));
			BookCollection loaded = EntityConst.LoadBooksFromFile(file);
			loaded.SortByLastUpdateTime();

			Assert.Equal(new[] { "new, created later", "new", "old" }, loaded.Select(b => b.BookName).ToArray());
			// MaxBookId gives the largest id, 9, and not the id of the last book in the sorted
			// order, which is 3 for old.
			Assert.Equal(9, loaded.MaxBookId());
		}

		/// <summary>
		/// 12.3万 is 12.3 × 10000 = 123000 and 2亿 is 2 × 100000000. The comma and 字 in 1,234字 are
		/// dropped, and text with no number gives 0.
		/// </summary>
		[Theory]
		[InlineData("12.3万", 123000L)]
		[InlineData("1,234字", 1234L)]
		[InlineData("2亿", 200000000L)]
		[InlineData("暂无", 0L)]
		public void BookCountValueReadsWanAndYi(String text, long expected)
		{
			Assert.Equal(expected, BookAttributeUtils.GetBookCountValue(text));
		}

		[Fact]
		public void ListCellsFillTheBookAndNameCellsGiveTheirLinks()
		{
			HtmlDocument doc = new HtmlDocument();
			doc.LoadHtml("<tr><td><a href='/book/12.html'>测试之书</a></td><td>35.5万</td><td>2026-03-04</td></tr>");
			HtmlNodeCollection cells = doc.DocumentNode.SelectNodes("//td");
			Book book = new Book();

			BookAttributeUtils.SetBookPropertyValue(book, typeof(Book).GetProperty("BookName"), "测试之书", cells[0], "http://127.0.0.1/top/list.html");
			BookAttributeUtils.SetBookPropertyValue(book, typeof(Book).GetProperty("WordCount"), "35.5万", cells[1], "http://127.0.0.1/top/list.html");
			BookAttributeUtils.SetBookPropertyValue(book, typeof(Book).GetProperty("LastReadDate"), "2026-03-04", cells[2], "http://127.0.0.1/top/list.html");

			Assert.Equal("测试之书", book.BookName);
			Assert.Equal("http://127.0.0.1/book/12.html", book.BookUrl);
			Assert.Equal(355000L, book.WordCount);
			Assert.Equal(new DateTime(2026, 3, 4), book.LastReadDate);
		}

		[Fact]
		public void BookIsFilledFromADataRowByColumnName()
		{
			DataTable table = new DataTable();
			table.Columns.Add("BookName", typeof(String));
			table.Columns.Add("ClickCount", typeof(long));
			table.Columns.Add("Status", typeof(long));
			table.Columns.Add("NotAProperty", typeof(String));
			table.Columns.Add("BookUrl", typeof(String));
			// Columns are matched to properties by name. NotAProperty is ignored, a Status of 2
			// reads as the StatusName 完本, and a DBNull BookUrl becomes an empty string.
			table.Rows.Add("测试之书", 42L, 2L, "x", DBNull.Value);
			Book book = new Book();

			Assert.True(book.FromDataRow(table.Rows[0]));
			Assert.Equal("测试之书", book.BookName);
			Assert.Equal(42L, book.ClickCount);
			Assert.Equal("完本", book.StatusName);
			Assert.Equal("", book.BookUrl);
		}

		[Fact]
		public void SavedWebIsReadBackForResumingAndABadFileGivesNull()
		{
			String dir = NewDirectory();
			Web web = new Web() { ObjectName = "qidian", CurrentDownloadPageIndex = 12 };
			// CurrentDownloadPageIndex must survive the round trip through the file. Text that is
			// not JSON gives null instead of throwing.
			ObjectUtils.Save(web, dir + "qidian.jon");
			File.WriteAllText(dir + "bad.jon", "not json");

			Assert.Equal(12, Web.LoadFromFile(dir + "qidian.jon").CurrentDownloadPageIndex);
			Assert.Null(Web.LoadFromFile(dir + "bad.jon"));
		}
	}
}
