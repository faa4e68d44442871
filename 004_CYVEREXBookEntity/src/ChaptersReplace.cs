/*
 * Holds one replacement rule as three settable values: a keyword to match, the replacement text,
 * and a ChaptersUrlReplaceType.
 */
namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 替换约束
    /// </summary>
    public class ChaptersReplace
    {
        string _muchKeyWord;
        public string MuchKeyWord
        {
            get { return _muchKeyWord; }
            set { _muchKeyWord = value; }
        }
        string _replaceKeyWord;
        /// <summary>
        /// 替换的字
        /// </summary>
        public string ReplaceKeyWord
        {
            get { return _replaceKeyWord; }
            set { _replaceKeyWord = value; }
        }

        /// <summary>
        /// A new instance starts with NoReplace until ReplaceFrom is set.
        /// </summary>
        ChaptersUrlReplaceType _replaceType = ChaptersUrlReplaceType.NoReplace;
        /// <summary>
        /// 转换方式
        /// </summary>
        public ChaptersUrlReplaceType ReplaceFrom
        {
            get { return _replaceType; }
            set { _replaceType = value; }
        }
    }
}
