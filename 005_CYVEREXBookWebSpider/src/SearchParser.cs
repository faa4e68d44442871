/*
 * Searches a book site for a title and infers from the HTML structure which links on the result
 * page are the matching books. Search(Web, ...) either hands off to a custom spider or fills the
 * site's search URL template, using the letter after the SpiderBookName placeholder to choose
 * encoding and GET or POST. It then handles a redirect marker from the socket layer and keeps
 * anchors whose text contains the title. GetHrefs picks the most likely result group among those
 * anchors. Each chosen anchor is widened to a small enclosing container, whose links and leaf
 * elements (collected by GetChildNodeList) supply last chapter, type, update time and
 * introduction. The two string-URL overloads wrap the URL in a new Web that has only SearchUrl
 * set.
 */
using HtmlAgilityPack;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
using System.Collections.Generic;
using CYVEREX.HttpSocket;
using System.Web;
using CYVEREX.Book.WebSpider;
using System;
namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public static class SearchParser
    {
        /// <summary>
        /// 选出连接最多的列表节点
        /// </summary>
        /// <param name="hrefs"></param>
        /// <returns></returns>
        private static GroupNode GetHrefs(List<HtmlNode> hrefs)
        {
            // Anchors are grouped by the tag name of their parent, not by the parent node itself,
            // so every anchor under any <td> lands in one group; the group keeps the first parent
            // seen. An empty input list returns null.
            GroupNode backgroupnode = null;
            List<GroupNode> grouplist = new List<GroupNode>();
            for (int i = 0; i < hrefs.Count; i++)   //搜索结果行
            {
                HtmlNode node = hrefs[i];
                HtmlNode parent = node.ParentNode;
                bool isFind = false;
                for (int j = 0; j < grouplist.Count; j++)
                {
                    // Only the first group with a matching name receives the anchor, which is why
                    // the loop breaks here.
                    if (grouplist[j].ParentNode.Name == parent.Name)
                    {
                        grouplist[j].Nodes.Add(node);
                        grouplist[j].Count += 1;
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    GroupNode groupnode = new GroupNode();
                    groupnode.Count = 1;
                    groupnode.LinePosition = parent.LinePosition;
                    groupnode.Line = parent.Line;
                    groupnode.ParentNode = parent;
                    groupnode.Nodes.Add(node);
                    grouplist.Add(groupnode);
                }
            }
            // Scoring runs only when there is more than one group; a single group is returned as
            // is.
            if (grouplist.Count > 1)
            {
                for (int i = 0; i < grouplist.Count; i++)
                {
                    for (int j = 0; j < grouplist[i].Nodes.Count; j++)
                    {
                        // Anchors without an href attribute never add to the score.
                        if (grouplist[i].Nodes[j].Attributes["href"]!=null)
                        {
                            if (!grouplist[i].Nodes[j].Attributes["href"].Value.Contains("search"))
                            {
                                grouplist[i].MachtingValue += 1;
                            }
                        }
                        
                    }
                }
                //连接最多为搜索列表结果 
                backgroupnode = grouplist[0];
                // The comparison is strict, so on a tie the earlier group wins. Example: three
                // anchors under li and two under td, one of whose hrefs contains "search", give
                // scores 3 and 1, so the li group is returned.
                for (int i = 1; i < grouplist.Count; i++)
                {
                    if (grouplist[i].MachtingValue > backgroupnode.MachtingValue)
                        backgroupnode = grouplist[i];
                }
            }
            else if (grouplist.Count == 1)
            {
                backgroupnode = grouplist[0];
            }
            return backgroupnode;
        }

        /// <summary>
        /// Returns one "name---url" line per book; the result is an empty string when the search
        /// returns null or finds nothing.
        /// </summary>
        public static string Search(string url,string bookName)
        {
            string str = "";
            Web web = new Web();
            web.SearchUrl = url;
            BookCollection col = Search(web, bookName);
            for (int i = 0; col != null && i < col.Count; i++)
            {
                str += col[i].BookName + "---" + col[i].BookUrl + "\r\n";
            }
            return str;
        }

        /// <summary>
        /// Returns the collection unchanged, which may be null.
        /// </summary>
        public static BookCollection SearchBooks(string url, string bookName)
        {
            Web web = new Web();
            web.SearchUrl = url;
            BookCollection col = Search(web, bookName);
            return col;
        }

        /// <summary>
        /// 基本思路根据HTML的特性推断搜索列表结果
        /// </summary>
        /// <param name="web"></param>
        /// <param name="bookName"></param>
        /// <returns></returns>
        public static BookCollection Search(Web web,string bookName)
        {
            // Custom sites bypass the HTML inference entirely; the spider is created from
            // web.ObjectName on each call.
            if (web.IsCustomSearch)
            {
                IBookSpider bookspider = Factory.GetObject(web.ObjectName);
                return bookspider.Search(web, bookName);
            }
            string url = web.SearchUrl;
            string guidestr="SpiderBookName";
            // The template is expected to contain SpiderBookName followed by one mode letter.
            // Example: for "s.php?q=SpiderBookNameU", the whole token "SpiderBookNameU" is
            // replaced with the UTF-8 URL-encoded title.
            if (url.Length <= 0)
                return null;

            int nextIndex = url.IndexOf(guidestr);
            nextIndex += guidestr.Length;
            string searchsymbol = url.Substring(nextIndex, 1);
            string NewUrl = url;
            bool IsPost=false;
            string PostData="";
            string UrlNoArguments = "";

            SocketRequest socketRequest = new SocketRequest();

            // Any other letter leaves the URL unchanged and falls through to a plain GET.
            switch (searchsymbol)
            {
                case "Y":   //gb2312
                    // Encoding.Default is the system code page, which the comment treats as
                    // gb2312.
                    string name = HttpUtility.UrlEncode(bookName, System.Text.Encoding.Default);
                    NewUrl = url.Replace("SpiderBookNameY", name);
                    break;
                case "N":   //普通字符
                    NewUrl = url.Replace("SpiderBookNameN", bookName);
                    break;
                case "U":   //utf-8
                    name = HttpUtility.UrlEncode(bookName, System.Text.Encoding.UTF8);
                    NewUrl = url.Replace("SpiderBookNameU", name);
                    break;
                case "P":   //POST方法 参数转 整理为gb2312
                    name = HttpUtility.UrlEncode(bookName, System.Text.Encoding.Default);
                    NewUrl = url.Replace("SpiderBookNameP", name);
                    // The template must contain '?': the query part becomes the POST body and the
                    // part before it the target, with the full URL passed as the last argument.
                    PostData = NewUrl.Split('?')[1];
                    UrlNoArguments = NewUrl.Split('?')[0];
                    IsPost = true;
                    break;
                case "R":   //需要完全Cookie交互
                    name = HttpUtility.UrlEncode(bookName, System.Text.Encoding.Default);
                    NewUrl = url.Replace("SpiderBookNameR", name);
                    // R mode sets the referer to the search URL itself, so the socket request
                    // sends it with the GET.
                    socketRequest.RefererUrl = NewUrl;
                    break;
            }
            string SourceHtml="";
            if (IsPost)
            {
                CYVEREX.HttpSocket.HttpRequest httpRequest = new CYVEREX.HttpSocket.HttpRequest();
                SourceHtml = httpRequest.Post(UrlNoArguments, PostData, "gb2312", NewUrl);
            }
            else
            {
                // This timeout applies only to the GET path; the POST path uses HttpRequest's own
                // settings.
                socketRequest.TimeOut = 10 * 1000;
                SourceHtml = socketRequest.Get(NewUrl);
            }

            HtmlDocument htmlDocument = new HtmlDocument();
            // The socket layer reports a redirect as text containing "YFSocketRedirect=";
            // stripping that prefix yields the target. Three outcomes follow: the target is taken
            // as the book page itself, a search-like target is fetched, or the original URL is
            // retried with cookies.
            if (SourceHtml.Contains("YFSocketRedirect"))
            {
                Book b = new Book();
                string positionUrl = SourceHtml.Replace("YFSocketRedirect=", "");
                // A target counts as a direct hit only if it differs from the request URL, has no
                // "search", "??" or "baidu", and plus "/" does not equal web.Url. The hit is
                // returned as a one-book collection.
                if (positionUrl != NewUrl && !positionUrl.ToLower().Contains("search") && !positionUrl.Contains("??") && positionUrl+"/"!=web.Url && !positionUrl.Contains("baidu"))
                {
                    NewUrl = UrlParser.GetAbsoluteUrl(positionUrl, NewUrl);
                    b.BookUrl = NewUrl;
                    b.BookName = bookName;
                    b.Web = web;
                    b.WebName = web.ChnName;
                    b.WebId = web.WebId;
                    BookCollection col1 = new BookCollection();
                    col1.Add(b);
                    return col1;
                }
                else if(positionUrl.ToLower().Contains("searchkey") || positionUrl.ToLower().Contains("searchtype")||positionUrl.ToLower().Contains("key"))
                {
                    // The redirect target is fetched as given, without being made absolute.
                    SourceHtml = socketRequest.Get(positionUrl);
                }
                else
                {
                    // A retry needs cookies from the first request; without them the search gives
                    // null.
                    if (socketRequest.Cookie!=null && socketRequest.Cookie.Length>0)
                    {
                        socketRequest.RefererUrl = NewUrl;
                        SourceHtml = socketRequest.Get(NewUrl);
                    }
                    else
                        return null;
                }
            }
            // An empty page, from either request path or a retry, yields null.
            if(SourceHtml.Length<=0)
                return null;
            htmlDocument.LoadHtml(SourceHtml);
            HtmlNodeCollection Hrefs = HtmlNodeUtils.SelectNodes(htmlDocument.DocumentNode, HtmlElementType.Href);
            if (Hrefs == null)
                return null;
            List<HtmlNode> SearchHrefs = new List<HtmlNode>();

            for (int i = 0; i < Hrefs.Count; i++)
            {
                HtmlNode node = Hrefs[i];
                // Tags, tabs and CRLF are removed before filtering. Kept anchors contain the
                // title, are at most 50 characters long, and contain none of the three excluded
                // words.
                string str = StringUtils.DeleteHtml(node.InnerHtml);
                str = str.Replace("\t", "");
                str = str.Replace("\r\n", "");
                str = str.Trim();
                if (str.Contains(bookName) && str.Length <= 50 && !str.Contains("下载") && !str.Contains("书架")
                    && !str.Contains("资料"))
                {
                    SearchHrefs.Add(node);
                }
            }


            // Null here means no anchor passed the text filter.
            GroupNode groupNode = GetHrefs(SearchHrefs);
            if (groupNode == null)
                return null;
            BookCollection col = new BookCollection();
            for (int i = 0; i < groupNode.Nodes.Count; i++)
            {
                HtmlNode node = groupNode.Nodes[i];
                // The href is made absolute against the final search URL. It is then dropped
                // unless it contains web.KeyWord, or if it is empty or contains "search".
                string bookUrl = node.Attributes["href"].Value;
                    
                #region 链接修正
                //链接修正
                bookUrl = UrlParser.GetAbsoluteUrl(bookUrl, NewUrl);

                //链接是否关键字过滤
                if (!bookUrl.Contains(web.KeyWord))
                    continue;
                #endregion



                if (bookUrl.Length <= 0 || bookUrl.ToLower().Contains("search"))
                    continue;   //链接为空,或包含搜索关键字

                #region 向上遍历父节点至评论模块前

                // Climbs from the anchor while the current node has at most 25 descendants, so
                // bottomTop ends as the highest ancestor still that small. Example: a(1) → td(3) →
                // tr(12) → table(80) stops with bottomTop = tr.
                HtmlNode topNode = groupNode.Nodes[i];
                HtmlNode bottomTop = groupNode.Nodes[i];
                int childCount = 0;
                HtmlNodeUtils.ChildAllCount(topNode, ref childCount);
                bool isKnow = true;
                while (isKnow && topNode != null)
                {
                    if (childCount > 25)
                        isKnow = false;
                    else
                    {
                        bottomTop = topNode;
                        topNode = topNode.ParentNode;
                        childCount = 0;
                        HtmlNodeUtils.ChildAllCount(topNode, ref childCount);
                    }
                }
                #endregion

                Book b = new Book();
                // Links in the same container are examined from index 1, so the first link found
                // is skipped.
                HtmlNodeCollection newHrefs = HtmlNodeUtils.SelectNodes(bottomTop, HtmlElementType.Href);
                bool FindResourceType = false; //是否发现类型
                bool FindDesp = false;//是否发现简介
                if (newHrefs != null && newHrefs.Count >= 1)
                {

                    #region 判断是否为章节URL并 类别
                    for (int j = 1; j < newHrefs.Count; j++)
                    {
                        //判断章节URL 判断类型
                        string highanme = newHrefs[j].InnerText;
                        //预防乱码问题
                        if (MatchTextUtils.JingAndCount(highanme) >= 2)
                        {
                            string str = StringUtils.DecodeString(highanme);
                            if (str.Length > 0)
                                highanme = str;
                        }
                        BookType bt = BookDetailParser.GetBookType(highanme);
                        // Each link is tried in order: chapter-like text sets the last chapter,
                        // with later ones overwriting; otherwise the first type match is taken;
                        // otherwise text whose Chn result exceeds 20 characters becomes the
                        // introduction.
                        if (ChapterListParser.CanMuchChapterUrl(highanme.Trim()))
                        {
                            b.LastChapterName = MatchTextUtils.ReplaceHtmlSpeicalCode(highanme);
                            b.LastChapterUrl = UrlParser.GetAbsoluteUrl(newHrefs[j].Attributes["href"].Value, NewUrl);
                        }
                        else if (bt != null && !FindResourceType)
                        {
                            b.BookTypeName = highanme;
                            b.BookTypeId = bt.TypeId;
                            FindResourceType = true;
                        }
                        else if (MatchTextUtils.Chn(highanme).Length > 20)
                        {
                            b.Introduction = highanme;
                            FindDesp = true;
                        }

                    }
                    #endregion
                }
                //获取非Href节点,获取状态,类型等
                List<HtmlNode> SpanList = new List<HtmlNode>();
                // Collects the leaf-like elements of the container so text outside links can be
                // read.
                GetChildNodeList(bottomTop, SpanList);
                for (int j = 0; j < SpanList.Count; j++)
                {
                    
                    // For elements with real children, text that splits into exactly two parts
                    // with a date-time second part, such as a label and a value, gives the update
                    // time.
                    if (HtmlNodeUtils.NodeInfactChildCount(SpanList[j])>=1)
                    {
                        string[] splitList = StringUtils.SplitBySymbol(SpanList[j].InnerText);
                        if (splitList != null && splitList.Length == 2)
                        {
                            if(MatchTextUtils.IsDateTime(splitList[1].Trim()))
                            {
                                b.LastUpdate = splitList[1];
                            }
                        }
                    }
                    else
                    {
                        string str=SpanList[j].InnerText;
                        //对时间判断进行补充  如19 08:14 情况
                        //空格进行 转置理处 如原有空格和&nbsp 造成20 12:10的空格问题
                        str = str.Replace("&nbsp;", " ");
                        str = str.Replace(" ;", " ");
                        StringUtils.DeleteBadChar(str);

                        if (MatchTextUtils.IsDateTime(str))
                        {
                            b.LastUpdate =str;
                        }
                    }


                    // Types from elements are used only when no link supplied one; since
                    // FindResourceType is not set here, a later matching element overwrites an
                    // earlier one.
                    if (!FindResourceType )
                    {
                        if (HtmlNodeUtils.NodeInfactChildCount(SpanList[j]) >= 1)
                        {
                            string[] splitList = StringUtils.SplitBySymbol(SpanList[j].InnerText);
                            if (splitList != null && splitList.Length == 2)
                            {
                                BookType bt = BookDetailParser.GetBookType(splitList[1].Trim());
                                if (bt != null)
                                {
                                    b.BookTypeName = splitList[1];
                                    b.BookTypeId = bt.TypeId;
                                }
                            }
                        }
                        else
                        {
                            BookType bt = BookDetailParser.GetBookType(SpanList[j].InnerText);
                            if (bt != null)
                            {
                                b.BookTypeName = MatchTextUtils.ReplaceHtmlSpeicalCode(SpanList[j].InnerText);
                                b.BookTypeId = bt.TypeId;
                            }
                        }
                    }

                    //获取简介码
                    if (MatchTextUtils.Chn(SpanList[j].InnerText).Length > 20 && !FindDesp)//简介  默认简介关键字超过20位字数
                    {
                        // The introduction from elements is used only when no link supplied one,
                        // and the last element that qualifies wins.
                        b.Introduction = StringUtils.DeleteRepeatEmptyLine(StringUtils.DeleteBadChar(MatchTextUtils.ReplaceHtmlSpeicalCode(SpanList[j].InnerText)));
                    }
                }





                /*补充额外值*/
                
                
                b.BookName = MatchTextUtils.ReplaceHtmlSpeicalCode(StringUtils.DeleteAllSpace(node.InnerText)).Trim();
                // The name comes from the anchor text with all spaces removed; the URL is the
                // filtered absolute link.
                b.BookUrl = bookUrl;
                b.Web = web;
                b.WebName = web.ChnName;
                b.WebId = web.WebId;

                col.Add(b);
            }
            return col;
        }

        /// <summary>
        /// Recurses into every child while NodeInfactChildCountNotElements(source, "font,span,em")
        /// is at least 1. Otherwise it treats the node as a leaf and appends it to rtnList.
        /// </summary>
        public static void GetChildNodeList(HtmlNode source,List<HtmlNode> rtnList)
        {
            if (HtmlNodeUtils.NodeInfactChildCountNotElements(source, "font,span,em") >=1)
            {
                for (int j = 0; j < source.ChildNodes.Count; j++)
                {
                    GetChildNodeList(source.ChildNodes[j], rtnList);
                }
            }
            else
            {
                // Leaves that are text, comments, images or links are not collected.
                if (source.NodeType == HtmlNodeType.Element && source.Name != "img" && source.Name != "a")
                    rtnList.Add(source);
            }
        }
    }
}
