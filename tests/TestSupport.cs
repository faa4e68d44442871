using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Entity.MyWeb;
using CYVEREX.Book.Windows;
using CYVEREX.Stubs.WebSite;
using Newtonsoft.Json;

namespace YFBook.Tests
{
	/// <summary>
	/// A new program folder holding copies of bin/ and an AppDomain based on it: the program keeps its files beside
	/// the exe (AppDomain BaseDirectory) and its state in statics, so each job runs as in a fresh install.
	/// Run takes a lambda that captures nothing (it is serialized into the domain) and serializable arguments.
	/// </summary>
	public sealed class ProgramDomain : IDisposable
	{
		public readonly String Dir;
		private readonly AppDomain domain;

		public ProgramDomain()
		{
			Dir = Path.Combine(Path.GetTempPath(), "yfprog" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Dir);
			foreach (String file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)) {
				String extension = Path.GetExtension(file);
				if (extension == ".dll" || extension == ".exe" || extension == ".so" || extension == ".config" || extension == ".jon")
					File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
			}
			domain = AppDomain.CreateDomain("YFBook" + Guid.NewGuid().ToString("N"), null, new AppDomainSetup { ApplicationBase = Dir });
		}

		public object Run(Func<object[], object> body, params object[] args)
		{
			Runner runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
			return runner.Run(body, args);
		}

		/// <summary>Starts the program folder again, in a new AppDomain on the same files.</summary>
		public object RunAgain(Func<object[], object> body, params object[] args)
		{
			AppDomain again = AppDomain.CreateDomain("YFBookNext" + Guid.NewGuid().ToString("N"), null, new AppDomainSetup { ApplicationBase = Dir });
			try {
				Runner runner = (Runner)again.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
				return runner.Run(body, args);
			} finally {
				AppDomain.Unload(again);
			}
		}

		public void Dispose()
		{
			AppDomain.Unload(domain);
			try { Directory.Delete(Dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}

		public class Runner : MarshalByRefObject
		{
			public object Run(Func<object[], object> body, object[] args)
			{
				return body(args);
			}
		}
	}

	/// <summary>The web stand-in, started once for a test class on a free 127.0.0.1 port.</summary>
	public sealed class WebSiteFixture : IDisposable
	{
		public readonly WebSiteServer Server;

		public WebSiteFixture()
		{
			Server = new WebSiteServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), null, 0);
			Server.Start();
		}

		public int Port { get { return Server.Port; } }

		/// <summary>
		/// The site list as the author's service hands it out (novel-a, then novel-b), fresh each call.
		/// </summary>
		public WebCollection Webs()
		{
			using (WebClient client = new WebClient { Encoding = Encoding.UTF8 }) {
				string json = client.DownloadString(Server.AddressBase(WebSiteServer.PortalHost) + "/HttpHandle/Update/ConfigureFile/WebCollection.sws");
				return JsonConvert.DeserializeObject<WebCollection>(json);
			}
		}

		public void Dispose()
		{
			Server.Stop();
		}
	}

	/// <summary>Holds the stand-in's answers to the requests matching a pattern while shut (the server logs a request before it answers).</summary>
	public class RequestGate : TextWriter
	{
		private readonly ManualResetEvent _open = new ManualResetEvent(true);
		private readonly String _pattern;

		public RequestGate(String pattern)
		{
			_pattern = pattern;
		}

		public override Encoding Encoding { get { return Encoding.UTF8; } }

		/// <summary>While set, a matching request gets no answer: its connection is closed.</summary>
		public bool Refusing;

		public override void WriteLine(String value)
		{
			if (!Regex.IsMatch(value, _pattern))
				return;
			if (Refusing)
				throw new IOException("refused");
			_open.WaitOne(20000);
		}

		public void Shut() { _open.Reset(); }

		public void Open() { _open.Set(); }
	}

	public static class Ui
	{
		/// <summary>Points the program's service addresses (MyWebConst) at the stand-in on this port.</summary>
		public static void UseWebSite(int port)
		{
			foreach (FieldInfo field in typeof(MyWebConst).GetFields(BindingFlags.Public | BindingFlags.Static)) {
				String url = field.GetValue(null) as String;
				if (field.FieldType == typeof(String) && url != null && url.StartsWith("http://"))
					field.SetValue(null, "http://127.0.0.1:" + port + "/" + url.Substring(7));
			}
		}

		/// <summary>Starts FrmMain as Main does and pumps until its start-up work is done.</summary>
		public static FrmMain StartMain(int port)
		{
			Ui.UseWebSite(port);
			FrmMain main = new FrmMain();
			main.Show();
			Ui.WaitFor(() => App.AllWebs != null && App.AllWebs.Count > 0, 10000);
			for (int i = 0; i < 20; i++)
				Application.DoEvents();
			return main;
		}

		/// <summary>Pumps the UI thread until the condition holds; false when the time runs out.</summary>
		public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition()) {
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>
		/// Runs the action; each dialog it opens (a message box or a form shown modally) is handed to answer,
		/// which closes it (answer returns false to leave a form open). Returns the texts of the message boxes.
		/// </summary>
		public static List<String> Answering(Action action, Func<Form, bool> answer)
		{
			List<String> texts = new List<String>();
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					if (before.Contains(form) || !form.Visible || !form.Modal)
						continue;
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
						texts.Add((String)text.GetValue(form));
					if (answer(form))
						before.Add(form);
				}
			};
			timer.Start();
			try {
				action();
			} finally {
				timer.Stop();
				timer.Dispose();
			}
			return texts;
		}

		/// <summary>Answers every dialog with this result.</summary>
		public static List<String> Answering(Action action, DialogResult result)
		{
			return Answering(action, form => { form.DialogResult = result; form.Close(); return true; });
		}

		/// <summary>
		/// Answers an open or save file dialog's form with these files, as its 打开/保存 button does; the dialog's
		/// own folder view is left alone (Mono starts it in the last folder used, which may be gone).
		/// </summary>
		public static void ChooseFiles(Form dialogForm, params String[] files)
		{
			BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
			FileDialog dialog = (FileDialog)typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", field).GetValue(dialogForm);
			typeof(FileDialog).GetField("fileNames", field).SetValue(dialog, files);
			typeof(FileDialog).GetField("disable_form_closed_event", field).SetValue(dialog, true);
			dialogForm.DialogResult = DialogResult.OK;
		}

		public static T Field<T>(object owner, String name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
		}

		public static object Call(object owner, String name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
		}

		public static T Find<T>(Control parent) where T : Control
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
