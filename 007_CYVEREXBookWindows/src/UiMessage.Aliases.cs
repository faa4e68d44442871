/*
 * Gives UiMessage two alias properties that read and write its existing MessageType and Object
 * members, so both names share one stored value.
 */
using System;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 包括将视图和模型过渡的观察者对象。
    /// </summary>
    public partial class UiMessage
    {
        public UiMessageObjectType ObjectType
        {
            get { return MessageType; }
            set { MessageType = value; }
        }

        public Object ObjectValues
        {
            get { return Object; }
            set { Object = value; }
        }
    }
}
