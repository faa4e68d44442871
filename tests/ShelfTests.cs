/*
 * Drives the shelf through the program's own forms. Each test runs a lambda in a ProgramDomain,
 * starts FrmMain on the fixture's site port, and reaches private controls and handlers through
 * Ui.Find, Ui.Field and Ui.Call. Books enter the shelf only through AddFromSearch, so every test
 * starts from a real add. Progress is watched with Ui.WaitFor on the worker list and on row texts.
 * A RequestGate set as the server's log holds or refuses chapter requests, so mid-download states
 * can be seen. Each lambda turns what it saw into strings and returns them for the assertions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Windows;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// 我的书架: adding, downloading, pausing, deleting and filtering books, and the book details, through FrmMain
	/// as the program starts it, against the web stand-in.
	/// </summary>
	public class ShelfTests : IClassFixture<WebSiteFixture>
	{
		/// <summary>
		/// Shared across the class; tests that set its Server.Log put it back to null in a finally.
		/// </summary>
		private readonly WebSiteFixture _site;

		public ShelfTests(WebSiteFixture site)
		{
			_site = site;
		}

		/// <summary>找小说 lists the stand-in's search result for the name; 加入书架 is pressed on its first book.</summary>
		internal static void AddFromSearch(FrmMain main, String name, int site)
		{
			Search search = Ui.Find<Search>(main);
			Web web = App.AllWebs[site];
			// The search runs synchronously here, not through a worker, and its result is then
			// bound to the search page.
			BookCollection books = CYVEREX.Book.WebSpider.SearchParser.Search(web, name);
			Ui.Call(search, "BindData", books, web);
			AdvTree tree = Ui.Field<AdvTree>(search, "treeBooks");
			// The book is looked up among the children of the last top-level node, taken as the
			// group just bound; First throws if the name is not in the result.
			Node node = tree.Nodes[tree.Nodes.Count - 1].Nodes.Cast<Node>().First(n => ((CYVEREX.Book.Entity.Book)n.Tag).BookName == name);
			tree.SelectNode(node, eTreeAction.Code);
			// Cell 4 hosts the row's buttons, and its second sub-item is the download button
			// passed to the handler.
			ButtonItem download = (ButtonItem)((ItemContainer)node.Cells[4].HostedItem).SubItems[1];
			Ui.Call(search, "commandBook_Executed", download, EventArgs.Empty);
		}

		internal static MyReadBook Shelf(FrmMain main)
		{
			return Ui.Find<MyReadBook>(main);
		}

		/// <summary>Presses a shelf button (its CommandParameter) on the selected book.</summary>
		internal static void Press(FrmMain main, String parameter)
		{
			// A fresh ButtonItem carries the parameter, and the book comes from the tree's
			// selection, so callers select the row first.
			Ui.Call(Shelf(main), "comandBar_Executed", new ButtonItem { CommandParameter = parameter }, EventArgs.Empty);
		}

		/// <summary>A left click (or double click) on a tree row, as the tree reports it.</summary>
		internal static void Click(AdvTree tree, Node node, bool doubleClick)
		{
			tree.SelectNode(node, eTreeAction.Code);
			// RaiseNodeMouse is called directly, so the tree raises its own click or double-click
			// events without a real mouse.
			Ui.Call(tree, "RaiseNodeMouse", node, MouseButtons.Left, doubleClick);
		}

		internal static String ProgressText(Node node)
		{
			// The progress label in cell 3, e.g. 共[2]/已下载[1]/失败[0] for a book of two chapters with
			// one saved.
			return ((ItemContainer)node.Cells[3].HostedItem).SubItems["process"].Text;
		}

		internal static List<CYVEREX.Spider.DownloadChaptersWorker> Workers(FrmMain main)
		{
			// A count of 0 is what the tests take to mean that no book is downloading.
			return Ui.Field<List<CYVEREX.Spider.DownloadChaptersWorker>>(Shelf(main), "_downloadWorkers");
		}

		internal static AdvTree Tree(FrmMain main)
		{
			return Ui.Field<AdvTree>(Shelf(main), "treeMyBook");
		}

		/// <summary>The shelf has the book and its download has ended.</summary>
		internal static bool Downloaded(FrmMain main, String name)
		{
			CYVEREX.Book.Entity.Book book = UiObserver.LocalBooks.Find(b => b.BookName == name);
			// The worker list must be empty for all books, not just this one, so with several
			// books in flight this is true only once all have stopped.
			return book != null && Workers(main).Count == 0 && book.Chapters.Count > 0 && book.Chapters.TrueForAll(c => c.IsDownload);
		}

		/// <summary>
		/// The second add of the same name from site 1 opens FrmDownloadBook, and the named button
		/// answers it. btnDownload_Click keeps both books. btnUpdated_Click keeps one book, which
		/// now belongs to 乙丑文库. btnNone_Click leaves the first book as it was.
		/// </summary>
		[Theory]
		[InlineData("btnDownload_Click", 2, "乙丑文库")]
		[InlineData("btnUpdated_Click", 1, "乙丑文库")]
		[InlineData("btnNone_Click", 1, "甲子书阁")]
		public void AddedBookIsOnTheShelfAndASecondOfTheSameNameAsks(String answer, int books, String site)
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Ui.StartMain((int)args[0]);
					AddFromSearch(main, "星河剑主", 0);
					Ui.WaitFor(() => Downloaded(main, "星河剑主"));
					// Read before the second add. Cell 1 shows site and genre on two lines, and
					// the image index is the status, NormalSlp once downloaded.
					String first = Tree(main).Nodes[0].Cells[1].Text + "|" + Tree(main).Nodes[0].ImageIndex;
					List<String> asked = new List<String>();
					Ui.Answering(() => AddFromSearch(main, "星河剑主", 1), form => {
						asked.Add(form.GetType().Name);
						// The handler named in InlineData is called on the form with a null
						// sender, as if its button were clicked.
						Ui.Call(form, (String)args[1], null, EventArgs.Empty);
						return true;
					});
					// Waits on every book, since the answer may leave one book or two.
					Ui.WaitFor(() => Workers(main).Count == 0 && UiObserver.LocalBooks.TrueForAll(b => b.Chapters.Count > 0 && b.Chapters.TrueForAll(c => c.IsDownload)));
					CYVEREX.Book.Entity.Book book = UiObserver.LocalBooks[0];
					// Checks chapter 2's file under the book id, and that the work folder holds
					// one directory per book: 2 after btnDownload_Click, 1 otherwise.
					String[] result = { first, String.Join(",", asked), UiObserver.LocalBooks.Count + "/" + Tree(main).Nodes.Count,
						book.WebName, File.Exists(book.LocalHostPath + book.BookId + "/2.txt").ToString(),
						Directory.GetDirectories(UiObserver.WorkDirectory).Length.ToString() };
					main.Dispose();
					return result;
				}, _site.Port, answer);
				Assert.Equal("甲子书阁\r\n玄幻|" + (int)CurrentStatusType.NormalSlp, seen[0]);
				Assert.Equal("FrmDownloadBook", seen[1]);
				Assert.Equal(books + "/" + books, seen[2]);
				Assert.Equal(site, seen[3]);
				Assert.Equal("True", seen[4]);
				Assert.Equal(books.ToString(), seen[5]);
			}
		}

		private static String Row(Node node)
		{
			// Progress text, status image index and status label joined by |, e.g.
			// 共[2]/已下载[0]/失败[0]|1|获取目录中 while chapter requests are held.
			return ProgressText(node) + "|" + node.ImageIndex + "|" + ((ItemContainer)node.Cells[3].HostedItem).SubItems["lblStatus"].Text;
		}

		[Fact]
		public void BooksDownloadPauseStartAgainAndAreDeleted()
		{
			// Matches chapter page requests under /html/ in the server log; Shut holds them until
			// Open.
			RequestGate gate = new RequestGate(@"/html/\d+/\d+\.html ");
			_site.Server.Log = gate;
			try {
				using (ProgramDomain program = new ProgramDomain()) {
					String[] seen = (String[])program.Run(args => {
						FrmMain main = Ui.StartMain((int)args[0]);
						RequestGate chapters = (RequestGate)args[1];
						AdvTree tree = Tree(main);
						chapters.Shut();
						AddFromSearch(main, "星河剑主", 0);
						AddFromSearch(main, "万古灵源", 0);
						// Book ids follow the order of adding, so 星河剑主 is 1 and 万古灵源 is 2.
						Node first = tree.FindNodeByDataKey(1), second = tree.FindNodeByDataKey(2);
						// 共[2] shows that the chapter list has arrived, while the chapters
						// themselves are still held at the gate.
						Ui.WaitFor(() => ProgressText(first).StartsWith("共[2]") && ProgressText(second).StartsWith("共[2]"));
						List<String> result = new List<String> { Row(first) };
						tree.SelectNode(first, eTreeAction.Code);
						// Deleting a book that is still downloading is refused with a message. It
						// is the only text this test gets back from Answering.
						result.AddRange(Ui.Answering(() => Press(main, "Delete"), DialogResult.OK));
						Press(main, "Pause");
						// Pause cancels only the selected book's worker (True,False), and StopAll
						// then cancels both (True,True). The workers stay in the list while their
						// requests are held.
						result.Add(String.Join(",", Workers(main).Select(w => Ui.Call(w, "get_CancelRequested"))));
						Press(main, "StopAll");
						result.Add(String.Join(",", Workers(main).Select(w => Ui.Call(w, "get_CancelRequested"))));
						// Once opened, the held requests finish, and both books stop paused with
						// one chapter of two saved.
						chapters.Open();
						Ui.WaitFor(() => Workers(main).Count == 0);
						result.Add(Row(first));
						result.Add(Row(second));
						tree.SelectNode(first, eTreeAction.Code);
						// Start resumes the selected book and StartAll the other; each is awaited,
						// so both rows are read finished.
						Press(main, "Start");
						Ui.WaitFor(() => Workers(main).Count == 0);
						Press(main, "StartAll");
						Ui.WaitFor(() => Workers(main).Count == 0);
						result.Add(Row(first));
						result.Add(Row(second));
						CYVEREX.Book.Entity.Book book = UiObserver.LocalBooks.Find(b => b.BookId == 1);
						// Chapter 2 is the one titled 第2章 铸剑阁, so its saved text holds 铸剑.
						result.Add(File.ReadAllText(book.LocalHostPath + "1/2.txt").Contains("铸剑").ToString());
						tree.SelectNode(first, eTreeAction.Code);
						result.AddRange(Ui.Answering(() => Press(main, "Delete"), DialogResult.OK));
						// After book 1 is deleted, its folder is gone and one book is left in the
						// tree and in LocalBooks.
						result.Add(Directory.Exists(book.LocalHostPath) + "|" + tree.Nodes.Count + "|" + UiObserver.LocalBooks.Count);
						// A book whose folder is already gone is deleted too.
						Directory.Delete(UiObserver.LocalBooks.Find(b => b.BookId == 2).LocalHostPath, true);
						tree.SelectNode(second, eTreeAction.Code);
						result.AddRange(Ui.Answering(() => Press(main, "Delete"), DialogResult.OK));
						// 0|0: the second book leaves both the tree and LocalBooks even though its
						// folder was removed beforehand.
						result.Add(tree.Nodes.Count + "|" + UiObserver.LocalBooks.Count);
						main.Dispose();
						return result.ToArray();
					}, _site.Port, gate);
					Assert.Equal(new[] {
						"共[2]/已下载[0]/失败[0]|1|获取目录中", "删除错误，请先停止下载", "True,False", "True,True",
						"共[2]/已下载[1]/失败[0]|4|已暂停", "共[2]/已下载[1]/失败[0]|4|已暂停",
						"共[2]/已下载[2]/失败[0]|0|已完成，下载失败章节数0", "共[2]/已下载[2]/失败[0]|0|已完成，下载失败章节数0",
						"True", "False|1|1", "0|0" }, seen);
				}
			} finally {
				_site.Server.Log = null;
				// Opened again in case an assertion failed while it was shut, so no request stays
				// blocked for later tests.
				gate.Open();
			}
		}

		/// <summary>A book whose chapters no site answers: the shelf counts them failed and none downloaded.</summary>
		[Fact]
		public void ChaptersThatFailAreCountedFailedAndNotDownloaded()
		{
			// Refusing turns down every chapter request under /html/ or /read/ instead of holding
			// it, so both chapters fail.
			_site.Server.Log = new RequestGate(@"/(html|read)/\d+/\d+\.html ") { Refusing = true };
			try {
				using (ProgramDomain program = new ProgramDomain()) {
					String row = (String)program.Run(args => {
						FrmMain main = Ui.StartMain((int)args[0]);
						AddFromSearch(main, "星河剑主", 0);
						Ui.WaitFor(() => Workers(main).Count == 0);
						String seen = Row(Tree(main).FindNodeByDataKey(1));
						main.Dispose();
						return seen;
					}, _site.Port);
					// Two chapters failed and none downloaded, with image index 0 and the finished
					// label carrying the failed count.
					Assert.Equal("共[2]/已下载[0]/失败[2]|0|已完成，下载失败章节数2", row);
				}
			} finally {
				_site.Server.Log = null;
			}
		}

		/// <summary>Adds the books through 找小说 and waits until they are downloaded.</summary>
		internal static FrmMain StartWithBooks(int port, params String[] names)
		{
			FrmMain main = Ui.StartMain(port);
			foreach (String name in names)
				AddFromSearch(main, name, 0);
			// Waits only after all adds, so the downloads run together; Downloaded also needs the
			// worker list empty.
			Ui.WaitFor(() => names.All(name => Downloaded(main, name)));
			return main;
		}

		[Fact]
		public void AtStartWithAutoDownloadTheDueAndStoppedBooksDownloadAndThoseBeyondThePoolWait()
		{
			RequestGate gate = new RequestGate(@"/html/\d+/\d+\.html ");
			using (ProgramDomain program = new ProgramDomain()) {
				// This first run only saves state: books, their dates and statuses, and the
				// configuration, which RunAgain's start of the program reads back.
				program.Run(args => {
					FrmMain main = StartWithBooks((int)args[0], "星河剑主", "万古灵源", "苍穹问道");
					foreach (CYVEREX.Book.Entity.Book book in UiObserver.LocalBooks) {
						// 星河剑主 is due for its update, 万古灵源 is not, 苍穹问道 was paused before its last chapter.
						book.LastUpdateDate = DateTime.Now.AddHours(book.BookName == "星河剑主" ? -9 : book.BookName == "万古灵源" ? -1 : 0);
						book.CurrentStatus = book.BookName == "苍穹问道" ? CurrentStatusType.UpdateStop : CurrentStatusType.Normal;
						book.Save();
						// Without chapter 2's file, 苍穹问道 has one chapter left to fetch and shows
						// 已下载[1] at the next start.
						if (book.BookName == "苍穹问道")
							File.Delete(book.LocalHostPath + book.BookId + "/2.txt");
					}
					UiObserver.Configure.CanAutoDownload = true;
					// A pool of one download, so only one book that needs work gets a worker and
					// the rest show DownloadWait.
					UiObserver.Configure.DownloadBookProcessCount = 1;
					UiObserver.Configure.Save();
					main.Dispose();
					return null;
				}, _site.Port);
				_site.Server.Log = gate;
				// Shut before the second start, so the first worker is held while the others are
				// seen waiting.
				gate.Shut();
				String[] seen;
				try {
					seen = (String[])program.RunAgain(args => {
						Ui.UseWebSite((int)args[0]);
						FrmMain main = new FrmMain();
						main.Show();
						// Nodes are found by the saved book ids, looked up by name after the
						// restart.
						Func<String, Node> node = name => Tree(main).FindNodeByDataKey(UiObserver.LocalBooks.Find(b => b.BookName == name).BookId);
						// This row means 苍穹问道 has its worker and is held on its missing chapter.
						Ui.WaitFor(() => Row(node("苍穹问道")).StartsWith("共[2]/已下载[1]/失败[0]|1|"));
						String atStart = Workers(main).Count + "|" + Workers(main)[0].DownloadBook.BookName + "|" + node("星河剑主").ImageIndex;
						((RequestGate)args[1]).Open();
						// An empty worker list alone is not enough, since 星河剑主 may still be queued
						// for the pool, so its image must also have left DownloadWait.
						Ui.WaitFor(() => Workers(main).Count == 0 && node("星河剑主").ImageIndex != (int)CurrentStatusType.DownloadWait);
						// 万古灵源, updated an hour ago, is expected to be left alone, and its label
						// keeps its last chapter title.
						String[] result = { atStart, Row(node("苍穹问道")), Row(node("星河剑主")), Row(node("万古灵源")) };
						main.Dispose();
						return result;
					}, _site.Port, gate);
				} finally {
					_site.Server.Log = null;
					gate.Open();
				}
				Assert.Equal(new[] {
					// The shelf is sorted by update date, so the paused book takes the one place.
					"1|苍穹问道|" + (int)CurrentStatusType.DownloadWait,
					"共[2]/已下载[2]/失败[0]|0|已完成，下载失败章节数0",
					"共[2]/已下载[2]/失败[0]|0|已完成，下载失败章节数0",
					"共[2]/已下载[2]/失败[0]|0|第2章黑袍来客" }, seen);
			}
		}

		private static String Shown(FrmMain main)
		{
			// Only visible rows, with names sorted so the expected strings do not depend on shelf
			// order.
			return String.Join(",", Tree(main).Nodes.Cast<Node>().Where(n => n.Visible).Select(n => ((CYVEREX.Book.Entity.Book)n.Tag).BookName).OrderBy(n => n));
		}

		[Fact]
		public void ShelfIsFilteredByNameReadDateDownloadStateAndGenre()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = StartWithBooks((int)args[0], "星河剑主", "江湖夜雨刀", "城南小馆");
					foreach (CYVEREX.Book.Entity.Book book in UiObserver.LocalBooks) {
						// Read today, yesterday and 40 days ago; dates and statuses are changed on
						// the LocalBooks objects without Save.
						book.LastReadDate = DateTime.Now.AddDays(book.BookName == "星河剑主" ? 0 : book.BookName == "江湖夜雨刀" ? -1 : -40);
						book.CurrentStatus = book.BookName == "江湖夜雨刀" ? CurrentStatusType.UpdateStop : book.BookName == "城南小馆" ? CurrentStatusType.UpdateWait : CurrentStatusType.Normal;
					}
					TreeView select = Ui.Field<TreeView>(Ui.Find<MyBooks>(main), "treeSelect");
					List<String> result = new List<String>();
					foreach (String path in new[] { "阅读日期/今天", "阅读日期/昨天", "阅读日期/更早以前", "下载状态/已停止", "下载状态/等待更新", "书籍分类/武侠浪子", "书籍分类/都市职场", "下载状态/全部" }) {
						String[] parts = path.Split('/');
						// Selecting a child under one of treeSelect's top nodes applies that
						// filter; 下载状态/全部 last shows all three again.
						select.SelectedNode = select.Nodes.Cast<TreeNode>().First(n => n.Text == parts[0]).Nodes.Cast<TreeNode>().First(n => n.Text == parts[1]);
						result.Add(path + ":" + Shown(main));
					}
					// Setting the search text filters the shelf by name.
					Ui.Field<TextBoxItem>(Shelf(main), "txtSearch").Text = "城南";
					result.Add("城南:" + Shown(main));
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] {
					"阅读日期/今天:星河剑主", "阅读日期/昨天:江湖夜雨刀", "阅读日期/更早以前:星河剑主,江湖夜雨刀",
					"下载状态/已停止:江湖夜雨刀", "下载状态/等待更新:城南小馆", "书籍分类/武侠浪子:江湖夜雨刀", "书籍分类/都市职场:城南小馆",
					"下载状态/全部:城南小馆,星河剑主,江湖夜雨刀", "城南:城南小馆" }, seen);
			}
		}

		[Fact]
		public void BookDetailsShowTheBookAndItsChaptersAndADoubleClickedChapterIsRead()
		{
			RequestGate gate = new RequestGate(@"/html/\d+/\d+\.html ");
			_site.Server.Log = gate;
			try {
				using (ProgramDomain program = new ProgramDomain()) {
					String[] seen = (String[])program.Run(args => {
						// 万古灵源 is added and finished first, so it is book 1 and 星河剑主 is book 2.
						FrmMain main = StartWithBooks((int)args[0], "万古灵源");
						// 星河剑主 is paused after its first chapter.
						((RequestGate)args[1]).Shut();
						AddFromSearch(main, "星河剑主", 0);
						Node node = Tree(main).FindNodeByDataKey(2);
						Ui.WaitFor(() => ProgressText(node).StartsWith("共[2]"));
						Tree(main).SelectNode(node, eTreeAction.Code);
						// Paused while its chapters are held. The expected rows show chapter 1
						// saved as Txt and chapter 2 never fetched.
						Press(main, "Pause");
						((RequestGate)args[1]).Open();
						Ui.WaitFor(() => Workers(main).Count == 0);
						// Book 1 is clicked first, so the click on book 2 changes the selection
						// and loads its details.
						Click(Tree(main), Tree(main).FindNodeByDataKey(1), false);
						Click(Tree(main), node, false);
						BookDetails details = Ui.Find<BookDetails>(main);
						// _bookDetailWorker fills the details; DoEvents then handles pending UI
						// messages before the controls are read.
						Ui.WaitFor(() => !Ui.Field<BookDetail>(details, "_bookDetailWorker").IsRunning);
						Application.DoEvents();
						AdvTree chapters = Ui.Field<AdvTree>(details, "treeChapters");
						List<String> result = new List<String> {
							Ui.Field<Control>(details, "lblBookName").Text + Ui.Field<Control>(details, "lblType").Text + Ui.Field<Control>(details, "lblWeb").Text,
							Ui.Field<Control>(details, "lblAuthor").Text + "|" + UiObserver.LocalBooks.Find(b => b.BookId == 2).AuthorName,
							String.Join(",", chapters.Nodes.Cast<Node>().Select(n => n.Text + n.ImageIndex)),
							Ui.Field<PictureBox>(details, "picBook").Image.Size.ToString() };
						// A double click on chapter 2, which was never downloaded, opens the
						// reader tab with the not-downloaded text.
						Click(chapters, chapters.Nodes[1], true);
						ReadBookDefault reader = Ui.Find<ReadBookDefault>(main);
						result.Add(Ui.Field<SuperTabControl>(main, "tabMain").SelectedTab.Text + "|" + Ui.Field<LabelItem>(reader, "lblTitle").Text + "|" + Ui.Field<RichTextBox>(reader, "txtRead").Text);
						main.Dispose();
						return result.ToArray();
					}, _site.Port, gate);
					Assert.Equal(new[] {
						"星河剑主【类别】玄幻【网站】甲子书阁", "【作者】|",
						"<h6><font color=\"#1F497D\">第1章 小镇铁匠</font></h6>" + (int)DownloadType.Txt + ",<h6><font color=\"#1F497D\">第2章 铸剑阁</font></h6>" + (int)DownloadType.NotDownload,
						// the stand-in's cover
						"{Width=120, Height=160}",
						"正在阅读|第2章 铸剑阁|未能成功下载章节" }, seen);
				}
			} finally {
				_site.Server.Log = null;
				gate.Open();
			}
		}
	}
}
