/*
 * Drives the configuration panes of FrmMain and the ribbon's style controls inside a
 * ProgramDomain. Each test body runs through program.Run with the fixture's port and any further
 * arguments, and it hands back only strings, which the asserts check after it returns. The private
 * helpers find a site's row in the treeWebs tree by the name between tags in its node text, reach
 * the items hosted in a row's cells, and flatten the visible rows to plain names. Two tests set a
 * RequestGate as the shared server's Log, shut or open it inside the body, and reopen it and clear
 * Log in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Entity.MyWeb;
using CYVEREX.Book.Windows;
using CYVEREX.Book.Windows.Configure;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// 配置中心 (网站配置, 自定义网站, 下载设置) and the ribbon's skins and theme colours, through FrmMain as the program
	/// starts it, against the web stand-in.
	/// </summary>
	public class ConfigureTests : IClassFixture<WebSiteFixture>
	{
		private readonly WebSiteFixture _site;

		public ConfigureTests(WebSiteFixture site)
		{
			_site = site;
		}

		/// <summary>A WebConfigure (or NewWeb) on a form of its own, with the stand-in's two sites in UiObserver.Webs.</summary>
		private static T Alone<T>(int port) where T : Control, new()
		{
			Ui.UseWebSite(port);
			UiObserver.Webs = App.GetOnlineWeb();
			Form form = new Form();
			T control = new T();
			form.Controls.Add(control);
			form.Show();
			if (control is WebConfigure)
				((WebConfigure)(object)control).InitWeb();
			return control;
		}

		private static AdvTree Tree(WebConfigure sites)
		{
			return Ui.Field<AdvTree>(sites, "treeWebs");
		}

		private static Node Row(WebConfigure sites, String name)
		{
			// Node text is markup, so the name is matched between a closing > and an opening <.
			// First throws when no row has that name, which fails the test at once.
			return Tree(sites).Nodes.Cast<Node>().First(n => n.Text.Contains(">" + name + "<"));
		}

		/// <summary>The item in a row's cell: 2 search, 3 update, 4 ranking switch; 5 delete (0) and rescan (1).</summary>
		private static BaseItem Item(Node row, int cell, int index = 0)
		{
			// The cell's hosted item is cast to ItemContainer, so a cell holding anything else
			// throws InvalidCastException.
			return ((ItemContainer)row.Cells[cell].HostedItem).SubItems[index];
		}

		private static void Click(BaseItem item)
		{
			Ui.Call(item, "PerformItemClick", false);
		}

		private static String Shown(WebConfigure sites)
		{
			// Only visible rows count and every tag is stripped, so a filtered-out site is absent
			// and the result reads like 甲子书阁,乙丑文库.
			return String.Join(",", Tree(sites).Nodes.Cast<Node>().Where(n => n.Visible).Select(n => Regex.Replace(n.Text, "<[^>]*>", "")));
		}

		private static String RankingTabs(FrmMain main)
		{
			// Gives the tab captions of TopBrowse's tabMain in order. A site's tab appears here
			// only while its ranking is on, as the first test checks.
			SuperTabControl tabs = Ui.Field<SuperTabControl>(Ui.Find<TopBrowse>(main), "tabMain");
			return String.Join(",", tabs.Tabs.Cast<BaseItem>().Select(t => t.Text));
		}

		[Fact]
		public void SiteConfigurationDownloadsTheListSwitchesRescansDeletesAndRestoresTheDefaults()
		{
			// One program run goes through the whole sequence, so each step starts from the state
			// that the step before it left on disk and in UiObserver.Webs.
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Ui.StartMain((int)args[0]);
					WebConfigure sites = Ui.Find<WebConfigure>(main);
					List<String> result = new List<String>();
					Ui.Call(sites, "btnDownConfig_Click", null, EventArgs.Empty);
					Ui.WaitFor(() => Tree(sites).Nodes.Count == 2);
					Ui.Call(sites, "btnReloadTop_Click", null, EventArgs.Empty);
					// Cell 4 of the 甲子书阁 row holds its ranking switch. While the switch is on,
					// 排行大全 ends with that site's tab.
					SwitchButtonItem ranking = (SwitchButtonItem)Item(Row(sites, "甲子书阁"), 4);
					result.Add(Shown(sites) + "|" + ranking.Value + "|" + RankingTabs(main));
					// The user turns the ranking of 甲子书阁 off and refreshes 排行大全.
					Click(ranking);
					Ui.Call(sites, "btnReloadTop_Click", null, EventArgs.Empty);
					// This entry is read back from the saved file. Turning the ranking off must be
					// saved as CanTopBrowse False while CanSearch stays True, and the refresh must
					// drop the site's tab.
					Web saved = WebCollection.LoadWebCollection().Find(w => w.ChnName == "甲子书阁");
					result.Add(ranking.Value + "|" + saved.CanTopBrowse + "|" + saved.CanSearch + "|" + RankingTabs(main));
					// 重新扫描 of 乙丑文库 opens 自定义网站, which scans it: search found, no ranking; the entry stays one.
					NewWeb scan = Ui.Find<NewWeb>(main);
					Click(Item(Row(sites, "乙丑文库"), 5, 1));
					// The scan counts as over only when 扫描结束 is shown and the start button is
					// usable again. The result then expects search found, ranking not found, and
					// still two entries, so the rescan must not add a second entry.
					Ui.WaitFor(() => Ui.Field<ButtonItem>(scan, "btnStartScan").Enabled && Ui.Field<LabelItem>(scan, "lblMessage").Text.Contains("扫描结束"));
					result.Add(Ui.Field<CheckBox>(scan, "chkSearch").CheckState + "|" + Ui.Field<CheckBox>(scan, "chkTop").CheckState + "|"
						+ UiObserver.Webs.Count + "|" + Ui.Field<SuperTabControl>(Ui.Find<Configure>(main), "tabMain").SelectedTab.Text);
					Click(Item(Row(sites, "乙丑文库"), 5, 0));
					// The delete must leave one visible row and one entry in the saved file.
					result.Add(Shown(sites) + "|" + WebCollection.LoadWebCollection().Count);
					Ui.Call(sites, "btnDefault_Click", null, EventArgs.Empty);
					// The defaults put the built-in list back: its entry comes first, the tree has
					// one row per entry, and the saved count must differ from 1, so the restored
					// list also reaches the file.
					result.Add(UiObserver.Webs[0].ChnName + "|" + (Tree(sites).Nodes.Count == UiObserver.Webs.Count) + "|" + WebCollection.LoadWebCollection().Count);
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal("甲子书阁,乙丑文库|True|一凡排行榜,30天热门,甲子书阁", seen[0]);
				Assert.Equal("False|False|True|一凡排行榜,30天热门", seen[1]);
				Assert.Equal("Checked|Unchecked|2|自定义网站", seen[2]);
				Assert.Equal("甲子书阁|1", seen[3]);
				Assert.StartsWith("起点|True|", seen[4]);
				Assert.NotEqual("起点|True|1", seen[4]);
			}
		}

		[Fact]
		public void NewSiteIsScannedRatedAddedAndSaved()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Ui.StartMain((int)args[0]);
					NewWeb add = Ui.Find<NewWeb>(main);
					int before = UiObserver.Webs.Count;
					Ui.Field<TextBox>(add, "txtChnName").Text = "甲子书阁";
					Ui.Field<TextBox>(add, "txtUrl").Text = (String)args[1];
					// Scanning fills in and saves the entry with no further click. The start
					// button becoming usable again marks the end of the scan.
					Ui.Call(add, "btnStartScan_Click", null, EventArgs.Empty);
					Ui.WaitFor(() => Ui.Field<ButtonItem>(add, "btnStartScan").Enabled);
					// The new entry is the last one in UiObserver.Webs. The saved file is searched
					// by its WebId to show that the entry was written.
					Web web = UiObserver.Webs[UiObserver.Webs.Count - 1];
					Web saved = WebCollection.LoadWebCollection().Find(w => w.WebId == web.WebId);
					String[] result = {
						Ui.Field<CheckBox>(add, "chkSearch").CheckState + "|" + Ui.Field<CheckBox>(add, "chkTop").CheckState + "|"
							+ Ui.Field<DevComponents.DotNetBar.Controls.RatingStar>(add, "ratLevel").Rating + "|" + Ui.Field<LabelItem>(add, "lblMessage").Text,
						(UiObserver.Webs.Count - before) + "|" + web.ChnName + "|" + web.Type + "|" + web.ObjectName + "|" + (saved != null),
						web.SearchUrl + "|" + web.TopUrl,
						Shown(Ui.Find<WebConfigure>(main)).Split(',').Last(),
					};
					main.Dispose();
					return result;
				}, _site.Port, _site.Server.AddressBase("www.novel-a.example"));
				String site = _site.Server.AddressBase("www.novel-a.example") + "/";
				// The elapsed time varies, so every number before 毫秒 is replaced by 0 before the
				// comparison. A full rating of 5 goes with finding both search and ranking.
				Assert.Equal("Checked|Checked|5|排行榜扫描成功！用时:【0毫秒】,扫描结束", Regex.Replace(seen[0], @"\d+毫秒", "0毫秒"));
				Assert.Equal("1|甲子书阁|" + WebType.NovelWeb + "|WebBook|True", seen[1]);
				// The search and ranking addresses found by the scan are absolute, built on the
				// scanned site's base address plus /.
				Assert.StartsWith(site + "modules/article/search.php?", seen[2]);
				Assert.EndsWith("|" + site + "top/allvisit_1.html", seen[2]);
				Assert.Equal("甲子书阁", seen[3]);
			}
		}

		[Theory]
		[InlineData("", "请输入网站的网址！")]
		[InlineData("http://a b", "检查输入的网址是否正确！")]
		public void NewSiteAddressThatIsEmptyOrNoAddressIsRefused(String url, String message)
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					NewWeb add = Alone<NewWeb>((int)args[0]);
					Ui.Field<TextBox>(add, "txtUrl").Text = (String)args[1];
					// The texts collected during the click are joined, and the expected result is
					// exactly the one refusal message.
					List<String> texts = Ui.Answering(() => Ui.Call(add, "btnStartScan_Click", null, EventArgs.Empty), DialogResult.OK);
					return new[] { String.Join(",", texts), UiObserver.Webs.Count + "|" + Ui.Field<ButtonItem>(add, "btnStartScan").Enabled };
				}, _site.Port, url);
				Assert.Equal(new[] { message, "2|True" }, seen);
			}
		}

		[Fact]
		public void StoppedScanEndsAtOnceAndAddsNothingWhenTheSiteAnswersLater()
		{
			// The gate's pattern matches the request for the novel-a home page. While the gate is
			// shut, that site answers only after Open.
			RequestGate gate = new RequestGate(@"www\.novel-a\.example/ ");
			_site.Server.Log = gate;
			try {
				using (ProgramDomain program = new ProgramDomain()) {
					String[] seen = (String[])program.Run(args => {
						RequestGate home = (RequestGate)args[2];
						NewWeb add = Alone<NewWeb>((int)args[0]);
						// The list is emptied so that the final count shows whether the late
						// answer added anything; Alone's two sites would otherwise hide it.
						UiObserver.Webs = new WebCollection();
						Ui.Field<TextBox>(add, "txtUrl").Text = (String)args[1];
						home.Shut();
						Ui.Call(add, "btnStartScan_Click", null, EventArgs.Empty);
						Ui.WaitFor(() => false, 300);
						// Stop is pressed while the first request is still held. The message must
						// read 已停止 and the start button must be usable again.
						Ui.Call(add, "btnStopScan_Click", null, EventArgs.Empty);
						Ui.WaitFor(() => Ui.Field<LabelItem>(add, "lblMessage").Text == "已停止");
						String stopped = Ui.Field<LabelItem>(add, "lblMessage").Text + "|" + Ui.Field<ButtonItem>(add, "btnStartScan").Enabled;
						// Opening the gate lets the held answer arrive after the stop. After a
						// further wait, the message must still be 已停止 and the list must still be
						// empty.
						home.Open();
						Ui.WaitFor(() => false, 1500);
						return new[] { stopped, Ui.Field<LabelItem>(add, "lblMessage").Text + "|" + UiObserver.Webs.Count };
					}, _site.Port, _site.Server.AddressBase("www.novel-a.example"), gate);
					Assert.Equal(new[] { "已停止|True", "已停止|0" }, seen);
				}
			} finally {
				// Runs even when an assert fails, so the server, which the other tests share, is
				// not left with a shut gate as its Log.
				gate.Open();
				_site.Server.Log = null;
			}
		}

		[Fact]
		public void FiltersPickRowsByOriginCapabilityAndNameAndAColumnClickSwitchesOnlyTheShownRows()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					WebConfigure sites = Alone<WebConfigure>((int)args[0]);
					List<String> result = new List<String>();
					// Each pair checks one box from each group and then calls btnSearch. The
					// expected results are: chkShouFa leaves 甲子书阁, chkMianFei leaves 乙丑文库, chTop
					// leaves only 甲子书阁, and chkSearch leaves both.
					foreach (String[] filter in new[] { new[] { "chkShouFa", "chkTypeAll" }, new[] { "chkMianFei", "chkTypeAll" },
						new[] { "chkAll", "chTop" }, new[] { "chkAll", "chkSearch" } }) {
						Ui.Field<CheckBoxItem>(sites, filter[0]).Checked = true;
						Ui.Field<CheckBoxItem>(sites, filter[1]).Checked = true;
						Ui.Call(sites, "btnSearch_Click", null, EventArgs.Empty);
						result.Add(Shown(sites));
					}
					// Setting the name box on its own, with no call to btnSearch, already narrows
					// the rows to 乙丑文库.
					Ui.Field<TextBoxItem>(sites, "txtSearch").Text = "乙丑";
					result.Add(Shown(sites));
					// The column click flips CanSearch only for the rows shown. 乙丑文库 goes from
					// True to False and back, the hidden 甲子书阁 stays True, and each flip reaches
					// both the switch in the row and the saved file.
					Ui.Call(sites, "colSearch_Click", null, EventArgs.Empty);
					Func<String> flags = () => String.Join(",", UiObserver.Webs.Select(w => w.CanSearch)) + "|" + ((SwitchButtonItem)Item(Row(sites, "乙丑文库"), 2)).Value
						+ "|" + String.Join(",", WebCollection.LoadWebCollection().Select(w => w.CanSearch));
					result.Add(flags());
					Ui.Call(sites, "colSearch_Click", null, EventArgs.Empty);
					result.Add(flags());
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] { "甲子书阁", "乙丑文库", "甲子书阁", "甲子书阁,乙丑文库", "乙丑文库",
					"True,False|False|True,False", "True,True|True|True,True" }, seen);
			}
		}

		[Fact]
		public void FailedConfigurationDownloadKeepsTheSitesAndFilesAndOffersTheButtonAgain()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					WebConfigure sites = Alone<WebConfigure>((int)args[0]);
					// The list is saved first so the file exists and its text can be compared
					// after the failed download.
					WebCollection.Save(UiObserver.Webs);
					String before = File.ReadAllText(SysConfigure.BookDirectory + "WebCollection.sws");
					// Appending a path segment to the download address makes the download fail.
					// The tree, the file and the button must all come through the failure
					// unchanged.
					MyWebConst.UpdateWebCollectionUrl += "missing/";
					Ui.Call(sites, "btnDownConfig_Click", null, EventArgs.Empty);
					// The button becoming visible again marks the end of the attempt, and cirDown
					// must be hidden by then.
					Ui.WaitFor(() => Ui.Field<ButtonItem>(sites, "btnDownConfig").Visible);
					return new[] { Shown(sites), (File.ReadAllText(SysConfigure.BookDirectory + "WebCollection.sws") == before).ToString(),
						Ui.Field<ButtonItem>(sites, "btnDownConfig").Visible + "|" + Ui.Field<BaseItem>(sites, "cirDown").Visible };
				}, _site.Port);
				Assert.Equal(new[] { "甲子书阁,乙丑文库", "True", "True|False" }, seen);
			}
		}

		[Fact]
		public void DownloadSettingsAreSavedAndTheRunningShelfStartsTheWaitingBook()
		{
			// The pattern matches chapter page requests. While the gate is shut, the downloads
			// started below cannot finish, so their workers stay in the list.
			RequestGate gate = new RequestGate(@"/html/\d+/\d+\.html ");
			_site.Server.Log = gate;
			try {
				using (ProgramDomain program = new ProgramDomain()) {
					String[] seen = (String[])program.Run(args => {
						FrmMain main = Ui.StartMain((int)args[0]);
						RequestGate chapters = (RequestGate)args[1];
						// App.AllWebs is filled after the form starts, so the test waits for it
						// before searching App.AllWebs[0].
						Ui.WaitFor(() => App.AllWebs != null && App.AllWebs.Count > 0, 10000);
						MyReadBook shelf = Ui.Find<MyReadBook>(main);
						List<CYVEREX.Spider.DownloadChaptersWorker> workers = Ui.Field<List<CYVEREX.Spider.DownloadChaptersWorker>>(shelf, "_downloadWorkers");
						// 下载设置 on the shelf opens the settings.
						Ui.Call(shelf, "comandBar_Executed", new ButtonItem { CommandParameter = "DownloadConfigure" }, EventArgs.Empty);
						String tab = Ui.Field<SuperTabControl>(main, "tabMain").SelectedTab.Text + "/" + Ui.Field<SuperTabControl>(Ui.Find<Configure>(main), "tabMain").SelectedTab.Text;
						DownloadConfigure settings = Ui.Find<DownloadConfigure>(main);
						// A limit of one book at a time means that, of the two books queued below,
						// one gets a worker and the other waits.
						Ui.Field<NumericUpDown>(settings, "numDownloadBook").Value = 1;
						Ui.Field<NumericUpDown>(settings, "numUpdateInterval").Value = 24;
						Ui.Field<CheckBox>(settings, "chkCanAutoDownload").Checked = true;
						Ui.Field<TextBox>(settings, "txtDefaultPath").Text = "/tmp/books";
						Ui.Call(settings, "btnSave_Click", null, EventArgs.Empty);
						String saved = File.ReadAllText(UiObserver.ApplicationConfigureFileName);
						chapters.Shut();
						foreach (String name in new[] { "星河剑主", "万古灵源" }) {
							// Each book is found on the first site by its exact name and given its
							// details. It is then sent as a DownloadBook message, which is the
							// route by which the shelf receives it.
							CYVEREX.Book.Entity.Book book = CYVEREX.Book.WebSpider.SearchParser.Search(App.AllWebs[0], name).Find(b => b.BookName == name);
							UiObserver.DownloadBookDetail(book);
							UiObserver.SendMessageChanged(new UiMessage { MessageType = UiMessageObjectType.DownloadBook, Object = book, SendObjectName = "" });
						}
						Ui.WaitFor(() => false, 500);
						// With the limit at 1, the expected state is one worker, 星河剑主 downloading
						// and 万古灵源 waiting, with 万古灵源 listed first in LocalBooks.
						String one = workers.Count + "|" + String.Join(",", UiObserver.LocalBooks.Select(b => b.BookName + ":" + (int)b.CurrentStatus + ":" + b.IsDownloadNow));
						Ui.Field<NumericUpDown>(settings, "numDownloadBook").Value = 2;
						// Raising the limit to 2 and saving must start the waiting book on the
						// shelf that is already running. The expected result is two workers, both
						// books downloading, and 下载设置已保存 shown.
						Ui.Call(settings, "btnSave_Click", null, EventArgs.Empty);
						String two = workers.Count + "|" + String.Join(",", UiObserver.LocalBooks.Select(b => b.BookName + ":" + b.IsDownloadNow)) + "|" + Ui.Field<Label>(settings, "lblMessage").Text;
						chapters.Open();
						// Once the gate opens the chapter pages are answered. The test waits until
						// no worker is left before it calls Dispose.
						Ui.WaitFor(() => workers.Count == 0);
						main.Dispose();
						return new[] { tab, saved, one, two };
					}, _site.Port, gate);
					Assert.Equal("配置中心/下载设置", seen[0]);
					Newtonsoft.Json.Linq.JObject saved = Newtonsoft.Json.Linq.JObject.Parse(seen[1]);
					Assert.Equal("1|24|True|/tmp/books", saved["DownloadBookProcessCount"] + "|" + saved["UpdateInterval"] + "|" + saved["CanAutoDownload"] + "|" + saved["DefaultMyBookDirectory"]);
					Assert.Equal("1|万古灵源:" + (int)CurrentStatusType.DownloadWait + ":False,星河剑主:" + (int)CurrentStatusType.Downloading + ":True", seen[2]);
					Assert.Equal("2|万古灵源:True,星河剑主:True|下载设置已保存", seen[3]);
				}
			} finally {
				gate.Open();
				_site.Server.Log = null;
			}
		}

		[Fact]
		public void SkinAndThemeColourFromTheRibbonAreAppliedAndComeBackOnTheNextStart()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String first = (String)program.Run(args => {
					FrmMain main = Ui.StartMain((int)args[0]);
					// buttonItem4 is the style button that the assert ties to Office2010Black.
					Click(Ui.Field<ButtonItem>(main, "buttonItem4"));
					// The colour is the third item in the first container of btnColor's second
					// submenu. Its ARGB value must become StyleManager.ColorTint.
					ColorItem color = (ColorItem)((ItemContainer)Ui.Field<ButtonItem>(main, "btnColor").SubItems[1].SubItems[0]).SubItems[2];
					Click(color);
					String applied = Ui.Field<StyleManager>(main, "styleManager1").ManagerStyle + "|" + StyleManager.ColorTint.ToArgb() + "|" + color.Color.ToArgb();
					main.Dispose();
					return applied;
				}, _site.Port);
				// RunAgain starts the program a second time on the same ProgramDomain. The style
				// and tint of that start must equal the ones the first run applied.
				String next = (String)program.RunAgain(args => {
					FrmMain main = Ui.StartMain((int)args[0]);
					String applied = Ui.Field<StyleManager>(main, "styleManager1").ManagerStyle + "|" + StyleManager.ColorTint.ToArgb();
					main.Dispose();
					return applied;
				}, _site.Port);
				String[] parts = first.Split('|');
				Assert.Equal(eStyle.Office2010Black + "|" + parts[2], parts[0] + "|" + parts[1]);
				Assert.Equal(parts[0] + "|" + parts[1], next);
			}
		}
	}
}
