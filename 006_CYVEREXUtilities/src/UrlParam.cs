namespace CYVEREX.Utilities
{
    /// <summary>
    /// 表单参数(搜索表单里的一个字段)
    /// </summary>
    public class UrlParam
    {
        /// <summary>
        /// 参数名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 参数类型: 0 隐藏域, 1 下拉框或文本框, 2 其他输入项
        /// </summary>
        public int Type { get; set; }
    }
}
