using System;
using System.Text;

namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// 请求应答接口，BaseHttpReponse 及其子类实现。
    /// Get 返回页面文字，失败时返回空字符串；遇到301/302时不跟随，返回 "YFSocketRedirect=" 加新地址。
    /// </summary>
    public interface IResponse
    {
        /// <summary>
        /// 编码是否已从应答中读出(读出时文字已按正确编码解码)
        /// </summary>
        bool AutoReadEncoderType { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        Encoding EncoderType { get; set; }
        /// <summary>
        /// 超时时间(毫秒)
        /// </summary>
        int TimeOut { get; set; }
        /// <summary>
        /// 获取资源
        /// </summary>
        /// <param name="url">获取资源Url</param>
        /// <returns></returns>
        string Get(string url);
        /// <summary>
        /// 获取Ajax应答
        /// </summary>
        /// <param name="url">获取Ajax应答Url</param>
        /// <returns></returns>
        string GetAjaxRequest(string url);
        /// <summary>
        /// 下载资源文件
        /// </summary>
        /// <param name="fileName">保存后的文件名</param>
        /// <param name="url">下载文件的连接</param>
        /// <returns></returns>
        bool DownloadFile(string fileName, string url);
    }
}
