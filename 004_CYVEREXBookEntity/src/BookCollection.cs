/*
 * Orders a list of books newest first, by LastUpdateDate and then by CreateDate parsed from text.
 * MaxBookId finds the largest BookId with one linear scan, and Save hands the whole list to
 * ObjectUtils.Save.
 */
using System;
using System.Collections.Generic;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 书籍集合
    /// </summary>
    [Serializable]
    public class BookCollection : List<Book>
    {
        /// <summary>
        /// 最大的本地书编号，集合为空时返回 0
        /// </summary>
        public int MaxBookId()
        {
            // Because the scan starts at 0, a list whose ids are all zero or negative also gives
            // 0.
            int max = 0;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].BookId > max)
                    max = this[i].BookId;
            }
            return max;
        }

        /// <summary>
        /// 优先按照最后一次修改时间来排序（新的在前），其次按照创建时间排序
        /// </summary>
        public void SortByLastUpdateTime()
        {
            this.Sort(CompareBookByLastUpdateTime);
        }

        private static int CompareBookByLastUpdateTime(Book x, Book y)
        {
            // Comparing y to x sorts in descending order: if x was updated later than y, the
            // result is negative and x comes first.
            int retVal = y.LastUpdateDate.CompareTo(x.LastUpdateDate);
            if (retVal != 0)
                return retVal;
            // Runs only when the update dates are equal.
            return GetCreateDate(y).CompareTo(GetCreateDate(x));
        }

        /// <summary>
        /// CreateDate is text; text that is not a date sorts as the oldest.
        /// </summary>
        private static DateTime GetCreateDate(Book book)
        {
            DateTime date;
            if (book.CreateDate != null && DateTime.TryParse(book.CreateDate, out date))
                return date;
            return DateTime.MinValue;
        }

        /// <summary>
        /// 保存到文件，由 EntityConst.LoadBooksFromFile 读回
        /// </summary>
        public bool Save(string fileName)
        {
            return CYVEREX.Utilities.ObjectUtils.Save(this, fileName);
        }
    }
}
