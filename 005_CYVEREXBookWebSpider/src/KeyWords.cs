namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 所有的关健字
    /// </summary>
    public  static class KeyWords
    {
        /// <summary>
        /// 书籍详情页面上的关键字
        /// </summary>
        public static string BookContentKeyWords = "简介,总点击,分类,总点击数,日点击数,日收藏数,字数,状态,本月点击,本周点击,小说类别,总点击,周点击";
        /// <summary>
        /// 排行页面上的标题关键字
        /// </summary>
        public static string TopPageCaptionKeyWords = @"[\u4e00-\u9fa5]{0,2}点击[\u4e00-\u9fa5]{0,2}|" +
        @"[\u4e00-\u9fa5]{0,2}收藏[\u4e00-\u9fa5]{0,2}[榜数]|" +
            @"[\u4e00-\u9fa5]{0,1}月票[\u4e00-\u9fa5]{0,2}|" +
         @"[\u4e00-\u9fa5]{0,3}评论[\u4e00-\u9fa5]{0,2}[榜数]|" +
         @"[\u4e00-\u9fa5]{0,2}推荐[\u4e00-\u9fa5]{0,2}[榜数]|" +
        @"[\u4e00-\u9fa5]{0,3}红票[\u4e00-\u9fa5]{0,2}[榜数]|" +
        @"[\u4e00-\u9fa5]{0,3}新书榜[\u4e00-\u9fa5]{0,3}|" +
        @"[\u4e00-\u9fa5]{0,1}投票[\u4e00-\u9fa5]{0,2}[榜数]|" +
        @"总字数";
    }
}
