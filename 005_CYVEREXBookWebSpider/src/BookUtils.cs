/*
 * Extension methods fill a scraped Book's fields, either from HtmlAgilityPack nodes or from raw
 * strings. Most node overloads read the node's InnerText and then assign it or pass it to the
 * matching string overload. Some of them supply a fallback value when the node is null, while
 * others leave the field as it is. The status, introduction, keyword and category setters
 * normalise the text, cap its length or map labels through Categorys. SetDefault copies site data
 * from book.Web, so Web must be assigned before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public static class BookUtils
    {
        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="book"></param>
        /// <param name="nNode"></param>
        public static void SetStatus(this Book book, HtmlNode nNode)
        {
            // A missing status node gives status 1 with the label "连载".
            if (nNode != null)
            {
                var nNodeValue = nNode.InnerText;
                book.SetStatus(nNodeValue);
            }
            else { book.Status = 1; book.BookStatus = "连载"; }
        }

        public static void SetStatus(this Book book, string value)
        {
            var chnnodevalue = MatchTextUtils.Chn(value);

            // The checks run in order and each later match overwrites the earlier one. "更新完" first
            // gets 2 from 完 and then ends at 1 from 更新. "停更新" gets 1 from 更新 and then ends at 4
            // from 停.
            int status = 1;
            //设置状态

            if (value.Contains("本") || value.Contains("完") || value.Contains("全") || value.Contains("版") || value.Contains("选载")) status = 2;
            if (value.Contains("连载") || value.Contains("更新")) status = 1;
            if (value.Contains("精彩")) status = 1;
            if (value.Contains("停")) status = 4;
            // 新 gives 5 only when 更新 is absent, so "新书" gives 5 while "更新中" keeps 1.
            if (value.Contains("新") && !value.Contains("更新")) status = 5;

            // The raw label is stored unchanged next to the derived code.
            book.BookStatus = value;
            book.Status = status;
        }

        /// <summary>
        /// 设置更新时间
        /// </summary>
        /// <param name="book"></param>
        /// <param name="uDate"></param>
        public static void SetLastUpdateDate(this Book book, HtmlNode uDate)
        {
            // A null node leaves both LastUpdate and LastUpdateDate untouched.
            if (uDate != null)
            {
                var uDateValue = uDate.InnerText.Trim();
                book.LastUpdate = uDateValue;
                try
                {
                    // LastUpdateDate is set only when IsDateTime accepts the text; a parse
                    // exception is swallowed and the previous date is kept.
                    if (book.LastUpdate.IsDateTime()) book.LastUpdateDate = DateTime.Parse(book.LastUpdate);
                }
                catch { }

            }
        }
        /// <summary>
        /// 设置更新时间
        /// </summary>
        /// <param name="book"></param>
        /// <param name="value"></param>
        public static void SetLastUpdateDate(this Book book, string value)
        {
            // Unlike the node overload, the value is stored without trimming.
            book.LastUpdate = value;
            try
            {
                if (book.LastUpdate.IsDateTime()) book.LastUpdateDate = DateTime.Parse(book.LastUpdate);
            }
            catch { }
        }
        /// <summary>
        /// 设置出版社
        /// </summary>
        /// <param name="book"></param>
        /// <param name="aHref"></param>
        public static void SetPress(this Book book, HtmlNode aHref)
        {
            if (aHref != null) book.Press = aHref.InnerText;
        }

        /// <summary>
        /// 设置点击量
        /// </summary>
        /// <param name="book"></param>
        /// <param name="aHref"></param>
        public static void SetClickCount(this Book book, HtmlNode aHref)
        {
            // long.Parse throws if GetNumber's result is not an integer, and that exception
            // reaches the caller. A null node leaves the count unchanged, as in the two setters
            // below.
            if (aHref != null) book.ClickCount = long.Parse(aHref.InnerText.GetNumber());
        }
        /// <summary>
        /// 设置收藏量
        /// </summary>
        /// <param name="book"></param>
        /// <param name="aHref"></param>
        public static void SetCollectionCount(this Book book, HtmlNode aHref)
        {
            if (aHref != null) book.CollectionCount = long.Parse(aHref.InnerText.GetNumber());
        }

        /// <summary>
        /// 设置字数
        /// </summary>
        /// <param name="book"></param>
        /// <param name="aHref"></param>
        public static void SetWordCount(this Book book, HtmlNode aHref)
        {
            if (aHref != null) book.WordCount = long.Parse(aHref.InnerText.GetNumber());
        }



        /// <summary>
        /// set author name
        /// </summary>
        /// <param name="book"></param>
        /// <param name="aHref"></param>
        public static void SetAuthorName(this Book book, HtmlNode aHref)
        {
            // When no author node exists, the author becomes "未知".
            if (aHref != null) book.AuthorName = aHref.InnerText.Trim();
            else book.AuthorName = "未知";
        }

        /// <summary>
        ///set create date
        /// </summary>
        /// <param name="book"></param>
        /// <param name="aHref"></param>
        public static void SetCreateDate(this Book book, HtmlNode aHref)
        {
            if (aHref != null)
            {
                // Line breaks and spaces are removed before trimming, so the date is stored as one
                // compact string.
                var createdatevalue = StringUtils.DeleteSpaces(StringUtils.DeleteAllLine(aHref.InnerText));
                book.CreateDate = createdatevalue.Trim();
            }
        }

        /// <summary>
        /// set introduction
        /// </summary>
        /// <param name="book"></param>
        /// <param name="value"></param>
        public static void SetIntroduction(this Book book, string value)
        {
            // Text is kept only when ChnCount finds at least one character; otherwise the
            // placeholder "暂无简介" is stored.
            if (MatchTextUtils.ChnCount(value) > 0)
            {
                var str = value;
                str = value.Replace("'", " ");
                str = str.ReplaceHtmlSpeicalCodeAndBrP().DeleteAllLine().DeleteAllSpace().Trim();
                // The two-space prefix is added after the cleanup chain and counts toward the
                // length checked below.
                str = "  " + str;
                book.Introduction = str;

                // At 2000 or more characters the text keeps its first 1995 characters plus "...".
                // For example, a 2400-character result becomes 1998 characters.
                if (book.Introduction.Length >= 2000) book.Introduction = book.Introduction.Substring(0, 1995) + "...";

            }
            else book.Introduction = "暂无简介";

        }

        public static void SetIntroduction(this Book book, HtmlNode nod)
        {
            if (nod != null)
            {
                book.SetIntroduction(nod.InnerText);
            }
            else book.Introduction = "暂无简介";
        }

        /// <summary>
        /// set keywords
        /// </summary>
        /// <param name="book"></param>
        /// <param name="nod"></param>
        public static void SetKeyWord(this Book book, HtmlNode nod)
        {
            if (nod != null)
            {
                // The text of each descendant link becomes one keyword.
                var keywordnods = nod.SelectNodes(".//a");
                if (keywordnods != null && keywordnods.Count > 0)
                {
                    for (int i = 0; i < keywordnods.Count; i++)
                    {
                        // Keywords are appended to any KeyWord already on the book, so a second
                        // call extends the earlier list.
                        book.KeyWord += keywordnods[i].InnerText + ",";
                    }
                    // Drops the trailing comma, so "a,b," becomes "a,b".
                    if (book.KeyWord.Length > 0) book.KeyWord = book.KeyWord.Substring(0, book.KeyWord.Length - 1);
                }
                book.KeyWord = book.KeyWord.DeleteAllLine().DeleteAllSpace();
                // Once the length reaches 1000, the value is cut to its first 999 characters.
                if (book.KeyWord.Length >= 1000) book.KeyWord = book.KeyWord.Substring(0, 999);



            }
        }
        /// <summary>
        ///set defaukt value
        /// </summary>
        /// <param name="book"></param>
        /// <param name="url"></param>
        public static void SetDefault(this Book book, string url)
        {
            // The source fields keep the scraping site's id and name, while WebId is fixed at 1
            // and both URL fields receive the same url.
            book.WebSourceId = book.Web.WebId;
            book.WebSourceName = book.Web.ChnName;
            book.WebId = 1;
            book.WebName = book.Web.ChnName;
            book.Score = 50.5f;
            book.LocalHostPath = book.Web.WebWorkDirectory;
            book.BookSourceUrl = url;
            book.BookUrl = url;
        }


        public static void SetCategory(this Book book, string tName, int kind)
        {
            // Blank or whitespace-only names fall through to SetNoCategory.
            if (tName.Trim().Length > 0)
            {
                Category cate = Categorys.GetBookCategory(tName,kind);
                // When the lookup returns a category named "未知", the name is reduced by
                // GetInfactCategoryName, which skips segments containing "小说". It is then looked
                // up again, and the second result is used whatever it is.
                if (cate.Name == "未知")
                {
                    string _tName = GetInfactCategoryName( tName,"小说");
                    cate =  Categorys.GetBookCategory(_tName,kind);
                }

                // Kind follows the matched category's Type, which may differ from the kind passed
                // in for the lookup.
                if (cate.Type != book.Kind) book.Kind = cate.Type;

                // Category fields come from the match's Parent and type fields from the match
                // itself. The raw source text is kept in BookSourceTypeName.
                book.CategoryName = cate.Parent.Name;
                book.CategoryId = cate.Parent.CategoryId;
                book.BookTypeName = cate.Name;
                book.BookTypeId = cate.CategoryId;
                book.BookSourceTypeName = tName;
            }
            else
            {
                SetNoCategory(book);
            }
        }

        public static void SetCategory(this Book book, HtmlNode nod, int kind)
        {
            if (nod != null)
            {
                var categorystr = nod.InnerText;

                book.SetCategory(categorystr, kind);
            }
            else { SetNoCategory(book); }
        }

        private static string GetInfactCategoryName(string tName, string noKeyWord)
        {
            var _tName = tName.Replace("�", "_");
            List<ChnStringCount> chns = new List<ChnStringCount>();
            var categors = _tName.Split('_');
            for (int i = 0; i < categors.Length; i++)
            {
                if (categors[i].Length > 0)
                {
                    ChnStringCount css = new ChnStringCount();
                    css.Value = categors[i];
                    css.ChnCount = MatchTextUtils.ChnCount(categors[i]);
                    if (css.Value.Contains(noKeyWord)) css.isContain = true;
                    chns.Add(css);
                }
            }
            // A name made only of separators returns its first character. The caller has already
            // ensured tName is not blank, so Substring(0, 1) has a character to take.
            if (chns.Count == 0) return tName.Substring(0, 1);

            chns.OrderBy(a => a.ChnCount).ToList();

            // Returns the first segment, in split order, that lacks noKeyWord; if every segment
            // contains it, the first segment is returned. For example, "玄幻_小说" gives "玄幻", and
            // "都市小说" gives "都市小说".
            for (int i = 0; i < chns.Count; i++)
            {
                if (!chns[i].isContain)
                    return chns[i].Value;
            }
            return chns[0].Value;
        }

        public static void SetNoCategory(Book book)
        {
            // Uses the UnKnowCategory entry and clears the source type name; Kind is not changed.
            var cate = Categorys.UnKnowCategory;
            book.CategoryName = cate.Parent.Name;
            book.CategoryId = cate.Parent.CategoryId;
            book.BookTypeName = cate.Name;
            book.BookTypeId = cate.CategoryId;
            book.BookSourceTypeName = "";
        }

    }
}
