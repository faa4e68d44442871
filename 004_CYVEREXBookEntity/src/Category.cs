/*
 * Holds one book category as a serializable record: a name, id, search keyword, description, type
 * code and parent id. A parent id of -1 means no parent. The Parent property turns the stored id
 * into an object by searching the shared Categorys.All collection, so Categorys.All must already
 * be filled for it to return anything.
 */
using System;

namespace CYVEREX.Book.Entity
{
    [Serializable]
    public class Category
    {
        public Category() { }

        /// <summary>
        /// -1 means no parent, so Parent returns null without searching.
        /// </summary>
        private int _parentId = -1;

        /// <summary>
        /// New categories start with type 1 unless a value is set.
        /// </summary>
        private int _type=1;
        
        
        /// <summary>
        /// 类型名称
        /// </summary>
        [BookAttribute(Caption = "类别名称", Visable = true)]
        public string Name
        {
            set;get;
        }
        /// <summary>
        /// 类型编号
        /// </summary>
        [BookAttribute(Caption = "类型编号", Visable = false)]
        public int CategoryId
        {
            set;
            get;
        }
        /// <summary>
        /// 搜索关键字
        /// </summary>
        [BookAttribute(Caption = "搜索关键字", Visable = false)]
        public string KeyWord
        {
            set;
            get;
        }
        /// <summary>
        /// 父类型编号
        /// </summary>
        [BookAttribute(Caption = "类型编号", Visable = false)]
        public int ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        [BookAttribute(Caption = "类型", Visable = false)]
        public int Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// Ignored by Json.NET, so JSON carries only ParentId and the parent is looked up again
        /// from Categorys.All when read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Category Parent
        {
            get
            {
                if (this.ParentId != -1)
                {
                    // The first entry whose CategoryId matches is used; for example, ParentId 5
                    // with no category 5 present gives index -1, so Parent returns null.
                    int index = Categorys.All.FindIndex(a => a.CategoryId == this.ParentId);
                    if (index >= 0)
                        return Categorys.All[index];
                    return  null;
                }
                else
                    return null;
            }
        }
        public string Descript
        {
            get;
            set;
        }
    }
}
