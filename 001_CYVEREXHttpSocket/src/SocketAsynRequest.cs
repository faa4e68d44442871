/*
 * Performs a GET over a TCP socket with Begin/End calls, each made blocking again by waiting on a
 * ManualResetEvent. Get connects, applies SetTimeout and sends the headers Init built.
 * ReceiveHeader then reads the response header synchronously. Receive gathers the body chunk by
 * chunk into a MemoryStream until the server closes the connection, and decodes it with
 * GetGipString. The callbacks set their event on failure as well as on success, so every wait
 * returns either way and a failure shows up later as an exception or an empty result.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CYVEREX.HttpSocket
{
    /// <summary>
    /// Carries the socket, a 1024-byte chunk buffer and the growing body from one ReceiveCallback
    /// to the next.
    /// </summary>
    public class SocketStateObject//提供接收状态对象
    {
        public const int BufferSize = 1024;
        public Socket workSocket = null;
        public MemoryStream ReceiveStream = new MemoryStream();
        public byte[] buffer = new byte[BufferSize];
        public SocketStateObject()
        { }
    }
    public class SocketAsynRequest : BaseSocket
    {
        /// <summary>
        /// Each request object has its own events. Get resets all three before each request.
        /// </summary>
        public ManualResetEvent connectDone = new ManualResetEvent(false);
        public ManualResetEvent sendDone = new ManualResetEvent(false);
        public ManualResetEvent receiveDone = new ManualResetEvent(false);
        public SocketAsynRequest()
        {
        }

        public SocketAsynRequest(string url)
        {
            Init(url, false);
        }
        /// <summary>
        /// 拿到请求响应
        /// </summary>
        /// <returns></returns>
        private string Get()//获取HTML代码 
        {
            // Reset so that a second Get on the same object does not pass the waits on events
            // still set from the previous request.
            connectDone.Reset();
            sendDone.Reset();
            receiveDone.Reset();
            Connect();
            // Connect has already waited for this event, so this wait returns at once.
            connectDone.WaitOne();
            SetTimeout();
            Send();
            sendDone.WaitOne();
            ReceiveHeader();
            string str = Receive();//拿到内容源码
            return str;
        }
        public override string GetAjaxRequest(string url)
        {
            Init(url, true);
            return Get();
        }
        /// <summary>
        /// 获取资源
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public override string Get(string url)
        {
            Init(url, false);
            return Get();
        }
        public string Receive()//获取HTML代码 
        {
            try
            {
                SocketStateObject rs = new SocketStateObject();
                rs.workSocket = socket;
                socket.BeginReceive(rs.buffer, 0, SocketStateObject.BufferSize, SocketFlags.None,
                new AsyncCallback(ReceiveCallback), rs);
                // Blocks until ReceiveCallback sees a zero-byte read or fails. No Content-Length
                // limit applies here.
                receiveDone.WaitOne();
                string str = GetGipString(rs.ReceiveStream);
                return str;
            }
            catch
            {
                return "";
            }
        }
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                SocketStateObject rs = (SocketStateObject)ar.AsyncState;
                Socket client = rs.workSocket;
                int bytesRead = client.EndReceive(ar);
                if (bytesRead > 0)
                {
                    // Appends the chunk, then posts the next receive into the same buffer, which
                    // can be reused because the bytes were already copied out.
                    rs.ReceiveStream.Write(rs.buffer, 0, bytesRead);
                    client.BeginReceive(rs.buffer, 0, SocketStateObject.BufferSize, SocketFlags.None,
                    new AsyncCallback(ReceiveCallback), rs);
                }
                else
                {
                    // A zero-byte read means the peer closed its side. The socket is closed here,
                    // so each request needs a new Connect.
                    client.Shutdown(SocketShutdown.Both);
                    client.Close();
                    receiveDone.Set();
                }
            }
            catch
            {
                receiveDone.Set();
            }
        }
        protected void Connect()
        {
            IPEndPoint ep = HostEndPoint();
            socket = new Socket(ep.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            socket.BeginConnect(ep, new AsyncCallback(ConnectCallback), socket);
            connectDone.WaitOne();
        }
        protected void Send()
        {
            // An HTTP/1.0 request line followed by WebHeaderCollection.ToString(), which writes
            // each header as "Name: value\r\n" and ends with the blank line; no body follows.
            string cmd = "GET " + RequestUri.PathAndQuery + " HTTP/1.0\r\n" + Headers + "";
            byte[] byHeader = Encoding.ASCII.GetBytes(cmd);
            socket.BeginSend(byHeader, 0, byHeader.Length, SocketFlags.None, new AsyncCallback(SendCallback), socket);	//Send Header start.
        }
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                client.EndConnect(ar);
                connectDone.Set();
            }
            catch
            {
                connectDone.Set();
            }
        }
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                int bytesSent = client.EndSend(ar);
                sendDone.Set();
            }
            catch
            {
                sendDone.Set();
            }
        }
    }
}
