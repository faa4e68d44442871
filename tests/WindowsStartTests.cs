using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CYVEREX.Book.Entity.MyWeb;
using CYVEREX.Book.Windows;
using CYVEREX.Book.Windows.Configure;
using DevComponents.DotNetBar;
using Xunit;

namespace YFBook.Tests
{
	public class WindowsStartTests
	{
		[Fact]
		public void MainWindowStartsWithItsTabsAndSiteListOnAnEmptyFolderAndAgainOnItsOwnFiles()
		{
			// The program keeps its files beside the exe (AppDomain BaseDirectory), so each start runs in
			// an AppDomain of its own whose base is a new program folder holding copies of bin/.
			String dir = Path.Combine(Path.GetTempPath(), "yfstart" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(dir);
			foreach (String file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)) {
				String extension = Path.GetExtension(file);
				if (extension == ".dll" || extension == ".exe" || extension == ".so" || extension == ".config")
					File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
			}
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();

			for (int start = 1; start <= 2; start++) {
				AppDomain domain = AppDomain.CreateDomain("YFBook" + start, null, new AppDomainSetup { ApplicationBase = dir });
				try {
					StartProbe probe = (StartProbe)domain.CreateInstanceAndUnwrap(typeof(StartProbe).Assembly.FullName, typeof(StartProbe).FullName);
					int webs, shownWebs;
					String[] tabs = probe.Start(port, out webs, out shownWebs);

					Assert.Equal(new[] { "我的书架", "正在阅读", "一凡书库", "排行大全", "书库大全", "找小说", "配置中心", "写作助手" }, tabs);
					Assert.True(webs > 0, "UiObserver.Webs holds no site after start " + start);
					Assert.True(shownWebs > 0, "the site configuration shows no site after start " + start);
				} finally {
					AppDomain.Unload(domain);
				}
				Assert.StartsWith("VersionNum=", File.ReadAllText(dir + "Version.ini"));
				Assert.True(File.Exists(Path.Combine(dir, "Configure", "Configure.cfg")), "no Configure.cfg after start " + start);
				Assert.True(File.Exists(Path.Combine(dir, "Configure", "WebCollection.sws")), "no WebCollection.sws after start " + start);
			}
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}

	/// <summary>
	/// Runs inside the program folder's AppDomain: shows FrmMain as Main does (its Load does the start-up work)
	/// and reports the tab titles, the number of sites in UiObserver.Webs and the rows of the site configuration.
	/// </summary>
	public class StartProbe : MarshalByRefObject
	{
		public String[] Start(int port, out int webs, out int shownWebs)
		{
			// The program's own service addresses go to a closed port on 127.0.0.1, so nothing leaves the machine.
			foreach (FieldInfo field in typeof(MyWebConst).GetFields(BindingFlags.Public | BindingFlags.Static)) {
				String url = field.GetValue(null) as String;
				if (field.FieldType == typeof(String) && url != null && url.StartsWith("http://"))
					field.SetValue(null, "http://127.0.0.1:" + port + url.Substring(url.IndexOf('/', 7)));
			}
			FrmMain main = new FrmMain();
			main.Show();
			for (int i = 0; i < 20; i++)
				Application.DoEvents();

			List<String> tabs = new List<String>();
			SuperTabControl tabMain = (SuperTabControl)typeof(FrmMain).GetField("tabMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
			foreach (BaseItem tab in tabMain.Tabs)
				tabs.Add(tab.Text);
			webs = UiObserver.Webs == null ? 0 : UiObserver.Webs.Count;
			WebConfigure webConfigure = Find<WebConfigure>(main);
			DevComponents.AdvTree.AdvTree treeWebs = (DevComponents.AdvTree.AdvTree)typeof(WebConfigure).GetField("treeWebs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(webConfigure);
			shownWebs = treeWebs.Nodes.Count;
			// Disposed, not closed: closing the main window ends the process.
			main.Dispose();
			return tabs.ToArray();
		}

		private static T Find<T>(Control parent) where T : Control
		{
			foreach (Control control in parent.Controls) {
				T found = control as T ?? Find<T>(control);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
