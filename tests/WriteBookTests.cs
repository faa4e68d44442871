using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
	/// The writing assistant (写作助手): WriteBook in a shown window, driven through its own buttons and menu
	/// items; FrmNewBook, the open-file and folder dialogs and the message boxes are answered while they are up.
	/// The works list (Configure\MyWritebooks.bks) and Configure.cfg go to a folder of the test's own.
	/// </summary>
	public class WriteBookTests : IDisposable
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		private readonly String _dir = Path.Combine(Path.GetTempPath(), "yfwrite" + Guid.NewGuid().ToString("N")) + "/";
		private readonly String _works;
		private readonly String _booksFile = UiObserver.ApplicationConfigureMyBooksFileName;
		private readonly String _configureFile = UiObserver.ApplicationConfigureFileName;
		private readonly ApplicationConfigure _configure = UiObserver.Configure;
		private readonly List<Form> _windows = new List<Form>();

		public WriteBookTests()
		{
			_works = _dir + "作品";
			Directory.CreateDirectory(_works);
			UiObserver.ApplicationConfigureMyBooksFileName = _dir + "Configure/MyWritebooks.bks";
			UiObserver.ApplicationConfigureFileName = _dir + "Configure/Configure.cfg";
			UiObserver.Configure = new ApplicationConfigure();
		}

		public void Dispose()
		{
			foreach (Form window in _windows)
				window.Dispose();
			UiObserver.ApplicationConfigureMyBooksFileName = _booksFile;
			UiObserver.ApplicationConfigureFileName = _configureFile;
			UiObserver.Configure = _configure;
			try { Directory.Delete(_dir, true); } catch (IOException) { }
		}

		[Fact]
		public void AWorkWithChaptersIsWrittenSavedAndReopenedOnTheNextStart()
		{
			WriteBook write = Start();
			NewWork(write, "长夜", _works);
			Press(write, "btnNewDoc");   // 新建文档
			Press(write, "btnNewDoc");
			Assert.Equal(new[] { "长夜【新建文档1】", "长夜【新建文档2】" }, TabTitles(write));

			Type(write, "第二章的开头");
			Assert.Equal("*长夜【新建文档2】", TabTitles(write)[1]);
			Press(write, "buttonItem1");   // 保存
			Assert.Equal("长夜【新建文档2】", TabTitles(write)[1]);
			String book = _works + "/长夜/";
			Assert.Equal("第二章的开头", File.ReadAllText(book + "新建文档2.txt"));

			Tabs(write).SelectedTab = (SuperTabItem)Tabs(write).Tabs[0];
			Type(write, "第一章");
			Press(write, "buttonItem10");   // 全部保存
			Assert.Equal("第一章", File.ReadAllText(book + "新建文档1.txt"));
			Assert.DoesNotContain(TabTitles(write), title => title.StartsWith("*"));

			// The next start reads the works list (the work made last comes first) and the chapter lists.
			NewWork(write, "短歌", _works);
			write = Start();
			Assert.Equal(new[] { "短歌", "长夜" }, Tree(write).Nodes.Cast<Node>().Select(node => node.Text));
			Node first = Tree(write).Nodes[1];
			Assert.Equal(new[] { "新建文档1", "新建文档2" }, first.Nodes.Cast<Node>().Select(node => node.Text));
			Click(write, first.Nodes[1]);
			Assert.Equal("第二章的开头", Editor(write).Text);

			// A work made after the reopening gets a number of its own.
			NewWork(write, "第三部", _works);
			Assert.Equal(3, UiObserver.MyWriteBooks.Select(work => work.BookId).Distinct().Count());
		}

		[Theory]
		[InlineData("", true)]
		[InlineData("无路之书", false)]
		public void NewWorkRefusesAnEmptyNameOrFolder(String name, bool withFolder)
		{
			WriteBook write = Start();
			FrmNewBook form = new FrmNewBook(write);
			_windows.Add(form);
			Get<TextBox>(form, "txtBookName").Text = name;
			Get<TextBox>(form, "txtLocalPath").Text = withFolder ? _works : "";

			Assert.Equal(new[] { "请输入名称，选择存放路径!" }, Ui.Answering(() => Ui.Call(form, "btnSave_Click", form, EventArgs.Empty), DialogResult.OK));
			Assert.Empty(UiObserver.MyWriteBooks);
			Assert.Empty(UiObserver.Configure.HistoryPath);
		}

		[Fact]
		public void NewWorkOffersTheFoldersUsedBeforeAndDropsThoseGone()
		{
			String gone = _dir + "已删";
			Directory.CreateDirectory(gone);
			String other = _dir + "其他";
			Directory.CreateDirectory(other);
			WriteBook write = Start();
			NewWork(write, "甲", gone);
			NewWork(write, "乙", other);
			NewWork(write, "丙", _works);
			Directory.Delete(gone, true);

			FrmNewBook form = new FrmNewBook(write);
			_windows.Add(form);
			Assert.Equal(_works, Get<TextBox>(form, "txtLocalPath").Text);
			ItemPanel history = Get<ItemPanel>(form, "itemFolder");
			Assert.Equal(new[] { _works, other }, history.Items.Cast<BaseItem>().Select(item => item.Text));
			Assert.Equal(new[] { _works, other }, Configured().HistoryPath);

			// Picking a folder from the list puts it first.
			ButtonItem pick = (ButtonItem)history.Items[1];
			pick.Command.Execute(pick);
			Assert.Equal(other, Get<TextBox>(form, "txtLocalPath").Text);
			Assert.Equal(new[] { other, _works }, Configured().HistoryPath);
		}

		[Theory]
		[InlineData("btnNewDoc", "请先建立一本书或者一个分类!")]
		[InlineData("buttonItem11", "必须先选择或者新建一个类别、书籍！")]
		public void NewOrImportedChaptersNeedAWork(String button, String message)
		{
			WriteBook write = Start();
			Assert.Equal(new[] { message }, Ui.Answering(() => Press(write, button), DialogResult.OK));
			Assert.Empty(Tabs(write).Tabs);
		}

		[Fact]
		public void ImportedTextFilesBecomeChaptersOnce()
		{
			String outside = _dir + "旧稿/";
			Directory.CreateDirectory(outside);
			File.WriteAllText(outside + "第一章.txt", "很久以前");
			File.WriteAllText(outside + "第二章.txt", "后来");
			WriteBook write = Start();
			NewWork(write, "旧事", _works);

			Import(write, outside + "第一章.txt", outside + "第二章.txt");
			Assert.Equal(new[] { "旧事【第一章】", "旧事【第二章】" }, TabTitles(write));
			Assert.Equal("后来", Editor(write).Text);
			Assert.Equal("很久以前", File.ReadAllText(_works + "/旧事/第一章.txt"));
			Assert.Equal(new[] { "第一章", "第二章" }, Chapters("旧事"));

			// A file whose chapter is already there is left out.
			Import(write, outside + "第二章.txt");
			Assert.Equal(new[] { "第一章", "第二章" }, Chapters("旧事"));

			// A cancelled dialog imports nothing, whatever was picked before.
			NewWork(write, "新作", _works);
			Ui.Answering(() => Press(write, "buttonItem11"), DialogResult.Cancel);
			Assert.Empty(Chapters("新作"));
		}

		[Fact]
		public void RenamingAWorkOrChapterIsKeptAndAnEmptyNameIsUndone()
		{
			WriteBook write = Start();
			NewWork(write, "初稿", _works);
			Press(write, "btnNewDoc");
			Type(write, "正文");
			Press(write, "buttonItem1");

			Node chapter = Tree(write).Nodes[0].Nodes[0];
			Click(write, chapter);
			Rename(write, "buttonItem3", "序章");   // 章节 > 重命名
			Assert.Equal("初稿【序章】", TabTitles(write)[0]);
			Assert.Equal("正文", File.ReadAllText(_works + "/初稿/序章.txt"));
			Assert.False(File.Exists(_works + "/初稿/新建文档1.txt"));
			Rename(write, "buttonItem3", "");
			Assert.Equal("序章", chapter.Text);

			Click(write, Tree(write).Nodes[0]);
			Rename(write, "btnReName", "定稿");   // 书籍 > 重命名
			Rename(write, "btnReName", "");
			Assert.Equal("定稿", Tree(write).Nodes[0].Text);

			write = Start();
			Assert.Equal("定稿", Tree(write).Nodes[0].Text);
			Assert.Equal("序章", Tree(write).Nodes[0].Nodes[0].Text);
			Assert.Equal("正文", Editor(write).Text);
		}

		[Fact]
		public void DeletingAChapterOrAWorkAsksFirstAndRemovesItsFiles()
		{
			WriteBook write = Start();
			NewWork(write, "废稿", _works);
			Press(write, "btnNewDoc");
			Press(write, "btnNewDoc");
			Type(write, "第二章");
			Press(write, "buttonItem1");
			String book = _works + "/废稿/";

			Assert.Equal(new[] { "是否确定删除？" }, Ui.Answering(() => Press(write, "buttonItem4"), DialogResult.No));   // 删除
			Assert.True(File.Exists(book + "新建文档2.txt"));
			Ui.Answering(() => Press(write, "buttonItem4"), DialogResult.Yes);
			Assert.False(File.Exists(book + "新建文档2.txt"));
			Assert.Equal(new[] { "新建文档1" }, Tree(write).Nodes[0].Nodes.Cast<Node>().Select(node => node.Text));
			Assert.Equal(new[] { "废稿【新建文档1】" }, TabTitles(write));
			Assert.Equal(new[] { "新建文档1" }, Chapters("废稿"));

			Click(write, Tree(write).Nodes[0]);
			Assert.Equal(new[] { "是否确定删除？该操作将会删除所有相关文件！" }, Ui.Answering(() => Press(write, "btnDelete"), DialogResult.Yes));
			Assert.False(Directory.Exists(book));
			Assert.Empty(Tree(write).Nodes);
			Assert.Empty(Tabs(write).Tabs);
			Assert.Empty(EntityConst.LoadBooksFromFile(UiObserver.ApplicationConfigureMyBooksFileName));
		}

		[Fact]
		public void ClosingTabsSavesThem()
		{
			WriteBook write = Start();
			NewWork(write, "甲", _works);
			for (int i = 0; i < 3; i++) {
				Press(write, "btnNewDoc");
				Type(write, "甲" + i);
			}
			NewWork(write, "乙", _works);
			Press(write, "btnNewDoc");
			Type(write, "乙0");

			Press(write, "buttonItem5");   // 章节 > 关闭: the selected tab
			Assert.Equal("乙0", File.ReadAllText(_works + "/乙/新建文档1.txt"));
			Tabs(write).SelectedTab = (SuperTabItem)Tabs(write).Tabs[1];
			Press(write, "buttonItem6");   // 除此之外全部关闭
			Assert.Equal(new[] { "*甲【新建文档2】" }, TabTitles(write));
			Assert.Equal("甲0", File.ReadAllText(_works + "/甲/新建文档1.txt"));
			Assert.False(File.Exists(_works + "/甲/新建文档2.txt"));

			Click(write, Tree(write).Nodes[0].Nodes[2]);
			Click(write, Tree(write).Nodes[0]);
			Press(write, "btnCloseAll");   // 书籍 > 全部关闭
			Assert.Empty(Tabs(write).Tabs);
			Assert.Equal("甲1", File.ReadAllText(_works + "/甲/新建文档2.txt"));
			Assert.Equal("甲2", File.ReadAllText(_works + "/甲/新建文档3.txt"));
		}

		[Fact]
		public void OpenFolderShowsTheFolderHoldingTheWork()
		{
			// explorer is the stand-in under stubs/explorer; xdg-open writes down the folder it is given.
			String fake = _dir + "bin/";
			Directory.CreateDirectory(fake);
			File.WriteAllText(fake + "xdg-open", "#!/bin/sh\nprintf '%s' \"$1\" > \"" + _dir + "opened\"\n");
			using (System.Diagnostics.Process chmod = System.Diagnostics.Process.Start("chmod", "+x " + fake + "xdg-open"))
				chmod.WaitForExit();
			String stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/explorer"));
			String path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", stubs + ":" + fake + ":" + path);
			try {
				WriteBook write = Start();
				NewWork(write, "一本 书", _works);
				Press(write, "btnNewDoc");
				Press(write, "buttonItem8");   // 章节 > 打开所在文件夹
				for (int i = 0; i < 100 && !File.Exists(_dir + "opened"); i++)
					Thread.Sleep(100);
				Assert.Equal(_works, File.ReadAllText(_dir + "opened"));
			} finally {
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		/// <summary>A start of the program's writing tab: WriteBook reads the works list when it is made.</summary>
		private WriteBook Start()
		{
			Form window = new Form { Size = new System.Drawing.Size(900, 500) };
			WriteBook write = new WriteBook { Dock = DockStyle.Fill };
			window.Controls.Add(write);
			window.Show();
			Application.DoEvents();
			_windows.Add(window);
			return write;
		}

		/// <summary>新建作品·分类: the new-work window comes up; the name is typed, the folder chosen in the folder
		/// dialog (unless the window starts with it, the folder used last), and 保存 pressed.</summary>
		private static void NewWork(WriteBook write, String name, String folder)
		{
			Ui.Answering(() => Press(write, "btnNewBook"), form => {
				if (!(form is FrmNewBook)) {
					Get<Button>(Dialog<FolderBrowserDialog>(form), "okButton").PerformClick();
					return true;
				}
				Get<TextBox>(form, "txtBookName").Text = name;
				// Done from the window's own loop, so that the timer answering it also answers the folder dialog.
				form.BeginInvoke((MethodInvoker)delegate {
					if (Get<TextBox>(form, "txtLocalPath").Text != folder) {
						Get<FolderBrowserDialog>(form, "fbDialog").SelectedPath = folder;
						Ui.Call(form, "txtLocalPath_ButtonCustomClick", form, EventArgs.Empty);
					}
					Get<Button>(form, "btnSave").PerformClick();
				});
				return true;
			});
		}

		/// <summary>打开: the files are picked in the open-file dialog.</summary>
		private static void Import(WriteBook write, params String[] files)
		{
			Ui.Answering(() => Press(write, "buttonItem11"), form => {
				Ui.ChooseFiles(form, files);
				return true;
			});
		}

		/// <summary>Starts editing the selected node's name through a menu item, types the name and presses Enter.</summary>
		private static void Rename(WriteBook write, String button, String name)
		{
			Press(write, button);
			TextBox editor = Tree(write).Controls.OfType<TextBox>().Single();
			editor.Text = name;
			typeof(Control).GetMethod("OnKeyDown", Private).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
		}

		private static T Dialog<T>(Form form) where T : CommonDialog
		{
			return (T)typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", Private).GetValue(form);
		}

		/// <summary>Presses one of WriteBook's tool bar buttons or menu items: its command runs with it as the source.</summary>
		private static void Press(WriteBook write, String button)
		{
			ButtonItem item = Get<ButtonItem>(write, button);
			item.Command.Execute(item);
		}

		/// <summary>A left click on a node of the works tree.</summary>
		private static void Click(WriteBook write, Node node)
		{
			Tree(write).SelectNode(node, eTreeAction.Code);
			typeof(AdvTree).GetMethod("RaiseNodeMouse", Private).Invoke(Tree(write), new object[] { node, MouseButtons.Left, false });
		}

		/// <summary>Types at the end of the selected tab's editor.</summary>
		private static void Type(WriteBook write, String text)
		{
			RichTextBox editor = Editor(write);
			editor.Select(editor.TextLength, 0);
			editor.SelectedText = text;
		}

		private static RichTextBox Editor(WriteBook write)
		{
			return (RichTextBox)Tabs(write).SelectedTab.AttachedControl.Controls[0];
		}

		private static String[] TabTitles(WriteBook write)
		{
			return Tabs(write).Tabs.Cast<BaseItem>().Select(tab => tab.Text).ToArray();
		}

		private static SuperTabControl Tabs(WriteBook write)
		{
			return Get<SuperTabControl>(write, "tabMain");
		}

		private static AdvTree Tree(WriteBook write)
		{
			return Get<AdvTree>(write, "treeMyBook");
		}

		/// <summary>The chapter names in the work's Chapters.chs, as a new start reads them.</summary>
		private static String[] Chapters(String work)
		{
			Book book = EntityConst.LoadBooksFromFile(UiObserver.ApplicationConfigureMyBooksFileName).Single(b => b.BookName == work);
			return book.Chapters.Select(chapter => chapter.ChapterName).ToArray();
		}

		private static ApplicationConfigure Configured()
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<ApplicationConfigure>(File.ReadAllText(UiObserver.ApplicationConfigureFileName));
		}

		/// <summary>A private field, also one declared by a base class (the dialogs' own controls).</summary>
		private static T Get<T>(object owner, String field)
		{
			Type type = owner.GetType();
			while (type.GetField(field, Private) == null)
				type = type.BaseType;
			return (T)type.GetField(field, Private).GetValue(owner);
		}
	}
}
