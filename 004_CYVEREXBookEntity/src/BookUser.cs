namespace CYVEREX.Book.Entity
{
    /// <summary>
    /// 登录成功，保存用户基础信息
    /// </summary>
    public class BookUser
    {
        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 登录消息
        /// </summary>
        public string LoginMessage { get; set; }

        /// <summary>
        /// 登录状态
        /// </summary>
        public string LoginStatus { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public int Sex { get; set; }

        /// <summary>
        /// IP
        /// </summary>
        /// <remarks> IP </remarks>
        public string Ip { get; set; }

        /// <summary>
        /// DNS
        /// </summary>
        public string Dns { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        public int IsOnline { get; set; }
    }
}
