/*
 * Carries one UI notification: the payload in Object, the sender's name, and a UiMessageObjectType
 * that tells observers how to read the payload, which may be a book, an index, a path, a user or
 * null.
 */
using System;

namespace CYVEREX.Book.Windows
{
    public partial class UiMessage
    {
        private object _object = null;
        /// <summary>
        /// 操作的对象
        /// </summary>
        public object Object
        {
            get
            {
                return _object;
            } 
            set
            {
                _object = value;
            }
        }
        
        /// <summary>
        /// 发送信息的对象
        /// </summary>
        private string _sendObjectName;
        /// <summary>
        /// 发送信息的对象
        /// </summary>
        public string SendObjectName
        {
            get { return _sendObjectName; }
            set { _sendObjectName = value; }
        }

        UiMessageObjectType _messageType;
        public UiMessageObjectType MessageType
        {
            get
            {
                return _messageType;
            }
            set
            {
                _messageType = value;
            }
        }
    }
}
