using System;
using System.Text;
using System.Net;
using System.Threading;
using System.IO;


namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// Per-request state passed through the asynchronous callbacks of HttpAsynRequest.
    /// </summary>
    public class RequestState
    {
        private const int BufferSize = 1024;
        public StringBuilder RequestData;
        public byte[] BufferRead;
        public WebRequest Request;
        public Stream ResponseStream;
        // Create decoder for response stream
        public Decoder StreamDecode = Encoding.Default.GetDecoder();
        // Set when this request has finished, successfully or not
        public ManualResetEvent Done = new ManualResetEvent(false);
        public RequestState()
        {
            BufferRead = new byte[BufferSize];
            RequestData = new StringBuilder(String.Empty);
            Request = null;
            ResponseStream = null;
        }
    }
    public class HttpAsynRequest : BaseHttpReponse
    {
        public HttpAsynRequest(string url)
        {
            httpSite = new Uri(url);
        }
        public HttpAsynRequest()
        {
        }

        private const int BUFFER_SIZE = 1024;
        /// <summary>
        /// Static, so it is shared by every HttpAsynRequest. It is set when ReadCallBack reaches
        /// the end of a stream; Get blocks on the per-request event in RequestState instead.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);
        public Uri httpSite { get; set; }//获取访问的资源
        /// <summary>
        /// 拿到请求响应
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public override string Get(string url)
        {
            httpSite = new Uri(url);
            return Get();
        }
        /// <summary>
        /// 拿到请求响应
        /// </summary>
        /// <returns></returns>
        public string Get()//获取HTML代码 
        {
            WebRequest req = WebRequest.Create(httpSite);
            RequestState rs = new RequestState();
            rs.Request = req;
            // WaitOne below waits on this request's own event for its completion.
            req.BeginGetResponse(new AsyncCallback(RespCallback), rs);
            rs.Done.WaitOne();
            string str = rs.RequestData.ToString();
            return str;
        }
        private static void RespCallback(IAsyncResult ar)
        {
            RequestState rs = (RequestState)ar.AsyncState;
            WebRequest req = rs.Request;
            try
            {
                WebResponse resp = req.EndGetResponse(ar);
                Stream ResponseStream = resp.GetResponseStream();
                rs.ResponseStream = ResponseStream;
                // Begin reading contents of the response data
                IAsyncResult iarRead = ResponseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
            }
            catch (Exception)
            {
                rs.Done.Set();
            }
        }

        private static void ReadCallBack(IAsyncResult asyncResult)
        {
            RequestState rs = (RequestState)asyncResult.AsyncState;
            Stream ResponseStream = rs.ResponseStream;
            int read = ResponseStream.EndRead(asyncResult);
            if (read > 0)
            {
                // Each chunk of up to 1024 bytes is decoded with the request's stateful decoder,
                // which keeps partial characters between chunks, and appended.
                char[] charBuffer = new char[rs.StreamDecode.GetCharCount(rs.BufferRead, 0, read) + 2];
                int len = rs.StreamDecode.GetChars(rs.BufferRead, 0, read, charBuffer, 0);
                rs.RequestData.Append(charBuffer, 0, len);
                // Continue reading data until response buffer is empty.
                IAsyncResult ar = ResponseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
            }
            else
            {
                // A read of 0 bytes marks the end of the response. Closing the stream and setting
                // the event releases the waiting Get.
                ResponseStream.Close();
                allDone.Set();
                rs.Done.Set();
            }
        }
    }
}
