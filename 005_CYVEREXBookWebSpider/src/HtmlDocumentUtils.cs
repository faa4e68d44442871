/*
 * Fetches a page through the CYVEREX.HttpSocket request types and loads its source into an
 * HtmlAgilityPack HtmlDocument. LoadDocument follows in-body redirect markers and retries once,
 * returning null on an empty response; LoadHtmlFromSocket loads whatever the chosen IResponse
 * returns.
 */
using System;
using System.Linq;
using HtmlAgilityPack;
using CYVEREX.HttpSocket;

namespace CYVEREX.Book.WebSpider
{
    public static class HtmlDocumentUtils
    {
        /// <summary>
        /// 从Socket中加入内容到Document
        /// </summary>
        
        public static void  LoadHtmlFromSocket(this HtmlDocument doc, string url)
        {
            // Uses the default HttpSocketType when asking the factory for a request object.
            HttpSocketType socketType = default(HttpSocketType);
            LoadHtmlFromSocket(doc, url, socketType);
        }
        public static HtmlDocument LoadDocument(string url)
        { HtmlDocument doc = new HtmlDocument(); return LoadDocument(doc, url); }
        public static HtmlDocument LoadDocument(this HtmlDocument doc,string url)
        {
            SocketRequest open = new SocketRequest();
            string _url = url;
            string sourceCode = open.Get(url);
            // A body containing YFSocketRedirect is handled as a redirect: the text left after
            // removing "YFSocketRedirect=" becomes the next URL, resolved against the first url,
            // and is fetched with a new SocketRequest until the body no longer carries the marker.
            while (sourceCode.Contains("YFSocketRedirect") && sourceCode.Length > 0)
            {
                _url = sourceCode.Replace("YFSocketRedirect=", "");
                _url = UrlParser.GetAbsoluteUrl(_url, url);
                open = new SocketRequest();
                sourceCode = open.Get(_url);
            }

           
            // A body of exactly "Again" triggers one more request for the last URL; that second
            // result is not checked for "Again".
            if (sourceCode == "Again")
            {
                open = new SocketRequest();
                sourceCode = open.Get(_url);
            }
            if (sourceCode.Length <= 0)
                return null;
            doc.LoadHtml(sourceCode);
            return doc;
        }

        /// <summary>
        /// Loads the response as it is, with no check for an empty body.
        /// </summary>
        public static void LoadHtmlFromSocket(this HtmlDocument doc, string url,HttpSocketType httpSocketType)
        {
            IResponse IR = CYVEREX.HttpSocket.Factory.CreateObject(httpSocketType);
            string sourceCode = IR.Get(url);
            doc.LoadHtml(sourceCode);
            return;
        }
    }
}
