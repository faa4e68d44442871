/*
 * A serializable book category record holding a display name, numeric id, keyword strings, a short
 * name and a list of KeyWord sub-types, where BookAttribute gives each attributed property a
 * caption and a Visable flag.
 */
using System;
using System.Collections.Generic;

namespace CYVEREX.Book.Entity
{
    [Serializable]
    public class BookType
    {
        /// <summary>
        /// 玄幻，与 BookTypeCollection 中“玄幻奇幻”的 TypeId 相同
        /// </summary>
        public const int XuanHuan = 10;

        /// <summary>
        /// TypeName is the only property in this class marked Visable = true.
        /// </summary>
        [BookAttribute(Caption="类型名称",Visable=true)]
        public string TypeName { get; set; }

        [BookAttribute(Caption = "类型编号", Visable = false)]
        public int TypeId { get; set; }

        [BookAttribute(Caption = "搜索关键字", Visable = false)]
        public string KeyWord { get; set; }
       
        [BookAttribute(Caption = "搜索关键字", Visable = false)]
        public string EqualKeyWords { get; set; }

        private string _shortName = "";
        [BookAttribute(Caption = "类型短名称", Visable = false)]
        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }
        
        /// <summary>
        /// The sub-type list starts empty, so items can be added without a null check, and
        /// ShortName likewise starts as an empty string.
        /// </summary>
        private List<KeyWord> _subType = new List<KeyWord>();

        public List<KeyWord> SubType
        {
            get { return _subType; }
            set { _subType = value; }
        }
    }
}
