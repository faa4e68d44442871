using System.Text;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 编码转换
    /// </summary>
    public static class Encode
    {
        /// <summary>
        /// 将按指定编码读取的字符串转换为系统默认编码的字符串
        /// </summary>
        /// <param name="source">字符串</param>
        /// <param name="from">原编码</param>
        /// <returns>默认编码的字符串</returns>
        public static string ToDefaultCode(string source, Encoding from)
        {
            if (string.IsNullOrEmpty(source)) return "";
            byte[] bytes = Encoding.Convert(from, Encoding.Default, from.GetBytes(source));
            return Encoding.Default.GetString(bytes);
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="source">字符串</param>
        /// <returns>半角字符串</returns>
        public static string QjToBj(string source)
        {
            if (string.IsNullOrEmpty(source)) return "";
            char[] chars = source.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // The full-width space is U+3000; the other full-width forms U+FF01..U+FF5E sit
                // 0xFEE0 above their ASCII characters.
                if (chars[i] == '\u3000')
                    chars[i] = ' ';
                else if (chars[i] >= '\uFF01' && chars[i] <= '\uFF5E')
                    chars[i] = (char)(chars[i] - 0xFEE0);
            }
            return new string(chars);
        }
    }
}
