/*
 * Holds the source-site fields shared by books and chapters: the Web object itself, its number and
 * name, and a position in a list. WebId and WebName are stored apart from Web and nothing here
 * keeps them in step, so setting Web leaves the other two unchanged.
 */
using System;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 书和章节的基类：所属网站
    /// </summary>
    [Serializable]
    public class BaseEntity
    {
        private Web _web;
        /// <summary>
        /// 来源网站，随书保存，重启后靠它找回解析类
        /// </summary>
        public Web Web
        {
            get { return _web; }
            set { _web = value; }
        }

        private int _webId;
        /// <summary>
        /// 网站编号
        /// </summary>
        public int WebId
        {
            get { return _webId; }
            set { _webId = value; }
        }

        private string _webName = "";
        /// <summary>
        /// 网站名称
        /// </summary>
        public string WebName
        {
            get { return _webName; }
            set { _webName = value; }
        }

        private int _index;
        /// <summary>
        /// 在所在列表中的位置
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
    }
}
