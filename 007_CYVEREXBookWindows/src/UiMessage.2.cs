using System;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 包括将视图和模型过渡的观察者对象。
    /// </summary>
    public class UiMessage
    {
        private UiMessageObjectType _objectType;

        public UiMessageObjectType ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }

        private Object _objectValues;

        public Object ObjectValues
        {
            get { return _objectValues; }
            set { _objectValues = value; }
        }
    }
}
