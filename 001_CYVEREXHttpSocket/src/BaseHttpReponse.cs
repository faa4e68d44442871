/*
 * Holds the request settings that the HTTP classes share: target URI, timeout, content type, text
 * encoding, download flag and working path. Its Get, GetAjaxRequest and DownloadFile do no I/O and
 * return an empty string, null and false. Subclasses override them to make real requests.
 */
using System;
using System.Text;

namespace CYVEREX.HttpSocket
{
	/// <summary>
	/// Summary description for BaseHttpReponse.
	/// </summary>
	public class BaseHttpReponse : IResponse
	{
        /// <summary>
        /// Timeout in milliseconds. BaseSocket and SocketRequest pass it directly to the socket's
        /// send and receive timeout options.
        /// </summary>
        private int _timeout//请求超时时间
        {
            set;
            get;
        }
        public BaseHttpReponse()
        {
            // 100 * 1000 ms is 100 seconds. This constructor leaves the content type null and
            // RequestUri unset.
            _timeout = 100 * 1000;
        }
        public BaseHttpReponse(string url)
        {
            _contentType = "text/html";
            // The Uri constructor throws on a malformed or relative URL, so this constructor fails
            // rather than store an unusable address.
            RequestUri = new Uri(url);
            _timeout = 100*1000;
        }
        private Uri _uri;
        public virtual bool AutoReadEncoderType { get; set; }//是否从Header头里获取编码
        public Uri RequestUri//请求地址
        {
            get { return _uri; }
            set { _uri = value; }
        }
        private bool _isDownloadFile;
        public bool IsDownloadFile
        {
            get
            {
                return _isDownloadFile;
            }
            set
            {
                _isDownloadFile = value;
            }
        }
        private string _workPath;//工作目录
        public string WorkPath
        {
            get
            {
                return _workPath;
            }
            set
            {
                _workPath = value;
            }
        }
        /// <summary>
        /// Public field behind EncoderType. It stays null unless a subclass sets it, as
        /// BaseSocket's constructor does.
        /// </summary>
        public Encoding _encoderType;
        public Encoding EncoderType//只读编码
        {
            get
            {
                return _encoderType;
            }
            set
            {
                _encoderType = value;
            }
        }
        public int TimeOut//超时时间
        {
            get
            {
                return _timeout;
            }
            set
            {
                _timeout = value;
            }
        }
        private string _contentType;//请求头类型
        public string ContentType
        {
            set
            {
                _contentType = value;

            }
            get
            {
                return _contentType;
            }
        }
        /// <summary>
        /// 获取资源
        /// </summary>
        /// <param name="Url">获取资源Url</param>
        /// <returns></returns>
        public virtual string Get(string Url)
        {
            // Placeholder result that SocketRequest and SocketAsynRequest override.
            return "";
        }

        /// <summary>
        /// 获取资源
        /// </summary>
        /// <param name="url">获取Ajax应答Url</param>
        /// <returns></returns>
        public virtual string GetAjaxRequest(string url)
        {
            return null;
        }
        /// <summary>
        ///下载资源文件
        /// </summary>
        /// <param name="fileName">保存后的文件名</param>
        /// <param name="url">下载文件的连接</param>
        /// <returns></returns>
        public virtual bool DownloadFile(string fileName, string url)
        {
            return false;
        }
    }
}
