/*
 * Keeps one static cached list of book categories, loaded from a JSON file, and serves filtered
 * views of it. All is the entry point: when the cache is null or empty it loads
 * BookCategoryCollection.jon from the application base directory. Every other property and lookup
 * filters that list by Type (1, 2 or 3) and ParentId, with -1 marking first-level entries.
 * GetBookCategory matches free text against the second-level categories of one type, then tries
 * the other types, and finally returns the entry whose CategoryId is 29000. Save writes the cache
 * back with the same encoding used for reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 全部分类
    /// </summary>
    public static class Categorys
    {
        /// <summary>
        /// Shared cache behind All. Either LoadBookCategory overload or the All setter replaces it,
        /// and Save serializes it.
        /// </summary>
        static List<Category> _bookCategory = null;
        /// <summary>
        /// 从当期类别中加载
        /// </summary>
        /// <returns></returns>
        public static List<Category> LoadBookCategory()
        {
            // A missing file gives an empty list rather than an error. Because All reloads
            // whenever the cache is empty, each later access tries the read again.
            string file = AppDomain.CurrentDomain.BaseDirectory + "BookCategoryCollection.jon";
            if (!System.IO.File.Exists(file)) {
                _bookCategory = new List<Category>();
            }
            else {
                string json = System.IO.File.ReadAllText(file, Encoding.Default);
                _bookCategory= Newtonsoft.Json.JsonConvert.DeserializeObject<List<Category>>(json);
            }
            return _bookCategory;
        }
        /// <summary>
        /// Works like the parameterless overload but reads the given path. It replaces the shared
        /// cache, so later All calls return this file's contents, as long as they are not empty.
        /// </summary>
        public static List<Category> LoadBookCategory(string file)
        {
            if (!System.IO.File.Exists(file)) {
                _bookCategory = new List<Category>();
            }
            else {
                string json = System.IO.File.ReadAllText(file, Encoding.Default);
                _bookCategory = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Category>>(json);
            }
            return _bookCategory;
        }
        public static List<Category> Literature
        {
            get {
                // Each of these three views filters All again on every access and returns a new
                // list, so adding to or removing from the result does not change the cache.
                return All.Where(a => a.Type == 1).ToList();
            }
        }
        public static List<Category> Boy
        {
            get {
                return All.Where(a => a.Type == 2).ToList();
            }
        }
        public static List<Category> Girl
        {
            get {
                return All.Where(a => a.Type == 3).ToList();
            }
        }
        
        /// <summary>
        /// 得到全部分类
        /// </summary>
        public static List<Category> All
        {
            get {
                // The reload also fires on an empty list, so an empty list assigned through the
                // setter is replaced by the file contents at the next read.
                if (_bookCategory == null || _bookCategory.Count<=0)
                    _bookCategory = LoadBookCategory();
                return _bookCategory;
            } 
            set {
                _bookCategory = value;
            }
        }
        public static List<Category> GetKindFirst(int kind)
        {
            // Kinds 1 to 3 give the first-level entries of that type. Any other value returns the
            // cached list itself, not a filtered copy.
            switch (kind) {
                case 1: return LiteratureFirst;
                case 2: return BoyFirst;
                case 3: return GirlFirst;
                default: return Categorys.All;

            }
        }
        public static void Save()
        {
            string file = AppDomain.CurrentDomain.BaseDirectory + "BookCategoryCollection.jon";
            // Serializes the cache as it stands, without going through All, so before any load
            // this writes null.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(_bookCategory);
            Directory.CreateDirectory(SysConfigure.BookDirectory);
            File.WriteAllText(file, json, Encoding.Default);
        }
        /// <summary>
        /// 一级分类
        /// </summary>
        public static List<Category> LiteratureFirst
        {
            get {
                return Literature.Where(a => a.ParentId == -1).ToList();
            }            
        }
        /// <summary>
        /// 获得父ID的二级目录
        /// </summary>
        /// <param name="Categoryid"></param>
        /// <returns></returns>
        public static List<Category> GetSecond(int Categoryid)
        {
            // Returns the direct children of Categoryid across all types. Son runs the identical
            // query.
            return All.Where(a => a.ParentId == Categoryid).ToList();
        }
        /// <summary>
        /// 二级分类
        /// </summary>
        public static List<Category> LiteratureSecond
        {
            get {
                // Counts every entry with a ParentId above -1 as second level, whatever its depth.
                return Literature.Where(a => a.ParentId > -1).ToList();
            }
        }
       /// <summary>
       /// 一级分类
       /// </summary>
        public static List<Category> BoyFirst
        {
            get {
                return Boy.Where(a => a.ParentId == -1).ToList();
            }
        }
        public static List<Category> GirlFirst
        {
            get {
                return Girl.Where(a => a.ParentId == -1).ToList();
            }
        }
        /// <summary>
        /// 二级分类
        /// </summary>
        public static List<Category> BoySecond
        {
            get {
                return Boy.Where(a => a.ParentId > -1).ToList();
            }
        }
        public static List<Category> GirlSecond
        {
            get {
                return Girl.Where(a => a.ParentId > -1).ToList();
            }
        }
        /// <summary>
        /// 三级分类
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<Category> Son(int id)
        {
            return All.Where(a => a.ParentId == id).ToList();
        }
        /// <summary>
        /// 得到作品类别。1：文学观点，2：男频观点，3：女频观点
        /// </summary>
        /// <param name="text"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Category GetBookCategory(string text,int type=0)
        {
            Category cate = null;
            // Type chooses the list searched first and the fallback order. For type 2 the search
            // runs BoySecond, then the type 3 second-level list, then the type 1 list. Type 0 or
            // any value outside 1 to 3 returns null without searching. Types 1 to 3 end in
            // UnKnowCategory when nothing matches.
            switch (type) {
                case 0: return cate;
                case 1: List<Category> cats1 = LiteratureSecond;
                    cate = GetBookCategory(text, cats1,"3,2");
                    break;
                case 2: List<Category> cats2 = BoySecond;
                    cate = GetBookCategory(text, cats2, "3,1");
                    break;
                case 3: List<Category> cats3 = GirlSecond;
                    cate = GetBookCategory(text, cats3, "1,2");
                    break;
                default:
                    return cate;
            }
            return cate;
        }
        /// <summary>
        /// 得到数据的级别
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static List<Category> GetCategorysFromType(int index)
        {
            // Index 0 means all categories; any value outside 0 to 3 returns null.
            List<Category> cates = null;
            switch (index) {
                case 1: cates = Literature;
                    break;
                case 2: cates = Boy;
                    break;
                case 3: cates = Girl;
                    break;
                case 0: cates = Categorys.All;
                    break;
                default:
                    break;
            }
            return cates;
        }
        /// <summary>
        /// 得到数据的级别
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static List<Category> GetCategorySecondFromType(int index)
        {
            List<Category> cates = null;
            switch (index) {
                case 1: cates = LiteratureSecond;
                    break;
                case 2: cates = BoySecond;
                    break;
                case 3: cates = GirlSecond;
                    break;
                // Index 0 takes every entry that has a ParentId above -1, across all types.
                case 0: cates = Categorys.All.Where(a => a.ParentId > -1).ToList();
                    break;
                default:
                    break;
            }
            return cates;
        }
        private static Category GetBookCategory(string text, List<Category> cas)
        {
            // text must not be null because it is trimmed. Blank text matches nothing.
            string tx = text.Trim();
            if (tx.Length <= 0)
                return null;
            for (int i = 0; i < cas.Count; ++i) {
                // A hit is either the category's KeyWord containing the whole trimmed text, or the
                // text containing the category's Name. List order decides, and the first hit wins.
                // For example, text "都市生活" matches a category named "都市" before any later one.
                if (cas[i].KeyWord.Contains(tx)||tx.Contains( cas[i].Name))
                    return cas[i];
            }
            
            return null;
        }
        private static Category GetBookCategory(string text, List<Category> cas,string others)
        {
            // others is a comma-separated list of type numbers parsed with int.Parse, so every
            // part must be an integer.
            string[] ots = others.Split(',');
            Category ca = GetBookCategory(text, cas);
            if (ca != null) return ca;
            for (int i = 0; i < ots.Length; ++i) {
                cas = GetCategorySecondFromType(int.Parse(ots[i]));
                ca= GetBookCategory(text, cas); 
                if (ca != null) return ca;
            }
            // Can still be null when no category has CategoryId 29000.
            return UnKnowCategory;
        }
        public static Category UnKnowCategory {
            get {
                // Searches All on every access; the result is not cached.
                int index = Categorys.All.FindIndex(a => a.CategoryId == 29000);
                return index >= 0 ? Categorys.All[index] : null;
            }
        }
    }
    
}
