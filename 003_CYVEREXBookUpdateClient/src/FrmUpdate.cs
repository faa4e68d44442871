/*
 * Runs the update as soon as the form loads. It waits, ends any running YFBook processes, and
 * moves each top-level file from the Update folder into the program folder, advancing the progress
 * bar once per file. It then rewrites Version.ini, deletes cached configuration files under
 * Configure, starts YFBook.exe and exits. Without an Update folder nothing is moved and the form
 * stays open. A failure before every file has moved shows the exception message and stops there; a
 * failure after that falls back to version 1.00.
 */
#region Using
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace CYVEREX.Book.UpdateClient
{
	public partial class FrmUpdate : Form
	{
		#region Variables

		/// <summary>
		/// Lives in the application base directory and is rewritten after every successful move of
		/// all files.
		/// </summary>
		private String VersionIniFile = AppDomain.CurrentDomain.BaseDirectory + "Version.ini";

		#endregion

		#region Constructors

		public FrmUpdate()
		{
			InitializeComponent();
		}

		#endregion

		#region Event

		private void FrmUpdate_Load(Object sender, EventArgs e)
		{
			CopyFile();
		}

		private void CopyFile()
		{
			lblMessage.Text = "正在准备更新中，请稍后。。。";
			// Blocks the UI thread for five seconds before any process is killed.
			Thread.Sleep(5000);

			String UpdateDir = AppDomain.CurrentDomain.BaseDirectory + "Update";
			DirectoryInfo UpdateDirInfo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "Update");

			//结束YF主程序进程
			Process[] process = Process.GetProcessesByName("YFBook");
			foreach (Process p in process) {
				// Each process is waited on after Kill so that its files are released before they
				// are deleted or replaced below.
				p.Kill();
				p.WaitForExit();
			}

			lblMessage.Text = "开始更新文件";
			if (UpdateDirInfo.Exists) {
				// The maximum is the file count, and the loop sets Value to 1 through n, so three
				// files give 1, 2, 3 and the bar ends full.
				proFiles.Maximum = UpdateDirInfo.GetFiles().Length;
				int j = 1;
				proFiles.Value = 0;

				String VersionNum = "";
				bool filesMoved = false;
				try {
					foreach (FileInfo fi in UpdateDirInfo.GetFiles()) {
						// A same-named file in the program folder is deleted first because
						// File.Move does not overwrite an existing file.
						if (File.Exists(Application.StartupPath + "\\" + Path.GetFileName(fi.FullName))) File.Delete(Application.StartupPath + "\\" + Path.GetFileName(fi.FullName));
						lblMessage.Text = "正在更新文件" + fi.FullName;
						File.Move(fi.FullName, Application.StartupPath + "\\" + Path.GetFileName(fi.FullName));
						proFiles.Value = j;
						j++;
					}
					filesMoved = true;

					if (File.Exists(VersionIniFile)) {
						String VersionContent = File.ReadAllText(VersionIniFile, Encoding.Default);
						// Takes the text after the first '=' in the third '|'-separated field, so
						// "a|b|VersionNum=1.20" gives "1.20".
						String currVersionNum = VersionContent.Split('|')[2].Split('=')[1];

						VersionNum = "VersionNum=" + currVersionNum + "|UpdateDate=" + DateTime.Now.ToString();
					}
					else {
						VersionNum = "VersionNum=1.00|UpdateDate=" + DateTime.Now.ToString();
					}
				}
				catch (Exception ex) {
					// filesMoved tells a failed move, which aborts the update, apart from a failed
					// version read, which still completes it.
					if (!filesMoved) {
						lblMessage.Text = ex.Message;
						return;
					}
					VersionNum = "VersionNum=1.00|UpdateDate=" + DateTime.Now.ToString();
				}
				lblMessage.Text = "更新完成";
				// This also runs after the catch once all files have moved, so the version file
				// is rewritten even when the version could not be read.
				File.WriteAllText(VersionIniFile, VersionNum);

				//清空以前配置文件
				File.Delete(Application.StartupPath + "\\Configure\\SysUpdateCollection.sws");
				// File.Delete does not throw when the file is absent, so these deletes are fine on
				// a first install.
				File.Delete(Application.StartupPath + "\\Configure\\SysWenXueCollection.sws");
				File.Delete(Application.StartupPath + "\\Configure\\SysZongHeCollection.sws");
				File.Delete(Application.StartupPath + "\\Configure\\LibraryTypeCollection.lts");
				File.Delete(Application.StartupPath + "\\Configure\\BookTypeCollection.bts");
				File.Delete(Application.StartupPath + "\\Configure\\WebCollection.sws");

				//启动新版
				Process MainProg = new Process();
				try {
					MainProg.StartInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
					// Named with its folder: Mono looks for a bare name in the current directory, and only for a file marked executable.
					MainProg.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "YFBook.exe";
					MainProg.StartInfo.UseShellExecute = false;
					MainProg.Start();
					Close();
					Application.Exit();
				}
				catch {
					Close();
					Application.Exit();
				}
			}
		}

		private void FrmUpdate_FormClosing(Object sender, FormClosingEventArgs e)
		{
			MinSized();
		}

		#endregion

		#region Methods

		private void MinSized()
		{
			// The form is hidden only when it is closed while minimized; the notify icon then
			// brings it back.
			if (WindowState == FormWindowState.Minimized) {
				this.Hide();
				notifyIcon1.Visible = true;
			}
		}

		#endregion

		#region Event

		private void notifyIcon1_MouseClick(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				ShowMain();
			}
		}

		#endregion

		#region Methods

		private void ShowMain()
		{
			// Reached from a left click on the tray icon, this shows the form maximized and hides
			// the icon.
			this.Visible = true;
			WindowState = FormWindowState.Maximized;
			notifyIcon1.Visible = false;
		}

		#endregion

		private ProgressBar proFiles;
		private Label lblMessage;
		private NotifyIcon notifyIcon1;
	}
}
