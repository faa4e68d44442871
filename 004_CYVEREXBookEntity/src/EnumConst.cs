using System;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 站点类型
    /// </summary>
    public enum WebType
    {
        /// <summary>
        /// The numbers follow declaration order from 0, so inserting a member shifts the stored
        /// values of those after it.
        /// </summary>
        ShouFa,//手发
        Zonghe,//综合
        WenXue,//文学
        MianFei,//免费
        OnlyBaidu,//只从百度
        Boy,//男生
        Girl,//女生
        StopUpdate,//停止小说
        StopUpdateDownload,//不在下载
    }


    /// <summary>
    /// 下载状态
    /// </summary>
    [Serializable]
    public enum DownloadType
    {
        /// <summary>
        /// 尚未下载
        /// </summary>
        Online = 0,
        /// <summary>
        /// 已下载
        /// </summary>
        [Book(Caption="已下载")]
        Txt = 1,
        /// <summary>
        /// 图象
        /// </summary>
        Img = 2,
        [Book(Caption = "下载错误")]
        Error=3
    }


    public enum BookDownloadStatus
    {
        UnKnow=-1,
        Get=0,
        GetDetail=1,
        GetChapters=2,
        

    }


    public enum SelectBookDownloadType
    {
        /// <summary>
        /// 全部
        /// </summary>
        All=0,

        /// <summary>
        /// 正在下载
        /// </summary>
        Downloading = 1,
        /// <summary>
        /// 正在更新
        /// </summary>
        Updatting =2,
        /// <summary>
        ///等待
        /// </summary>
        Watting=3,
        /// <summary>
        /// 暂停
        /// </summary>
        Pause=4,
        /// <summary>
        /// 完成
        /// </summary>
        Completed=5,
    }



    public enum PageDownloadStatus
    {
        UnKnow = -1,
        Get = 0,
        AllBookDetailDownload = 1,
        AllBookInDatabase = 2,
        AllBookChaptersDownload = 3,


    }

    public enum WebCanDoType
    {
        CanSearch,
        CanTopBrowe,
        CanDownloadWeb,
        CanUpdated,
        CanDayHotBrowse,
        CanLibraryBrowse,
        


    }


    /// <summary>
    /// The values are not in declaration order (WeekClickCount is 7), so look items up by value,
    /// not by position.
    /// </summary>
    public enum BookCountType
    {
        /// <summary>
        /// 总点击
        /// </summary>
        [Book(Caption="总点击")]
        ClickCount = 1,
        /// <summary>
        /// 月点击
        /// </summary>
        [Book(Caption = "月点击")]
        MonthClickCount = 2,
        /// <summary>
        /// 周点击
        /// </summary>
        [Book(Caption = "周点击")]
        WeekClickCount=7,
        /// <summary>
        /// 总推荐
        /// </summary>
        [Book(Caption ="总推荐")]
        RecommentCount = 3,
        /// <summary>
        /// 月推荐
        /// </summary>
        [Book(Caption = "月推荐")]
        MonthRecommentCount = 4,
        /// <summary>
        /// 总字数
        /// </summary>
        [Book(Caption = "总字数")]
        WordCount = 5,
        
    }
    /// <summary>
    /// 章节状态
    /// </summary>
    public enum CurrentStatusType
    {
        Normal = 0,
        /// <summary>
        /// 正在下载
        /// </summary>
        Downloading=1,
        /// <summary>
        /// 下载完成
        /// </summary>
        Completed=2,
        /// <summary>
        /// 等待下载
        /// </summary>
        WaittingForDownload=3,
        /// <summary>
        /// 暂停
        /// </summary>
        DownloadStop=4,
        /// <summary>
        /// 下载出错
        /// </summary>
        DownloadError=5,
        /// <summary>
        /// 下载完成，但是有部分内容可以未下载
        /// </summary>
        DownloadCompleteButNotAll=6,
        /// <summary>
        /// 为了更新已经下载完成，但是未成功
        /// </summary>
        ForUpdateDownloadComplete=7,
        /// <summary>
        /// 当前监视 更新
        /// </summary>
        UupdateCompleteNotChange=8,
    }


    /// <summary>
    /// 根据章节地址
    /// </summary>
    public enum ChaptersUrlReplaceType
    {
         /// <summary>
         /// Stored site rules keep these numbers, and EqualsBookUrl = 2 is in the default configs.
         /// </summary>
         FromBookUrl=0,//根据书地址
           AddToBookUrlLast=1,//将链接字段加载到最后
            EqualsBookUrl=2,
            NoReplace=3,//不用处理
    }


    public enum LibraryTypeEnum
    {
        BookType = 0,
        BookAllType=1,
        /// <summary>
        /// The negative values stand apart from the type values 0 and 1 when they share one field.
        /// </summary>
        WordCount=-100,//字数
        OrderBy=-200,
        Process=-300,//进度
        Date=-400,//最近时间
        
    }
}
