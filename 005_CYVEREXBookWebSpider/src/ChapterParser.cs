/*
 * Downloads one novel chapter page and saves its body as a text file under the chapter's local
 * folder, or as one merged image when no text is found. GetChapter drives everything: it hands off
 * to a site spider when the Web config asks for one, otherwise fetches the page and tries the
 * site's configured XPath strategies in order. After those it falls back to guessing, first by
 * grouping br and p tags under their parents and then by picking the element richest in Chinese
 * text. Next comes an outputTxt script lookup, and image download comes last. Success is recorded
 * in chapter.ChapterStatus, and text is saved as LocalHostPath + ChapterId + ChapterSuffixName.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

using System.IO;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// Holds no fields; state travels through the Chapter argument, scores stored on HtmlNodes, the
    /// network and the file system.
    /// </summary>
    public static class ChapterParser
    {
        /// <summary>
        /// Used when the chapter text sits in a separate file whose address is quoted inside an
        /// inline script; the fetched body is kept only if it has more than 500 Chinese characters.
        /// </summary>
        private static bool DownloadChapterTxtScriptFile(Chapter chapter, Web web, HtmlDocument doc)
        {
            HtmlNode node = doc.DocumentNode.SelectSingleNode(web.ChapterTxtFileScriptElement);
            if (node == null) return false;
            // Turning single quotes into % and taking part [1] picks the text between the first
            // two quotes, e.g. load('/t/1.txt'); gives /t/1.txt; a script with no quote makes
            // index [1] throw.
            string script=node.InnerText.Replace("'", "%");
            script = script.Split('%')[1];

            // The quoted address may be relative, so it is resolved against the chapter page URL.
            string url = UrlParser.GetAbsoluteUrl(script, chapter.ContentUrl);
            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.CommonRequest);
            string text = response.Get(url);
            if (text.Length > 0 && MatchTextUtils.ChnCount(text) > 500)
            {
                // Order matters: the document.write(' prefix is cut first, then entities and br/p
                // are converted, then links are dropped, then the closing '); is cut.
                text = text.Replace("document.write('", "");
                text = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(text);
                text = System.Text.RegularExpressions.Regex.Replace(text, "<a[^>]*?>.*?</a>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                text = text.Replace("');", "");
         
                chapter.ChapterStatus = DownloadType.TxtDownload;

                // WriteAllText does not create folders, so the directory is made first;
                // LocalHostPath is concatenated directly and so must end with a separator.
                System.IO.Directory.CreateDirectory(chapter.LocalHostPath);
                string pathFilename = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                System.IO.File.WriteAllText(pathFilename, text);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Follows the src of the first script inside the site's ChapterTxtFileElement node and
        /// keeps the body only if it has more than 20 Chinese characters. It cleans the body like
        /// DownloadChapterTxtScriptFile and also collapses repeated empty lines.
        /// </summary>
        private static bool DownloadChapterTxtFile(Chapter chapter, Web web, HtmlDocument doc)
        {
            HtmlNode node = doc.DocumentNode.SelectSingleNode(web.ChapterTxtFileElement);
            if (node == null) return false;
            HtmlNode data = node.SelectSingleNode(".//script");
            if (data == null) return false;
            string url = UrlParser.GetAbsoluteUrl(data.Attributes["src"].Value, chapter.ContentUrl);
            IResponse response = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.CommonRequest);
            string text = response.Get(url);

            if (MatchTextUtils.ChnCount(text) > 20)
            {
                text = text.Replace("document.write('", "");
                text = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(text);
                text = System.Text.RegularExpressions.Regex.Replace(text, "<a[^>]*?>.*?</a>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                text = text.Replace("');", "");
                text = StringUtils.DeleteRepeatEmptyLine(text);
                chapter.ChapterStatus = DownloadType.TxtDownload;

                System.IO.Directory.CreateDirectory(chapter.LocalHostPath);
                string pathFilename = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                System.IO.File.WriteAllText(pathFilename, text);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Takes the inner HTML of the site's ChapterElement node as the chapter body and saves it
        /// through WriteChapterTxtFile when more than 20 Chinese characters remain.
        /// </summary>
        private static bool GetChapterByElement(HtmlDocument doc, Chapter chapter, Web web)
        {
            HtmlNode node = doc.DocumentNode.SelectSingleNode(web.ChapterElement);
            if (node == null) return false;
            string value = node.InnerHtml;
            value = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(value);
            value = StringUtils.DeleteRepeatEmptyLine(value);
            // Backslashes become spaces before the JingAndCount check, so escape sequences cannot
            // reach DecodeString.
            value = value.Replace("\\", " ");
            // DecodeString runs only when MatchTextUtils.JingAndCount reports more than 3.
            if (MatchTextUtils.JingAndCount(value) > 3) value = StringUtils.DecodeString(value);
            if (MatchTextUtils.ChnCount(value) > 20)
            {
                value = StringUtils.DeleteHtml(value);
                return ChapterParser.WriteChapterTxtFile(value, chapter);
            }
            else return false;
        }

        /// <summary>
        /// Entry point: returns true when a text or image file was written. isDownloadImage only
        /// gates the last fallback on the br/p grouping path.
        /// </summary>
        public static bool GetChapter(Chapter chapter, Web web, bool isDownloadImage)
        {

            // WebName is set before the custom spider hand-off so that spider also sees it.
            if (web != null) chapter.WebName = web.ChnName;
            if (web != null && web.IsCustomDownloadChapter)
            {
               // With IsCustomDownloadChapter the spider named by web.ObjectName does all the work
               // and none of the generic logic below runs.
               IBookSpider spider=  Factory.GetObject(web.ObjectName);
               return spider.DownloadChapter(chapter, web);

            }

            string value = "";
         
            HtmlDocument doc = new HtmlDocument();
            IResponse response =CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.CommonRequest);
            string text = response.Get(chapter.ContentUrl);
            // Status is reset to NotDownload after the fetch, so every path that returns false
            // leaves it at that value.
            chapter.ChapterStatus = DownloadType.NotDownload;
            doc.LoadHtml(text);

            // A response containing this marker ends the attempt at once, with no fallbacks.
            if(text.Contains("YFSocketRedirect"))return false;

            // The three configured strategies all run when configured, and each assignment
            // overwrites isSuccess, so only the last configured one decides whether the generic
            // fallbacks run.
            bool isSuccess = false;
            if (web != null && web.ChapterTxtFileElement.Length > 0)
            {
                isSuccess=DownloadChapterTxtFile(chapter, web, doc);
            }
            if (web != null && web.ChapterTxtFileScriptElement != null && web.ChapterTxtFileScriptElement.Length > 0)
            {
                isSuccess = DownloadChapterTxtScriptFile(chapter, web, doc);
            }
            if (web != null && web.ChapterElement != null && web.ChapterElement.Length > 0)
            {
                isSuccess = GetChapterByElement(doc, chapter, web);
            }

            if (isSuccess)return true;

            // br and p tags go into one list, so a parent holding both is scored by their sum.
            HtmlNodeCollection brs = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Br);
            HtmlNodeCollection ps = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.P);
            List<NodeColumnProperty> GroupNodes = new List<NodeColumnProperty>();
            // Example: a div with 10 br children and 3 p children becomes one group with
            // MachtingValue 13.
            HtmlNodeGroupByBr(brs, GroupNodes);
            HtmlNodeGroupByBr(ps, GroupNodes);

            // No br or p anywhere: fall back to the element with the most Chinese text.
            if (GroupNodes == null || GroupNodes.Count <= 0)
            {
                List<HtmlNode> nodes=new List<HtmlNode>();
                    
                // Collects elements with no counted children that hold more than 100 Chinese
                // characters, each scored with that count.
                GetMaxChnCountNode(doc.DocumentNode,nodes);

                if (nodes.Count > 0)
                {
                    // Highest score wins; on a tie the earlier node in document order is kept.
                    HtmlNode goodNode = nodes[0];
                    for (int i = 1; i < nodes.Count; i++)
                    {
                        if(nodes[i].GetMuchingValue()>goodNode.GetMuchingValue())goodNode=nodes[i];
                    }
                    value = goodNode.InnerText;
                    value = StringUtils.DeleteHtml(value);
                    value = value.Replace("document.write('')", "");
                    value = value.Replace("');", "");
                    // A child script with a src is fetched and, if it has more than 100 Chinese
                    // characters after GB2312 conversion, it replaces the whole value; with
                    // several such scripts the last one wins.
                    if (goodNode.ChildNodes.Count > 0)
                    {
                        for (int j = 0; j < goodNode.ChildNodes.Count; j++)
                        {
                            string label = goodNode.ChildNodes[j].Name;
                            if (label == null) continue;
                            switch (label)
                            {
                                case "script":

                                    if (goodNode.ChildNodes[j].Attributes["src"] != null)
                                    {

                                        IResponse httpRequest = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.CommonRequest);
                                       string  scriptText = httpRequest.Get(goodNode.ChildNodes[j].Attributes["src"].Value);
                                       scriptText = StringUtils.ToGB2312(scriptText);
                                        if (MatchTextUtils.ChnCount(scriptText) > 100)
                                            value = scriptText;
                                       
                                    }
                                    break;
                            }
                        }
                    }

                    // This write skips WriteChapterTxtFile, so the br/p and empty-line cleanup is
                    // not applied here.
                    chapter.ChapterStatus = DownloadType.TxtDownload;

                    System.IO.Directory.CreateDirectory(chapter.LocalHostPath);
                    string pathFilename = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                    System.IO.File.WriteAllText(pathFilename, value);
                    return true;
                }
                else
                {
                    // With no candidate node, a response that lacks the exact text "<html>" and
                    // has at least 1000 Chinese characters is saved as plain text.
                    if (!text.Contains("<html>"))
                    {
                        if (MatchTextUtils.ChnCount(text) >= 1000)
                            return ChapterParser.WriteChapterTxtFile(text, chapter);
                    }
                    // The last resort on this path is the outputTxt script lookup; image download
                    // is not tried here.
                    var result = GetOutputTxt(doc, chapter);
                    if (result) return true;
                    else return false;
                }

            }
            else
            {
                value = "";
                // Picks the best-scored parent, plus any parents sharing its tag name and
                // non-empty id.
                List<NodeColumnProperty> allTxtNodes = GetAllTxtNode(GroupNodes);


                for (int i = 0; i < allTxtNodes.Count; i++)
                {
                    NodeColumnProperty groupNode = allTxtNodes[i];
                    // Each child of a chosen parent adds one line, so text nodes, br and p each
                    // add a line, even an empty one.
                    for (int j = 0; j < groupNode.Node.ChildNodes.Count; j++)
                    {
                        HtmlNode hNode = groupNode.Node.ChildNodes[j];
                        string nodeText = GetNodeText(hNode);
                        if (nodeText == null) nodeText = "";
                        value += nodeText + "\r\n";

                    }
                }
                

                // At least 500 Chinese characters are needed, or only 30 when the site defines
                // ChapterCollectionElement.
                int limitCount = 500;
                if (web != null)
                {
                    if (web.ChapterCollectionElement != null && web.ChapterCollectionElement.Length > 0) limitCount = 30;
                }
                if (MatchTextUtils.ChnCount(value) >= limitCount)
                {          
                    return ChapterParser.WriteChapterTxtFile(value, chapter);
                }
                else
                {
                    // If the text is too short, try the outputTxt script; only if that fails and
                    // images are allowed, try merging the chapter's images.
                    var result=GetOutputTxt(doc, chapter);
                    if (result) return true;
                    else if (isDownloadImage)
                    {
                        var bo = DownloadImage(doc, chapter, web);
                        return bo;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Reads the second script inside div#content and expects a call of the form
        /// outputTxt(N,"name.txt"). From it, it builds the path of a text file on a fixed base URL
        /// and saves that file when it has more than 1000 Chinese characters.
        /// </summary>
        private static bool GetOutputTxt(HtmlDocument doc, Chapter chapter)
        {
            HtmlNode content = doc.DocumentNode.SelectSingleNode(".//div[@id='content']");
            if (content == null) return false;
            HtmlNodeCollection sJavaAll=content.SelectNodes(".//script");
            if (sJavaAll == null) return false;
            if (sJavaAll.Count < 2) return false;
            string outputTxt=sJavaAll[1].InnerText;

            if (outputTxt.Contains("outputTxt("))
            {
                // The arguments must split into exactly two comma-separated parts, and the second
                // must mention .txt; anything else fails.
                String[] cc = outputTxt.Split(new char[] { ',' });
                if (cc.Length != 2) return false;
                if (!cc[1].ToLower().Contains(".txt")) return false;

                // A number of 0, whether parsed as zero or not found, fails.
                int docNumber = MatchTextUtils.Num(cc[0]);
                if (docNumber == 0) return false;

                string dd = cc[1].Replace("\"", "");
                dd=dd.Replace(");", "");

                // Example: N = 12345 gives f = 12, so cid = "/13", and aid = "/345" (12345 -
                // 12*1000); with "abc.txt" the path is /13/345/abc.txt.
                int f = docNumber / 1000;
                string cid = "/" + (f + 1).ToString();
             
                int vid = docNumber / 1000;
                string aid = "/" + (docNumber-vid*1000).ToString();

              String  bookurl = cid + aid + "/" + dd;


                bookurl = "http://203.0.113.10/novel" + bookurl;
                HttpRequest httpRequest = new HttpRequest();
                httpRequest.TimeOut = 4000;
                string text=httpRequest.Get(bookurl);
                // The body is cleaned like the script-file strategies and then stripped of
                // remaining tags before saving.
                if (text.Length > 0 && MatchTextUtils.ChnCount(text) > 1000)
                {
                    text = text.Replace("document.write('", "");
                    text = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(text);
                    text = System.Text.RegularExpressions.Regex.Replace(text, "<a[^>]*?>.*?</a>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    text = text.Replace("');", "");
                    text = StringUtils.DeleteHtml(text);
                    return ChapterParser.WriteChapterTxtFile(text, chapter);
                }


                
            }

            return false;
          

        }

       

        /// <summary>
        /// Same as the three-argument overload with image download allowed.
        /// </summary>
        public static bool GetChapter(Chapter chapter, Web web)
        {
            return GetChapter(chapter,web,true);
        }

        /// <summary>
        /// Precondition: GroupNodes is not empty, since index 0 is read without a check. It finds
        /// the group with the highest MachtingValue (earliest wins ties).
        /// </summary>
        private static List<NodeColumnProperty> GetAllTxtNode(List<NodeColumnProperty> GroupNodes)
        {
            NodeColumnProperty maxGroupNode = GroupNodes[0];
            List<NodeColumnProperty> allTxtNodes = new List<NodeColumnProperty>();
            if (GroupNodes.Count > 1)
            {

                for (int i = 1; i < GroupNodes.Count; i++)
                {
                    if (GroupNodes[i].MachtingValue > maxGroupNode.MachtingValue)
                        maxGroupNode = GroupNodes[i];
                }
              
                string name=maxGroupNode.Node.Name;
                string id = maxGroupNode.Node.Id;
                // Groups are keyed by parent node, so this gathers other parents that share the
                // winner's tag name and id; if the id is empty only the winner is used.
                if (name != null && id != null && id.Length > 0)
                {
                    for (int i = 0; i < GroupNodes.Count; i++)
                    {
                        if (GroupNodes[i].Node.Name == name && GroupNodes[i].Node.Id == id)
                        {
                            allTxtNodes.Add(GroupNodes[i]);
                        }
                    }
                }
                if (allTxtNodes.Count <= 0)
                    allTxtNodes.Add(maxGroupNode);
                return allTxtNodes;
            }
            else
            {
                allTxtNodes.Add(maxGroupNode);
                return allTxtNodes;
            }
        }

       

      

        /// <summary>
        /// Turns one child of a chosen parent into text; an empty string means the node adds
        /// nothing beyond its line break.
        /// </summary>
        private static string GetNodeText(HtmlNode hNode)
        {
            string hNodeHtmlValue="";
            try
            {
                hNodeHtmlValue = hNode.OuterHtml;
            }
            catch
            {
                hNodeHtmlValue = "";
            }

         

            // A node whose OuterHtml is empty or throws adds nothing.
            if (hNodeHtmlValue.Length <= 0) return "";

            string value = "";
            switch (hNode.Name)
            {
                case "br":
                    // br and p start with four spaces and take the first child's text when there
                    // is one, so text in later children is dropped.
                    if (hNode.ChildNodes.Count > 0)
                    {
                        value = value + "    " + hNode.ChildNodes[0].InnerText;
                    }
                    else
                    {
                        value = value + "    " + hNode.InnerText;
                    }
                    break;
                case "p":
                    if (hNode.ChildNodes.Count > 0)
                    {
                        value = value + "    " + hNode.ChildNodes[0].InnerText;
                    }
                    else
                        value = value + "    " + hNode.InnerText;


                    break;

                case "#text":
                    value = value + hNode.InnerText;
                    break;
                // A div is used only when it has no Chinese characters, as its text is then
                // treated as encoded content.
                case "div":
                    int data = MatchTextUtils.ChnCount(hNode.InnerText);
                    if (data > 0) break;
                    string data2 = "";
                    // Example: text "a\b\c" splits into ["a","b","c"], and only "b" and "c" go to
                    // UnHex, since h starts at 1.
                    string[] strs = hNode.InnerText.Split(new char[] {'\\'});
                    for(int h=1;h<strs.Length;h++)
                    {
                        data2 += StringUtils.UnHex(strs[h],System.Text.Encoding.Unicode);
                    }
                    // When the hex decoding yields no Chinese, URL-decoding with the system
                    // default encoding is tried instead.
                    if (data2.Length <= 0 || MatchTextUtils.ChnCount(data2) <= 0)
                    {
                        data2 = System.Web.HttpUtility.UrlDecode(hNode.InnerText, System.Text.Encoding.Default);

                    }
                    // Each single-line div in the outer HTML is swapped for the decoded text;
                    // Regex without Singleline does not match across newlines.
                    if (MatchTextUtils.ChnCount(data2) > 0) value += System.Text.RegularExpressions.Regex.Replace(hNodeHtmlValue, "<div[^>]*?>.*?</div>", data2, System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                
                    break;
                // An external script is fetched and used only when it has more than 100 Chinese
                // characters after GB2312 conversion.
                case "script":
                    if (hNode.Attributes["src"] != null)
                    {
                        IResponse httpRequest = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.CommonRequest);
                        string scriptText = httpRequest.Get(hNode.Attributes["src"].Value);
                        scriptText = StringUtils.ToGB2312(scriptText);
                        if (MatchTextUtils.ChnCount(scriptText) > 100)
                            value += scriptText;
                    }
                    break;
                // span and font, like any tag not listed, add nothing.
                case "span":

                    
                    break;
                case "font":
                    

                    break;
            }

            // Every case passes through the same entity, decode and tag-stripping steps.
            value = MatchTextUtils.ReplaceHtmlSpeicalCode(value);
            value = StringUtils.DecodeString(value);
            value = StringUtils.DeleteHtml(value);
            return value;
          
        }

        /// <summary>
        /// Shared final step for several strategies: cleans br/p and repeated empty lines, marks
        /// TxtDownload, and writes the file. Any exception in these steps returns false rather than
        /// propagating.
        /// </summary>
        private static bool WriteChapterTxtFile(string value, Chapter chapter)
        {
            try
            {
                value = MatchTextUtils.ReplaceHtmlSpeicalCodeAndBrP(value);
                value = StringUtils.DeleteRepeatEmptyLine(value);
                chapter.ChapterStatus = DownloadType.TxtDownload;
                System.IO.Directory.CreateDirectory(chapter.LocalHostPath);
                string pathFilename = chapter.LocalHostPath + chapter.ChapterId + EntityConst.ChapterSuffixName;
                System.IO.File.WriteAllText(pathFilename, value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Last resort: finds the content container, downloads every img[src] in it, and merges the
        /// images into ChapterId + ".gif" under LocalHostPath. It returns true only when the merge
        /// succeeds.
        /// </summary>
        private static bool DownloadImage(HtmlDocument doc, Chapter chapter, Web web)
        {
            // Fallback containers are tried in this order, and the first XPath that matches
            // anything is used.
            string divElements = ".//div[@id='BookText']#.//div[@id='content']#.//div[@class='divimage']#.//div[@class='readtext']#.//div[@id='readtext']#.//div[@id='oldtext']#.//div[@id='bmsy_content']";
            string[] divs = divElements.Split('#');
            HtmlNodeCollection nodes = null;
            string xpath = "";
            // The site's own DefaultImageChapterPath is tried before the built-in list.
            if (web != null && web.DefaultImageChapterPath != null && web.DefaultImageChapterPath.Length > 0)
            {
                xpath = web.DefaultImageChapterPath;
                nodes = doc.DocumentNode.SelectNodes(xpath);
            }
           

            
            if(nodes==null)
            {
                for(int j=0;j<divs.Length;j++)
                {
                    nodes=doc.DocumentNode.SelectNodes(divs[j]);
                    if(nodes!=null)
                    {
                        break;
                    }
                }
            }



            if (nodes == null) return false;
            bool isDownloadImage = false;
            List<System.Drawing.Image> imgs = new List<System.Drawing.Image>();
            for (int i = 0; i < nodes.Count; i++)
            {
                HtmlNodeCollection subnodes = nodes[i].SelectNodes(".//img[@src]");
                if (subnodes != null)
                {
                    foreach (HtmlNode subnode in subnodes)
                    {
                       // The src attribute is taken as the image address.
                       string imageUrl = UrlParser.GetAbsoluteUrl(subnode.Attributes["src"].Value, chapter.ContentUrl);
                        System.Drawing.Image image = BookDetailParser.DownloadImage(imageUrl, 100000, "");
                       // Failed downloads are skipped, so the merge uses whichever images arrived.
                       if(image!=null)imgs.Add(image);
                    }
                    
                }
               
            }
            if (imgs.Count > 0)
            {

                // The .gif suffix is literal rather than EntityConst.ChapterSuffixName, so image
                // chapters are saved under a different extension than text chapters.
                bool bo = ImageUtils.Union(imgs, chapter.LocalHostPath + chapter.ChapterId + ".gif");
                if (bo)
                    chapter.ChapterStatus = DownloadType.ImageDownload;
                else chapter.ChapterStatus = DownloadType.NotDownload;
                isDownloadImage = bo;



            }
            return isDownloadImage;
        }

        /// <summary>
        /// Depth-first walk that collects candidate text nodes into the shared list. An element
        /// with no children counted by ChildCountNoScriptEmA and more than 100 Chinese characters
        /// is scored and kept; any other node is descended into.
        /// </summary>
        private static void GetMaxChnCountNode(HtmlNode node, List<HtmlNode> nodes)
        {
            var chidrenCount=HtmlNodeUtils.ChildCountNoScriptEmA(node);


            
            // Text and comment nodes fall to the else branch; their child lists are empty, so the
            // recursion stops there.
            if (chidrenCount == 0 && node.NodeType==HtmlNodeType.Element)
            {
                int count = MatchTextUtils.ChnCount(node.InnerText);

                if (MatchTextUtils.ChnCount(node.InnerText) > 100)
                {
                    node.SetMuchingValue(count);
                   
                        nodes.Add(node);
                    
                }
            }
            else
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    GetMaxChnCountNode(node.ChildNodes[i], nodes);
                }
            }


        }

        /// <summary>
        /// Counts the given nodes by their parent and adds to the shared list, so calling it for br
        /// and then p accumulates. Parents are matched with Equals by a linear scan. Example: three
        /// br under div A and one under div B give A = 3 and B = 1.
        /// </summary>
        public static void HtmlNodeGroupByBr(HtmlNodeCollection nodes, List<NodeColumnProperty> GroupNodes)
        {
            if (nodes == null) return;
            if (nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    bool isChild = false;
                    HtmlNode hNode = nodes[i].ParentNode;
                    for (int j = 0; j < GroupNodes.Count; j++)
                    {
                        if (GroupNodes[j].Node.Equals(hNode))
                        {
                            GroupNodes[j].MachtingValue += 1;
                            isChild = true;
                            break;
                        }
                    }
                    if (!isChild)
                    {
                        NodeColumnProperty pro = new NodeColumnProperty();
                        pro.Node = hNode;
                        pro.MachtingValue = 1;
                        GroupNodes.Add(pro);
                    }

                }
            }

        }


    }
}
