/*
 * Supplies the configuration folder path, creating that folder on first use, and builds the work
 * folder path for a site.
 */
using System;
using CYVEREX.Utilities;
using Newtonsoft.Json;
using System.IO;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 系统配置文件
    /// </summary>
    public static class SysConfigure
    {
        private static string _bookDirectory = "";

        public static string BookDirectory
        {
            get
            {
                // The default path is computed and the folder is created only once. A value
                // assigned through the setter is returned as given, and no folder is created for
                // it.
                if (_bookDirectory.Length <= 0)
                {
                    _bookDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Configure\";
                    Directory.CreateDirectory(_bookDirectory);
                }
                return SysConfigure._bookDirectory;
            }
            set { SysConfigure._bookDirectory = value; }
        }

        /// <summary>
        /// 得到web框架工作的目录
        /// </summary>
        /// <param name="web"></param>
        /// <returns></returns>
        public static string GetWebDirectory(Web web)
        {
            // WebWorkDirectory must end with a separator; the returned path also ends with one.
            string path = web.WebWorkDirectory + web.WebName.ToLower() + @"\";
            return path;
        }
    }

}
