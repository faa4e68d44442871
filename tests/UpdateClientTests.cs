/*
 * Runs the update client as a separate mono process inside a fresh temp directory and checks what
 * it leaves on disk. The updater and System.* assemblies are copied next to a fake install. Files
 * are staged under Update, an old b.dll is placed in the root, and a Version.ini line carrying
 * NewVersion is written alongside two Configure collections. After waiting up to a minute for the
 * process to exit, the staged files must have replaced those in the root and Update must be empty.
 * VersionNum must take the NewVersion value, and Configure must be empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace YFBook.Tests
{
	public class UpdateClientTests
	{
		[Fact]
		public void UpdaterMovesUpdateFilesRewritesVersionAndClearsCachedSites()
		{
			String dir = Path.Combine(Path.GetTempPath(), "yfupdate" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "Update"));
			Directory.CreateDirectory(Path.Combine(dir, "Configure"));
			foreach (String file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)) {
				if (Path.GetFileName(file).StartsWith("YFBookUpdateClient.exe") || Path.GetFileName(file).StartsWith("System.")) File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
			}
			File.WriteAllText(Path.Combine(dir, "Update", "a.txt"), "new a");
			File.WriteAllText(Path.Combine(dir, "Update", "b.dll"), "new b");
			File.WriteAllText(Path.Combine(dir, "b.dll"), "old b");
			File.WriteAllText(Path.Combine(dir, "Version.ini"), "VersionNum=2.0|UpdateDate=2026-01-01|NewVersion=2.10");
			File.WriteAllText(Path.Combine(dir, "Configure", "WebCollection.sws"), "[]");
			File.WriteAllText(Path.Combine(dir, "Configure", "BookTypeCollection.bts"), "[]");

			ProcessStartInfo info = new ProcessStartInfo("mono", "YFBookUpdateClient.exe") { WorkingDirectory = dir, UseShellExecute = false };
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(info)) {
				Assert.True(p.WaitForExit(60000), "the updater did not end after installing the update");
			}

			Assert.Equal("new a", File.ReadAllText(Path.Combine(dir, "a.txt")));
			Assert.Equal("new b", File.ReadAllText(Path.Combine(dir, "b.dll")));
			Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Update")));
			Assert.StartsWith("VersionNum=2.10|UpdateDate=", File.ReadAllText(Path.Combine(dir, "Version.ini")));
			Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Configure")));
		}
	}
}
