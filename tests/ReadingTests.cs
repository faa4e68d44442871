using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYVEREX.Book.Windows;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// 正在阅读: reading a shelf book, full screen, the reading appearance, reading aloud and opening a .yfb file,
	/// through FrmMain as the program starts it, against the web stand-in.
	/// </summary>
	public class ReadingTests : IClassFixture<WebSiteFixture>
	{
		private readonly WebSiteFixture _site;

		public ReadingTests(WebSiteFixture site)
		{
			_site = site;
		}

		/// <summary>A click on a bar button, as the bar hands it on.</summary>
		internal static void Click(BaseItem item)
		{
			// PerformItemClick is called by name through Ui.Call with false as its only argument,
			// so the handlers attached to the item run instead of a Click event being raised from
			// outside.
			Ui.Call(item, "PerformItemClick", false);
		}

		/// <summary>
		/// The character at client point (1,1) is the top-left one shown; its line number is the
		/// first visible line, so 0 means the chapter is shown from its start and a larger value
		/// means the text has scrolled.
		/// </summary>
		internal static int TopLine(ReadBookDefault reader)
		{
			RichTextBox text = Ui.Field<RichTextBox>(reader, "txtRead");
			return text.GetLineFromCharIndex(text.GetCharIndexFromPosition(new Point(1, 1)));
		}

		/// <summary>The title and the first line shown.</summary>
		internal static String Reading(ReadBookDefault reader)
		{
			// Gives strings such as "第1章 小镇铁匠|0", the form the expected arrays compare against.
			return Ui.Field<LabelItem>(reader, "lblTitle").Text + "|" + TopLine(reader);
		}

		internal static void Key(ReadBookDefault reader, Keys key)
		{
			// ProcessCmdKey is called directly with a blank Message, so the reader's own key
			// handling runs without the window needing focus; its return value is ignored.
			Message message = new Message();
			Ui.Call(reader, "ProcessCmdKey", message, key);
		}

		/// <summary>Starts with 星河剑主 downloaded and reads it with 阅读.</summary>
		internal static ReadBookDefault StartReading(int port, out FrmMain main)
		{
			// The first shelf node is selected before ReadBook is pressed, and DoEvents lets the
			// tab switch and lay out before the reader is looked up in main.
			main = ShelfTests.StartWithBooks(port, "星河剑主");
			ShelfTests.Click(ShelfTests.Tree(main), ShelfTests.Tree(main).Nodes[0], false);
			ShelfTests.Press(main, "ReadBook");
			Application.DoEvents();
			return Ui.Find<ReadBookDefault>(main);
		}

		[Fact]
		public void ShelfBookIsReadChapterByChapterAndPageByPageAndReopensAtItsLastChapter()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				// Every observation is appended in order, so each entry lines up with one expected
				// string: the tab, the opening title, the chapter tree, page down and up, the end
				// of chapter 1, then Up, Right, the previous and next buttons, the wheel and Left.
				String[] seen = (String[])program.Run(args => {
					FrmMain main;
					ReadBookDefault reader = StartReading((int)args[0], out main);
					List<String> result = new List<String> { Ui.Field<SuperTabControl>(main, "tabMain").SelectedTab.Text, Reading(reader) };
					Click(Ui.Field<ButtonItem>(reader, "btnChapters"));
					AdvTree chapters = Ui.Field<AdvTree>(reader, "treeChapters");
					result.Add(chapters.Visible + "|" + String.Join(",", chapters.Nodes.Cast<Node>().Select(n => n.Text + n.ImageIndex)));
					Click(Ui.Field<ButtonItem>(reader, "btnPageDown"));
					int down = TopLine(reader);
					Click(Ui.Field<ButtonItem>(reader, "btnPageUp"));
					result.Add(Reading(reader).StartsWith("第1章") + "|" + (down > 0) + "|" + (TopLine(reader) < down));
					// Page by page to the chapter's end, then on to the next chapter.
					for (int i = 0; i < 20 && Reading(reader).StartsWith("第1章"); i++)
						Key(reader, Keys.PageDown);
					result.Add(Reading(reader) + "|" + Ui.Field<RichTextBox>(reader, "txtRead").Text.Contains("铸剑阁"));
					Key(reader, Keys.Up);
					result.Add(Reading(reader));
					Key(reader, Keys.Right);
					result.Add(Reading(reader));
					Click(Ui.Field<ButtonItem>(reader, "btnPrevPage"));
					result.Add(Reading(reader));
					Click(Ui.Field<ButtonItem>(reader, "btnNextPage"));
					result.Add(Reading(reader));
					// A delta of 120 is one notch of the wheel away from the user; at the top of
					// chapter 2 it goes back to chapter 1.
					Ui.Call(reader, "txtRead_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
					result.Add(Reading(reader));
					// Left on the first chapter stays there, which is why the last two expected
					// entries are both chapter 1.
					Key(reader, Keys.Left);
					result.Add(Reading(reader));
					// Right leaves 星河剑主 at chapter 2 before another book is read, and the reopened
					// run expects exactly that chapter for it.
					Key(reader, Keys.Right);
					// Another book is read last; 星河剑主 keeps its own last chapter.
					ShelfTests.AddFromSearch(main, "万古灵源", 0);
					Ui.WaitFor(() => ShelfTests.Downloaded(main, "万古灵源"));
					// The added book has the shelf key 2; reading it makes it the book read last.
					ShelfTests.Click(ShelfTests.Tree(main), ShelfTests.Tree(main).FindNodeByDataKey(2), false);
					ShelfTests.Press(main, "ReadBook");
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				String reopened = (String)program.RunAgain(args => {
					Ui.UseWebSite((int)args[0]);
					FrmMain main = new FrmMain();
					main.Show();
					// The new window's reader already shows 万古灵源, the book read last; selecting
					// key 1 afterwards must bring 星河剑主 back at chapter 2.
					ReadBookDefault reader = Ui.Find<ReadBookDefault>(main);
					String titles = Reading(reader);
					ShelfTests.Click(ShelfTests.Tree(main), ShelfTests.Tree(main).FindNodeByDataKey(1), false);
					ShelfTests.Press(main, "ReadBook");
					titles += "," + Reading(reader);
					main.Dispose();
					return titles;
				}, _site.Port);
				Assert.Equal(new[] { "正在阅读", "第1章 小镇铁匠|0", "True|第1章 小镇铁匠1,第2章 铸剑阁1", "True|True|True",
					"第2章 铸剑阁|0|True", "第1章 小镇铁匠|0", "第2章 铸剑阁|0", "第1章 小镇铁匠|0", "第2章 铸剑阁|0",
					// the wheel at the top of a chapter goes back a chapter
					"第1章 小镇铁匠|0", "第1章 小镇铁匠|0" }, seen);
				Assert.Equal("第1章 枯井下的光|0,第2章 铸剑阁|0", reopened);
			}
		}

		[Fact]
		public void FullScreenReadingAndBackWithEscape()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main;
					ReadBookDefault reader = StartReading((int)args[0], out main);
					Control settings = Ui.Find<RichTxtConfigure>(reader);
					Click(Ui.Field<ButtonItem>(reader, "btnFullScreen"));
					// Full screen takes the reader out of its tab panel straight into main, hides
					// the settings panel and sets FullScreen in the configure data.
					List<String> result = new List<String> { (reader.Parent == main) + "|" + settings.Visible + "|" + UiObserver.Configure.FullScreen };
					// The configure file is read while the program still runs, so the setting has
					// to be written when it changes, not at exit.
					result.Add(File.ReadAllText(UiObserver.ApplicationConfigureFileName).Contains("\"FullScreen\":true").ToString());
					Key(reader, Keys.Escape);
					// Escape puts the reader back into tabPanelReadBook, filled, shows the
					// settings again and saves FullScreen as false.
					result.Add((reader.Parent == Ui.Field<Control>(main, "tabPanelReadBook")) + "|" + (reader.Dock == DockStyle.Fill) + "|" + settings.Visible + "|" + UiObserver.Configure.FullScreen);
					result.Add(File.ReadAllText(UiObserver.ApplicationConfigureFileName).Contains("\"FullScreen\":false").ToString());
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] { "True|False|True", "True", "True|True|True|False", "True" }, seen);
			}
		}

		[Fact]
		public void ReadingAppearanceShowsAtOnceAndIsSaved()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					// a font of the program's Font folder, as UiObserver.LoadFont adds it
					UiObserver.PrivateFonts.AddFontFile("/usr/share/fonts/truetype/dejavu/DejaVuSerif.ttf");
					FrmMain main;
					ReadBookDefault reader = StartReading((int)args[0], out main);
					RichTxtConfigure settings = Ui.Find<RichTxtConfigure>(reader);
					RichTextBox text = Ui.Field<RichTextBox>(reader, "txtRead");
					List<String> result = new List<String>();
					ComboBoxItem fonts = Ui.Field<ComboBoxItem>(settings, "cboFont");
					// If the font is not installed, IndexOf gives -1, nothing is selected and the
					// first expected value fails.
					fonts.SelectedIndex = fonts.Items.IndexOf("DejaVu Sans Mono");
					result.Add(text.Font.Name);
					ComboBoxItem bundled = Ui.Field<ComboBoxItem>(settings, "cboCustomFont");
					// Choosing it is left out: libgdiplus 6.1 fails Font.Height for a font of a PrivateFontCollection.
					result.Add(bundled.Visible + "|" + String.Join(",", bundled.Items.Cast<object>()));
					// The size slider at 26 and one click on bold must show together as "26|True"
					// in the text box font.
					Ui.Field<SliderItem>(settings, "cboFontSize").Value = 26;
					Click(Ui.Field<ButtonItem>(settings, "btnBold"));
					result.Add(text.Font.Size + "|" + text.Font.Bold);
					// The callback sets colorDialog1's Color before the dialog closes with OK, so
					// the settings take DarkGreen from it.
					Ui.Answering(() => Click(Ui.Field<ButtonItem>(settings, "btnFontColor")), form => {
						((ColorDialog)Ui.Field<ColorDialog>(settings, "colorDialog1")).Color = Color.DarkGreen;
						form.DialogResult = DialogResult.OK;
						return true;
					});
					result.Add(text.ForeColor.Name);
					Ui.Field<SliderItem>(settings, "sldLine").Value = 60;
					// The tint is the second item of the first container in btnColor's drop-down;
					// clicking it must set StyleManager.ColorTint to its color.
					ColorItem tint = (ColorItem)((ItemContainer)Ui.Field<ButtonItem>(settings, "btnColor").SubItems[0].SubItems[0]).SubItems[1];
					Click(tint);
					result.Add((StyleManager.ColorTint == tint.Color).ToString());
					// The file is read before main is disposed, so each value must already have
					// been saved when it changed.
					String saved = File.ReadAllText(UiObserver.ApplicationConfigureFileName);
					main.Dispose();
					ApplicationConfigure configure = Newtonsoft.Json.JsonConvert.DeserializeObject<ApplicationConfigure>(saved);
					result.Add(configure.ReadFont.OriginalFontName + "|" + configure.ReadFont.Size + "|" + configure.Bold + "|" + configure.FontColor.ToArgb()
						+ "|" + configure.LineSpace + "|" + (configure.SystemColor.ToArgb() == tint.Color.ToArgb()));
					// The tint's ARGB is kept as a seventh entry so that the reopened run can be
					// compared with it without naming the color; the first assert takes only the
					// first six entries.
					result.Add(tint.Color.ToArgb().ToString());
					return result.ToArray();
				}, _site.Port);
				String reopened = (String)program.RunAgain(args => {
					Ui.UseWebSite((int)args[0]);
					FrmMain main = new FrmMain();
					main.Show();
					RichTextBox text = Ui.Field<RichTextBox>(Ui.Find<ReadBookDefault>(main), "txtRead");
					String shown = text.Font.Name + "|" + text.Font.Size + "|" + text.Font.Bold + "|" + text.ForeColor.ToArgb() + "|" + StyleManager.ColorTint.ToArgb();
					main.Dispose();
					return shown;
				}, _site.Port);
				Assert.Equal(new[] { "DejaVu Sans Mono", "True|DejaVu Serif", "26|True", "DarkGreen", "True",
					"DejaVu Sans Mono|26|True|" + Color.DarkGreen.ToArgb() + "|60|True" }, seen.Take(6));
				// the next start shows them again
				Assert.Equal("DejaVu Sans Mono|26|True|" + Color.DarkGreen.ToArgb() + "|" + seen[6], reopened);
			}
		}

		[Fact]
		public void ChapterIsReadAloudPausedResumedAndStoppedInTheChosenVoiceRateAndVolume()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main;
					ReadBookDefault reader = StartReading((int)args[0], out main);
					RichTxtConfigure settings = Ui.Find<RichTxtConfigure>(reader);
					DotNetSpeech.SpVoice voice = Ui.Field<DotNetSpeech.SpVoice>(settings, "_voice");
					ButtonItem voices = Ui.Field<ButtonItem>(settings, "btnVoiceType");
					// Each voice is listed with its checked state; the expected list shows the
					// first one checked at start.
					List<String> result = new List<String> { String.Join(",", voices.SubItems.Cast<ButtonItem>().Select(b => b.Text + b.Checked)) };
					Click(voices.SubItems[1]);
					Ui.Field<SliderItem>(settings, "sldRate").Value = 3;
					Ui.Field<SliderItem>(settings, "sldVolume").Value = 80;
					Click(Ui.Field<ButtonItem>(settings, "btnVoiceStart"));
					// After the second voice, rate 3 and volume 80 are chosen, starting must speak
					// with all three.
					result.Add(voice.Voice.GetAttribute("Name") + "|" + voice.Rate + "|" + voice.Volume + "|" + voice.Status.IsSpeaking);
					Click(Ui.Field<ButtonItem>(settings, "btnVoicePause"));
					// While paused, start stays enabled and resumes; after resuming, pause is
					// enabled again.
					result.Add(voice.Status.IsPaused + "|" + Ui.Field<ButtonItem>(settings, "btnVoiceStart").Enabled);
					Click(Ui.Field<ButtonItem>(settings, "btnVoiceStart"));
					result.Add(voice.Status.IsPaused + "|" + Ui.Field<ButtonItem>(settings, "btnVoicePause").Enabled);
					// Up to 60 seconds are allowed for the chapter to be spoken to its end.
					Ui.WaitFor(() => !voice.Status.IsSpeaking, 60000);
					String wave = Ui.Field<String>(voice, "_waveFileName");
					// Speech goes to the file named in the voice's _waveFileName field; more than
					// 10000 bytes shows the chapter text was spoken.
					result.Add((new FileInfo(wave).Length > 10000).ToString());
					Click(Ui.Field<ButtonItem>(settings, "btnVoiceStop"));
					// After stop, start is enabled and stop is not; a new start speaks again and a
					// second stop ends it.
					result.Add(Ui.Field<ButtonItem>(settings, "btnVoiceStart").Enabled + "|" + Ui.Field<ButtonItem>(settings, "btnVoiceStop").Enabled);
					Click(Ui.Field<ButtonItem>(settings, "btnVoiceStart"));
					result.Add(voice.Status.IsSpeaking.ToString());
					Click(Ui.Field<ButtonItem>(settings, "btnVoiceStop"));
					result.Add(voice.Status.IsSpeaking.ToString());
					ApplicationConfigure configure = Newtonsoft.Json.JsonConvert.DeserializeObject<ApplicationConfigure>(File.ReadAllText(UiObserver.ApplicationConfigureFileName));
					// The voice index comes from the saved file, while rate and volume come from
					// the configure data in memory.
					result.Add(configure.VoiceTypeIndex + "|" + UiObserver.Configure.Rate + "|" + UiObserver.Configure.Volume);
					main.Dispose();
					File.Delete(wave);
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] { "Chinese (Mandarin)True,EnglishFalse", "English|3|80|True", "True|True", "False|True", "True", "True|False", "True", "False", "1|3|80" }, seen);
			}
		}

		/// <summary>
		/// Downloads 万古灵源 and 星河剑主 (ids 1 and 2) and packs 星河剑主, with its first chapter changed, as
		/// 电子书/导出 packs a .yfb: the book file, the chapter list, then the chapter files.
		/// </summary>
		private static object Export(object[] args)
		{
			FrmMain main = ShelfTests.StartWithBooks((int)args[0], "万古灵源", "星河剑主");
			CYVEREX.Book.Entity.Book book = UiObserver.LocalBooks.Find(b => b.BookName == "星河剑主");
			// The package order is the book file, the chapter list, then every chapter file in
			// list order, so files[2] is the first chapter.
			List<String> files = new List<String> { book.LocalHostPath + "Book.bok", book.LocalHostPath + "Chapters.chs" };
			foreach (CYVEREX.Book.Entity.Chapter chapter in book.Chapters)
				files.Add(chapter.LocalHostPath + chapter.ChapterId + CYVEREX.Book.Entity.EntityConst.ChapterSuffixName);
			// The first chapter's text is changed, so the opening run can only show "导出的第一章" if it
			// reads the packed file instead of downloading the chapter again.
			File.WriteAllText(files[2], "导出的第一章");
			new CYVEREX.Utilities.FilePack().PackFile(files.ToArray(), (String)args[1], delegate { });
			main.Dispose();
			return book.BookId;
		}

		/// <summary>YFBook started with the .yfb file on its command line.</summary>
		private static object OpenFromCommandLine(object[] args)
		{
			// Program.Arguments is set through reflection before StartMain, so the program finds
			// the .yfb as though it had been given on its command line.
			typeof(FrmMain).Assembly.GetType("CYVEREX.Book.Windows.Program").GetField("Arguments").SetValue(null, new[] { (String)args[1] });
			FrmMain main = Ui.StartMain((int)args[0]);
			ReadBookDefault reader = Ui.Find<ReadBookDefault>(main);
			// Four strings: the tab, title, line and text shown; the books in memory by id and
			// name; the shelf tree keys; and each work folder with the name read from its
			// Book.bok.
			String[] result = {
				Ui.Field<SuperTabControl>(main, "tabMain").SelectedTab.Text + "|" + Reading(reader) + "|" + Ui.Field<RichTextBox>(reader, "txtRead").Text,
				String.Join(",", UiObserver.LocalBooks.Select(b => b.BookId + b.BookName).OrderBy(b => b)),
				String.Join(",", ShelfTests.Tree(main).Nodes.Cast<Node>().Select(n => n.DataKey).OrderBy(k => k)),
				String.Join(",", Directory.GetDirectories(UiObserver.WorkDirectory).Select(d => Path.GetFileName(d) + CYVEREX.Book.Entity.EntityConst.LoadBookFromFile(d + "/Book.bok").BookName).OrderBy(d => d)) };
			main.Dispose();
			return result;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void YFBookFileOnTheCommandLineIsUnpackedOntoTheShelfAndRead(bool onShelf)
		{
			String package = Path.Combine(Path.GetTempPath(), "yfbook" + Guid.NewGuid().ToString("N") + ".yfb");
			try {
				// The package is made in one ProgramDomain and opened in another, so the opening
				// program has its own shelf.
				using (ProgramDomain exporter = new ProgramDomain())
					Assert.Equal(2, exporter.Run(Export, _site.Port, package));
				using (ProgramDomain program = new ProgramDomain()) {
					if (onShelf)
						// The shelf holds 星河剑主 as book 1 and 万古灵源 under the package's id 2.
						program.Run(args => { ShelfTests.StartWithBooks((int)args[0], "星河剑主", "万古灵源").Dispose(); return null; }, _site.Port);
					String[] seen = (String[])program.RunAgain(OpenFromCommandLine, _site.Port, package);
					// Opened on an empty shelf, the packed book gets id 1 instead of its packed id
					// 2; with both books already on the shelf, no new book, key or folder is
					// added.
					Assert.Equal(new[] {
						"正在阅读|第1章 小镇铁匠|0|导出的第一章",
						onShelf ? "1星河剑主,2万古灵源" : "1星河剑主",
						onShelf ? "1,2" : "1",
						onShelf ? "1星河剑主,2万古灵源" : "1星河剑主" }, seen);
				}
			} finally {
				File.Delete(package);
			}
		}

		[Fact]
		public void YFBookFileThatCannotBeUnpackedIsReported()
		{
			String package = Path.Combine(Path.GetTempPath(), "yfbook" + Guid.NewGuid().ToString("N") + ".yfb");
			// The file holds plain text, not a package, so unpacking must fail when the program
			// starts.
			File.WriteAllText(package, "不是电子书");
			try {
				using (ProgramDomain program = new ProgramDomain())
					Assert.Equal(new[] { "导入书籍失败！" }, program.Run(args => {
						typeof(FrmMain).Assembly.GetType("CYVEREX.Book.Windows.Program").GetField("Arguments").SetValue(null, new[] { (String)args[1] });
						FrmMain main = null;
						// Every message box is answered with OK and its text collected; exactly
						// one, "导入书籍失败！", is expected.
						String[] messages = Ui.Answering(() => main = Ui.StartMain((int)args[0]), DialogResult.OK).ToArray();
						main.Dispose();
						return messages;
					}, _site.Port, package));
			} finally {
				File.Delete(package);
			}
		}

		[Fact]
		public void BookReadFromASearchResultOpensOnceItsChapterIsThereAndAnImageChapterShowsAsAPicture()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = Ui.StartMain((int)args[0]);
					Search search = Ui.Find<Search>(main);
					CYVEREX.Book.Entity.Web web = App.AllWebs[0];
					Ui.Call(search, "BindData", CYVEREX.Book.WebSpider.SearchParser.Search(web, "星河剑主"), web);
					AdvTree books = Ui.Field<AdvTree>(search, "treeBooks");
					Node node = books.Nodes[0].Nodes[0];
					books.SelectNode(node, eTreeAction.Code);
					// The handler gets the first item hosted in the fifth cell of the first book's
					// row, as its command would pass it.
					Ui.Call(search, "commandBook_Executed", ((ItemContainer)node.Cells[4].HostedItem).SubItems[0], EventArgs.Empty);
					ReadBookDefault reader = Ui.Find<ReadBookDefault>(main);
					// The reader opens only once chapter 1 is there, and the book is on the shelf
					// by then, as the count of 1 shows.
					Ui.WaitFor(() => Reading(reader).StartsWith("第1章"));
					List<String> result = new List<String> { Ui.Field<SuperTabControl>(main, "tabMain").SelectedTab.Text + "|" + Reading(reader) + "|" + UiObserver.LocalBooks.Count };
					// Waiting until no worker runs means no download can write 2.txt again after
					// it is removed below.
					Ui.WaitFor(() => ShelfTests.Workers(main).Count == 0);
					// Chapter 2 came as a picture, as image chapters are kept.
					CYVEREX.Book.Entity.Chapter chapter = UiObserver.LocalBooks[0].Chapters[1];
					File.Delete(chapter.LocalHostPath + "2.txt");
					using (Bitmap picture = new Bitmap(300, 3000))
						picture.Save(chapter.LocalHostPath.Replace('\\', '/') + "2.gif", System.Drawing.Imaging.ImageFormat.Gif);
					Key(reader, Keys.Right);
					PictureBox shown = Ui.Field<PictureBox>(reader, "picRead");
					// Chapter 2 must show the picture and hide the text box, with the picture's
					// full height of 3000.
					result.Add(Ui.Field<LabelItem>(reader, "lblTitle").Text + "|" + shown.Visible + "|" + Ui.Field<RichTextBox>(reader, "txtRead").Visible + "|" + shown.Image.Height);
					int top = shown.Top;
					Key(reader, Keys.PageDown);
					// Page down scrolls the picture up, so its Top gets smaller; page up must
					// return it to exactly the first position.
					result.Add((shown.Top < top).ToString());
					Key(reader, Keys.PageUp);
					result.Add((shown.Top == top).ToString());
					main.Dispose();
					return result.ToArray();
				}, _site.Port);
				Assert.Equal(new[] { "正在阅读|第1章 小镇铁匠|0|1", "第2章 铸剑阁|True|False|3000", "True", "True" }, seen);
			}
		}
	}
}
