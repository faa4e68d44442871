/*
 * Builds a short run of numbered page entries for display, starting up to three pages before the
 * given page and never below page one.
 */
using System.Collections.Generic;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 网页页码
    /// </summary>
    public class Pager
    {
        public string Url = "";
        public string Caption = "";
        public int PageNumber;

        /// <summary>
        /// 分割页码传递对象
        /// </summary>
        /// <param name="pageStart">表示开始页码</param>
        /// <param name="pageCount">表示显示几个</param>
        /// <returns></returns>
        public static List<Pager> SplitPager(int pageStart, int pageCount)
        {
            List<Pager> ps = new List<Pager>();
            //优先从3个开始
            int p = pageStart - 3;
            if (p <= 0) p = 1;

            // The loop yields exactly pageCount entries, p through p+pageCount-1, with Url left
            // empty; pageStart 10 and count 5 gives 7 to 11, pageStart 2 gives 1 to 5, and a count
            // of zero or less gives an empty list.
            for (int i = p; i <= (p + (pageCount - 1)); i++)
            {
                Pager pp = new Pager();
                pp.Caption = "【" + i.ToString() + "】";
                pp.PageNumber = i;
                ps.Add(pp);
            }
            return ps;
        }

    }
}
