using System;
using System.Diagnostics;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 浏览器操作
    /// </summary>
    public static class IE
    {
        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        /// <param name="url">网址</param>
        public static void OpenUrlFromDefaultBorrow(string url)
        {
            try
            {
                // On Linux and macOS the desktop's opener starts the default browser.
                if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
                {
                    ProcessStartInfo info = new ProcessStartInfo("xdg-open", "\"" + url + "\"");
                    info.UseShellExecute = false;
                    Process.Start(info);
                }
                else
                    Process.Start(url);
            }
            catch (Exception)
            {
                // No browser or opener on this machine: the link is simply not opened.
            }
        }
    }
}
