namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 书的大的分类（Book.Kind）：1 文学，2 男生，3 女生，与 Categorys 相同
    /// </summary>
    public static class BookKind
    {
        /// <summary>
        /// 榕树下：文学
        /// </summary>
        public const int RongShuXia = 1;
    }
}
