using System.ComponentModel;
using CYVEREX.Utilities;
using CYVEREX.Spider;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Entity.MyWeb;
using CYVEREX.HttpSocket;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 用户登录的后台处理类别。
    /// </summary>
    public class LoginWorker : CYVEREX.Spider.AsyncOperation
    {
        private BookUser _user = null;
        /// <summary>
        /// Message stays "error" until DoWork stores the reply from the login post.
        /// </summary>
        private string _message = "error";
        /// <summary>
        /// 1 is a login by the user, 2 a guest visit; the caller shows the login state only for 1.
        /// </summary>
        private int _loginType = 1;
        public LoginWorker(ISynchronizeInvoke isi, BookUser user, int loginType)
            : base(isi)
        {
            _user = user;
            _loginType = loginType;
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
            string url = MyWebConst.BaseLoginUrl;
            HttpRequest request = new HttpRequest();
            // The user is sent as JSON in gb2312. For a login the reply string (the user as the
            // server knows it) becomes Message; a guest visit is only made known to the server, so
            // Message stays "error" and the guest is neither saved nor shown as logged in.
            string reply = request.Post(url, ObjectUtils.ToJason(_user), "gb2312", "");
            if (_loginType == 1) _message = reply;
            CompleteOperation();
            // The post cannot be interrupted, so a cancel request is only acknowledged after the
            // operation completes.
            if (CancelRequested)
            {
                AcknowledgeCancel();
            }
        }
    }
}
