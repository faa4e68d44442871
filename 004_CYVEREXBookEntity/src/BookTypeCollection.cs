/*
 * Supplies the program's table of book categories: each is a BookType with its own keyword strings
 * and a SubType list of KeyWord subcategories. Callers normally read BookAllTypes, which loads the
 * table once and then returns that same list instance. Loading parses a JSON file under
 * SysConfigure.BookDirectory. When that file is missing, WriteDefuleBookType builds a built-in
 * table of 21 categories, saves it to the same path through ObjectUtils.Save and returns it, so
 * later loads read the file instead. Once the file exists, edits to the built-in table have no
 * effect until the file is removed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYVEREX.Utilities;
using System.IO;
using Newtonsoft.Json;

namespace CYVEREX.Book.Entity
{
    [Serializable]
    public static class BookTypeCollection
    {
        #region 方法
        /// <summary>
        /// Builds a new list on every call and never touches _booktypes. Calling it directly
        /// therefore returns a separate list and does not refresh what BookAllTypes hands out.
        /// Exceptions from reading, parsing or saving pass straight to the caller.
        /// </summary>
        public static List<BookType> LoadBookTypes()
        {
            List<BookType> lstTypes = new List<BookType>();
            // The path is built by plain concatenation, so BookDirectory must already end with a
            // directory separator. For example, a directory value of "books" gives
            // "booksBookTypeCollection.bts", a file beside that folder rather than inside it. The
            // same file name is written again at the end of WriteDefuleBookType, and the two must
            // stay identical; otherwise the defaults are rebuilt on every load.
            string filepath = SysConfigure.BookDirectory + "BookTypeCollection.bts";
            // Only the file's existence is checked. An existing file, even an outdated or empty
            // one, is parsed as it stands and is never compared with or replaced by the built-in
            // defaults.
            if (!File.Exists(filepath))
            {
                // First-run branch: the defaults are built and also written to filepath. This
                // branch runs only while that file is absent.
                lstTypes = WriteDefuleBookType();
            }
            else
            {
                // Encoding.Default is the platform's default encoding. The Chinese names come back
                // intact only if the file was written in that encoding, or if it starts with a
                // byte-order mark that ReadAllText recognises.
                string str = File.ReadAllText(filepath,Encoding.Default);
                // The text must be a JSON array of BookType objects. The result is whatever the
                // file holds, with no check that its TypeIds or entry count match the built-in
                // table.
                lstTypes = JsonConvert.DeserializeObject<List<BookType>>(str);
            }
            return lstTypes;
        }
        /// <summary>
        /// Cache behind BookAllTypes. Null means the table has not been loaded yet, or the last
        /// load attempt threw.
        /// </summary>
        static List<BookType> _booktypes = null;
        public static List<BookType> BookAllTypes
        {
            // The first read loads the table; every later read returns the same instance. A caller
            // that adds or removes entries changes what all other callers see, and those changes
            // are not written back to the file. If LoadBookTypes throws, the field stays null and
            // the next read tries again.
            get
            {
                if (_booktypes == null) _booktypes = LoadBookTypes();
                return _booktypes;
            }
        }

        /// <summary>
        /// Builds the built-in table, saves it where LoadBookTypes looks, and returns the in-memory
        /// list. Each category sets KeyWord, TypeName, TypeId, ShortName and EqualKeyWords; the
        /// keyword fields hold comma-separated terms. It then adds KeyWord subcategories, each with
        /// a Caption and its own comma-separated EqualKeyWords. Entries appear in insertion order,
        /// not TypeId order.
        /// </summary>
        private static List<BookType> WriteDefuleBookType()
        {
            List<BookType> lstTypes = new List<BookType>();
            // The type and subtype variables are reused throughout the method. Each block must
            // begin with a new instance, because the previous object is already referenced from
            // lstTypes or from a SubType list. Setting fields on it again would overwrite that
            // earlier entry instead of creating a new one.
            BookType type = new BookType();

            #region 玄幻奇幻
            type.KeyWord = "玄幻";
            type.TypeName = "玄幻奇幻";
            type.TypeId = 10;
            type.ShortName = "玄幻";
            // This string holds four terms: 玄幻, 玄幻奇幻, 奇幻玄幻 and 网络玄幻. The category name 玄幻奇幻 is
            // itself one of them.
            type.EqualKeyWords = "玄幻,玄幻奇幻,奇幻玄幻,网络玄幻";

            KeyWord subtype = new KeyWord();
            subtype.Caption = "东方玄幻";
            subtype.EqualKeyWords = "东方玄幻,现代玄幻,仙侠情缘";
            // SubType.Add is called right after construction, so a newly created BookType must
            // already have its SubType list in place.
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "异界大陆";
            subtype.EqualKeyWords = "异界大陆,异世大陆,转世重生,异界传说,异界幻想";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "异界征战";
            subtype.EqualKeyWords = "异界征战,异世争霸,王朝争霸";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "远古神话";
            subtype.EqualKeyWords = "远古神话,上古神话";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            // The caption 异术超能 also appears as a term in the 黑道异能 subcategory of 都市职场 further
            // down. A term can therefore lead to subcategories in two different categories.
            subtype.Caption = "异术超能";
            subtype.EqualKeyWords = "异术超能,异能高手,异能重生";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 奇幻魔法
            type = new BookType();
            type.KeyWord = "奇幻,魔法";
            type.TypeName = "奇幻魔法";
            type.TypeId = 20;
            type.ShortName = "奇幻";
            // 奇幻玄幻 is also in the EqualKeyWords of 玄幻奇幻 above. A term alone therefore does not
            // pick a single category from this table.
            type.EqualKeyWords = "奇幻,奇幻玄幻,魔幻学院";

            subtype = new KeyWord();
            subtype.Caption = "西方奇幻";
            subtype.EqualKeyWords = "西方奇幻,斗气升级,西方魔幻";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "领主贵族";
            subtype.EqualKeyWords = "领主贵族,王室贵族,贵族世家";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "亡灵骷髅";
            subtype.EqualKeyWords = "亡灵骷髅,吸血传奇,元素魔法,吸血家族";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "异类兽族";
            subtype.EqualKeyWords = "异类兽族,亡灵异族,变身情缘,血族僵尸,妖精灵怪";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "魔法校园";
            // 魔法校园 is a caption here and also a term in the 校园异能 subcategory of 青春幻想.
            subtype.EqualKeyWords = "魔法校园";
            type.SubType.Add(subtype);

            lstTypes.Add(type);

            #endregion

            #region 仙侠修真
            type = new BookType();
            type.KeyWord = "仙侠,修真,修仙,封神";
            type.TypeName = "仙侠修真";
            // TypeId 40 is added before 30 from the next block. Code that needs categories in id
            // order has to sort the list itself.
            type.TypeId = 40;
            type.ShortName = "仙侠";
            type.EqualKeyWords = "仙侠,仙侠修真,仙侠幻情,奇幻·武侠,武侠仙侠";

            subtype = new KeyWord();
            subtype.Caption = "古典仙侠";
            subtype.EqualKeyWords = "古典仙侠,修真仙侠";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "奇幻修真";
            subtype.EqualKeyWords = "奇幻修真,异界修真";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "现代修真";
            subtype.EqualKeyWords = "现代修真";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "洪荒封神";
            subtype.EqualKeyWords = "洪荒封神,上古洪荒";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "玄幻仙侠";
            subtype.EqualKeyWords = "玄幻仙侠";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 武侠浪子
            type = new BookType();
            type.KeyWord = "武侠,浪子异侠";
            type.TypeName = "武侠浪子";
            // Because the list follows insertion order, index 3 of the returned list is this entry
            // with TypeId 30, not the one with TypeId 40.
            type.TypeId = 30;
            type.ShortName = "武侠";
            type.EqualKeyWords = "武侠,武侠仙侠, 武侠同人,武侠小说";

            subtype = new KeyWord();
            subtype.Caption = "武侠江湖";
            subtype.EqualKeyWords = "传统武侠,江湖风云,江湖恩怨,武侠江湖";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "浪子异侠";
            subtype.EqualKeyWords = "浪子异侠,奇侠武侠";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "国术武技";
            subtype.EqualKeyWords = "国术武技,新派武侠";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "历史武侠";
            subtype.EqualKeyWords = "历史武侠";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 架空历史
            type = new BookType();
            // 穿越 is in this KeyWord and again in the KeyWord of 异世穿越. 穿越时空 is a term in
            // subcategories of this entry, of 宫廷幻情 and of 科幻灵异.
            type.KeyWord = "历史,穿越";
            type.TypeName = "架空历史";
            type.TypeId = 50;
            type.ShortName = "历史";
            type.EqualKeyWords = "历史,历史军事,穿越架空,军事·历史,历史小说,军事历史,历史-军事,人文历史";

            subtype = new KeyWord();
            subtype.Caption = "架空历史";
            subtype.EqualKeyWords = "架空历史,中国历史,架空王朝";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "穿越历史";
            subtype.EqualKeyWords = "穿越历史,穿越时空,历史时空,重生穿越";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "上古先秦";
            subtype.EqualKeyWords = "上古先秦";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "秦汉三国";
            subtype.EqualKeyWords = "秦汉三国";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "两晋隋唐";
            subtype.EqualKeyWords = "两晋隋唐";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "五代十国";
            subtype.EqualKeyWords = "五代十国";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "两宋元明";
            subtype.EqualKeyWords = "两宋元明";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "清史民国";
            subtype.EqualKeyWords = "清史民国,民国旧影";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "外国历史";
            subtype.EqualKeyWords = "外国历史,外国小说";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "历史传记";
            subtype.EqualKeyWords = "历史传记,人物传记,世界历史";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 军事战争
            type = new BookType();
            type.KeyWord = "军事";
            type.TypeName = "军事战争";
            // TypeId 200 sits between 50 and 70 in list order. Ids leave gaps, so they cannot be
            // used as list indexes.
            type.TypeId = 200;
            type.ShortName = "军事";
            // 历史军事, 军事·历史 and 军事历史 also appear in 架空历史's EqualKeyWords, so each of these three
            // terms belongs to two categories.
            type.EqualKeyWords = "军事,历史军事,军事·历史,军事历史,战争军事,军事铁血";

            subtype = new KeyWord();
            subtype.Caption = "军事战争";
            subtype.EqualKeyWords = "军事战争,现代战争";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "谍战特工";
            subtype.EqualKeyWords = "谍战特工,间谍暗战";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "抗战烽火";
            subtype.EqualKeyWords = "抗战烽火";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "战争幻想";
            subtype.EqualKeyWords = "战争幻想,战史风云";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "军旅生活";
            subtype.EqualKeyWords = "军旅生活,军旅生涯,特种军旅";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 言情恩怨
            type = new BookType();
            type.KeyWord = "言情,豪门,青春,恩怨情仇,婚恋,婚姻,恩怨,总裁豪门";
            type.TypeName = "言情恩怨";
            type.TypeId = 70;
            type.ShortName = "言情";
            // 言情小说 appears twice in this string. Nothing here removes repeated terms, so the
            // string is stored exactly as written.
            type.EqualKeyWords = "言情,言情小说,青春·言情,言情小本,言情小说,两性情感,文学-小说,大赛作品库";

            subtype = new KeyWord();
            subtype.Caption = "现代言情";
            subtype.EqualKeyWords = "现代言情,都市言情,婚后相处,暧昧YY,凤凰书屋";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "爱情婚姻";
            subtype.EqualKeyWords = "爱情婚姻,仙幻奇缘,婚姻职场,两性婚恋";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 宫廷幻情
            type = new BookType();
            type.KeyWord = "宫廷,迷情,幻情,女尊,古言,古代言情";
            type.TypeName = "宫廷幻情";
            type.TypeId = 80;
            type.ShortName = "古代言情";
            type.EqualKeyWords = "古装言情,古代言情,纯爱耽美,青春古言";

            subtype = new KeyWord();
            subtype.Caption = "穿越言情";
            // This subcategory has ten terms, the most of any subcategory in the table. Several of
            // them, such as 穿越时空 and 历史时空, also appear under 架空历史.
            subtype.EqualKeyWords = "穿越重生,穿越时空,历史时空,穿越架空,穿越言情,市井民生,军史传奇,重生爱恋,家斗宅斗,再世重生";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "宅门布衣";
            subtype.EqualKeyWords = "宅门世家,布衣种田,家宅布衣,种田重生,种田诙谐";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "宫廷幻情";
            subtype.EqualKeyWords = "宫闱情仇,宫廷幻情,宫廷王侯,宫廷贵族,宫廷争斗,宫斗宅斗";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "女尊天下";
            subtype.EqualKeyWords = "女尊天下,帝王将相,江湖传奇,女生武侠,布衣生活";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            // This caption is the same text as the TypeName of the 耽美同人 category further down.
            subtype.Caption = "耽美同人";
            subtype.EqualKeyWords = "耽美同人,同人美文";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 异世穿越
            type = new BookType();
            // 异世 is listed twice in this KeyWord string. As with other repeats, the string is kept
            // as written.
            type.KeyWord = "异世,穿越,异界,异世";
            type.TypeName = "异世穿越";
            type.ShortName = "奇幻言情";
            type.TypeId = 60;
            type.EqualKeyWords = "幻想时空,幻想言情,西方罗曼,心灵";

            subtype = new KeyWord();
            subtype.Caption = "古风雅韵";
            subtype.EqualKeyWords = "古风雅韵,妖精幻情,仙侣情缘,幻想网游,仙侠言情,古色古香";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "浪漫纯爱";
            subtype.EqualKeyWords = "百合纯爱,纯爱言情,唯美童话";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "魔法奇幻";
            subtype.EqualKeyWords = "玄幻仙侠,奇幻柔情,魔法奇幻,魔法异能,奇幻架空,幻想空间,魔幻仙缘";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 青春幻想
            type = new BookType();
            // 乡土 is in this KeyWord and again in the KeyWord of the 生活伦理 entry at the end of the
            // list.
            type.KeyWord = "校园青春,纯爱,校园,乡土,校园社会";
            type.TypeName = "青春幻想";
            type.ShortName = "青春幻想";
            type.EqualKeyWords = "青春,青春恋曲,热血青春,青春言情,校园小说,青春都市,青春幻想,青春阅读";
            type.TypeId = 130;

            subtype = new KeyWord();
            subtype.Caption = "青春恋曲";
            subtype.EqualKeyWords = "青春校园,都市校园,青春伤痛,青春爱情";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "校园异能";
            subtype.EqualKeyWords = "校园异能,魔法校园,幻想网游,校园生活";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "花季雨季";
            subtype.EqualKeyWords = "花季雨季,浪漫幻想";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "素锦年华";
            subtype.EqualKeyWords = "素锦年华,成长励志";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 都市职场
            type = new BookType();
            type.KeyWord = "都市,职场,现实百态,娱乐,黑道";
            type.TypeName = "都市职场";
            type.TypeId = 100;
            type.ShortName = "都市";
            type.EqualKeyWords = "都市,都市言情,都市小说,都市娱乐,都市·情感,当代小说,都市两性,财经-生活";

            subtype = new KeyWord();
            subtype.Caption = "都市生活";
            subtype.EqualKeyWords = "都市生活,都市重生,都市高干,现代小说,开卷书架,知青海外";
            type.SubType.Add(subtype);

            // The caption 青春校园 here is also a term in the 青春恋曲 subcategory of 青春幻想.
            subtype = new KeyWord();
            subtype.Caption = "青春校园";
            subtype.EqualKeyWords = "青春校园,菁菁校园,校园风云,校园生活";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "豪门恩怨";
            subtype.EqualKeyWords = "豪门恩怨,恩怨情仇,豪门总裁,都市激战,豪门世家,娱乐豪门";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            // The caption 爱情婚姻 is also used under 言情恩怨. Captions are not unique across categories,
            // so a caption identifies a subcategory only together with its parent.
            subtype.Caption = "爱情婚姻";
            subtype.EqualKeyWords = "爱情婚姻,婚里婚外,婚恋家庭,都市情感,励志言情,婚恋婆媳";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "娱乐明星";
            subtype.EqualKeyWords = "娱乐明星,艺坛风云";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "黑道异能";
            subtype.EqualKeyWords = "黑白两道,异术超能,异国恋歌,都市异能,商业大亨,黑帮情仇";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "乡土小说";
            subtype.EqualKeyWords = "乡间情事,乡土小说,乡村乡土,乡村爱情";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "商战风云";
            subtype.EqualKeyWords = "商战风云,官场商战,商战";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "现实百态";
            subtype.EqualKeyWords = "现实百态,高干军婚";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "白领职场";
            subtype.EqualKeyWords = "职场情缘,白领职场,网络牵情,办公室恋情,职场励志,职场攻略";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "官场风云";
            // 官场沉浮 also appears in the KeyWord of the 官场时事 entry added without subcategories at
            // the end of the list.
            subtype.EqualKeyWords = "官场沉浮,官场风云,官场商海,官场职场,官场";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 科幻灵异
            type = new BookType();
            type.KeyWord = "科幻,灵异,异术,超能,时空穿梭,探险";
            type.TypeName = "科幻灵异";
            type.TypeId = 90;
            type.ShortName = "科幻";
            type.EqualKeyWords = "科幻,科幻灵异,灵异推理科幻,科幻游戏,科幻·天空,科幻小说,幻想";

            subtype = new KeyWord();
            subtype.Caption = "未来世界";
            subtype.EqualKeyWords = "未来世界,未来幻想,时空科幻,科技时代";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "星际战争";
            subtype.EqualKeyWords = "星际战争,星际科幻,星际争霸,星际时空,星球探险,未来星际";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "古武机甲";
            subtype.EqualKeyWords = "古武机甲,军事科幻,机甲格斗";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "数字科技";
            subtype.EqualKeyWords = "数字生命,数字黑客,数字科技";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "超级科技";
            subtype.EqualKeyWords = "超级科技,地球科幻";
            type.SubType.Add(subtype);

            // 时空穿梭 is a term in this subcategory, the caption of another subcategory in the same
            // category, and part of the category's own KeyWord.
            subtype = new KeyWord();
            subtype.Caption = "穿越时空";
            subtype.EqualKeyWords = "穿越时空,穿梭时空,时空穿梭";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "进化变异";
            subtype.EqualKeyWords = "进化变异";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "末世危机";
            subtype.EqualKeyWords = "末世危机";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "时空穿梭";
            subtype.EqualKeyWords = "时空穿梭,时空探险";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 灵异惊悚
            type = new BookType();
            type.KeyWord = "悬疑,惊悚,恐怖";
            type.TypeName = "灵异惊悚";
            type.TypeId = 120;
            type.ShortName = "灵异惊悚";
            type.EqualKeyWords = "灵异,惊悚,悬疑,悬疑灵异,恐怖·灵异,灵异推理,恐怖灵异,灵异恐怖,惊悚悬疑,悬疑推理,推理悬疑";
            subtype = new KeyWord();
            subtype.Caption = "悬疑探险";
            subtype.EqualKeyWords = "悬疑探险,冒险悬疑,悬疑小说";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "盗墓冒险";
            subtype.EqualKeyWords = "盗墓冒险,盗墓探险,盗墓小说";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "灵异奇谈";
            subtype.EqualKeyWords = "灵异奇谈,灵异神怪,灵异惊悚";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "推理侦探";
            subtype.EqualKeyWords = "推理侦探,侦探推理,探险揭秘,猎奇秘事,推理小说";
            type.SubType.Add(subtype);

            // 灵异惊悚 is a term in both this subcategory and 灵异奇谈. It is also this category's
            // TypeName and ShortName.
            subtype = new KeyWord();
            subtype.Caption = "恐怖惊悚";
            subtype.EqualKeyWords = "恐怖惊悚,恐怖悬疑,灵异惊悚";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 游戏网游
            type = new BookType();
            type.KeyWord = "游戏,网游";
            type.TypeName = "游戏网游";
            type.ShortName = "游戏";
            type.EqualKeyWords = "游戏,网游竞技,游戏竞技,游戏小说,游戏·竞技,网游小说";
            type.TypeId = 150;

            subtype = new KeyWord();
            subtype.Caption = "游戏生涯";
            subtype.EqualKeyWords = "游戏生涯";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "虚拟网游";
            subtype.EqualKeyWords = "虚拟网游";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "电子竞技";
            subtype.EqualKeyWords = "电子竞技,游戏攻略,其他竞技";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "游戏异界";
            subtype.EqualKeyWords = "游戏异界,游戏评论";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 体育竞技
            type = new BookType();
            type.KeyWord = "竞技,足球";
            type.TypeName = "体育竞技";
            type.ShortName = "竞技";
            // 网游竞技 also appears in the EqualKeyWords of 游戏网游, so this term maps to two categories.
            type.EqualKeyWords = "竞技,竞技同人,网游竞技,体育";
            type.TypeId = 210;

            subtype = new KeyWord();
            subtype.Caption = "体育竞技";
            subtype.EqualKeyWords = "体育竞技";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "篮球运动";
            subtype.EqualKeyWords = "篮球运动,篮球风云";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "天下足球";
            subtype.EqualKeyWords = "足球运动,天下足球";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "棋牌桌游";
            subtype.EqualKeyWords = "弈林生涯,棋牌桌游";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 耽美同人
            type = new BookType();
            type.KeyWord = "耽美,同人,动漫同人,漫画";
            type.TypeName = "耽美同人";
            type.TypeId = 180;
            type.ShortName = "同人";
            type.EqualKeyWords = "同人,同人小说";

            subtype = new KeyWord();
            subtype.Caption = "动漫同人";
            subtype.EqualKeyWords = "动漫同人";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            // 武侠同人 is a subcategory here and also a term in the EqualKeyWords of 武侠浪子.
            subtype.Caption = "武侠同人";
            subtype.EqualKeyWords = "武侠同人";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "小说同人";
            subtype.EqualKeyWords = "小说同人";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "网游同人";
            subtype.EqualKeyWords = "授权同人,网游同人";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "影视同人";
            subtype.EqualKeyWords = "影视同人";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 文学散文
            type = new BookType();
            type.KeyWord = "文学,散文,短篇,文化";
            type.TypeName = "文学散文";
            type.TypeId = 160;
            type.ShortName = "文学综合";
            type.EqualKeyWords = "文学,评论文集,美文,其他,美文·其他,美文其他,综合其他,作品集,文集选集,人文-社科";

            subtype = new KeyWord();
            subtype.Caption = "散文短篇";
            // 集体创作 also appears in the EqualKeyWords of 其他分类, and 短篇 is in this category's KeyWord
            // as well.
            subtype.EqualKeyWords = "短篇,散文随笔,集体创作,杂文随笔,丛书,作品选集,随笔,散文,艺术";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "文集";
            subtype.EqualKeyWords = "个人文集,作家文集,传记,文集";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "传记回忆";
            subtype.EqualKeyWords = "传记回忆,作家自选集,回忆录,名家经典";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "儿童文学";
            subtype.EqualKeyWords = "儿童文学,童话寓言,寓言童话";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "报告文学";
            // 回忆录 is also a term in 传记回忆 above, so two subcategories of this category share it.
            subtype.EqualKeyWords = "纪实报告,报告文学,回忆录";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 古典文学
            type = new BookType();
            type.KeyWord = "词曲,诗歌,诗词,国学";
            type.TypeName = "古典文学";
            type.TypeId = 170;
            type.ShortName = "古典文学";
            type.EqualKeyWords = "古典文学";

            subtype = new KeyWord();
            subtype.Caption = "古典小说";
            subtype.EqualKeyWords = "古典小说";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "文学名著";
            subtype.EqualKeyWords = "文学名著";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "国学古籍";
            subtype.EqualKeyWords = "国学/古籍,古籍";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "史书传记";
            subtype.EqualKeyWords = "史书传记";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "神话传说";
            subtype.EqualKeyWords = "神话传说";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "散文辞赋";
            subtype.EqualKeyWords = "散文辞赋";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "诗词歌曲";
            // 诗词歌曲 appears twice in this string, and it is also this subcategory's caption.
            subtype.EqualKeyWords = "诗词歌曲,诗歌戏曲,诗词歌赋,诗词曲赋,诗词歌曲,诗歌";
            type.SubType.Add(subtype);

            lstTypes.Add(type);
            #endregion

            #region 其他分类
            type = new BookType();
            type.KeyWord = "其他,其它";
            type.TypeName = "其他分类";
            type.TypeId = 190;
            type.ShortName = "其他文学";
            // 其他 and 其它 appear both in this KeyWord and in EqualKeyWords. 其他 is also a term in the
            // EqualKeyWords of 文学散文.
            type.EqualKeyWords = "其他,集体创作,书评杂论,其他文学,其它";
            subtype = new KeyWord();
            subtype.Caption = "政治经济";
            subtype.EqualKeyWords = "政治经济,经济";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "管理";
            subtype.EqualKeyWords = "管理";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "时尚娱乐";
            subtype.EqualKeyWords = "时尚";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "科普教育";
            subtype.EqualKeyWords = "科普学习,教育";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "宗教";
            subtype.EqualKeyWords = "宗教哲学,宗教";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "哲学";
            subtype.EqualKeyWords = "哲学";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "社会心理";
            subtype.EqualKeyWords = "心理学,社会心理,社会调查";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "法律政治";
            subtype.EqualKeyWords = "法律政治";
            type.SubType.Add(subtype);

            subtype = new KeyWord();
            subtype.Caption = "外国读本";
            subtype.EqualKeyWords = "英文读本,外国";
            type.SubType.Add(subtype);

            lstTypes.Add(type);

            #endregion

            // The last two entries set only KeyWord, TypeName and TypeId. Their ShortName,
            // EqualKeyWords and SubType keep whatever a new BookType starts with, and no
            // subcategories are added to them.
            type = new BookType();
            type.KeyWord = "官场,现言,生活,时事,官场沉浮";
            type.TypeName = "官场时事";
            type.TypeId = 110;
            lstTypes.Add(type);

            type = new BookType();
            // 乡土 is shared with 青春幻想's KeyWord, and 种田 also appears inside terms of 宫廷幻情's 宅门布衣
            // subcategory.
            type.KeyWord = "伦理,生活伦理,乡土,种田";
            type.TypeName = "生活伦理";
            type.TypeId = 140;
            lstTypes.Add(type);

            // The table is saved before it is returned, so after the first successful call
            // LoadBookTypes reads the file from then on. LoadBookTypes parses that file as JSON
            // for a List<BookType>, so whatever Save writes must deserialize back into that type.
            // If Save throws, the list is not returned and the exception reaches the caller.
            ObjectUtils.Save(lstTypes,SysConfigure.BookDirectory + "BookTypeCollection.bts");
            return lstTypes;
        }
        #endregion
    }
}
