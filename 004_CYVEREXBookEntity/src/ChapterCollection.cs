using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 章节（数据）集合。
    /// </summary>
    [Serializable]
    public class ChapterCollection : List<Chapter>
    {
        /// <summary>
        /// 保存到文件。
        /// </summary>
        /// <param name="fileName">目标文件名。</param>
        /// <returns>保存成功，返回 true，否则返回 false。</returns>
        public bool Save(string fileName)
        {
            // Any failure, in serialization or file writing, is reported as false instead of an
            // exception.
            try
            {
                string jsonString = ToJason();
                //Ensure necessary directory. 确保文件夹存在。
                string[] strArray = fileName.Split(new char[] { '\\' });
                string pathString = "";
                // Everything up to the last backslash is kept, so "a\b\c.json" gives "a\b\";
                // forward slashes are not split.
                for (int i = 0; i < strArray.Length - 1; i++) pathString = pathString + strArray[i] + @"\";
                // A bare file name leaves the path empty, so no folder is created.
                if (pathString.Length > 0) Directory.CreateDirectory(pathString);

                // Encoding.Default is the machine's ANSI code page, so the file must be read back
                // with that same encoding.
                File.WriteAllText(fileName, jsonString, System.Text.Encoding.Default);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 以 Seq 字段（序号）为准，对集合中的元素进行（由小到大的）排序。
        /// </summary>
        public void SortBySeq()
        {
            // List.Sort is unstable, so chapters with equal Seq may change order.
            this.Sort(CompareChapterBySeq);
        }

        /// <summary>
        /// 按 Seq 字段比较两个 Chapter 对象的大小。
        /// </summary>
        /// <param name="x">用于比较的第一个 Chapter 类型对象。</param>
        /// <param name="y">用于比较的第二个 Chapter 类型对象。</param>
        /// <returns>大于 0，表示 x 大于 y。 等于 0，表示 x 等于 y。 小于 0，表示 x 小于 y。</returns>
        private static int CompareChapterBySeq(Chapter x, Chapter y)
        {
            // Null entries sort before every non-null chapter.
            if (x == null)
            {
                if (y == null)
                {
                    return 0;   //都为 null，相等。
                }
                else
                {
                    return -1;  //y 更大。
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;   //x 更大。
                }
                else
                {
                    int retVal = x.Seq.CompareTo(y.Seq);

                    if (retVal != 0)
                    {
                        return retVal;
                    }
                    else
                    {
                        return x.Seq.CompareTo(y.Seq);
                    }
                }
            }
        }

        /// <summary>
        /// 对象序列化为 JSON 字符串。
        /// </summary>
        /// <returns>JSON 字符串</returns>
        public string ToJason()
        {
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return jsonString;
        }
    }
}
