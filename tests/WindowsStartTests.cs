using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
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
			// The program's own service addresses go to a closed port on 127.0.0.1, so nothing leaves the machine.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();

			using (ProgramDomain program = new ProgramDomain()) {
				for (int start = 1; start <= 2; start++) {
					String[] seen = (String[])(start == 1 ? program.Run(Start, port) : program.RunAgain(Start, port));

					Assert.Equal(new[] { "我的书架", "正在阅读", "一凡书库", "排行大全", "书库大全", "找小说", "配置中心", "写作助手" }, seen.Take(8));
					Assert.True(int.Parse(seen[8]) > 0, "UiObserver.Webs holds no site after start " + start);
					Assert.True(int.Parse(seen[9]) > 0, "the site configuration shows no site after start " + start);
					Assert.StartsWith("VersionNum=", File.ReadAllText(program.Dir + "Version.ini"));
					Assert.True(File.Exists(Path.Combine(program.Dir, "Configure", "Configure.cfg")), "no Configure.cfg after start " + start);
					Assert.True(File.Exists(Path.Combine(program.Dir, "Configure", "WebCollection.sws")), "no WebCollection.sws after start " + start);
				}
			}
		}

		/// <summary>
		/// Shows FrmMain as Main does (its Load does the start-up work) and reports the tab titles, the number of sites
		/// in UiObserver.Webs and the rows of the site configuration.
		/// </summary>
		private static object Start(object[] args)
		{
			Ui.UseWebSite((int)args[0]);
			FrmMain main = new FrmMain();
			main.Show();
			for (int i = 0; i < 20; i++)
				Application.DoEvents();

			List<String> seen = new List<String>();
			foreach (BaseItem tab in Ui.Field<SuperTabControl>(main, "tabMain").Tabs)
				seen.Add(tab.Text);
			seen.Add((UiObserver.Webs == null ? 0 : UiObserver.Webs.Count).ToString());
			seen.Add(Ui.Field<DevComponents.AdvTree.AdvTree>(Ui.Find<WebConfigure>(main), "treeWebs").Nodes.Count.ToString());
			// Disposed, not closed: closing the main window ends the process.
			main.Dispose();
			return seen.ToArray();
		}
	}
}
