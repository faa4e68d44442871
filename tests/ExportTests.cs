using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Windows;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// 电子书/导出: the export panel (ExportTxtBook) in a shown window, loaded with a shelf book of novel-a (星河剑主,
	/// two chapters) whose chapter files are in a folder of the test's own; a chapter missing there is fetched from
	/// the web stand-in. The panel is driven through its own boxes, path button (the dialog is answered) and buttons.
	/// </summary>
	public class ExportTests : IClassFixture<WebSiteFixture>, IDisposable
	{
		private readonly WebSiteFixture _site;
		private readonly String _dir = Path.Combine(Path.GetTempPath(), "yfexport" + Guid.NewGuid().ToString("N")) + "/";
		private readonly Form _window = new Form { Size = new System.Drawing.Size(900, 650) };
		private readonly ExportTxtBook _panel = new ExportTxtBook { Dock = DockStyle.Fill };

		public ExportTests(WebSiteFixture site)
		{
			_site = site;
			Directory.CreateDirectory(_dir + "out");
			_window.Controls.Add(_panel);
			_window.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			foreach (Form alert in Application.OpenForms.OfType<AlertCustom>().ToList())
				alert.Close();
			_window.Dispose();
			try { Directory.Delete(_dir, true); } catch (IOException) { }
		}

		/// <summary>
		/// A book on the shelf with its chapter list; the text files of the given chapters are on disk
		/// (LocalHostPath + BookId + "/"), the others not yet downloaded.
		/// </summary>
		private CYVEREX.Book.Entity.Book ShelfBook(int chapterCount, params int[] downloaded)
		{
			Web web = _site.Webs()[0];
			CYVEREX.Book.Entity.Book book = new CYVEREX.Book.Entity.Book { BookId = 1, BookName = "星河剑主", Web = web, LocalHostPath = _dir };
			ChapterCollection chapters = new ChapterCollection();
			Directory.CreateDirectory(_dir + "1");
			for (int id = 1; id <= chapterCount; id++) {
				// Past the site's two chapters, the list points at its second chapter again.
				String url = web.Url + "html/1/" + Math.Min(id, 2) + ".html";
				chapters.Add(new Chapter { ChapterId = id, ChapterName = id == 1 ? "第1章 小镇铁匠" : "第" + id + "章 铸剑阁", ContentUrl = url, LocalHostPath = _dir + "1/" });
				if (downloaded.Contains(id))
					File.WriteAllText(_dir + "1/" + id + ".txt", "正文" + id);
			}
			book.Chapters = chapters;
			return book;
		}

		private T Part<T>(String name)
		{
			return Ui.Field<T>(_panel, name);
		}

		/// <summary>A click on one of the panel's boxes (the radio boxes switch their group).</summary>
		private void Tick(String box)
		{
			typeof(CheckBoxX).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Part<CheckBoxX>(box), new object[] { EventArgs.Empty });
		}

		/// <summary>存放路径's button: the save dialog is answered with the file, the folder dialog is confirmed at the folder.</summary>
		private void ChoosePath(String path)
		{
			BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
			Button pathButton = (Button)typeof(TextBoxDropDown).GetField("_customButton", field).GetValue(Part<TextBoxDropDown>("txtLocalPath"));
			Part<FolderBrowserDialog>("fbDialog").SelectedPath = path;
			Ui.Answering(pathButton.PerformClick, form => {
				if (Part<CheckBoxX>("chkChapter").Checked) {
					((Button)typeof(FolderBrowserDialog).GetField("okButton", field).GetValue(Part<FolderBrowserDialog>("fbDialog"))).PerformClick();
				} else {
					Ui.ChooseFiles(form, path);
				}
				return true;
			});
			Assert.Equal(path, Part<TextBoxDropDown>("txtLocalPath").Text);
		}

		/// <summary>
		/// 生成单文件 of both chapters, chapter 2 not yet downloaded. With 未下载章节自动搜索下载 it is fetched from the
		/// book's site; with that box off it is written without text, whatever 图片章节自动搜索下载为文字 says. The bar
		/// runs to the end and the alert tells the book and the report.
		/// </summary>
		[Theory]
		[InlineData(true, "共导出章节[2]，其中新下载[1]，未能导出内容[0]")]
		[InlineData(false, "共导出章节[2]，其中新下载[0]，未能导出内容[1]")]
		public void PanelExportsTheBookToOneFileFetchingAMissingChapterOnlyWhenAsked(bool autoDownload, String report)
		{
			_panel.LoadBook(ShelfBook(2, 1));
			Tick("chkBook");
			if (!autoDownload)
				Tick("chkAutoDown");
			Assert.True(Part<CheckBoxX>("chkNoImage").Checked);
			ChoosePath(_dir + "out/星河剑主.txt");

			Part<ButtonX>("btnStart").PerformClick();

			ProgressBarX bar = Part<ProgressBarX>("proExport");
			Assert.True(Ui.WaitFor(() => bar.Text == "已经成功导出书籍！"), bar.Text);
			Assert.Equal(new[] { 2, 2 }, new[] { bar.Value, bar.Maximum });
			String[] lines = File.ReadAllLines(_dir + "out/星河剑主.txt", Encoding.Default);
			Assert.Equal(new[] { "1 第1章 小镇铁匠", "正文1", "", "2 第2章 铸剑阁" }, lines.Take(4).ToArray());
			Assert.Equal(autoDownload, lines.Skip(4).Any(line => line.Contains("铸剑")));
			Assert.Equal(autoDownload, File.Exists(_dir + "1/2.txt"));
			AlertCustom alert = Application.OpenForms.OfType<AlertCustom>().Single();
			Assert.Equal(new[] { "已经成功导出书籍【星河剑主】", report }, new[] { alert.Title, alert.Message });
			Assert.True(Part<ButtonX>("btnStart").Enabled);
		}

		/// <summary>停止 while missing chapters are being fetched: the export ends where it is, with no alert.</summary>
		[Fact]
		public void StopEndsTheExportMidway()
		{
			_panel.LoadBook(ShelfBook(40));
			Tick("chkBook");
			ChoosePath(_dir + "out/星河剑主.txt");

			Part<ButtonX>("btnStart").PerformClick();
			Part<ButtonX>("btnStop").PerformClick();

			ProgressBarX bar = Part<ProgressBarX>("proExport");
			Assert.True(Ui.WaitFor(() => bar.Text == "已终止导出！"), bar.Text);
			Assert.InRange(Directory.GetFiles(_dir + "1").Length, 0, 39);
			Assert.Empty(Application.OpenForms.OfType<AlertCustom>());
			Assert.True(Part<ButtonX>("btnStart").Enabled);
		}

		/// <summary>
		/// The worker as the panel sets it up: one file with a heading per chapter, or one file per chapter named by
		/// the heading; the heading is the chapter's number, with its name when 序号和章节名称 is chosen.
		/// </summary>
		[Theory]
		[InlineData(false, true, "1 第1章 小镇铁匠|正文1||2 第2章 铸剑阁|正文2|")]
		[InlineData(false, false, "1|正文1||2|正文2|")]
		[InlineData(true, true, "1 第1章 小镇铁匠.txt:正文1|2 第2章 铸剑阁.txt:正文2")]
		[InlineData(true, false, "1.txt:正文1|2.txt:正文2")]
		public void WorkerWritesOneFileOrAFilePerChapterHeadedByNumberAndName(bool muchFile, bool chapterName, String expected)
		{
			CYVEREX.Book.Entity.Book book = ShelfBook(2, 1, 2);
			_panel.LoadBook(book);
			ExportTxtBookWorker worker = new ExportTxtBookWorker(_panel) {
				ExportBook = book, ExportChapters = book.Chapters, IsMuchFile = muchFile, IsChapterName = chapterName,
				Path = _dir + "out/", FileName = _dir + "out/book.txt"
			};
			bool completed = false;
			worker.Completed += delegate { completed = true; };

			worker.Start();

			Assert.True(Ui.WaitFor(() => completed));
			String written = muchFile
				? String.Join("|", Directory.GetFiles(_dir + "out").OrderBy(f => f).Select(f => Path.GetFileName(f) + ":" + File.ReadAllText(f, Encoding.Default)).ToArray())
				: String.Join("|", File.ReadAllLines(_dir + "out/book.txt", Encoding.Default));
			Assert.Equal(expected, written);
		}

		/// <summary>
		/// 电子书 on the shelf, in the window's opening size: every control of the panel lies in the area that the part
		/// docked in the shelf shows or scrolls over.
		/// </summary>
		[Fact]
		public void ShelfReachesEveryControlOfThePanel()
		{
			using (Form window = new Form { Size = new System.Drawing.Size(1159, 540) }) {
				MyBooks shelf = new MyBooks { Dock = DockStyle.Fill };
				window.Controls.Add(shelf);
				window.Show();
				shelf.ExportBook(ShelfBook(2, 1, 2));
				Application.DoEvents();
				ExportTxtBook panel = Ui.Find<ExportTxtBook>(shelf);
				Control docked = panel;
				while (docked.Parent != shelf)
					docked = docked.Parent;
				foreach (String name in new[] { "grpBook", "groupPanel1", "txtLocalPath", "btnStart", "proExport" }) {
					Control control = Ui.Field<Control>(panel, name);
					System.Drawing.Rectangle bounds = control.Bounds;
					for (Control parent = control.Parent; parent != docked; parent = parent.Parent)
						bounds.Offset(parent.Location);
					Assert.True(docked.DisplayRectangle.Contains(bounds), name + " " + bounds + " outside " + docked.DisplayRectangle);
				}
			}
		}
	}
}
