/*
 * Describes entity properties and enum members for display and database mapping through a custom
 * attribute, and reads those descriptions back by reflection. An instance is a plain bag of
 * settings set where the attribute is applied: caption, visibility, match keyword, property name,
 * and insert and match flags. The static helpers look the attribute up on a PropertyInfo or an
 * enum field. GetPropertyDescript and GetColumnHeader build fresh descriptors rather than
 * returning the applied instance, so PropertyName and IsInsertDatabase come from reflection and
 * not from the declaration.
 */
using System;
using System.Collections.Generic;

namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// No AttributeUsage is declared, so the defaults apply: it may go on any target, at most once
    /// per target, and is inherited.
    /// </summary>
    public class BookAttribute : Attribute
    {
        private string _caption;

        /// <summary>
        /// 标题名称
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        private bool _visable;
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visable
        {
            get { return _visable; }
            set { _visable = value; }
        }

        private string _matchKeyWord;
        /// <summary>
        /// 提取视频内容参数使用，视频集数
        /// </summary>
        public string MachKeyWord
        {
            get
            {
                return _matchKeyWord;
            }
            set
            {
                _matchKeyWord = value;
            }
        }

        /// <summary>
        /// 属性名称
        /// </summary>
        private string _propertyName;
        public string PropertyName
        {
            set
            {
                _propertyName = value;
            }
            get
            {
                return _propertyName;
            }
        }

        private bool _isInsertDatabase = false;
        public bool IsInsertDatabase
        {
            get
            {
                return _isInsertDatabase;
            }
            set
            {
                _isInsertDatabase = value;
            }
        }

        private bool isMached;
        public bool IsMached
        {
            get
            {
                return isMached;
            }
            set
            {
                isMached = value;
            }
        }

        /// <summary>
        /// 拔取属性字段
        /// </summary>
        public static BookAttribute GetPropertyBookAttribute(System.Reflection.PropertyInfo proInfo)
        {
            try
            {
                // Stays null when the property has no attribute or more than one.
                BookAttribute _tempHeader = null;
                Object[] objReadValue = proInfo.GetCustomAttributes(typeof(BookAttribute), true);
                if (objReadValue == null) return null;
                if (objReadValue.Length == 1)
                {
                    _tempHeader = ((BookAttribute)objReadValue[0]);
                }
                return _tempHeader;
            }
            catch (Exception )
            {
                // Any exception from the lookup becomes a null result, so a caller cannot tell a
                // failure from a missing attribute.
                return null;
            }
        }

        /// <summary>
        /// 取枚举文本值
        /// </summary>
        public static string GetEnumCaption(System.Enum bEnum)
        {
            System.Type type = bEnum.GetType();
            // Enum members are public static fields named after the member, so ToString finds the
            // field; a value that matches no single member, such as combined flags or an undefined
            // number, has no such field and gives an empty caption.
            System.Reflection.FieldInfo fieldInfo = type.GetField(bEnum.ToString());
            if (fieldInfo == null) return string.Empty;
            object[] types
                = fieldInfo.GetCustomAttributes(typeof(BookAttribute), false);
            string caption = string.Empty;
            // If several attributes come back, the last one's caption wins; with none the result
            // stays empty.
            foreach (BookAttribute attr in types)
            {
                caption = attr.Caption;
            }
            return caption;
        }

        /// <summary>
        /// 得到属性描述
        /// </summary>
        public static BookAttribute GetPropertyDescript(System.Reflection.PropertyInfo pro)
        {
            // Always returns a new descriptor, never null, with PropertyName taken from reflection
            // and both flags off by default.
            BookAttribute _tempHeader = new BookAttribute();
            _tempHeader.IsInsertDatabase = false;
            _tempHeader.Visable = false;
            _tempHeader.PropertyName = pro.Name;

            Object[] objReadValue = pro.GetCustomAttributes(typeof(BookAttribute), true);

            // Only exactly one attribute counts; IsInsertDatabase is then forced true whatever was
            // declared, and MachKeyWord and IsMached are not copied.
            if (objReadValue.Length == 1)
            {
                BookAttribute _tempHeaderA = ((BookAttribute)objReadValue[0]);
                _tempHeader.Caption = _tempHeaderA.Caption;
                _tempHeader.IsInsertDatabase = true;
                _tempHeader.Visable = _tempHeaderA.Visable;
            }
            return _tempHeader;
        }

        /// <summary>
        /// 获取表格标题
        /// </summary>
        public static List<BookAttribute> GetColumnHeader()
        {
            List<BookAttribute> headerList = new List<BookAttribute>();
            // The instance is built only to reach the Book type, so Book must have an accessible
            // parameterless constructor.
            Book cp = new Book();
            // Every public property gets an entry, including those without the attribute, which
            // come back with a null Caption and both flags false.
            foreach (System.Reflection.PropertyInfo pro in cp.GetType().GetProperties())
            {
                BookAttribute _tempHeader = new BookAttribute();
                _tempHeader.IsInsertDatabase = false;
                _tempHeader.Visable = false;
                _tempHeader.PropertyName = pro.Name;

                Object[] objReadValue = pro.GetCustomAttributes(typeof(BookAttribute), true);

                if (objReadValue.Length == 1)
                {
                    BookAttribute _tempHeaderA = ((BookAttribute)objReadValue[0]);
                    _tempHeader.Caption = _tempHeaderA.Caption;
                    _tempHeader.IsInsertDatabase = true;
                    _tempHeader.Visable = _tempHeaderA.Visable;
                }
                headerList.Add(_tempHeader);
            }
            return headerList;
        }
    }
}
