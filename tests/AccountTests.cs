using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Windows;
using DevComponents.DotNetBar;
using Microsoft.CSharp;
using Xunit;

namespace YFBook.Tests
{
	/// <summary>
	/// Account, update and the main window: login, register, the update check at start with its hand-off to
	/// YFBookUpdateClient.exe, the tray, the links and the status line, through FrmMain as the program starts it,
	/// against the web stand-in.
	/// </summary>
	public class AccountTests : IClassFixture<WebSiteFixture>
	{
		private readonly WebSiteFixture _site;

		public AccountTests(WebSiteFixture site)
		{
			_site = site;
		}

		/// <summary>Starts FrmMain as Main does and waits for the login it starts (the saved user, or the guest visit).</summary>
		internal static FrmMain StartMain(int port)
		{
			Ui.UseWebSite(port);
			FrmMain main = new FrmMain();
			main.Show();
			WaitLogin(main);
			return main;
		}

		/// <summary>
		/// Waits until the last LoginWorker's Completed has reached FrmMain (a worker that has already ended has queued
		/// it, so a mark queued after it tells).
		/// </summary>
		internal static void WaitLogin(FrmMain main)
		{
			LoginWorker login = Ui.Field<LoginWorker>(main, "_login");
			bool done = false;
			login.Completed += delegate { done = true; };
			if (login.IsDone) {
				Thread.Sleep(100);
				main.BeginInvoke((MethodInvoker)delegate { done = true; });
			}
			if (!Ui.WaitFor(() => done))
				throw new TimeoutException("the login did not end");
		}

		/// <summary>用户名/密码 and 登录 showing, the welcome label hidden: the ribbon as it is before a login.</summary>
		internal static bool LoginItemsShow(FrmMain main)
		{
			return Ui.Field<TextBoxItem>(main, "txtUserName").Visible && Ui.Field<TextBoxItem>(main, "txtPassword").Visible
				&& Ui.Field<ButtonItem>(main, "btnLog").Visible && Ui.Field<ButtonItem>(main, "btnLog").Enabled
				&& Ui.Field<ButtonItem>(main, "btnLogin").Visible && !Ui.Field<LabelItem>(main, "lblUser").Visible;
		}

		[Fact]
		public void LoginWelcomesTheUserSavesItAndTheNextStartLogsInByItself()
		{
			StringWriter log = new StringWriter();
			_site.Server.Log = TextWriter.Synchronized(log);
			using (ProgramDomain program = new ProgramDomain())
			using (ProgramDomain next = new ProgramDomain()) {
				// No saved user: the start visits as the guest, and the login items stay for the user.
				String[] seen = (String[])program.Run(args => {
					FrmMain main = StartMain((int)args[0]);
					bool guest = UiObserver.Configure.User == null && LoginItemsShow(main);
					Ui.Field<TextBoxItem>(main, "txtUserName").Text = "reader";
					Ui.Field<TextBoxItem>(main, "txtPassword").Text = "wrong";
					Ui.Call(main, "btnLog_Click", null, EventArgs.Empty);
					WaitLogin(main);
					bool refused = UiObserver.Configure.User == null && LoginItemsShow(main);
					Ui.Field<TextBoxItem>(main, "txtPassword").Text = "reader123";
					Ui.Call(main, "btnLog_Click", null, EventArgs.Empty);
					WaitLogin(main);
					String[] result = { guest + " " + refused, Ui.Field<LabelItem>(main, "lblUser").Text, Ui.Field<TextBoxItem>(main, "txtUserName").Visible + " " + Ui.Field<ButtonItem>(main, "btnLogin").Visible };
					main.Dispose();
					return result;
				}, _site.Port);
				Assert.Equal(new[] { "True True", "欢迎您,书友", "False False" }, seen);
				Assert.Equal(3, log.ToString().Split('\n').Count(line => line.Contains("/HttpHandle/BookUser/Login.ashx")));

				// The next start logs in by itself with the saved user (its password DES-encoded in Configure.cfg).
				Directory.CreateDirectory(Path.Combine(next.Dir, "Configure"));
				File.Copy(Path.Combine(program.Dir, "Configure", "Configure.cfg"), Path.Combine(next.Dir, "Configure", "Configure.cfg"));
				String welcome = (String)next.Run(args => {
					FrmMain main = StartMain((int)args[0]);
					String result = Ui.Field<TextBoxItem>(main, "txtPassword").Text + " " + Ui.Field<LabelItem>(main, "lblUser").Text + " " + LoginItemsShow(main);
					main.Dispose();
					return result;
				}, _site.Port);
				Assert.Equal("reader123 欢迎您,书友 False", welcome);
			}
		}

		[Fact]
		public void RegisterStoresTheNewUserAndLogsItInButATakenNameIsRefused()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = StartMain((int)args[0]);
					Ui.Call(main, "btnLogin_Click", null, EventArgs.Empty);
					FrmRegister register = Application.OpenForms.OfType<FrmRegister>().Single();
					Label message = Ui.Field<Label>(register, "lblMessage");
					String[] result = new String[3];
					foreach (String name in new[] { "reader", "newreader14" }) {
						Ui.Field<TextBox>(register, "txtLoginName").Text = name;
						Ui.Field<TextBox>(register, "txtPassword").Text = "secret14";
						Ui.Field<TextBox>(register, "txtPasswordAgain").Text = "secret14";
						Ui.Field<TextBox>(register, "txtNickName").Text = "新书友";
						Ui.Call(register, "btnRegister_Click", null, EventArgs.Empty);
						if (!Ui.WaitFor(() => register.IsDisposed || message.Text != "正在注册......"))
							throw new TimeoutException("the registration did not end");
						if (result[0] == null)
							result[0] = message.Text + " " + register.IsDisposed + " " + (UiObserver.Configure.User == null);
					}
					result[1] = register.IsDisposed + " " + Ui.Field<LabelItem>(main, "lblUser").Text + " " + LoginItemsShow(main);
					result[2] = UiObserver.Configure.User.LoginName + " " + CYVEREX.Utilities.EncryptString.DESDecode(UiObserver.Configure.User.Password);
					main.Dispose();
					return result;
				}, _site.Port);
				Assert.Equal("注册失败，请检查网络或更换用户名! False True", seen[0]);
				Assert.Equal("True 欢迎您，新书友 False", seen[1]);
				Assert.Equal("newreader14 secret14", seen[2]);
				Assert.Equal("secret14", _site.Server.Store.FindUser("newreader14").Password);
				Assert.Contains("\"LoginName\":\"newreader14\"", File.ReadAllText(Path.Combine(program.Dir, "Configure", "Configure.cfg")));
			}
		}

		[Fact]
		public void ANewerVersionIsOfferedAtStartAndItsUpdateIsDownloadedInstalledAndStarted()
		{
			double version = _site.Server.Store.Update.VersionNum;
			_site.Server.Store.Update.VersionNum = 2.1;
			try {
				using (ProgramDomain program = new ProgramDomain()) {
					// FrmUpdate shows the offer; 以后再说 closes it.
					String[] offer = (String[])program.Run(args => {
						FrmMain main = StartMain((int)args[0]);
						Form update = Application.OpenForms.OfType<CYVEREX.Book.Windows.FrmUpdate>().Single();
						String[] result = { update.Visible + " " + Ui.Field<LabelX>(update, "lblVersion").Text, Ui.Field<TextBox>(update, "txtDescript").Text.Trim(), null };
						Ui.Call(update, "buttonX2_Click", null, EventArgs.Empty);
						result[2] = update.IsDisposed + " " + File.ReadAllText(UiObserver.VersionIniFile);
						main.Dispose();
						return result;
					}, _site.Port);
					Assert.Equal("True 版本号:2.10", offer[0]);
					Assert.Equal(_site.Server.Store.Update.UpdateDescript, offer[1]);
					Assert.Matches(@"^True VersionNum=2\.0\|UpdateDate=[^|]+\|NewVersion=2\.10$", offer[2]);

					// 立刻更新 downloads into Update/ with progress, starts the updater and ends; the updater installs
					// the files, records the version and starts YFBook again.
					String readMe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Update", "Files", "ReadMe.txt");
					using (Process reader = Launch(program.Dir, "btnUpdate_Click"))
						Assert.True(reader.WaitForExit(60000), "YFBook did not end after downloading the update");
					Assert.Contains("progress " + new FileInfo(readMe).Length + "/" + new FileInfo(readMe).Length, File.ReadAllText(program.Dir + "launcher.out"));
					Assert.True(Ui.WaitFor(() => File.ReadAllText(Path.Combine(program.Dir, "Version.ini")).StartsWith("VersionNum=2.10|"), 30000), "the updater did not install the update");
					Assert.Equal(File.ReadAllText(readMe), File.ReadAllText(Path.Combine(program.Dir, "ReadMe.txt")));
					Assert.Empty(Directory.GetFiles(Path.Combine(program.Dir, "Update")));
					Process restarted = null;
					Assert.True(Ui.WaitFor(() => (restarted = Started(program.Dir + "YFBook.exe")) != null, 20000), "the updater did not start YFBook again");
					restarted.Kill();
				}
			} finally {
				_site.Server.Store.Update.VersionNum = version;
			}
		}

		[Fact]
		public void WindowGoesToTheTrayAndBackOpensLinksAndShowsTimeAndNetwork()
		{
			using (ProgramDomain program = new ProgramDomain()) {
				String[] seen = (String[])program.Run(args => {
					FrmMain main = StartMain((int)args[0]);
					NotifyIcon tray = Ui.Field<NotifyIcon>(main, "notifyIcon1");
					LabelItem status = Ui.Field<LabelItem>(main, "lblStatus");
					String[] result = new String[5];
					String first = status.Text;
					Ui.WaitFor(() => status.Text != first, 3000);
					String network = App.IsConnectInternet ? "" : "---网络未连接,重新加载中";
					result[0] = (status.Text.EndsWith(network) && (DateTime.Now - DateTime.Parse(status.Text.Substring(0, status.Text.Length - network.Length))).TotalSeconds < 5) + " " + (status.Text != first);

					// Minimized, the window leaves for the tray; 显示 in the tray menu brings it back, and so does a left
					// click on the tray icon (a right click opens the menu only).
					WindowManagerHides(main, true);
					result[1] = main.Visible + " " + tray.Visible;
					WindowManagerHides(main, false);
					Ui.Call(main, "menuShow_Click", null, EventArgs.Empty);
					result[2] = main.Visible + " " + tray.Visible;
					WindowManagerHides(main, true);
					WindowManagerHides(main, false);
					Ui.Call(main, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
					result[3] = main.Visible + " " + tray.Visible;
					Ui.Call(main, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
					result[3] += " " + main.Visible + " " + tray.Visible;

					// 网站首页 opens the default browser through xdg-open; without xdg-open 关注微博 opens nothing and the
					// program goes on.
					String path = Environment.GetEnvironmentVariable("PATH");
					String opener = Path.Combine(Path.GetTempPath(), "yfopen" + Guid.NewGuid().ToString("N")) + "/";
					Directory.CreateDirectory(opener);
					File.WriteAllText(opener + "xdg-open", "#!/bin/sh\nprintf '%s' \"$1\" > \"" + opener + "opened\"\n");
					Process.Start("chmod", "+x " + opener + "xdg-open").WaitForExit();
					try {
						Environment.SetEnvironmentVariable("PATH", opener);
						Ui.Call(main, "btnHome_Click", null, EventArgs.Empty);
						Ui.WaitFor(() => File.Exists(opener + "opened"), 5000);
						Environment.SetEnvironmentVariable("PATH", opener + "none");
						Ui.Call(main, "btnWeiBo_Click", null, EventArgs.Empty);
					} finally {
						Environment.SetEnvironmentVariable("PATH", path);
					}
					result[4] = File.ReadAllText(opener + "opened") + " " + main.Visible;
					Directory.Delete(opener, true);
					main.Dispose();
					return result;
				}, _site.Port);
				Assert.Equal(new[] { "True True", "False True", "True False", "False True True False", "http://www.novelreader.example/ True" }, seen);
			}
		}

		[Theory]
		[InlineData("menuExit_Click")]
		[InlineData("Close")]
		public void QuittingFromTheTrayMenuOrClosingTheWindowEndsTheProgram(String action)
		{
			using (ProgramDomain program = new ProgramDomain())
			using (Process reader = Launch(program.Dir, action)) {
				Assert.True(reader.WaitForExit(60000), "YFBook still runs after " + action);
				Assert.Equal(0, reader.ExitCode);
				Assert.Contains("acted", File.ReadAllText(program.Dir + "launcher.out"));
			}
		}

		/// <summary>
		/// Starts YFBook's Main in a process of its own in the program folder (an action that ends the program ends
		/// its process), pointed at the stand-in as Ui.UseWebSite does; once the window (FrmUpdate for
		/// btnUpdate_Click, else FrmMain) shows, the action runs on it. It writes what it did and the download
		/// progress to launcher.out.
		/// </summary>
		private Process Launch(String dir, String action)
		{
			String launcher = Path.Combine(dir, "Launcher.exe");
			CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll" }, launcher) { GenerateExecutable = true }, LauncherSource);
			Assert.False(built.Errors.HasErrors, String.Join("\n", built.Errors.Cast<CompilerError>()));
			ProcessStartInfo info = new ProcessStartInfo("mono", "Launcher.exe " + _site.Port + " " + action) { WorkingDirectory = dir, UseShellExecute = false };
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			return Process.Start(info);
		}

		private const String LauncherSource = @"
using System; using System.IO; using System.Reflection; using System.Windows.Forms;
static class Launcher {
	static String action; static bool acted;
	[STAThread] static void Main(String[] args) {
		String dir = AppDomain.CurrentDomain.BaseDirectory;
		foreach (FieldInfo field in Assembly.LoadFrom(dir + ""CYVEREX.Book.Entity.dll"").GetType(""CYVEREX.Book.Entity.MyWeb.MyWebConst"").GetFields()) {
			String url = field.GetValue(null) as String;
			if (url != null && url.StartsWith(""http://"")) field.SetValue(null, ""http://127.0.0.1:"" + args[0] + ""/"" + url.Substring(7));
		}
		action = args[1];
		Application.Idle += Act;
		Assembly.LoadFrom(dir + ""YFBook.exe"").GetType(""CYVEREX.Book.Windows.Program"").GetMethod(""Main"", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new object[] { new String[0] });
	}
	static void Act(object sender, EventArgs e) {
		foreach (Form form in Application.OpenForms) {
			if (acted || !form.Visible || form.GetType().Name != (action == ""btnUpdate_Click"" ? ""FrmUpdate"" : ""FrmMain"")) continue;
			acted = true;
			File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + ""launcher.out"", ""acted\n"");
			if (action == ""btnUpdate_Click"") {
				object worker = form.GetType().GetField(""_updateWork"", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				EventInfo progress = worker.GetType().GetEvent(""DownloadFileProcess"");
				progress.AddEventHandler(worker, Delegate.CreateDelegate(progress.EventHandlerType, typeof(Launcher).GetMethod(""Progress"", BindingFlags.Static | BindingFlags.NonPublic)));
			}
			if (action == ""Close"") form.Close();
			else form.GetType().GetMethod(action, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
			return;
		}
	}
	static void Progress(String message, int value, int max) { File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + ""launcher.out"", ""progress "" + value + ""/"" + max + ""\n""); }
}";

		[DllImport("libX11.so.6")]
		private static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11.so.6")]
		private static extern IntPtr XInternAtom(IntPtr display, String name, bool onlyIfExists);
		[DllImport("libX11.so.6")]
		private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
		[DllImport("libX11.so.6")]
		private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int count);
		[DllImport("libX11.so.6")]
		private static extern int XCloseDisplay(IntPtr display);

		/// <summary>
		/// Xvfb has no window manager, so this does its part: when the user minimizes the window, the manager marks it
		/// hidden (_NET_WM_STATE_HIDDEN, which Mono's forms read as Minimized); when it is shown again, the mark goes.
		/// </summary>
		internal static void WindowManagerHides(Form form, bool hidden)
		{
			IntPtr display = XOpenDisplay(IntPtr.Zero);
			IntPtr root, frame, children;
			int count;
			XQueryTree(display, form.Handle, out root, out frame, out children, out count);
			IntPtr[] states = hidden ? new[] { XInternAtom(display, "_NET_WM_STATE_HIDDEN", false) } : new IntPtr[0];
			// 4 is the type ATOM, 0 replaces the old value.
			XChangeProperty(display, frame == root ? form.Handle : frame, XInternAtom(display, "_NET_WM_STATE", false), (IntPtr)4, 32, 0, states, states.Length);
			XCloseDisplay(display);
			Ui.WaitFor(() => false, 300);
		}

		/// <summary>The process running this program file (under Mono its name is mono's, so the command line tells).</summary>
		private static Process Started(String program)
		{
			foreach (Process process in Process.GetProcesses()) {
				try {
					if (File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0').Contains(program))
						return process;
				} catch (IOException) {
				} catch (UnauthorizedAccessException) {
				}
			}
			return null;
		}
	}
}
