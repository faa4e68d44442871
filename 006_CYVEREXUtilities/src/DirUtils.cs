/*
 * Directory helpers. One deletes a folder under the user's application-data folder and retries on
 * failure. The other finds files under a directory that have a line containing a given text. Both
 * report the failures they catch through their return values rather than exceptions.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 目录操作
    /// </summary>
    public static class DirUtils
    {
        /// <summary>
        /// 删除路径为appllicationdata的文件
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        public static bool DelSafelyDir(string dirPath)
        {
            // dirPath is taken relative to the ApplicationData special folder and joined to it
            // with a backslash.
            string sendPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + dirPath;
            if (!Directory.Exists(sendPath)) return false;

            bool flag = false;
            //试5次
            int i = 1;
            // Each failed delete waits one second, and after the fifth failure the loop stops and
            // returns whether the folder is gone. After a successful delete the loop runs once
            // more, finds the folder missing and returns true.
            while (true)
            {
                if (Directory.Exists(sendPath))
                {
                    try
                    {
                        Directory.Delete(sendPath, true);
                        flag = true;

                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        i++;
                        if (i > 5)
                        {
                            if (Directory.Exists(sendPath)) flag = false;
                            else flag = true;
                            break;

                        }
                    }
                }
                else { flag = true; break; }
            }

            return flag;

        }

        /// <summary>
        /// 搜索包含关键字的目录下的所有文件,包括子目录
        /// </summary>
        /// <param name="dirPath"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string[] SearchFile(string dirPath, string suffix, string fileName, out int count)
        {
            try
            {
                string par = null;
                // suffix is the search pattern passed to EnumerateFiles. Every line of every
                // matching file is scanned, and Distinct keeps each file only once.
                var query = from file in
                                Directory.EnumerateFiles(dirPath, suffix,
                                SearchOption.AllDirectories)
                            from line in File.ReadLines(file)
                            where line.Contains(fileName)
                            select new { File = file, Line = line };
                foreach (var item in query.Select(q => q.File).Distinct())
                {
                    par += item + "/";
                }
                // When nothing matches, par stays null, which gives an empty array and count 0.
                string[] result = (par ?? string.Empty).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                count = result.Length;
                return result;
            }
            catch (UnauthorizedAccessException e)
            {
                // Access or path-length failures give count -1 and null. Other exceptions reach
                // the caller.
                count = -1;
                return null;
            }
            catch (PathTooLongException e)
            {
                count = -1;
                return null;
            }
        }
    }
}
