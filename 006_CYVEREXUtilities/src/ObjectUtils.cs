using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 对象序列化和保存
    /// </summary>
    public static class ObjectUtils
    {
        /// <summary>
        /// 将对象转换为JSON字符串
        /// </summary>
        /// <param name="o">对象</param>
        /// <returns>JSON字符串</returns>
        public static string ToJason(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>
        /// 将对象以JSON格式保存到文件，文件夹不存在时先创建
        /// </summary>
        /// <param name="o">对象</param>
        /// <param name="fileName">文件名，可包含完整路径</param>
        /// <returns>保存成功返回true，否则返回false</returns>
        public static bool Save(object o, string fileName)
        {
            try
            {
                string json = ToJason(o);
                // The paths are built with "\" as well as "/", so the folder part ends at the last
                // of either.
                int index = fileName.LastIndexOfAny(new char[] { '\\', '/' });
                if (index > 0)
                    Directory.CreateDirectory(fileName.Substring(0, index + 1));
                // Every reader loads these files with Encoding.Default, so they are written with it.
                File.WriteAllText(fileName, json, Encoding.Default);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
