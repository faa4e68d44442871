/*
 * Starts the Windows Forms application. The command-line arguments are stored in a static field
 * for later reading, then the main window runs on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace CYVEREX.Book.Windows
{
    static class Program
    {
        /// <summary>
        /// 命令行参数，双击.yfb文件时第一个参数是书籍文件的路径（FrmMain.ReadYFBook读取）。
        /// </summary>
        public static string[] Arguments = new string[0];

        [STAThread]
        static void Main(string[] args)
        {
            Arguments = args;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
