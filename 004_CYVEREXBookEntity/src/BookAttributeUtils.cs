/*
 * Lists the book attributes that list-page column headings can be matched to, and writes a cell's
 * text into the matching Book property. GetBookPropertys gives the recognisable columns with their
 * comma-separated heading keywords, GetDefaultBookPropertys a fixed three-column set without
 * keywords, and both build entries through NewColumn. SetBookPropertyValue converts the text by
 * the target property's type through reflection, using GetBookCountValue for counts and GetHref to
 * pull a link for name columns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 列表页上书籍属性列的识别与赋值
    /// </summary>
    public static class BookAttributeUtils
    {
        /// <summary>
        /// 可在列表页标题中识别的书籍属性列。每次返回新的列表，调用者可以改写 IsMached 和 Caption。
        /// MachKeyWord 是以逗号分隔的标题文字。
        /// </summary>
        public static List<BookAttribute> GetBookPropertys()
        {
            // Built afresh on each call, so a caller marking columns as matched or renaming
            // captions does not affect other callers.
            List<BookAttribute> list = new List<BookAttribute>();
            list.Add(NewColumn("BookName", "书名", "书名,小说名称,小说名,作品名称,作品,书籍名称"));
            list.Add(NewColumn("AuthorName", "作者", "作者,作者名,作家"));
            list.Add(NewColumn("BookTypeName", "类别", "类别,分类,类型,小说类别,作品分类,作品类别"));
            list.Add(NewColumn("LastChapterName", "最新章节", "最新章节,最新更新,最后章节,章节"));
            list.Add(NewColumn("WordCount", "总字数", "字数,总字数"));
            list.Add(NewColumn("ClickCount", "总点击", "点击,总点击,点击数,总点击数"));
            list.Add(NewColumn("MonthClickCount", "月点击", "月点击,月点击数"));
            list.Add(NewColumn("WeekClickCount", "周点击", "周点击,周点击数"));
            list.Add(NewColumn("RecommentCount", "总推荐数", "推荐,总推荐,推荐数"));
            list.Add(NewColumn("CollectionCount", "总收藏", "收藏,总收藏,收藏数"));
            list.Add(NewColumn("LastUpdate", "更新时间", "更新时间,更新,最后更新,更新日期,时间"));
            list.Add(NewColumn("BookStatus", "状态", "状态,书籍状态,写作进程,进度"));
            list.Add(NewColumn("Introduction", "简介", "简介,内容简介,作品简介"));
            return list;
        }

        /// <summary>
        /// 默认的列表列：小说名称、作者、简介
        /// </summary>
        public static List<BookAttribute> GetDefaultBookPropertys()
        {
            List<BookAttribute> list = new List<BookAttribute>();
            list.Add(NewColumn("BookName", "小说名称", null));
            list.Add(NewColumn("AuthorName", "作者", null));
            list.Add(NewColumn("Introduction", "简介", null));
            return list;
        }

        private static BookAttribute NewColumn(string propertyName, string caption, string machKeyWord)
        {
            BookAttribute column = new BookAttribute();
            column.PropertyName = propertyName;
            column.Caption = caption;
            column.MachKeyWord = machKeyWord;
            // Every new column starts with IsMached false.
            column.IsMached = false;
            return column;
        }

        /// <summary>
        /// 用单元格文字给书的属性赋值，按属性类型转换；数字可带“万”“亿”。
        /// 名称列（BookName、LastChapterName）的链接写入对应的地址属性（BookUrl、LastChapterUrl），
        /// 相对地址按 sourceUrl 补全。
        /// </summary>
        public static void SetBookPropertyValue(Book book, PropertyInfo info, string text, HtmlNode node, string sourceUrl)
        {
            // A null or read-only property is ignored without error.
            if (info == null || !info.CanWrite) return;
            Type type = info.PropertyType;
            // The branch is chosen by the property's type: long and int go through
            // GetBookCountValue, so unreadable text stores 0, while float, DateTime, bool and enum
            // use TryParse and leave the property unchanged when parsing fails.
            if (type == typeof(string))
            {
                info.SetValue(book, text, null);
                if (node != null && info.Name.EndsWith("Name"))
                {
                    // Drops the four-letter "Name" suffix and adds "Url": BookName leads to
                    // BookUrl, LastChapterName to LastChapterUrl; a Name property without a string
                    // Url partner gets no link.
                    PropertyInfo urlInfo = book.GetType().GetProperty(info.Name.Substring(0, info.Name.Length - 4) + "Url");
                    string href = GetHref(node, sourceUrl);
                    // An empty href never overwrites an address already on the book.
                    if (urlInfo != null && urlInfo.PropertyType == typeof(string) && href.Length > 0)
                        urlInfo.SetValue(book, href, null);
                }
            }
            else if (type == typeof(long))
                info.SetValue(book, GetBookCountValue(text), null);
            else if (type == typeof(int))
                info.SetValue(book, (int)GetBookCountValue(text), null);
            else if (type == typeof(float))
            {
                float f;
                // Parsed with the current culture, as is the date below.
                if (float.TryParse(text, out f)) info.SetValue(book, f, null);
            }
            else if (type == typeof(DateTime))
            {
                DateTime d;
                if (DateTime.TryParse(text, out d)) info.SetValue(book, d, null);
            }
            else if (type == typeof(bool))
            {
                bool b;
                if (bool.TryParse(text, out b)) info.SetValue(book, b, null);
            }
            else if (type.IsEnum)
            {
                int n;
                // Numeric text is converted directly, even to a value with no named member;
                // otherwise the text must equal a member name exactly, since IsDefined compares
                // case-sensitively.
                if (int.TryParse(text, out n))
                    info.SetValue(book, Enum.ToObject(type, n), null);
                else if (Enum.IsDefined(type, text))
                    info.SetValue(book, Enum.Parse(type, text), null);
            }
        }

        /// <summary>
        /// 节点自身或其中第一个链接的绝对地址，没有链接时返回 ""
        /// </summary>
        private static string GetHref(HtmlNode node, string sourceUrl)
        {
            // A node that is itself a link is used even when its href is empty; otherwise the
            // first descendant link that has an href is taken.
            HtmlNode a = node.Name.ToLower() == "a" ? node : node.SelectSingleNode(".//a[@href]");
            if (a == null) return "";
            string href = a.GetAttributeValue("href", "");
            Uri baseUri;
            Uri absolute;
            // Relative links are resolved against sourceUrl, so a page at .../list/1.html with
            // href "../book/5.html" gives .../book/5.html; when sourceUrl is not absolute the href
            // is returned as written.
            if (href.Length > 0 && Uri.TryCreate(sourceUrl, UriKind.Absolute, out baseUri)
                && Uri.TryCreate(baseUri, href, out absolute))
                return absolute.ToString();
            return href;
        }

        /// <summary>
        /// 解析字数、点击数等计数，如 "12.3万" 为 123000，"1,234字" 为 1234；没有数字时返回 0
        /// </summary>
        public static long GetBookCountValue(string text)
        {
            if (text == null) return 0;
            // Thousands commas are removed first, so "1,234字" is read as 1234 rather than 1.
            string value = text.Replace(",", "");
            // Only the first number in the text is used, and a minus sign is never part of it.
            Match m = Regex.Match(value, @"[0-9]+(\.[0-9]+)?");
            if (!m.Success) return 0;
            decimal number = decimal.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture);
            // The unit may appear anywhere in the text, not only right after the number, and 亿
            // wins when both are present.
            if (value.Contains("亿"))
                number = number * 100000000;
            else if (value.Contains("万"))
                number = number * 10000;
            // The cast drops any fraction: "1.5万" gives 15000, but "1.23456万" gives 12345; a value
            // beyond the long range throws OverflowException.
            return (long)number;
        }
    }
}
