/*
 * String extension helpers for cleaning scraped text. They remove whitespace, control characters,
 * HTML and brackets, decode numeric entities and hex escapes, convert Chinese numerals, split text
 * and test keywords. Most methods map null to an empty string, an empty array or false instead of
 * throwing. DeleteSpaceEnterTab chains the other delete helpers: line breaks go first, then all
 * kinds of spaces, then tabs. The bracket arrays and the Chinese digit table are shared read-only
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// 左括号(半角和全角)
        /// </summary>
        private static readonly char[] ZuoKuoHao = new char[] { '(', '[', '{', '（', '【', '〔', '［', '｛', '《', '〈', '「', '『' };
        /// <summary>
        /// 右括号(半角和全角)
        /// </summary>
        private static readonly char[] YouKuoHao = new char[] { ')', ']', '}', '）', '】', '〕', '］', '｝', '》', '〉', '」', '』' };
        /// <summary>
        /// 中文数字
        /// </summary>
        private const string ChnDigits = "零〇一二两三四五六七八九久";
        /// <summary>
        /// Parallel to ChnDigits: the character at index i of ChnDigits has the value
        /// ChnDigitValues[i], so both must keep the same length and order.
        /// </summary>
        private static readonly int[] ChnDigitValues = new int[] { 0, 0, 1, 2, 2, 3, 4, 5, 6, 7, 8, 9, 9 };

        /// <summary>
        /// 删除所有回车换行
        /// </summary>
        public static string DeleteAllLine(this string source)
        {
            if (source == null) return "";
            return source.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// 删除半角空格
        /// </summary>
        public static string DeleteSpaces(this string source)
        {
            if (source == null) return "";
            return source.Replace(" ", "");
        }

        /// <summary>
        /// 删除所有空格，包括全角空格、不换行空格和&amp;nbsp;
        /// </summary>
        public static string DeleteAllSpace(this string source)
        {
            if (source == null) return "";
            // Removes the literal text "&nbsp;" as well as the decoded U+00A0 character, so both
            // raw and decoded HTML are covered.
            return DeleteSpaces(source.Replace("&nbsp;", "")).Replace("\u3000", "").Replace("\u00A0", "");
        }

        /// <summary>
        /// 删除空格、回车换行和制表符
        /// </summary>
        public static string DeleteSpaceEnterTab(this string source)
        {
            // Null is handled because DeleteAllLine maps it to an empty string before the other
            // steps run.
            return DeleteAllSpace(DeleteAllLine(source)).Replace("\t", "");
        }

        /// <summary>
        /// 删除控制字符和不可见字符
        /// </summary>
        public static string DeleteBadChar(this string source)
        {
            if (source == null) return "";
            StringBuilder sb = new StringBuilder(source.Length);
            foreach (char c in source)
            {
                // char.IsControl also covers tab, CR and LF, so line breaks are dropped along with
                // the other control characters.
                if (char.IsControl(c)) continue;
                // Zero-width characters, the byte-order mark and the replacement character left
                // by a wrong decoding.
                if ((c >= '\u200B' && c <= '\u200F') || c == '\uFEFF' || c == '\uFFFD') continue;
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 删除HTML标记(脚本、样式和注释连同内容一起删除)
        /// </summary>
        public static string DeleteHtml(this string source)
        {
            if (source == null) return "";
            // Script and style blocks are removed with their contents before the generic tag pass.
            // The lazy .*? with Singleline stops at the first closing tag, even across lines.
            string result = Regex.Replace(source, @"<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            result = Regex.Replace(result, @"<style[^>]*?>.*?</style>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            result = Regex.Replace(result, @"<!--.*?-->", "", RegexOptions.Singleline);
            // The final pass drops everything from each < to the next > and keeps the text between
            // tags.
            result = Regex.Replace(result, @"<[^>]*>", "");
            return result;
        }

        /// <summary>
        /// 删除重复的空行，连续的空行只保留一行，行以\r\n分隔
        /// </summary>
        public static string DeleteRepeatEmptyLine(this string source)
        {
            if (source == null) return "";
            // All line endings become \n first, so CRLF, lone CR and lone LF split alike; the
            // result is rejoined with CRLF.
            string[] lines = source.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
            List<string> result = new List<string>();
            bool lastEmpty = false;
            foreach (string line in lines)
            {
                bool empty = line.Trim().Length == 0;
                if (empty && lastEmpty) continue;
                // A whitespace-only line counts as empty and is written as "". The lines A, "", "
                // ", B come out as A, "", B.
                result.Add(empty ? "" : line);
                lastEmpty = empty;
            }
            return string.Join("\r\n", result.ToArray());
        }

        /// <summary>
        /// 删除尖括号
        /// </summary>
        public static string DeleteJianKuoHao(this string source)
        {
            if (source == null) return "";
            return source.Replace("<", "").Replace(">", "").Replace("〈", "").Replace("〉", "").Replace("＜", "").Replace("＞", "");
        }

        /// <summary>
        /// 解码&amp;#数字;形式的字符实体(十进制和十六进制)
        /// </summary>
        public static string DecodeString(this string source)
        {
            if (source == null) return "";
            // Decimal entities take at most seven digits and hex entities at most six, so the
            // value always fits an int and the range check below decides.
            return Regex.Replace(source, @"&#([xX][0-9a-fA-F]{1,6}|[0-9]{1,7});", delegate (Match m)
            {
                string value = m.Groups[1].Value;
                int code;
                bool ok;
                if (value[0] == 'x' || value[0] == 'X')
                    ok = int.TryParse(value.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code);
                else
                    ok = int.TryParse(value, out code);
                // Code points above U+10FFFF or in the surrogate range D800 to DFFF would make
                // ConvertFromUtf32 throw, so such entities stay as written. &#65; becomes "A".
                if (!ok || code > 0x10FFFF || (code >= 0xD800 && code <= 0xDFFF)) return m.Value;
                return char.ConvertFromUtf32(code);
            });
        }

        /// <summary>
        /// 十六进制转换为文本，如 u4e2d(\u4e2d按\拆分后的一段) 按Unicode得到“中”，
        /// 或 d6d0 按GB2312得到“中”，十六进制之后的其他字符原样保留
        /// </summary>
        /// <param name="hex">十六进制字符串</param>
        /// <param name="encoding">字节的编码</param>
        public static string UnHex(string hex, Encoding encoding)
        {
            if (string.IsNullOrEmpty(hex)) return "";
            string value = hex;
            bool unicodeEscape = false;
            if (value.StartsWith("u") || value.StartsWith("U"))
            {
                value = value.Substring(1);
                unicodeEscape = true;
            }
            else if (value.StartsWith("0x") || value.StartsWith("0X"))
                value = value.Substring(2);
            int length = 0;
            while (length < value.Length && Uri.IsHexDigit(value[length])) length++;
            // A \u escape names exactly one UTF-16 unit of four digits.
            if (unicodeEscape && length > 4) length = 4;
            // An odd digit count drops its last digit so only whole bytes are parsed. For "abc"
            // the length 3 becomes 2. A single digit leaves 0, and the input is returned
            // unchanged.
            length -= length % 2;
            if (length <= 0) return hex;
            byte[] bytes = new byte[length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(value.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // The hex text is written high byte first; little-endian UTF-16 wants each pair swapped.
            if (encoding.CodePage == Encoding.Unicode.CodePage)
            {
                for (int i = 0; i + 1 < bytes.Length; i += 2)
                {
                    byte b = bytes[i];
                    bytes[i] = bytes[i + 1];
                    bytes[i + 1] = b;
                }
            }
            // Digits not consumed are kept after the decoded text, including a dropped odd digit
            // or a fifth digit after a u escape. "u4e2d5" decodes four digits and appends "5".
            return encoding.GetString(bytes) + value.Substring(length);
        }

        /// <summary>
        /// 将脚本中\uXXXX或%uXXXX形式转义的中文还原为文字
        /// </summary>
        public static string ToGB2312(this string source)
        {
            if (source == null) return "";
            return Regex.Replace(source, @"(\\|%)u([0-9a-fA-F]{4})", delegate (Match m)
            {
                // Each escape is exactly four hex digits and becomes one UTF-16 char. A surrogate
                // pair is rebuilt only when both halves appear as adjacent escapes.
                return ((char)int.Parse(m.Groups[2].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToString();
            });
        }

        /// <summary>
        /// 取出文字中第一个数字(阿拉伯数字、全角数字或中文数字)并转换为阿拉伯数字，
        /// 如“第一百二十三章”得到“123”，没有数字时返回空字符串
        /// </summary>
        public static string ToNumFromChnNumber(this string source)
        {
            if (source == null) return "";
            string text = Encode.QjToBj(source);
            // Takes the first run of Arabic digits, listed Chinese numerals and the units 十, 百, 千
            // and 万 from the converted text; any other character ends the run.
            Match match = Regex.Match(text, "[0-9" + ChnDigits + "十百千万]+");
            if (!match.Success) return "";
            string number = match.Value;
            // Without unit characters the numerals are read digit by digit, as in "二〇一二".
            if (number.IndexOfAny(new char[] { '十', '百', '千', '万' }) < 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (char c in number)
                {
                    int d = ChnDigits.IndexOf(c);
                    // With no unit characters in the run, a character outside ChnDigits is an
                    // Arabic digit. "二〇一二" gives 2, 0, 1, 2, that is "2012".
                    sb.Append(d >= 0 ? ChnDigitValues[d] : c - '0');
                }
                return sb.ToString();
            }
            // total holds the completed 万 groups and section the value built from 十, 百 and 千
            // inside the current group. digit is the pending numeral not yet multiplied by a unit.
            long total = 0;
            long section = 0;
            long digit = 0;
            foreach (char c in number)
            {
                int d = ChnDigits.IndexOf(c);
                if (c >= '0' && c <= '9')
                    digit = digit * 10 + (c - '0');
                else if (d >= 0)
                    digit = digit * 10 + ChnDigitValues[d];
                else if (c == '万')
                {
                    // 万 scales everything gathered so far. "三万二千" gives total 30000 and then
                    // section 2000, so the result is 32000.
                    total += (section + digit) * 10000;
                    section = 0;
                    digit = 0;
                }
                else
                {
                    // Any character that reaches here is 十, 百 or 千. "一百二十三" gives section 100,
                    // then 120, with digit 3 left over, so the result is 123.
                    int unit = c == '十' ? 10 : (c == '百' ? 100 : 1000);
                    // "十二" starts with the unit: it means one ten.
                    if (digit == 0) digit = 1;
                    section += digit * unit;
                    digit = 0;
                }
            }
            // The last numeral has no unit and is added as ones: "二十五" ends with section 20 and
            // digit 5.
            return (total + section + digit).ToString();
        }

        /// <summary>
        /// 按长度把文字分成多行，行间插入&lt;br&gt;&lt;/br&gt;
        /// </summary>
        /// <param name="source">文字</param>
        /// <param name="length">每行字数</param>
        /// <param name="maxLines">最多行数，0 表示不限</param>
        public static string ToMulineLineFromLengthBr(string source, int length, int maxLines)
        {
            // Null becomes an empty string; an empty source or a length of zero or less returns
            // the source unchanged.
            if (string.IsNullOrEmpty(source) || length <= 0) return source ?? "";
            StringBuilder sb = new StringBuilder();
            int lines = 0;
            for (int i = 0; i < source.Length; i += length)
            {
                if (maxLines > 0 && lines >= maxLines) break;
                // Separators go only between lines. "abcde" with length 2 gives
                // ab<br></br>cd<br></br>e, and maxLines 2 stops after ab<br></br>cd.
                if (lines > 0) sb.Append("<br></br>");
                sb.Append(source.Substring(i, Math.Min(length, source.Length - i)));
                lines++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 按左括号拆分，如“开始(2)”得到“开始”和“2)”
        /// </summary>
        public static string[] SplitByKuoHao(this string source)
        {
            if (source == null) return new string[] { "" };
            // Split breaks at every listed opening bracket, half-width or full-width, and leaves
            // the closing brackets inside the pieces.
            return source.Split(ZuoKuoHao);
        }

        /// <summary>
        /// 按右括号拆分，如“2)”得到“2”和“”
        /// </summary>
        public static string[] SplitByYouKuoHao(this string source)
        {
            if (source == null) return new string[] { "" };
            return source.Split(YouKuoHao);
        }

        /// <summary>
        /// 按空白字符(含全角空格)拆分，去掉空项
        /// </summary>
        public static string[] SplitBySpace(this string source)
        {
            if (source == null) return new string[0];
            // Tabs, line breaks and half-width, ideographic and no-break spaces all separate
            // items, and runs of them produce no empty items.
            return source.Split(new char[] { ' ', '\u3000', '\u00A0', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 按第一个冒号(半角或全角)拆分“名称：值”，没有冒号时返回原文字一项
        /// </summary>
        public static string[] SplitBySymbol(this string source)
        {
            if (source == null) return new string[0];
            // The count of 2 splits at the first colon only, so "时间：12:30" yields 时间 and 12:30.
            return source.Split(new char[] { ':', '：' }, 2);
        }

        /// <summary>
        /// 是否全是数字(整数)
        /// </summary>
        public static bool IsNumber(this string source)
        {
            if (source == null) return false;
            // The text is trimmed before matching, so " 12 " passes. Only ASCII digits count.
            return Regex.IsMatch(source.Trim(), "^[0-9]+$");
        }

        /// <summary>
        /// 是否是数字，可以带小数点，如版本号“2.0”
        /// </summary>
        public static bool IsAllNumber(this string source)
        {
            if (source == null) return false;
            return Regex.IsMatch(source.Trim(), @"^[0-9]+(\.[0-9]+)?$");
        }

        /// <summary>
        /// 文字(去掉两端空白)是否等于逗号分隔的关键字中的一个
        /// </summary>
        /// <param name="text">文字</param>
        /// <param name="keyWords">逗号分隔的关键字</param>
        public static bool IsMuchEquals(string text, string keyWords)
        {
            if (text == null || keyWords == null) return false;
            // Keywords are split on half-width and full-width commas with empty items dropped.
            // Both sides are trimmed before comparing.
            foreach (string word in keyWords.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (text.Trim() == word.Trim()) return true;
            }
            return false;
        }

        /// <summary>
        /// 文字是否包含逗号分隔的关键字中的一个
        /// </summary>
        /// <param name="text">文字</param>
        /// <param name="keyWords">逗号分隔的关键字</param>
        public static bool IsMachContain(string text, string keyWords)
        {
            if (text == null || keyWords == null) return false;
            foreach (string word in keyWords.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Contains is an ordinal, case-sensitive match. Keywords are not trimmed here, so
                // spaces around a comma are part of the keyword.
                if (text.Contains(word)) return true;
            }
            return false;
        }

        /// <summary>
        /// 文字是否匹配正则表达式(如“a|b|c”)
        /// </summary>
        public static bool IsMachWithRex(string text, string pattern)
        {
            if (text == null || string.IsNullOrEmpty(pattern)) return false;
            return Regex.IsMatch(text, pattern);
        }

        /// <summary>
        /// chars中至少有count个字符出现在text中
        /// </summary>
        public static bool MuchCharCount(string text, string chars, int count)
        {
            if (text == null || chars == null) return false;
            int found = 0;
            foreach (char c in chars)
            {
                // Repeated characters in chars are counted each time, so chars "aa" reaches 2 from
                // one "a" in text. An empty chars returns false even when count is 0, because the
                // loop never runs.
                if (text.IndexOf(c) >= 0) found++;
                if (found >= count) return true;
            }
            return false;
        }
    }
}
