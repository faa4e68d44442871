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
        // The names below stand for members above and share their values.
        CaiJi = MianFei,//采集，网站配置中的“自定义”
        System = ShouFa,//系统，网站配置中的“首发原创”
        ForNewBook = ShouFa,//首发
        Update = MianFei,//更新用的网站
        UpdateWeb = MianFei,//更新用的网站
        NovelWeb = MianFei,//用户新加的网站
        OnLineWeb = 9,//在线阅读的网站，章节不记来源地址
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
        Error=3,
        // The names below are used by the spiders for the four states above and share their
        // values, so the chapter image index stays within 0-3.
        Root = Online,
        NotDownload = Online,
        NoDownload = Online,
        未下载 = Online,
        New = Online,
        Normal = Online,
        Waiting = Online,
        iswait = Online,
        ReadySync = Online,
        TxtDownload = Txt,
        Success = Txt,
        成功 = Txt,
        DownloadOK = Txt,
        Complete = Txt,
        Finsh = Txt,
        HadDown = Txt,
        isok = Txt,
        下载完成 = Txt,
        No = Txt,//搜狐图书保存了文字章节
        Yes = Img,//搜狐图书保存了图片章节
        ImageDownload = Img,
        ImageOK = Img,
        图片 = Img,
        Fail = Error,
        UnSuccess = Error,
        失败 = Error,
        NoData = Error,
        UnAuth = Error,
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
        /// <summary>
        /// 等待
        /// </summary>
        Waiting = Watting,
        /// <summary>
        /// 暂停的
        /// </summary>
        Normal = Pause,
        /// <summary>
        /// 下载错误
        /// </summary>
        DownloadError = 6,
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
        // Short names for the members above; WebCollection.SelectWebs switches on these values.
        Search = CanSearch,
        TopBrowse = CanTopBrowe,
        Update = CanUpdated,
        UpdateBook = CanUpdated,
        DayHot = CanDayHotBrowse,
        ShouFa = CanLibraryBrowse,//书库浏览首发网站
        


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
        // The names below are set by the workers and read by the book list (MyReadBook), which
        // needs UpdateStop, UpdateWait, Downloading, DownloadWait and Normal to differ.
        /// <summary>
        /// 连接中，获取目录
        /// </summary>
        Connect = Downloading,
        /// <summary>
        /// 已进入下载队列
        /// </summary>
        InDownload = WaittingForDownload,
        /// <summary>
        /// 等待下载
        /// </summary>
        DownloadWait = WaittingForDownload,
        /// <summary>
        /// 已暂停
        /// </summary>
        UpdateStop = DownloadStop,
        DownPauseAll = DownloadStop,
        UnSetup = DownloadStop,
        Stop = DownloadStop,
        Cancel = DownloadStop,
        /// <summary>
        /// 已完成
        /// </summary>
        Success = Completed,
        Succeed = Completed,
        /// <summary>
        /// 下载完成，等待下次更新
        /// </summary>
        NormalSlp = Normal,
        /// <summary>
        /// 下载错误章节过多或没有目录
        /// </summary>
        ToChangeChaptersWebError = DownloadError,
        /// <summary>
        /// 仍有较多章节未下载
        /// </summary>
        ToChangeChaptersWebStill = DownloadCompleteButNotAll,
        /// <summary>
        /// 监视更新
        /// </summary>
        UpdateWait = UupdateCompleteNotChange,
        SuccessUpdateBook = UupdateCompleteNotChange,
        NoBookUpdateFinish = UupdateCompleteNotChange,
        /// <summary>
        /// 目录页为空，继续从其他网站获取；1000 以上的状态不结束下载（DownloadChaptersWorker）
        /// </summary>
        Continen = 1000,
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
            BookId=4,
            HTMLEncodeUTF8=5,
            Library=6,
            ReplaceFromCore=7,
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
        BookStyle = BookType,//作品分类
        ShunXu = BookType,//一级分类，书库的标签页
        
    }
}
