/*
 * Drives the main form as the program starts it and checks what the book-finding pages show once
 * they have loaded from the local test site. Each test passes a lambda and the site's port to
 * ProgramDomain.Run, and the lambda builds its record as a string array. The asserts then compare
 * that array outside the lambda. Inside the lambda, Start rewrites the built-in sites' addresses
 * so that they point at the local port. Each step then issues a command or click, lets the page's
 * worker finish, and appends one snapshot line built from node names and pager texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using CYVEREX.Book.Windows;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// Finding books online: 一凡书库, 排行大全, 书库大全, 找小说 and the 阅读/下载/搜索 buttons of their lists, through FrmMain as
	/// the program starts it, against the web stand-in. The built-in sites the jobs use (明月阁, the day-hot lists) keep
	/// their configuration; only their host is written as the stand-in's address.
	/// </summary>
	public class FindBooksTests : IClassFixture<WebSiteFixture>
	{
		private readonly WebSiteFixture _site;

		public FindBooksTests(WebSiteFixture site)
		{
			_site = site;
		}

		/// <summary>Starts FrmMain; 明月阁 (WebId 270) of the built-in list and the day-hot sites lead to the stand-in.</summary>
		internal static FrmMain Start(int port)
		{
			FrmMain main = Ui.StartMain(port);
			List<Web> webs = UiObserver.Webs.Where(w => w.WebId == 270).Concat(WebSysCollection.SysWebZongHe).ToList();
			foreach (Web web in webs)
				foreach (PropertyInfo property in typeof(Web).GetProperties().Where(p => p.PropertyType == typeof(String) && p.Name.EndsWith("Url"))) {
					String url = (String)property.GetValue(web, null);
					if (url != null && url.StartsWith("http://"))
						property.SetValue(web, "http://127.0.0.1:" + port + "/" + url.Substring(7), null);
				}
			return main;
		}

		/// <summary>
		/// Joins the BookName of each node's Tag with commas, with no spaces. Every Tag must be a
		/// Book or the cast throws, and an empty sequence gives "".
		/// </summary>
		internal static String Names(IEnumerable<Node> nodes)
		{
			return String.Join(",", nodes.Select(n => ((CYVEREX.Book.Entity.Book)n.Tag).BookName));
		}

		/// <summary>
		/// Removes every tag between angle brackets but leaves the text between them, so
		/// "&lt;b&gt;甲&lt;/b&gt;乙" gives "甲乙". Group headers are compared with this plain text.
		/// </summary>
		internal static String Plain(String markup)
		{
			return System.Text.RegularExpressions.Regex.Replace(markup, "<[^>]*>", "");
		}

		/// <summary>
		/// The named handler receives a new ButtonItem in the sender position, with the value in
		/// CommandParameter and EventArgs.Empty. This mirrors the way a bar button hands its
		/// command parameter to the page.
		/// </summary>
		internal static void Command(object owner, String handler, object parameter)
		{
			Ui.Call(owner, handler, new ButtonItem { CommandParameter = parameter }, EventArgs.Empty);
		}

		/// <summary>
		/// First throws if no tab has exactly this text, so a renamed tab fails the test at once.
		/// </summary>
		internal static void Select(SuperTabControl tabs, String text)
		{
			tabs.SelectedTab = tabs.Tabs.OfType<SuperTabItem>().First(t => t.Text == text);
		}

		[Fact]
		public void OwnLibraryBrowsesByChannelCategoryStatusAndPageAndSearchesByTitleAndAuthor()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Start((int)args[0]);
					ShuKu shuKu = Ui.Find<ShuKu>(main);
					AdvTree tree = Ui.Field<AdvTree>(shuKu, "treeBooks");
					TopWorker top = Ui.Field<TopWorker>(shuKu, "_top");
					List<String> result = new List<String>();
					Action shown = () => {
						// A snapshot is taken only after the TopWorker has stopped and the tree
						// has at least one node. DoEvents then lets queued UI work such as pager
						// rebuilding run before the texts are read.
						Ui.WaitFor(() => !top.IsRunning && tree.Nodes.Count > 0);
						Application.DoEvents();
						result.Add(Names(tree.Nodes.Cast<Node>()) + "|" + String.Join(" ", Ui.Field<ItemContainer>(shuKu, "itemPager").SubItems.Cast<BaseItem>().Select(b => b.Text)));
					};
					shown();
					Command(shuKu, "cmdKind_Executed", "2");
					shown();
					Command(shuKu, "cmdButtonPage_Executed", "2");
					shown();
					Command(shuKu, "cmdStatus_Executed", "2");
					shown();
					// Recorded between the browsing and the searches: every tile's Image must be
					// the same object as its book's BookImage, and none may be null.
					result.Add(tree.Nodes.Cast<Node>().All(n => n.Image == ((CYVEREX.Book.Entity.Book)n.Tag).BookImage && n.Image != null).ToString());
					Ui.Field<TextBoxItem>(shuKu, "txtBookName").Text = "城";
					Ui.Call(shuKu, "btnSearch_Click", null, EventArgs.Empty);
					shown();
					// Index 1 of the search-type combo switches the same text box from title
					// search to author search. The expected "星河剑主|0" shows the author query
					// matching one book, and a search result shows the pager "0".
					Ui.Field<ComboBoxItem>(shuKu, "cboSearchType").SelectedIndex = 1;
					Ui.Field<TextBoxItem>(shuKu, "txtBookName").Text = "云中客";
					Ui.Call(shuKu, "btnSearch_Click", null, EventArgs.Empty);
					shown();
					// Status and kind are both sent before the next snapshot, so only their
					// combined result is recorded: the browse list returns with pager 1 2 3 4.
					Command(shuKu, "cmdStatus_Executed", "0");
					Command(shuKu, "cmdKind_Executed", "2");
					shown();
					Command(shuKu, "cmdCategory_Executed", "1");
					shown();
					// After category "1" narrows the list to pages 1 2, the second-level value
					// "11" narrows it further to a single book.
					Command(shuKu, "cmdCategorySecond_Executed", "11");
					shown();
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] {
					"城南小馆,逆风人生,我的窗外有灯,老街记忆,长安一梦,大宋商贾|1 2 3 4",
					"星河剑主,万古灵源,苍穹问道,九霄龙吟,江湖夜雨刀,少年游侠传|1 2 3 4",
					"雪岭孤剑,青衫行,灵渊纪,太初神碑,丹帝归来,御兽长歌|1 2 3 4",
					"苍穹问道,少年游侠传,丹帝归来,剑影寒山|1",
					"True",
					"城南小馆|0",
					"星河剑主|0",
					"星河剑主,万古灵源,苍穹问道,九霄龙吟,江湖夜雨刀,少年游侠传|1 2 3 4",
					"星河剑主,万古灵源,苍穹问道,九霄龙吟,灵渊纪,太初神碑|1 2",
					"星河剑主|1" }, seen);
			}
		}

		[Fact]
		public void RankingsOfASiteOfTheOwnSiteAndTheThirtyDayListShowTheirBooksAndPages()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Start((int)args[0]);
					TopBrowse browse = Ui.Find<TopBrowse>(main);
					SuperTabControl tabs = Ui.Field<SuperTabControl>(browse, "tabMain");
					List<String> result = new List<String>();

					Select(tabs, "明月阁");
					// The ranking page of a site tab is the first child control of the tab's
					// attached panel.
					WebTop webTop = (WebTop)tabs.SelectedTab.AttachedControl.Controls[0];
					AdvTree tree = Ui.Field<AdvTree>(webTop, "treeBooks");
					Action shown = () => {
						// The page counts as loaded once IsFirst is false and no _openPage is
						// pending. Each snapshot keeps only the first three names, plus the pager
						// texts.
						Ui.WaitFor(() => !webTop.IsFirst && Ui.Field<object>(webTop, "_openPage") == null);
						result.Add(String.Join(",", tree.Nodes.Cast<Node>().Take(3).Select(n => ((CYVEREX.Book.Entity.Book)n.Tag).BookName)) + "|"
							+ String.Join(" ", Ui.Field<ItemContainer>(webTop, "ipPager").SubItems.Cast<BaseItem>().Select(b => b.Text)));
					};
					shown();
					result.Add(String.Join(" ", Ui.Field<ItemPanel>(webTop, "itemType").Items.Cast<BaseItem>().Select(b => b.Text))
						+ "|" + String.Join(" ", tree.Columns.Cast<DevComponents.AdvTree.ColumnHeader>().Select(c => c.Text)));
					// Clicking pager item [2] moves to that page, and the pager then lists [1] [3]
					// [4] [5], since the current page is left out of the list.
					Ui.Call(webTop, "commangPage_Executed", Ui.Field<ItemContainer>(webTop, "ipPager").SubItems[0], EventArgs.Empty);
					shown();
					// Switching to 字数榜 starts again at page 1, so the pager returns to [2] [3] [4]
					// [5] with a different book order.
					Ui.Call(webTop, "cmdTop_Executed", Ui.Field<ItemPanel>(webTop, "itemType").Items.Cast<BaseItem>().First(b => b.Text == "字数榜"), EventArgs.Empty);
					shown();

					MyWebTopList own = Ui.Find<MyWebTopList>(main);
					AdvTree ownTree = Ui.Field<AdvTree>(own, "treeBooks");
					Select(tabs, "一凡排行榜");
					Command(own, "commandTop_Executed", "0");
					// The own ranking counts as done once _topWorker has been set back to null and
					// the tree has nodes. The first ranking, command "0", shows six books.
					Ui.WaitFor(() => Ui.Field<TopWorker>(own, "_topWorker") == null && ownTree.Nodes.Count > 0);
					result.Add(Names(ownTree.Nodes.Cast<Node>().Take(3)) + "|" + ownTree.Nodes.Count);
					SuperTabStrip genres = Ui.Field<SuperTabStrip>(own, "tabMain");
					// The genre strip is chosen by index, looked up by tab text. The wait then
					// requires the names to start with 少年游侠传, because the earlier list may still
					// be showing while the genre loads.
					genres.SelectedTabIndex = genres.Tabs.Cast<BaseItem>().ToList().FindIndex(t => t.Text == "武侠浪子");
					Ui.WaitFor(() => Ui.Field<TopWorker>(own, "_topWorker") == null && Names(ownTree.Nodes.Cast<Node>()).StartsWith("少年游侠传"));
					result.Add(Names(ownTree.Nodes.Cast<Node>()));
					// 今日阅读排行榜 has no address: nothing is shown, and the next ranking still loads.
					Command(own, "commandTop_Executed", "9");
					Ui.WaitFor(() => Ui.Field<TopWorker>(own, "_topWorker") == null);
					Command(own, "commandTop_Executed", "2");
					Ui.WaitFor(() => Ui.Field<TopWorker>(own, "_topWorker") == null);
					// The list after command "2" must differ from the genre list, which proves the
					// empty "9" ranking did not block the next load.
					result.Add(Names(ownTree.Nodes.Cast<Node>()));

					Select(tabs, "30天热门");
					DayTop dayTop = Ui.Find<DayTop>(browse);
					AdvTree dayTree = Ui.Field<AdvTree>(dayTop, "treeBooks");
					// The 30-day list loads on its own when its tab is selected. IsLoad and a null
					// _dayHotWorker mark the end, and each page holds ten books.
					Ui.WaitFor(() => dayTop.IsLoad && Ui.Field<object>(dayTop, "_dayHotWorker") == null);
					result.Add(Names(dayTree.Nodes.Cast<Node>().Take(3)) + "|" + dayTree.Nodes.Count);
					Command(dayTop, "commangPage_Executed", "NextPage");
					Ui.WaitFor(() => Ui.Field<object>(dayTop, "_dayHotWorker") == null);
					result.Add(Names(dayTree.Nodes.Cast<Node>().Take(3)) + "|" + dayTree.Nodes.Count);
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] {
					"桃花渡口,老街记忆,少年游侠传|[2] [3] [4] [5]",
					"总点击榜 月点击榜 总推荐榜 总收藏榜 字数榜 最近更新榜|类别 书名 最新章节 作者 字数 更新时间 状态",
					"我的窗外有灯,城南小馆,江湖夜雨刀|[1] [3] [4] [5]",
					"汉水遗珠,城南小馆,逆风人生|[2] [3] [4] [5]",
					"雨后初晴,大宋商贾,汉水遗珠|6",
					"少年游侠传,雪岭孤剑,江湖夜雨刀,青衫行,铁衣少年行,剑影寒山",
					"江湖夜雨刀,青衫行,雪岭孤剑,少年游侠传,侠客归途,铁衣少年行",
					"雨后初晴,汉水遗珠,桃花渡口|10",
					"雪岭孤剑,老街记忆,城南小馆|10" }, seen);
			}
		}

		[Fact]
		public void LibraryListsEverySiteGroupedWithItsPagesAndFilters()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Start((int)args[0]);
					LibraryBrowse library = Ui.Find<LibraryBrowse>(main);
					AdvTree tree = Ui.Field<AdvTree>(library, "treeBooks");
					List<String> result = new List<String>();
					Action shown = () => {
						Ui.WaitFor(() => Ui.Field<object>(library, "_lWorker") == null);
						Application.DoEvents();
						// Each top-level node is a site group, whose header is reduced to plain
						// text, followed by the first two book names under it. Groups are
						// separated by semicolons, and the pager texts come after "|".
						result.Add(String.Join(";", tree.Nodes.Cast<Node>().Select(n => Plain(n.Text) + ":" + Names(n.Nodes.Cast<Node>().Take(2))))
							+ "|" + String.Join(" ", Ui.Field<ItemContainer>(library, "itemPager").SubItems.Cast<BaseItem>().Select(b => b.Text)));
					};
					// Skip(1) leaves out the first item of the site bar, so that only the site
					// names are compared.
					result.Add(String.Join(" ", Ui.Field<ItemContainer>(library, "itemWeb").SubItems.Cast<BaseItem>().Skip(1).Select(b => b.Text)));
					Ui.Call(library, "buttonX1_Click", null, EventArgs.Empty);
					shown();
					Command(library, "cmdButtonPage_Executed", "2");
					shown();
					// The values sent to comPage_Executed are passed through as the page defines
					// them. The expected lines record their effect: each one changes the list, the
					// pager, or both. For example, "-302" leaves pages 2 3 4, and after the 玄幻 tab
					// the pager is empty.
					Command(library, "comPage_Executed", "-202");
					shown();
					Command(library, "comPage_Executed", "-302");
					shown();
					Select(Ui.Field<SuperTabControl>(library, "tabMain"), "玄幻");
					shown();
					Command(library, "comPage_Executed", "-305");
					shown();
					Command(library, "comPage_Executed", "-401");
					shown();
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] {
					"甲子书阁",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:星河剑主,万古灵源|2 3 4 5",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:我的窗外有灯,老街记忆|1 3 4 5",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:雨后初晴,大宋商贾|2 3 4 5",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:星河剑主,万古灵源|2 3 4",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:星河剑主,万古灵源|",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:苍穹问道,少年游侠传|2",
					"来源网站：[甲子书阁]       共加载书籍：[10]本:逆风人生,月下花信|2" }, seen);
			}
		}

		[Fact]
		public void SearchFindsTheNameOnTheBuiltInSiteAndASearchFromAnotherListLandsThere()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Start((int)args[0]);
					Search search = Ui.Find<Search>(main);
					AdvTree tree = Ui.Field<AdvTree>(search, "treeBooks");
					List<String> result = new List<String>();
					Action shown = () => {
						// A search runs against every configured site, so the wait allows up to
						// 60000 ms. The status text then counts both the sites searched and the
						// books found.
						Ui.WaitFor(() => !Ui.Field<CYVEREX.Spider.SearchWorker>(search, "_search").IsRunning, 60000);
						Application.DoEvents();
						result.Add(Ui.Field<TextBox>(search, "txtBookName").Text + "|" + Ui.Field<Label>(search, "lblStatus").Text + "|"
							+ String.Join(";", tree.Nodes.Cast<Node>().Select(n => Plain(n.Text) + ":" + Names(n.Nodes.Cast<Node>()))));
					};
					Ui.Field<TextBox>(search, "txtBookName").Text = "雪岭孤剑";
					Ui.Call(search, "btnSearch_Click", null, EventArgs.Empty);
					shown();

					ShuKu shuKu = Ui.Find<ShuKu>(main);
					AdvTree tiles = Ui.Field<AdvTree>(shuKu, "treeBooks");
					Ui.WaitFor(() => tiles.Nodes.Count > 0 && !Ui.Field<TopWorker>(shuKu, "_top").IsRunning);
					// Tiles are found by DataKey, which holds the book name here. The tile is
					// selected before its button is pressed, so the handler acts on that book.
					Node tile = tiles.Nodes.Cast<Node>().First(n => (String)n.DataKey == "老街记忆");
					tiles.SelectNode(tile, eTreeAction.Code);
					ItemContainer buttons = (ItemContainer)((ItemContainer)tile.HostedItem).SubItems["itemButtons"];
					// The third button of the tile's itemButtons container starts a search for the
					// tile's book. The main tab is recorded before the wait, so the switch to 找小说
					// must happen at once, while the search itself finishes later.
					Ui.Call(shuKu, "commandBook_Executed", buttons.SubItems[2], EventArgs.Empty);
					result.Add(Ui.Field<SuperTabControl>(main, "tabMain").SelectedTab.Text);
					shown();
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal("雪岭孤剑|搜索完毕【雪岭孤剑】：已搜索网站[69/69]，找到书籍[1]本|来源网站：[明月阁]       共找到书籍：[1]本:雪岭孤剑", seen[0]);
				Assert.Equal("找小说", seen[1]);
				Assert.Equal("老街记忆|搜索完毕【老街记忆】：已搜索网站[69/69]，找到书籍[1]本|来源网站：[明月阁]       共找到书籍：[1]本:老街记忆", seen[2]);
			}
		}

		[Fact]
		public void ListButtonsReadTheBookAndAddItToTheShelf()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Start((int)args[0]);
					TopBrowse browse = Ui.Find<TopBrowse>(main);
					SuperTabControl tabs = Ui.Field<SuperTabControl>(browse, "tabMain");
					Select(tabs, "明月阁");
					WebTop webTop = (WebTop)tabs.SelectedTab.AttachedControl.Controls[0];
					AdvTree tree = Ui.Field<AdvTree>(webTop, "treeBooks");
					Ui.WaitFor(() => !webTop.IsFirst && Ui.Field<object>(webTop, "_openPage") == null);
					List<String> result = new List<String>();
					SuperTabControl mainTabs = Ui.Field<SuperTabControl>(main, "tabMain");
					Action<int, int> press = (row, button) => {
						Node node = tree.Nodes[row];
						tree.SelectNode(node, eTreeAction.Code);
						// The buttons sit in the ItemContainer hosted by the row's last cell.
						// Index 0 reads the book and index 1 downloads it. The button's text is
						// recorded after the press, so a download shows 已下载.
						ButtonItem item = (ButtonItem)((ItemContainer)node.Cells[node.Cells.Count - 1].HostedItem).SubItems[button];
						Ui.Call(webTop, "commandBook_Executed", item, EventArgs.Empty);
						result.Add(mainTabs.SelectedTab.Text + "|" + item.Text);
					};
					press(1, 0);
					ReadBookDefault reader = Ui.Find<ReadBookDefault>(main);
					RichTextBox text = Ui.Field<RichTextBox>(reader, "txtRead");
					// Reading from the list opens the 正在阅读 tab and loads the chapter text, which
					// the wait checks for the book's words.
					result.Add(Ui.WaitFor(() => text.Text.Contains("老街")).ToString());
					Select(mainTabs, "排行大全");
					press(2, 1);
					// Both books end up among LocalBooks: the one that was read is added as well
					// as the downloaded one, and each is named with its site.
					result.Add(Ui.WaitFor(() => ShelfTests.Downloaded(main, "少年游侠传")) + "|" + String.Join(",", UiObserver.LocalBooks.Select(b => b.BookName + "@" + b.WebName)));
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] {
					"正在阅读|<font color=\"#1F497D\">【阅读】</font>", "True",
					"排行大全|已下载", "True|少年游侠传@明月阁,老街记忆@明月阁" }, seen);
			}
		}

		[Fact]
		public void OwnSiteRankingPageIsReadOnceAndAnUnknownRankingGivesNoPage()
		{
			// This test calls the parser directly, without the main form. Two requests for the
			// same page must return the very same Page instance, and an unknown ranking name must
			// return null instead of an empty page.
			String url = _site.Server.AddressBase("www.book-portal.example") + "/HttpHandle/BookLibrary/LoadTopPage.ashx?OrderBy=";
			TopType top = new TopType();
			Page first = MyWebParser.OpenTopPage(top, new Page { PageUrl = url + "TopAll&PageIndex=1" });
			Page again = MyWebParser.OpenTopPage(top, new Page { PageUrl = url + "TopAll&PageIndex=1" });
			Assert.Equal(6, first.Books.Count);
			Assert.Same(first, again);
			Assert.Null(MyWebParser.OpenTopPage(top, new Page { PageUrl = url + "NoSuchRanking&PageIndex=1" }));
		}

		[Theory]
		[InlineData("总点击榜", true)]
		[InlineData("月点击", true)]
		[InlineData("总推荐", true)]
		[InlineData("排行榜", false)]
		[InlineData("热门小说榜", false)]
		[InlineData("全部", false)]
		public void RankingLinksAreKnownByTheirText(String text, bool ranking)
		{
			// The expected values show that the recognized texts are specific ranking names, which
			// may be shortened (月点击). Generic words such as 排行榜 or 全部 are not recognized.
			Assert.Equal(ranking, TopParser.CanMuchTopBrowseUrl(text));
		}
	}
}
