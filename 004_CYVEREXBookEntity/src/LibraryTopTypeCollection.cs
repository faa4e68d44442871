/*
 * Builds, stores and filters a list of library filter options: work categories and their
 * subcategories, word-count ranges, sort orders, writing progress and update time.
 * LoadLibraryTypes reads LibraryTypeCollection.lts from SysConfigure.BookDirectory. When that file
 * is missing, it generates the defaults through WriteDefuleLibraryTypes, which also saves them.
 * Each option is a TopType whose GroupId names its group and whose EqualKeyWords holds
 * comma-separated synonyms. The SelectTopTypes overloads filter a list by GroupId, and the
 * overloads without a list argument load from disk again on every call.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 分类大全, 分类集合类
    /// </summary>
    public static class LibraryTopTypeCollection
    {

        /// <summary>
        /// 书库类型选项：0:一级类型，1:二级类型，2:字数，3:进度，4:时间    5:排序方式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<TopType> SelectTopTypes(List<TopType> tops, LibraryTypeEnum type)
        {
            // The enum's integer value is used directly as a GroupId. BookAllType is the exception
            // and selects every entry with a non-negative GroupId instead.
            int groupIndex = (int)type;
            if (type == LibraryTypeEnum.BookAllType) {
                return SelectAllBookTypes(tops);
            }
            return SelectTopTypes(tops, groupIndex);
        }
        /// <summary>
        /// 书库类型选项：0:一级类型，1:二级类型，2:字数，3:进度，4:时间    5:排序方式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<TopType> SelectTopTypes(LibraryTypeEnum type)
        {
            // Reads the file, or builds and saves the defaults if it is absent, on every call.
            // Pass an already loaded list to the other overload to avoid this.
            List<TopType> tops = LoadLibraryTypes();
            int groupIndex = (int)type;
            if (type == LibraryTypeEnum.BookAllType) {
                return SelectAllBookTypes(tops);
            }            
            return SelectTopTypes(tops, groupIndex);
        }
        /// <summary>
        /// 在一级分类中筛选类型
        /// </summary>
        /// <param name="tops"></param>
        /// <returns></returns>
        public static List<TopType> SelectAllBookTypes(List<TopType> tops)
        {
            List<TopType> sels = new List<TopType>();
            for (int i = 0; i < tops.Count; ++i) {
                // Non-negative groups are group 0, which holds one entry per book type, and each
                // per-type group keyed by a non-negative TypeId. The word-count, sort, progress
                // and time groups all use negative ids, so they are skipped.
                if (tops[i].GroupId >= 0) sels.Add(tops[i]);
            }
            return sels;
        }
        public static List<TopType> SelectTopTypes(int groupId)
        {
            List<TopType> tops = LoadLibraryTypes();
            return SelectTopTypes(tops, groupId);
        }
        public static List<TopType> SelectTopTypes(List<TopType> tops, int groupId)
        {
            List<TopType> sels = new List<TopType>();
            for (int i = 0; i < tops.Count; ++i) {
                // Matches exactly. An unknown groupId gives an empty list, not null.
                if (tops[i].GroupId == groupId) sels.Add(tops[i]);
            }
            return sels;
        }
        /// <summary>
        /// 将默认的分类写入到本地文件中
        /// </summary>
        public static List<TopType> WriteDefuleLibraryTypes()
        {
            // Running BookTypeId for subcategory entries, shared across all book types so ids do
            // not repeat between types. For example, a first type with three subtypes uses 100000
            // to 100002, and the next type continues at 100003.
            int subGroup = 100000;            
            List<TopType> libTypes = new List<TopType>();
            List<BookType> types = BookTypeCollection.LoadBookTypes();
            TopType top;
            //初始化分类
            for (int i = 0; i < types.Count; ++i) {
                // A type with an empty ShortName adds no entries at all, including none for its
                // subtypes.
                if (types[i].ShortName.Length > 0) {
                    top = new TopType();
                    top.Caption = types[i].ShortName;
                    top.EqualKeyWords = types[i].EqualKeyWords;
                    top.OptionGroupName = "作品分类";
                    // Group 0 lists the book types themselves. Each type then gets its own group,
                    // keyed by its TypeId, that starts with a "全部" entry. That entry's BookTypeId
                    // is the TypeId itself rather than a 100000-range subcategory id, and its
                    // EqualKeyWords is empty.
                    top.GroupId = 0;
                    top.BookTypeId = types[i].TypeId;
                    libTypes.Add(top);
                    //添加“全部”
                    top = new TopType();
                    top.Caption = "全部";
                    top.OptionGroupName = types[i].ShortName;
                    top.GroupId = (int)types[i].TypeId;
                    top.EqualKeyWords = "";
                    top.BookTypeId=(int)types[i].TypeId;
                    libTypes.Add(top);
                    for (int j = 0; j < types[i].SubType.Count; ++j) {
                        KeyWord keyWorld = types[i].SubType[j];
                        top = new TopType();
                        top.Caption = keyWorld.Caption;
                        top.EqualKeyWords = keyWorld.EqualKeyWords;
                        top.OptionGroupName = types[i].ShortName;
                        top.GroupId = (int)types[i].TypeId;
                        top.BookTypeId =subGroup;
                        libTypes.Add(top);
                        subGroup++;
                    }
                }
            }
            //初始化字数分类
            int strCountGroup = -100;
            List<KeyWord> strLenKeyWords = new List<KeyWord>();
            KeyWord keyWord = new KeyWord();
            keyWord.Caption = "30万以下";
            // Comma-separated phrasings treated as equal to this caption; here the list begins
            // with the caption itself.
            keyWord.EqualKeyWords = "30万以下,30万字以下,10万以下,10万-40万,10万以下,10万-30万,10万-20万,15万-30万,15万字以下";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "30万-50万";
            keyWord.EqualKeyWords="30万-50万,20万-40万,30-50万,15万-40万";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "50万-100万";
            keyWord.EqualKeyWords="50万-100万,40-80万,50-100万,40万以上";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "100万-200万";
            keyWord.EqualKeyWords = "100万-200万,80万以上,100万-150万,80万以上";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "200万以上";
            keyWord.EqualKeyWords = "200万以上,150万以上";
            strLenKeyWords.Add(keyWord);
            //写字数进去
            top = new TopType();
            top.Caption = "全部";
            top.OptionGroupName = "作品字数";
            top.GroupId = strCountGroup;
            top.EqualKeyWords = "";
            top.BookTypeId = strCountGroup;
            // Decrementing before the loop gives the first option -101 instead of reusing -100.
            strCountGroup--;
            libTypes.Add(top);
            for (int i = 0; i < strLenKeyWords.Count; ++i) {
                top = new TopType();
                top.Caption =strLenKeyWords[i].Caption;
                top.OptionGroupName = "作品字数";
                // This is a literal -100, so it must stay equal to the base first assigned to
                // strCountGroup above.
                top.GroupId = -100;
                top.EqualKeyWords = strLenKeyWords[i].EqualKeyWords;
                top.BookTypeId = strCountGroup;
                libTypes.Add(top);
                strCountGroup--;
            }
            //初始化排序方式
            strCountGroup = -200;
            strLenKeyWords = new List<KeyWord>();
            keyWord = new KeyWord();
            keyWord.Caption = "总字数";
            keyWord.EqualKeyWords = "总字数,总长度,字数,分享数";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "总点击";
            keyWord.EqualKeyWords = "总点击,会员总点击,点击,点击量";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "月点击";
            keyWord.EqualKeyWords = "月点击,会员月点击,上架时间,评论数";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "周点击";
            keyWord.EqualKeyWords = "周点击,会员周点击,入库时间,创建时间,更新时间";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "总收藏";
            keyWord.EqualKeyWords = "总收藏,收藏,收藏数";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "月收藏";
            keyWord.EqualKeyWords = "月收藏,书友月点击,签约时间,综合指标";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "周收藏";
            keyWord.EqualKeyWords = "周收藏,书友周点击";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "总推荐";
            keyWord.EqualKeyWords = "总推荐,红花,总红票,推荐数";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "月推荐";
            keyWord.EqualKeyWords = "月推荐,订阅,月红票";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "周推荐";
            keyWord.EqualKeyWords = "周推荐,打赏,周红票";
            strLenKeyWords.Add(keyWord);
            //写排序方式进去
            top = new TopType();
            top.Caption = "全部";
            top.OptionGroupName = "排序方式";
            top.GroupId = strCountGroup;
            top.EqualKeyWords = "";
            top.BookTypeId = strCountGroup;
            strCountGroup--;
            libTypes.Add(top);
            for (int i = 0; i < strLenKeyWords.Count; ++i) {
                top = new TopType();
                top.Caption = strLenKeyWords[i].Caption;
                top.OptionGroupName = "排序方式";
                // A literal that must match the -200 base, as in the word-count group.
                top.GroupId = -200;
                top.EqualKeyWords = strLenKeyWords[i].EqualKeyWords;
                top.BookTypeId = strCountGroup;
                strCountGroup--;
                libTypes.Add(top);
            }
            //初始化连载进度
            strCountGroup = -300;
            strLenKeyWords = new List<KeyWord>();
            keyWord = new KeyWord();
            keyWord.Caption = "新书上传";
            keyWord.EqualKeyWords = "新书上传,新入库";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "连载中";
            // A caption does not have to come first among its own keywords; here it comes last.
            keyWord.EqualKeyWords = "情节展开,VIP小说,选载,连载中";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "精彩纷呈";
            keyWord.EqualKeyWords = "精彩纷呈,连载";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "接近尾声";
            keyWord.EqualKeyWords = "接近尾声";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "已经完本";
            keyWord.EqualKeyWords = "已经完本,完结,完本,已完本,已完结,全本";
            strLenKeyWords.Add(keyWord);
            //写进度进去
            top = new TopType();
            top.Caption = "全部";
            top.OptionGroupName = "写作进度";
            top.GroupId = strCountGroup;
            top.EqualKeyWords = "";
            top.BookTypeId = strCountGroup;
            strCountGroup--;
            libTypes.Add(top);
            for (int i = 0; i < strLenKeyWords.Count; ++i) {
                top = new TopType();
                top.Caption = strLenKeyWords[i].Caption;
                top.OptionGroupName = "写作进度";
                top.GroupId = -300;
                top.EqualKeyWords = strLenKeyWords[i].EqualKeyWords;
                top.BookTypeId = strCountGroup;
                strCountGroup--;
                libTypes.Add(top);
            }
            //初始化更新时间
            strCountGroup = -400;
            strLenKeyWords = new List<KeyWord>();
            keyWord = new KeyWord();
            keyWord.Caption = "三日内";
            keyWord.EqualKeyWords = "三日内,日,一周内,更新时间,更新,今日";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "七日内";
            keyWord.EqualKeyWords = "七日内,周,本周";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "半月内";
            keyWord.EqualKeyWords = "半月内,月,本月";
            strLenKeyWords.Add(keyWord);

            keyWord = new KeyWord();
            keyWord.Caption = "一月内";
            keyWord.EqualKeyWords = "一月内,总,所有";
            strLenKeyWords.Add(keyWord);
            //写时间进去
            top = new TopType();
            top.Caption = "全部";
            top.OptionGroupName = "更新时间";
            top.GroupId = strCountGroup;
            top.EqualKeyWords = "";
            top.BookTypeId = strCountGroup;
            strCountGroup--;
            libTypes.Add(top);
            for (int i = 0; i < strLenKeyWords.Count; ++i) {
                top = new TopType();
                top.Caption = strLenKeyWords[i].Caption;
                top.OptionGroupName = "更新时间";
                top.GroupId = -400;
                top.EqualKeyWords = strLenKeyWords[i].EqualKeyWords;
                top.BookTypeId = strCountGroup;
                strCountGroup--;
                libTypes.Add(top);
            }

            //写进文件里
            CYVEREX.Utilities.ObjectUtils.Save(libTypes, SysConfigure.BookDirectory + "LibraryTypeCollection.lts");

            return libTypes;
        }
        /// <summary>
        /// 加载轻小说图书馆的类型
        /// </summary>
        public static List<TopType> LoadLibraryTypes()
        {
            
            List<TopType> libTypes = new List<TopType>();
            string file = SysConfigure.BookDirectory + "LibraryTypeCollection.lts";
            // Only a missing file triggers the defaults. An existing file is read with
            // Encoding.Default, parsed as a JSON list of TopType, and returned as it is, with no
            // default entries added.
            if (!System.IO.File.Exists(file)) {
                libTypes = WriteDefuleLibraryTypes();
            }
            else {
                string json = System.IO.File.ReadAllText(file, Encoding.Default);
                libTypes = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TopType>>(json);
            }
            return libTypes;
        }
    }   
}
