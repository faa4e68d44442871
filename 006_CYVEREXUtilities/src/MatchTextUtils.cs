/*
 * Extension methods for pulling Chinese characters, numbers and dates out of scraped text, and for
 * decoding HTML entities. Every method treats null as empty and returns an empty string, zero or
 * false rather than throwing. GetDate and IsDateTime share the two private date patterns. GetDate
 * tries the pattern with a year before the short one. IsDateTime tries DateTime parsing first and
 * falls back to both patterns. ReplaceHtmlSpeicalCodeAndBrP turns break and paragraph tags into
 * CRLF, then hands off to ReplaceHtmlSpeicalCode.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 文字匹配和提取
    /// </summary>
    public static class MatchTextUtils
    {
        /// <summary>
        /// 中文字符(基本汉字)
        /// </summary>
        private const string ChnPattern = "[\u4e00-\u9fa5]";
        /// <summary>
        /// 带年份的日期，可带时间，如 2014-09-05 12:30、2014/9/5、2014年9月5日
        /// </summary>
        private const string DatePattern = @"\d{4}\s*[-/.年]\s*\d{1,2}\s*[-/.月]\s*\d{1,2}日?(\s+\d{1,2}:\d{1,2}(:\d{1,2})?)?";
        /// <summary>
        /// 不带年份的短日期，如 09-05 12:30、19 08:14
        /// </summary>
        private const string ShortDatePattern = @"\d{1,2}[-/\s]\d{1,2}(\s+\d{1,2}:\d{1,2}(:\d{1,2})?|:\d{1,2}(:\d{1,2})?)";

        /// <summary>
        /// 去除text中非中文字符
        /// </summary>
        public static string Chn(this string text)
        {
            if (text == null) return "";
            // Keeps only characters in the basic CJK range U+4E00 to U+9FA5, so Chinese
            // punctuation is removed too.
            return Regex.Replace(text, "[^\u4e00-\u9fa5]", "");
        }

        /// <summary>
        /// 只保留中文、数字和字母
        /// </summary>
        public static string ChnNumWord(this string text)
        {
            if (text == null) return "";
            return Regex.Replace(text, "[^\u4e00-\u9fa50-9a-zA-Z]", "");
        }

        /// <summary>
        /// 中文字符个数
        /// </summary>
        public static int ChnCount(this string text)
        {
            if (text == null) return 0;
            return Regex.Matches(text, ChnPattern).Count;
        }

        /// <summary>
        /// &amp;#形式字符实体的个数
        /// </summary>
        public static int JingAndCount(this string text)
        {
            if (text == null) return 0;
            // Counts every "&#" pair, whether or not a complete entity follows it.
            return Regex.Matches(text, "&#").Count;
        }

        /// <summary>
        /// 文字中的第一个整数，没有时返回0
        /// </summary>
        public static int Num(this string text)
        {
            if (text == null) return 0;
            Match match = Regex.Match(text, "[0-9]+");
            int value;
            // A digit run too long for int fails TryParse and gives 0, the same as text with no
            // digits.
            if (match.Success && int.TryParse(match.Value, out value)) return value;
            return 0;
        }

        /// <summary>
        /// 文字中的第一段数字(千位分隔的逗号去掉)，如“点击：1,234次”得到“1234”，没有时返回空字符串
        /// </summary>
        public static string GetNumber(this string text)
        {
            if (text == null) return "";
            // A single comma is allowed only between digits, so "1,234" matches whole, while
            // "1,,2" stops at "1" and a trailing comma is not taken.
            Match match = Regex.Match(text, "[0-9](,?[0-9])*");
            if (!match.Success) return "";
            return match.Value.Replace(",", "");
        }

        /// <summary>
        /// 文字中的日期，如“更新时间：2014-09-05 12:30”得到“2014-09-05 12:30”，没有时返回空字符串
        /// </summary>
        public static string GetDate(this string text)
        {
            if (text == null) return "";
            Match match = Regex.Match(text, DatePattern);
            // Trying the year form first keeps the short pattern from taking part of a full date:
            // on "2014-09-05 12:30" the short pattern alone would match "09-05 12:30".
            if (!match.Success) match = Regex.Match(text, ShortDatePattern);
            return match.Success ? match.Value.Trim() : "";
        }

        /// <summary>
        /// 是否是日期时间，包括“19 08:14”、“09-05 12:30”这样的短格式
        /// </summary>
        public static bool IsDateTime(this string text)
        {
            if (text == null) return false;
            string value = text.Trim();
            if (value.Length <= 0) return false;
            DateTime date;
            // The current culture is tried first, then zh-CN. The regex forms, anchored to the
            // whole trimmed text, are checked only when both parses fail.
            if (DateTime.TryParse(value, out date)) return true;
            if (DateTime.TryParse(value, new CultureInfo("zh-CN"), DateTimeStyles.None, out date)) return true;
            return Regex.IsMatch(value, "^(" + DatePattern + "|" + ShortDatePattern + ")$");
        }

        /// <summary>
        /// 替换HTML特殊字符(&amp;nbsp; &amp;lt; &amp;gt; &amp;amp; &amp;quot; 等)，&amp;nbsp;替换为空格
        /// </summary>
        public static string ReplaceHtmlSpeicalCode(this string text)
        {
            if (text == null) return "";
            // HtmlDecode turns &nbsp; into U+00A0, which this Replace then changes to a plain
            // space.
            return WebUtility.HtmlDecode(text).Replace('\u00A0', ' ');
        }

        /// <summary>
        /// 替换HTML特殊字符，并把&lt;br&gt;和&lt;p&gt;换成换行
        /// </summary>
        public static string ReplaceHtmlSpeicalCodeAndBrP(this string text)
        {
            if (text == null) return "";
            // Tags are replaced before the entities are decoded, so an escaped "&lt;br&gt;" stays
            // text.
            string value = Regex.Replace(text, @"<br\s*/?>|</br>", "\r\n", RegexOptions.IgnoreCase);
            // Opening <p> tags, with or without attributes, and closing </p> tags each become a
            // line break, so a paragraph gets one break before it and one after.
            value = Regex.Replace(value, @"<p(\s[^>]*)?>|</p>", "\r\n", RegexOptions.IgnoreCase);
            return ReplaceHtmlSpeicalCode(value);
        }
    }
}
