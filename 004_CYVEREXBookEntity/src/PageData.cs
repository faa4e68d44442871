using System;
using System.Data;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 分页数据实体类
    /// </summary>
    [Serializable]
    public class PageData
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 当前选中页索引
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 当前表开始行位置
        /// </summary>
        public int Begin { get; set; }

        /// <summary>
        /// 当前表结束行位置
        /// </summary>
        public int End { get; set; }

        /// <summary>
        /// 当前表数据源
        /// </summary>
        public DataTable Data { get; set; }
    }
}
