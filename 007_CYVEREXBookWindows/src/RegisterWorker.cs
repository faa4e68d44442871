/*
 * Registers a BookUser in the background. DoWork serializes the user with ObjectUtils.ToJason,
 * posts it to MyWebConst.BaseRegesiterUser as gb2312, keeps the response text in Message, then
 * signals completion and acknowledges any pending cancel.
 */
using System.ComponentModel;
using CYVEREX.Utilities;
using CYVEREX.Spider;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Entity.MyWeb;
using DevComponents.DotNetBar;
using CYVEREX.HttpSocket;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 注册用户的后台处理类别。
    /// </summary>
    public class RegisterWorker : CYVEREX.Spider.AsyncOperation
    {
        private BookUser _user = null;
        /// <summary>
        /// Reads "error" until DoWork replaces it with the server's response.
        /// </summary>
        private string _message = "error";
        private string _comment = "";
        public RegisterWorker(ISynchronizeInvoke isi, BookUser user)
            : base(isi)
        {
            _user = user;
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
            }

        }

        protected override void DoWork()
        {
            string url = MyWebConst.BaseRegesiterUser;
            HttpRequest request = new HttpRequest();
            // This call blocks until the post returns, and cancellation is checked only
            // afterwards.
            _message = request.Post(url, ObjectUtils.ToJason(_user), "gb2312", "");
            CompleteOperation();
            if (CancelRequested)
            {
                AcknowledgeCancel();
            }
        }
    }
}
