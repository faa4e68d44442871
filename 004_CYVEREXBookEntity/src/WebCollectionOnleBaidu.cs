/*
 * Keeps one list of book websites, built on first use and reused afterwards. Each site is a Web
 * record with an id, a display name and a base Url, and all but one end up typed
 * WebType.OnlyBaidu. SysUpdateWebs creates a WebCollection on first read, fills it through
 * LoadSysUpdateWebCollection and returns that same instance on every later read. The loader first
 * appends the hard-coded entries in order. It then walks the whole collection once and gives each
 * entry that has no KeyWord one taken from the second-to-last dot-separated piece of its Url.
 */
using System;
using CYVEREX.Book.Entity;
namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 只支持百度的
    /// </summary>
    public static class WebCollectionOnleBaidu
    {
        /// <summary>
        /// Cache behind SysUpdateWebs: null until the property is first read, then the filled
        /// collection, which nothing in this class ever resets or reloads.
        /// </summary>
        private static WebCollection _sysUpdateWebs = null;

        /// <summary>
        /// 所有网站类集合
        /// </summary>
        public static WebCollection SysUpdateWebs
        {
            get
            {
                // On the first read the collection is created, assigned to the field, loaded and
                // returned. Later reads skip loading and return the same object, so any change a
                // caller makes to it is seen by every later reader. Because the field is set
                // before loading, an exception thrown inside the loader leaves a partly filled
                // collection cached, and later reads return it without trying again.
                if (_sysUpdateWebs == null)
                {
                    _sysUpdateWebs = new WebCollection();
                    LoadSysUpdateWebCollection(_sysUpdateWebs);
                    return _sysUpdateWebs;
                }
                else
                {
                    return _sysUpdateWebs;
                }
            }
        }

        /// <summary>
        /// 全部支持的网站
        /// </summary>
        /// <param name="wc"></param>
        public static void LoadSysUpdateWebCollection(WebCollection wc)
        {
            // Appends the fixed site entries to wc in source order, then fills missing keywords
            // for every entry in wc, including any it held before the call. Nothing clears or
            // checks wc first, so calling this twice on one collection adds every site twice. Each
            // line builds a fresh Web and sets only the fields it needs; any field it skips keeps
            // whatever Web starts with.
            Web web = null;

            // Ids mostly step by 10 from 5010 but are not unique: 5040, 5330, 5480 and 5700 each
            // occur twice, 5900 three times and 5908 five times. Display names repeat as well, as
            // with the first two entries, so neither WebId nor ChnName picks out a single entry.
            web = new Web(); web.WebId = 5010; web.ObjectName = "WebBook"; web.ChnName = "哈哈文学网"; web.Url = "http://www.hahawx.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // This Url is the same text as the Url of the entry with id 5200 further down, so the
            // list holds two entries for one site address under different ids and names.
            web = new Web(); web.WebId = 5020; web.ObjectName = "WebBook"; web.ChnName = "哈哈文学网"; web.Url = "http://www.gd560.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5030; web.ObjectName = "WebBook"; web.ChnName = "绝对权力"; web.Url = "http://jueduiquanli.org/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5040; web.ObjectName = "WebBook"; web.ChnName = "疯狂中文网论坛"; web.Url = "http://www.fkzww.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5040; web.ObjectName = "WebBook"; web.ChnName = "小说读一读"; web.Url = "http://www.duyidu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5050; web.ObjectName = "WebBook"; web.ChnName = "新奇点"; web.Url = "http://www.24novel.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5060; web.ObjectName = "WebBook"; web.ChnName = "清逸文学"; web.Url = "http://www.71wx.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5070; web.ObjectName = "WebBook"; web.ChnName = "豆豆小说阅读"; web.Url = "http://www.dddbbb.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5080; web.ObjectName = "WebBook"; web.ChnName = "牛bb文章网"; web.Url = "http://www.niubb.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5090; web.ObjectName = "WebBook"; web.ChnName = "万卷书屋"; web.Url = "http://www.wjxsw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // A KeyWord set here is kept, because the loop at the end fills only empty ones. For
            // this Url the derived value would have been the same string, and the same holds for
            // the next entry and for id 5170.
            web = new Web(); web.WebId = 5100; web.ObjectName = "WebBook"; web.ChnName = "北京爱书"; web.Url = "http://www.bj-ibook.cn/"; web.KeyWord = "bj-ibook"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5110; web.ObjectName = "WebBook"; web.ChnName = "来书小说网"; web.Url = "http://www.laishu.com/"; web.KeyWord = "laishu"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // No trailing slash on this Url. Keyword derivation still gives the middle host piece,
            // because the last piece is then just the top-level part without a slash.
            web = new Web(); web.WebId = 5120; web.ObjectName = "WebBook"; web.ChnName = "课外书"; web.Url = "http://www.kewaishu.net"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5130; web.ObjectName = "WebBook"; web.ChnName = "奇书屋"; web.Url = "http://www.qishuwu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5140; web.ObjectName = "WebBook"; web.ChnName = "114中文网"; web.Url = "http://www.114zw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5150; web.ObjectName = "WebBook"; web.ChnName = "啃文书库"; web.Url = "http://www.kenwen.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5160; web.ObjectName = "WebBook"; web.ChnName = "800小说网"; web.Url = "http://www.800xiaoshuo.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5170; web.ObjectName = "WebBook"; web.ChnName = "囧文"; web.Url = "http://jdxi.net/"; web.KeyWord = "jdxi"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5180; web.ObjectName = "WebBook"; web.ChnName = "请看小说网"; web.Url = "http://www.qingkan.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5190; web.ObjectName = "WebBook"; web.ChnName = "吾读小说网"; web.Url = "http://www.56677.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // Shares its Url with the entry with id 5020, so both get the same derived keyword.
            web = new Web(); web.WebId = 5200; web.ObjectName = "WebBook"; web.ChnName = "gd560"; web.Url = "http://www.gd560.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5210; web.ObjectName = "WebBook"; web.ChnName = "小说52"; web.Url = "http://www.xs52.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5220; web.ObjectName = "WebBook"; web.ChnName = "梦轩阁"; web.Url = "http://www.38836.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5230; web.ObjectName = "WebBook"; web.ChnName = "天天中文"; web.Url = "http://www.ttzw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5240; web.ObjectName = "WebBook"; web.ChnName = "小说阅读网"; web.Url = "http://www.obooko.cn/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5250; web.ObjectName = "WebBook"; web.ChnName = "一起阅"; web.Url = "http://www.17yue.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5260; web.ObjectName = "WebBook"; web.ChnName = "想看就来"; web.Url = "http://www.xk9l.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5270; web.ObjectName = "WebBook"; web.ChnName = "第五中文网"; web.Url = "http://www.d5zw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5280; web.ObjectName = "WebBook"; web.ChnName = "天天中文网"; web.Url = "http://www.360118.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // This entry spans three lines and sets more than a name and a Url: a SearchUrl, a
            // ChapterCollectionElement XPath expression, and Type twice.
            web = new Web(); web.WebId = 5281; web.ObjectName = "WebBook"; web.ChnName = "天天书吧"; web.Url = "http://www.ttshu8.com/"; 
            // The literal token SpiderBookNameY stands as the searchkey value. Nothing in this
            // file replaces it.
            web.SearchUrl = "http://www.ttshu8.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY"; 
            // Type is assigned MianFei and then OnlyBaidu on the same line. The later assignment
            // wins, so this entry ends up OnlyBaidu like its neighbours.
            web.Type = WebType.MianFei; web.ChapterCollectionElement = ".//table[@class='acss']"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // Sets ChapterTxtFileElement to an XPath expression, the only entry in the list that
            // sets this field.
            web = new Web(); web.WebId = 5290; web.ObjectName = "WebBook"; web.ChnName = "零点书屋"; web.Url = "http://www.02345.com/"; web.ChapterTxtFileElement = ".//p[@align='left']"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // Sets DefaultImageChapterPath to an XPath expression, the only entry that does; the
            // expression is stored exactly as written.
            web = new Web(); web.WebId = 5300; web.ObjectName = "WebBook"; web.ChnName = "天天书屋"; web.Url = "http://www.ttshu.com/"; web.DefaultImageChapterPath = ".//font[@id='253']"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5310; web.ObjectName = "WebBook"; web.ChnName = "大家读"; web.Url = "http://www.dajiadu.net"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5320; web.ObjectName = "WebBook"; web.ChnName = "才子阁"; web.Url = "http://www.caizige.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5330; web.ObjectName = "WebBook"; web.ChnName = "追客小说"; web.Url = "http://book.zhuike.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // This entry reuses id 5330 from the line above. Its host has no www, so it splits
            // into just two pieces, and index Length-2 picks the first one.
            web = new Web(); web.WebId = 5330; web.ObjectName = "WebBook"; web.ChnName = "百书楼"; web.Url = "http://baishulou.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5340; web.ObjectName = "WebBook"; web.ChnName = "百书斋"; web.Url = "http://www.baishuzhai.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5350; web.ObjectName = "WebBook"; web.ChnName = "900号书屋"; web.Url = "http://www.900hao.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5360; web.ObjectName = "WebBook"; web.ChnName = "搜客文学"; web.Url = "http://www.skxsw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5370; web.ObjectName = "WebBook"; web.ChnName = "读读看小说网"; web.Url = "http://www.dukankan.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5380; web.ObjectName = "WebBook"; web.ChnName = "一流小说"; web.Url = "http://www.1lxs.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5390; web.ObjectName = "WebBook"; web.ChnName = "梦雨轩"; web.Url = "http://www.mengyuxuan.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5400; web.ObjectName = "WebBook"; web.ChnName = "笔趣阁"; web.Url = "http://www.biquge.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5410; web.ObjectName = "WebBook"; web.ChnName = "叶子悠悠"; web.Url = "http://www.yzuu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5420; web.ObjectName = "WebBook"; web.ChnName = "原点小说"; web.Url = "http://ydnovel.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5430; web.ObjectName = "WebBook"; web.ChnName = "原点小说"; web.Url = "http://read.5ccc.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5440; web.ObjectName = "WebBook"; web.ChnName = "看书塔"; web.Url = "http://www.kst8.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5450; web.ObjectName = "WebBook"; web.ChnName = "寻书网"; web.Url = "http://www.xunshu.org/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // A two-letter subdomain in place of www takes the same path as any other host, and
            // the keyword comes from the piece before the top-level part.
            web = new Web(); web.WebId = 5460; web.ObjectName = "WebBook"; web.ChnName = "黄金屋中文"; web.Url = "http://tw.hjwzw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5470; web.ObjectName = "WebBook"; web.ChnName = "开心文学"; web.Url = "http://www.kxwxw.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5480; web.ObjectName = "WebBook"; web.ChnName = "最好看小说网"; web.Url = "http://www.zuihaokan.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5480; web.ObjectName = "WebBook"; web.ChnName = "草根看书网"; web.Url = "http://www.cgshoping.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // KeyWord is set explicitly, on this line after Type, to a value that differs from the
            // piece derived from this Url. The loop keeps it because it is not empty, so this site
            // is matched by that word and not by its host piece.
            web = new Web(); web.WebId = 5490; web.ObjectName = "WebBook"; web.ChnName = "秋舞文学网"; web.Url = "http://www.qiuwu.net/"; web.Type = WebType.OnlyBaidu; web.KeyWord = "fengwu"; wc.Add(web);
            web = new Web(); web.WebId = 5500; web.ObjectName = "WebBook"; web.ChnName = "极速中文网"; web.Url = "http://www.jisuzw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5510; web.ObjectName = "WebBook"; web.ChnName = "万卷书屋"; web.Url = "http://www.wanjuanshuwu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5520; web.ObjectName = "WebBook"; web.ChnName = "孔子文学"; web.Url = "http://kzwx.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5530; web.ObjectName = "WebBook"; web.ChnName = "5星天书网"; web.Url = "http://www.5xts.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5540; web.ObjectName = "WebBook"; web.ChnName = "老书迷小说"; web.Url = "http://www.laoshumi.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5550; web.ObjectName = "WebBook"; web.ChnName = "完结小说网"; web.Url = "http://www.endtxt.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5560; web.ObjectName = "WebBook"; web.ChnName = "800中文"; web.Url = "http://www.800zw.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5570; web.ObjectName = "WebBook"; web.ChnName = "7z小说"; web.Url = "http://www.7zbook.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5580; web.ObjectName = "WebBook"; web.ChnName = "落伍文学"; web.Url = "http://www.65uu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5590; web.ObjectName = "WebBook"; web.ChnName = "牛文小说网"; web.Url = "http://www.nv001.cn/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5600; web.ObjectName = "WebBook"; web.ChnName = "逆龙道中文"; web.Url = "http://www.nilongdao.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5610; web.ObjectName = "WebBook"; web.ChnName = "文学屋"; web.Url = "http://www.wenxuewu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5620; web.ObjectName = "WebBook"; web.ChnName = "书客居"; web.Url = "http://www.shukeju.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5630; web.ObjectName = "WebBook"; web.ChnName = "云霄阁"; web.Url = "http://www.yxgsk.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5640; web.ObjectName = "WebBook"; web.ChnName = "爱玲书院"; web.Url = "http://www.ailing.cc/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5650; web.ObjectName = "WebBook"; web.ChnName = "免费小说吧"; web.Url = "http://www.xsb.cc/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5670; web.ObjectName = "WebBook"; web.ChnName = "看书啦"; web.Url = "http://www.kanshula.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5680; web.ObjectName = "WebBook"; web.ChnName = "83k小说网"; web.Url = "http://83kxs.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5690; web.ObjectName = "WebBook"; web.ChnName = "七星书院"; web.Url = "http://www.7xsy.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5700; web.ObjectName = "WebBook"; web.ChnName = "第二中文网"; web.Url = "http://www.u151.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5700; web.ObjectName = "WebBook"; web.ChnName = "阿里吧小说"; web.Url = "http://www.alitxt.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5710; web.ObjectName = "WebBook"; web.ChnName = "u8小说"; web.Url = "http://www.u8xs.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5720; web.ObjectName = "WebBook"; web.ChnName = "书书网"; web.Url = "http://www.shushuw.cn/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5730; web.ObjectName = "WebBook"; web.ChnName = "哈十八"; web.Url = "http://ha18.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5740; web.ObjectName = "WebBook"; web.ChnName = "铁书网"; web.Url = "http://tieshu.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5750; web.ObjectName = "WebBook"; web.ChnName = "99k小说"; web.Url = "http://www.99kxs.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5760; web.ObjectName = "WebBook"; web.ChnName = "成都小说网"; web.Url = "http://www.book028.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // This entry spans three lines and is the only one that ends with Type MianFei. It
            // also gets a SearchUrl with the SpiderBookNameY token and a ChapterCollectionElement
            // XPath.
            web = new Web(); web.WebId = 5780; web.ObjectName = "WebBook"; web.ChnName = "书馆中文网"; web.Url = "http://www.sgzww.com/";
            web.SearchUrl = "http://www.sgzww.com/modules/article/search.php?searchtype=articlename&searchkey=SpiderBookNameY";
            web.Type = WebType.MianFei; web.ChapterCollectionElement = ".//div[@class='book_article_texttable']"; wc.Add(web);
            web = new Web(); web.WebId = 5790; web.ObjectName = "WebBook"; web.ChnName = "比基尼小说"; web.Url = "http://www.binishop.cn/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // SearchUrl is set before Url here. Assignment order inside an entry does not matter,
            // because the keyword loop reads Url only after every entry has been added.
            web = new Web(); web.WebId = 5800; web.ObjectName = "WebBook"; web.ChnName = "猪八戒小说网";
            web.SearchUrl = "http://www.zs8080.com/search.asp?S=SpiderBookNameY";
            web.Url = "http://www.zs8080.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5810; web.ObjectName = "WebBook"; web.ChnName = "扯蛋小说网"; web.Url = "http://www.benniaow.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5820; web.ObjectName = "WebBook"; web.ChnName = "快书网"; web.Url = "http://www.kuaishu.org/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5830; web.ObjectName = "WebBook"; web.ChnName = "异界小说网"; web.Url = "http://www.1j3.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5840; web.ObjectName = "WebBook"; web.ChnName = "悠悠中文"; web.Url = "http://www.uuzw.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5850; web.ObjectName = "WebBook"; web.ChnName = "E3小说"; web.Url = "http://www.e3ghk.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5860; web.ObjectName = "WebBook"; web.ChnName = "望书阁"; web.Url = "http://www.wangshuge.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5870; web.ObjectName = "WebBook"; web.ChnName = "my书吧"; web.Url = "http://www.mybooks8.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5880; web.ObjectName = "WebBook"; web.ChnName = "悦读小说"; web.Url = "http://www.yueduxs.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5890; web.ObjectName = "WebBook"; web.ChnName = "520小说"; web.Url = "http://www.5200xs.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5900; web.ObjectName = "WebBook"; web.ChnName = "歪歪小说网"; web.Url = "http://www.yyshu8.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5900; web.ObjectName = "WebBook"; web.ChnName = "奇谭中文网"; web.Url = "http://yyqitan.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5900; web.ObjectName = "WebBook"; web.ChnName = "枫林小说网"; web.Url = "http://www.chuxingyi.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5901; web.ObjectName = "WebBook"; web.ChnName = "小说520"; web.Url = "http://www.xiaoshuo520.info/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5902; web.ObjectName = "WebBook"; web.ChnName = "小说导航"; web.Url = "http://www.waok.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // Another three-line entry with a SearchUrl using the same token, but with a different
            // query parameter layout; it stays typed OnlyBaidu.
            web = new Web(); web.WebId = 5903; web.ObjectName = "WebBook"; web.ChnName = "八戒中文网"; web.Url = "http://www.8jzw.com/";
            web.SearchUrl = "http://www.8jzw.com/Book/Search.aspx?SearchClass=1&SearchKey=SpiderBookNameY";
            web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5904; web.ObjectName = "WebBook"; web.ChnName = "檀书香"; web.Url = "http://www.tanxshu.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5905; web.ObjectName = "WebBook"; web.ChnName = "追新小说"; web.Url = "http://www.bookzx.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5906; web.ObjectName = "WebBook"; web.ChnName = "小说阅读网"; web.Url = "http://www.mfxsyd.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5907; web.ObjectName = "WebBook"; web.ChnName = "看中文网"; web.Url = "http://www.kanzww.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // Five consecutive entries from here share id 5908, each with its own name and Url.
            web = new Web(); web.WebId = 5908; web.ObjectName = "WebBook"; web.ChnName = "冰火小说"; web.Url = "http://www.binhuo.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5908; web.ObjectName = "WebBook"; web.ChnName = "大文学"; web.Url = "http://www.dawenxue.net/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5908; web.ObjectName = "WebBook"; web.ChnName = "花魁小说坊"; web.Url = "http://www.hkxs8.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5908; web.ObjectName = "WebBook"; web.ChnName = "疯狂看小说"; web.Url = "http://www.fkkxs.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5908; web.ObjectName = "WebBook"; web.ChnName = "乐读窝"; web.Url = "http://www.leduwo.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            web = new Web(); web.WebId = 5909; web.ObjectName = "WebBook"; web.ChnName = "玲珑书库"; web.Url = "http://www.06sk.com/"; web.Type = WebType.OnlyBaidu; wc.Add(web);
            // The host starts with big5 instead of www, and KeyWord is fixed to big5. Left empty,
            // it would have been derived as the host piece after big5 instead.
            web = new Web(); web.WebId = 5910; web.ObjectName = "WebBook"; web.ChnName = "爬书网"; web.Url = "http://big5.pashuw.com/"; web.Type = WebType.OnlyBaidu; web.KeyWord="big5"; wc.Add(web);
            // The last fixed entry and the only one that sets CanUpdate to true; every other entry
            // keeps the Web default. Its explicit KeyWord equals the value derivation would give.
            web = new Web(); web.WebId = 5920; web.ObjectName = "WebBook"; web.KeyWord = "geiliwx"; web.ChnName = "给力文学网"; web.Url = "http://www.geiliwx.com/"; web.Type = WebType.OnlyBaidu; web.CanUpdate = true; wc.Add(web);
            

            //捕捉关键字
            for (int i = 0; i < wc.Count; i++)
            {
                // Only entries with an empty KeyWord are filled, so every explicit keyword above
                // survives. KeyWord must not be null here, or reading Length throws a
                // NullReferenceException.
                if (wc[i].KeyWord.Length <= 0)
                {
                    // Strips the scheme when there is one: p is the index of ://, so Substring(p +
                    // 3) starts right after it. A Url without :// is split as it stands.
                    int p = wc[i].Url.IndexOf("://");
                    string[] u = (p >= 0 ? wc[i].Url.Substring(p + 3) : wc[i].Url).Split('.');
                    wc[i].KeyWord = u[u.Length - 2].ToLower();
                }
            }

        }
    }
}
