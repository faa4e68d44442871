/*
 * Turns a downloaded table-of-contents page into an ordered list of chapters. GetChapterCollection
 * fetches the page, following up to two in-band redirects. It picks candidate anchors with a
 * site-supplied XPath or, failing that, with the title heuristics in GetChapterUrlList and
 * CanMuchChapterUrl, then builds Chapter entries whose Seq comes from GetChapterNumber. When no
 * site XPath is set, CheckSeq may fold repeated numbering into volumes and re-sort. The pattern
 * arrays and keyword list are static state filled once by the static constructor and only read
 * afterwards; GetHrefsGroupNode, GetChapterUrl, GetHrefInnerText and AllChildsHrefs are separate
 * helpers for grouping, looking up or gathering anchors.
 */
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
    public static class ChapterListParser
    {
        /// <summary>
        /// Title patterns tried in order by CanMuchChapterUrl; a single hit, anchored or not,
        /// classifies the text as a chapter title, so their order affects only how soon the loop
        /// stops.
        /// </summary>
        private static string[] MuchChapterUrl ;
        /// <summary>
        /// Patterns that isolate just the numbering fragment of a title; GetChapterNumber uses the
        /// first one that occurs exactly once.
        /// </summary>
        private static string[] MuchChapterUrlNumber;
        /// <summary>
        /// Comma-separated keyword list handed to StringUtils.IsMachContain as the last check in
        /// CanMuchChapterUrl, for titles that carry no number.
        /// </summary>
        private static string MachCotains;

        static ChapterListParser()
        {
            MuchChapterUrl = new string[]
            {
                "^[【［(（]{0,1}[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[．。.、，】：:）)］\\s]{1,}[\\u4e00-\\u9fa5]{1,}[0-9a-zA-Z？！。?!.。]{0,}",
                "^[【［]{0,1}[0-9０１２３４５６７８９]{1,}[．。.、，】：:］\\s]{0,}[\\u4e00-\\u9fa5]{1,}[0-9a-zA-Z？！。?!.。]{0,}",
                "[\\u4e00-\\u9fa5\\s]{0,}[第]{1}\\s[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[章节回话]{1}[．。.，、】］:：\\s]{1,}[\\u4e00-\\u9fa5]{1,}[0-9a-zA-Z？！。?!.。]{0,}",
                "[第]{1}\\s[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}\\s[章节回话]{1}",
                "[\\u4e00-\\u9fa5]{1,}\\s{1,}[章回节]{1}[0-9０１２３４５６７８９一二三四五六七八九零〇十百千万久]{1,}[\\s\\w]{0,}",
                "[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[章节回]{1}[．。.、，】］:：\\s]{1,}[\\u4e00-\\u9fa5]{1,}[0-9a-zA-Z？！。?!.。]{0,}",
                "[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[章节回]{1}[．。.、，】］:：\\s]{1,}[\\u4e00-\\u9fa5]{1,}[0-9a-zA-Z？！。?!.。]{0,}",
                "[\\u4e00-\\u9fa5\\s]{0,}[卷]{1}[．。.、，】］:：\\s]{1,}[\\u4e00-\\u9fa5]{1,}[0-9a-zA-Z？！。?!.。]{0,}[\\s\\w]{0,}",
                "^[一两二三四五六七八九零〇十百千万久]{1,}$",
                "^Chapter[\\s]{0,}[0-9]{1,}.*",
                "[章]{1}[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[\\u4e00-\\u9fa50-9a-zA-Z？！。?!.。]{0,}",
                "[第]{1}\\s[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}\\s[章节话卷回]{1}\\s[\\u4e00-\\u9fa50-9a-zA-Z？！。?!.。]{0,}",
                "[第]{1}[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[章节话卷回]{1}[\\u4e00-\\u9fa50-9a-zA-Z？！。?!.。]{0,}"
            };
            // Digit classes mix ASCII, full-width and Chinese numerals, which is why a matched
            // fragment goes through StringUtils.ToNumFromChnNumber before int.Parse.
            MuchChapterUrlNumber = new string[]
            {
                "\\b[【［]{0,1}[0-9０１２３４５６７８９一二三四五六七八九零〇十百千万久]{1,}[．。.，、】：:］\\s]{1,}",
                "[第]{1}[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[章节话卷回]{1}",
                "[章回节]{1}[0-9０１２３４５６７８９一二三四五六七八九零〇十百千万久]{1,}[\\s\\w]{0,}",
                "[0-9０１２３４５６７８９一两二三四五六七八九零〇十百千万久]{1,}[章节回]{1}[．。.、，】］:：\\s]{1,}"
            };
            MachCotains = "楔子,序言,结局,引子,终章,后记,尾声";
        }

        /// <summary>
        /// Returns the chapter number found in a title, or 0 when none can be read. For each
        /// pattern in order, only a single match counts: zero or several matches fall through to
        /// the next pattern, while a single match ends the search. For 第12章 the first pattern finds
        /// nothing, because its \b needs a word boundary before the digits and 章 is not in its
        /// separator set, so the second pattern supplies the fragment 第12章.
        /// </summary>
        public static int GetChapterNumber(string text)
        {
            // Any exception, such as int.Parse rejecting or overflowing on the converted text, or
            // a null text reaching Regex.Matches, becomes 0.
            try
            {
                for (int i = 0; i < MuchChapterUrlNumber.Length; i++)
                {
                    string NewtabNo = "";
                    MatchCollection matchs = Regex.Matches(text, MuchChapterUrlNumber[i]);
                    if (matchs != null && matchs.Count == 1)
                    {
                        NewtabNo = matchs[0].Value;
                        string keyword = StringUtils.ToNumFromChnNumber(NewtabNo);
                        // An empty conversion returns 0 at once; later patterns are not tried.
                        if (keyword.Length > 0)
                        return int.Parse(keyword);
                        return 0;
                    }
                }
                // No pattern matched exactly once.
                return 0;
            }
            catch (Exception) { return 0; }
        }
        /// <summary>
        /// Decides whether text looks like a chapter title. Empty text is rejected, and any title
        /// pattern matching anywhere in the text accepts it; otherwise the answer rests on the
        /// MachCotains keyword list. For 第一章 开始 the last pattern already matches on 第一章.
        /// </summary>
        public static bool CanMuchChapterUrl(string text)
        {
            if (text.Length > 0)
            {
                for (int i = 0; i < MuchChapterUrl.Length; i++)
                {
                    if (Regex.Match(text, MuchChapterUrl[i]).Success)
                    {
                        return true;
                    }
                }

                //判断它是否在指定的字符中
                return  StringUtils.IsMachContain(text, MachCotains);
            }
            else
                return false;
       }
        /// <summary>
        /// Heuristic fallback used when no site XPath yields chapters: it collects anchors whose
        /// own text, or whose parent's one-line text, passes CanMuchChapterUrl. Returns null rather
        /// than an empty group when the page has no anchors or none qualifies, and
        /// GetChapterCollection treats that null as having no chapter list.
        /// </summary>
        public static GroupNode GetChapterUrlList(HtmlDocument doc)
        {
            ChapterCollection ReturnChapters = new ChapterCollection();
            HtmlNodeCollection HrefNodes = doc.DocumentNode.SelectNodes(".//a"); ;
            if (HrefNodes == null)
            {
                return null;
            }
            GroupNode resultNodes = new GroupNode();
            //首先，查找是否连文本都包含章节名称的
            for (int h = 0; h < HrefNodes.Count; h++)
            {
                // First pass tests the trimmed anchor text itself.
                bool CanMuch = CanMuchChapterUrl(HrefNodes[h].InnerText.Trim());
                if (CanMuch)
                {
                    resultNodes.Nodes.Add(HrefNodes[h]);
                }
                else
                {
                    //对于“阅读章节：第一章,自动清除广告..” 这种情况其作用
                    //刷选出来那些父结点节只有文本。是它就行验证，否则不行
                    HtmlNode pn = HrefNodes[h].ParentNode;
                    // The parent's text stands in for anchors whose own text is only part of a
                    // title, such as a label followed by the link.
                    string parentContent = pn.InnerText;
                    parentContent = parentContent.Replace("\r\n", "|");
                    // Parent text counts only when it has no CRLF break and the parent has at most
                    // three child nodes, so a container holding many links is not tested as one
                    // title. A bare \n is not treated as a break here, while a literal '|' in the
                    // text is.
                    if (parentContent.Split(new char[] { '|' }).Length <= 1 && pn.ChildNodes.Count <= 3)
                    {
                        CanMuch = CanMuchChapterUrl(parentContent);
                        if (CanMuch)
                            resultNodes.Nodes.Add(HrefNodes[h]);
                    }
                }
            }
            //对于只有超链接的父结点的文本
            if (resultNodes.Nodes.Count <= 0)
            {
                // Second pass runs only when the first found nothing. It drops the child-count
                // limit and trims the parent text, so parents of any size qualify as long as their
                // text has no break.
                for (int h = 0; h < HrefNodes.Count; h++)
                {
                    string parentContent = HrefNodes[h].ParentNode.InnerText;
                    parentContent = parentContent.Replace("\r\n", "|");
                    //体现只有文本
                    if (parentContent.Split(new char[] { '|' }).Length <= 1)
                    {
                        bool CanMuch = CanMuchChapterUrl(parentContent.Trim());
                        if (CanMuch)
                        {
                            resultNodes.Nodes.Add(HrefNodes[h]);
                        }
                    }
                }
            }
            // Null, not an empty group, signals failure to the caller.
            if (resultNodes.Nodes.Count <= 0)
                return null;
            else
                return resultNodes;
      }
        /// <summary>
        /// Accepts text containing even one character from the class, such as a single digit
        /// anywhere, so it serves as a loose first filter for GetHrefsGroupNode rather than a title
        /// test.
        /// </summary>
        public static bool IsChapterUrl(string url)
        {
            string pattern = "[第楔结章节卷部一两二三四五六七八九十百千0-9０１２３４５６７８９]";
            if (Regex.Match(url, pattern).Success)
            {
                return true;
            }
            else
                return false;
        }
        public static bool IsMuchEqualChapterUrl(string url)
        {
            string con = @".*\u7b2c[\u4e00\u4e8c\u4e09\u56db\u4e94\u516d\u4e03\u516b\u4e5d\u5341\u96f6\u767e\u5343\u4e070-9]{1,}[\u7ae0\u8282\u7bc7\u5377回].*";
            con += "|\\s{0,3}[0-9]{1,6}[.*]{0,3}[\u4e00-\u9fa50-9a-zA-Z]{1,}.*";
            if (Regex.Match(url, con).Success)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Appends every &lt;a&gt; element reachable from node, its following siblings and their
        /// descendants, keeping each XPath once. The walk ends at the first node that has a body
        /// element among its descendants. Each recursive call on a child also walks that child's
        /// later siblings, so later children are visited more than once. The XPath scan over the
        /// whole list keeps them from being added twice, at a cost growing with the square of the
        /// list.
        /// </summary>
        public static void AllChildsHrefs(HtmlNode node, List<HtmlNode> nodes)
        {
            //去掉头部标签
            for (; (node != null) && !node.Descendants("body").Any(); node = node.NextSibling)
            {
                int k = 0;
                if (node.Name.ToLower() == "a")
                {
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].XPath == node.XPath)
                            k++;
                    }
                    if (k == 0)
                        nodes.Add(node);
                }
                //再判断其子节点。
                    if (node.ChildNodes != null && node.ChildNodes.Count > 0)
                    {
                        for (int i = 0; i < node.ChildNodes.Count; i++)
                        {
                            AllChildsHrefs(node.ChildNodes[i], nodes);
                        }
                    }
            }
        }
        /// <summary>
        /// Finds the main chapter list by page structure rather than by title patterns. Anchors
        /// whose text passes IsChapterUrl are tagged with their depth, and each is given the number
        /// of candidates at that depth; ListHtmlNodeUtils.HrefsGroupByMuchingValue then splits them
        /// into groups. The group with the highest value is kept whole, while the anchors of every
        /// other group are kept only if IsMuchEqualChapterUrl accepts their text. Returns null when
        /// the page has no anchors and an empty group when no group forms.
        /// </summary>
        public static GroupNode GetHrefsGroupNode(HtmlDocument doc)
        {
            List<GroupNode> GroupNodes = new List<GroupNode>();
             HtmlNode body = HtmlNodeUtils.SelectSingleNode(doc.DocumentNode, HtmlElementType.Body); //去掉正文中的章节
            HtmlNodeCollection	matchAllNodes = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href); //去掉正文中的章节
            if (matchAllNodes == null)
            return null;
            GroupNode resultNodes = new GroupNode();
            for (int h =0;h< matchAllNodes.Count;h++)
            {
                bool CanMuch = IsChapterUrl(matchAllNodes[h].InnerText);
                if (CanMuch)
                {
                    resultNodes.Nodes.Add(matchAllNodes[h]);
                }
            }

            Dictionary<int, int> Dic = new Dictionary<int, int>();
     
            for (int i = 0; i <  resultNodes.Nodes.Count; i++)
            {
                // Depth is the count of pieces after splitting the XPath on '/':
                // /html/body/div/a[3] gives 5, since the leading slash adds an empty first piece.
                int NodeDeep = resultNodes.Nodes[i].XPath.Split(new char[] { '/' }).Length;
                // Depth is stored on the node so the second loop can look its count back up.
                resultNodes.Nodes[i].SetNodeIndex(NodeDeep);
                if (Dic.ContainsKey(NodeDeep))
                    Dic[NodeDeep] = Dic[NodeDeep] + 1;
                else
                    Dic.Add(NodeDeep, 1);
            }
         
            for (int i = 0; i <  resultNodes.Nodes.Count; i++)
            {
                    // Example: 3 candidates at depth 5 and 120 at depth 7 give those anchors
                    // values 3 and 120 for the grouping step.
                    resultNodes.Nodes[i].SetMuchingValue(Dic[ resultNodes.Nodes[i].GetNodeIndex()]);
            }

            ListHtmlNodeUtils.HrefsGroupByMuchingValue(resultNodes.Nodes, GroupNodes);

   
            GroupNode ReturnNodes = new GroupNode();
            int MachingValue = 0;
            int sequse = 0;
            //排除那些非章节地址
            if (GroupNodes == null || GroupNodes.Count <=0)
                return ReturnNodes;
            // The strict > keeps the first group when several share the largest value.
            MachingValue = GroupNodes[0].MachtingValue;
                for (int j = 1; j < GroupNodes.Count; j++)
                {
                    if (GroupNodes[j].MachtingValue > MachingValue)
                    {
                        MachingValue = GroupNodes[j].MachtingValue;
                        sequse = j;
                    }
                }

                // Groups before the main one contribute only anchors whose text passes the
                // stricter IsMuchEqualChapterUrl test.
                for (int i = 0; i < sequse; i++)
                {
                    for (int h = 0; h < GroupNodes[i].Nodes.Count; h++)
                    {
                        bool corrct = IsMuchEqualChapterUrl(GroupNodes[i].Nodes[h].InnerText);
                        if (corrct)
                            ReturnNodes.Nodes.Add(GroupNodes[i].Nodes[h]);
                    }
                }

                //加入一个主要的分组
                for (int h = 0; h < GroupNodes[sequse].Nodes.Count; h++)
                {
                    ReturnNodes.Nodes.Add(GroupNodes[sequse].Nodes[h]);
                }

                //加入那些分组
                for (int i = sequse + 1; i < GroupNodes.Count; i++)
                {
                    // Groups after the main one get the same check, so the result runs earlier
                    // groups, then the main group, then later groups.
                    for (int h = 0; h < GroupNodes[i].Nodes.Count; h++)
                    {
                        bool corrct = IsMuchEqualChapterUrl(GroupNodes[i].Nodes[h].InnerText);
                        if (corrct)
                            ReturnNodes.Nodes.Add(GroupNodes[i].Nodes[h]);
                    }
                }            
            return ReturnNodes;
        }
        /// <summary>
        /// Looks up the absolute link of one chapter on the page at url by comparing normalized
        /// texts. chapterName and each anchor text go through MatchTextUtils.ChnNumWord, and the
        /// first anchor whose normalized text equals the name wins. Returns an empty string when
        /// the download is empty or no anchor matches.
        /// </summary>
        public static string GetChapterUrl(string url, string chapterName)
        {
            HtmlDocument doc = new HtmlDocument();
            IResponse R = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
            string content = R.Get(url);
            if (content.Length <= 0)
                return "";
            doc.LoadHtml(content);
            HtmlNodeCollection Hrefs = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
            string value = MatchTextUtils.ChnNumWord(chapterName);
            // A trailing t, T or 图 on the normalized name is dropped before comparing; anchor
            // texts keep theirs.
            string lastchar = value.Length > 0 ? value.Substring(value.Length - 1, 1) : "";
            if (lastchar.ToLower() == "t" || lastchar == "图")
                value = value.Substring(0, value.Length - 1);

            if (Hrefs != null)
            {
                for (int i = 0; i < Hrefs.Count; i++)
                {
                    if (MatchTextUtils.ChnNumWord(Hrefs[i].InnerText) == value)
                    {
                        // Resolved against the page url, so relative links come back absolute.
                        string Myurl = UrlParser.GetAbsoluteUrl(Hrefs[i].Attributes["href"].Value, url);
                        return Myurl;
                    }

                }
            }
            return "";
        }
        /// <summary>
        /// Strips anchor markup from an HTML fragment. Each opening tag from &lt;a up to its first
        /// '&gt;' is removed case-sensitively, then the exact closing forms &lt;/a&gt; and
        /// &lt;/A&gt;, and StringUtils.DeleteHtml handles whatever remains.
        /// </summary>
        public static string GetHrefInnerText(string html)
        {
            string pattern = @"<a.*?[>]{1}";
            string text = Regex.Replace(html, pattern, "");
            text = text.Replace("</a>", "");
            text = text.Replace("</A>", "");
            text=StringUtils.DeleteHtml(text);
            return text;
        }
        /// <summary>
        /// Builds the chapter list of a book. A site flagged IsCustomDownloadChapterList hands the
        /// whole job to its own IBookSpider. Otherwise the table-of-contents page is downloaded,
        /// anchors are chosen by the site's ChapterCollectionElement XPath or by GetChapterUrlList,
        /// and each usable anchor becomes a Chapter marked ReadySync. On an empty download or no
        /// candidates it sets CurrentStatus to Continen and returns an empty collection.
        /// </summary>
        public static ChapterCollection GetChapterCollection(CYVEREX.Book.Entity.Book book)
        {
            if (book.Web != null && book.Web.IsCustomDownloadChapterList)
            {
                IBookSpider BK = Factory.GetObject(book.Web.ObjectName);
               return BK.DownloadChapters(book);
             }           
             ChapterCollection ReturnChapters=new ChapterCollection();
            HtmlDocument doc = new HtmlDocument();
            IResponse R = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
            // Ends up as the address actually downloaded, and is the base for resolving chapter
            // links below.
            string InFactChapterUrl = book.ChaptersUrl;
            //处理目录地址是跳转链接
            string ChapterContent = R.Get(book.ChaptersUrl);
            // The socket layer reports a redirect in-band: a body containing YFSocketRedirect is
            // read as YFSocketRedirect= followed by the target. At most two hops are followed.
            // Each target is resolved against book.BookUrl and fetched with a fresh IResponse.
            if (ChapterContent.Contains("YFSocketRedirect"))
            {
                InFactChapterUrl = ChapterContent.Replace("YFSocketRedirect=", "");
                InFactChapterUrl = UrlParser.GetAbsoluteUrl(InFactChapterUrl, book.BookUrl);
                R = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
                ChapterContent = R.Get(InFactChapterUrl);
                if (ChapterContent.Contains("YFSocketRedirect"))
                {
                    InFactChapterUrl = ChapterContent.Replace("YFSocketRedirect=", "");
                    InFactChapterUrl = UrlParser.GetAbsoluteUrl(InFactChapterUrl, book.BookUrl);
                    R = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocketType.Socket);
                    ChapterContent = R.Get(InFactChapterUrl);
                }
            }

            if (ChapterContent.Length <= 0)
            {
                book.CurrentStatus = CurrentStatusType.Continen;
                return ReturnChapters;
            }

            doc.LoadHtml(ChapterContent);
            GroupNode ChapterNone = new GroupNode();

            // The site XPath picks container nodes. Every anchor inside them whose text is
            // non-empty after removing spaces and markup is accepted, with no title test.
            if (book.Web != null && book.Web.ChapterCollectionElement != null && book.Web.ChapterCollectionElement.Length >0)            
            {
                    HtmlNodeCollection NodeArray = doc.DocumentNode.SelectNodes(book.Web.ChapterCollectionElement);
             if (NodeArray != null && NodeArray.Count > 0)
                {
                    ChapterNone = new GroupNode();
                    for (int i = 0; i < NodeArray.Count; i++)
                    {
                        HtmlNodeCollection ChapterUrl = HtmlNodeUtils.SelectNodes(NodeArray[i], HtmlElementType.Href);
                        if (ChapterUrl != null)
                        {
                            for (int j = 0; j < ChapterUrl.Count; j++)
                            {
                                string ahrefCounntent = StringUtils.DeleteAllSpace(ChapterUrl[j].InnerText);
                                //管他前面有些什么，只要有文本，都可以其进行假设
                                ahrefCounntent = StringUtils.DeleteHtml(ahrefCounntent);
                                if (ahrefCounntent.Length >0)
                                {
                                    ChapterNone.Nodes.Add(ChapterUrl[j]); //是章节。
                                }
                            }
                        }
                    }
                }
            }

           

            // Falls back to the heuristics when the XPath is unset or found no anchors.
            if (ChapterNone ==null || ChapterNone.Nodes.Count <= 0)
            ChapterNone =  GetChapterUrlList(doc);
            if (ChapterNone == null)
            {
                book.CurrentStatus = CurrentStatusType.Continen;
                return ReturnChapters;
            }
            ReturnChapters = new ChapterCollection();
            // i is the position among all candidates, skipped ones included, so ChapterId and
            // Index can have gaps: if the third candidate is filtered out, the chapters get
            // ChapterId 1, 2, 4.
            for (int i = 0; i < ChapterNone.Nodes.Count; i++)
            {
                string hrefValue = "";          
                // The lower-cased text drives the filters, the name and the number below.
                hrefValue = ChapterNone.Nodes[i].InnerText.ToLower();
                string contentUrl = "";
                // The link comes from href or, failing that, from an attribute named hre; with
                // neither, contentUrl stays empty and the anchor is skipped below.
                if (ChapterNone.Nodes[i].Attributes["href"] != null)
                    contentUrl = UrlParser.GetAbsoluteUrl(ChapterNone.Nodes[i].Attributes["href"].Value, InFactChapterUrl);
                else if (ChapterNone.Nodes[i].Attributes["hre"] != null)
                    contentUrl = UrlParser.GetAbsoluteUrl(ChapterNone.Nodes[i].Attributes["hre"].Value, InFactChapterUrl);

                // Navigation words, extended with the site's own name, mark anchors that are not
                // chapters; the list is comma-separated for StringUtils.IsMachContain.
                string filterValues = "分卷, 首页,订阅,注册,密码,投票,返回,书架,充值,会员,vip章节";
                if (book.WebName != null && book.WebName.Length > 0)
                    filterValues += "," + book.WebName;
                if (StringUtils.IsMachContain(hrefValue, filterValues))
                    continue;
                // Compared exactly against the lower-cased text with line breaks removed.
                if (StringUtils.DeleteAllLine(hrefValue).Trim() == book.BookName)
                    continue;
                //去掉一些模板地址
                if(contentUrl.Length >0&& hrefValue.Length >0)
                {                  
                    //研究看是否已经存在
                    Chapter chp = new Chapter();
                    // HTML entities are decoded and line breaks removed; < and > become ( and ) so
                    // the stored name holds no tag brackets.
                    string NewtabNo = StringUtils.DeleteAllLine(MatchTextUtils.ReplaceHtmlSpeicalCode( hrefValue));
                    NewtabNo = NewtabNo.Replace("<", "(");
                    NewtabNo = NewtabNo.Replace(">", ")");
                    chp.ChapterName = NewtabNo;
                    ChapterUtils.GetKeyWord(chp);
                    // When an earlier chapter already has the same KeyWork, this one's KeyWork
                    // becomes its normalized full name instead, so the two stay apart unless their
                    // full names also match.
                    int point = ReturnChapters.FindIndex(delegate (Chapter b) { return b.KeyWork == chp.KeyWork; });
                    if(point >= 0)
                    chp.KeyWork = MatchTextUtils.ChnNumWord(chp.ChapterName);
           
                    // Seq is 0 when GetChapterNumber reads no number.
                    chp.Seq = GetChapterNumber(hrefValue);
                    chp.ChapterId = (i + 1);
                    chp.Index = i;
                    chp.ContentUrl = contentUrl;
                    chp.InFactUrl = contentUrl;
                    // SourceUrl is set only when a Web is attached and its Type is not OnLineWeb.
                    if (book.Web != null && book.Web.Type != WebType.OnLineWeb)
                        chp.SourceUrl = contentUrl;
                    chp.ChapterStatus = DownloadType.ReadySync;
                    chp.LocalHostPath = book.LocalHostPath + book.BookId + "\\";
                    chp.WebName = book.WebName;
                    chp.WebId = book.WebId;
                    ReturnChapters.Add(chp);
                }
            }

             if(book.Web !=null)
             {
                 // CheckSeq runs only when a Web is attached and it has no
                 // ChapterCollectionElement.
                 if(book.Web.ChapterCollectionElement ==  null || book.Web.ChapterCollectionElement.Length <= 0)
                    CheckSeq(ReturnChapters);
            }
           
            //第一章与最后一章要一样重看
            if (ReturnChapters != null && ReturnChapters.Count >1)
            {
                // When the first and last entries share both Seq and KeyWork, the first is
                // dropped. For example, a copy of Seq 250 standing ahead of a list that ends with
                // Seq 250 is kept once, at the end.
                if(ReturnChapters[0].Seq == ReturnChapters[ReturnChapters.Count - 1].Seq)
                {
                    if (ReturnChapters[0].KeyWork == ReturnChapters[ReturnChapters.Count - 1].KeyWork)
                        ReturnChapters.RemoveAt(0);
                }
           
            }
            return ReturnChapters;
        }
        /// <summary>
        /// Detects volume-by-volume numbering and rewrites Seq so a plain sort restores reading
        /// order. Lists of two or fewer chapters are left alone. Adjacent pairs whose Seq differ by
        /// anything other than 0 or +1 are counted. When that count reaches Count*2/3, repeated Seq
        /// values are pushed into later volumes, Seq becomes Seq + Volume*100000, the list is
        /// sorted, and Index and ChapterId are renumbered from 0 and 1.
        /// </summary>
        private static void CheckSeq(ChapterCollection chapters)
        {
            if (chapters.Count <= 2)
                return;
            //检查是否重复或者大部分章节相差均大于1
            int difCount = 0;
            for (int i = 1; i<chapters.Count; i++)
            {
                int num1 = chapters[i-1].Seq;
                int num2 = chapters[i].Seq;
                if (num1 != num2)
                {
                    if (num1 + 1 != num2)
                        difCount++;
                }
            }
           
            // Example: 6 chapters numbered 1,5,9,1,5,9 have 5 non-consecutive pairs against a
            // threshold of 6*2/3 = 4, so the volume pass runs.
            int DifValue = chapters.Count * 2 / 3;
            if(difCount >=DifValue)
            {
                //确定它是否是一卷一卷的排序
                //通过一个哈希表
                Dictionary<int, int>  Hash=new Dictionary<int,int>();
                    // The first time a Seq is seen, its counter starts at 0 and Volume is
                    // untouched. The second time, the counter becomes 1 and Volume gains 1; the
                    // third time, it becomes 2 and Volume gains 2, added to whatever Volume
                    // already held.
                    for (int i = 0; i < chapters.Count; i++)
                {
                    Chapter chp = chapters[i];
                    int num = chp.Seq;
                    if (Hash.ContainsKey(num))
                    {
                        Hash[num]++;
                        chp.Volume+=Hash[num];
                    }
                    else
                    {
                        Hash.Add(num, 0);
                    }
                }
                //以处理那些重复的部分。
                for (int i = 0; i < chapters.Count; i++)
                {
                    Chapter chp = chapters[i];
                    // Continuing the example, the second 1,5,9 become 100001,100005,100009 when
                    // Volume started at 0, so they sort after the first run. Seq is changed in
                    // place for every chapter.
                    chp.Seq = chp.Seq+ chp.Volume *100000;
                }

                // The sort is what reorders the list, and the numbering below follows it so Index
                // and ChapterId match the new order.
                chapters.SortBySeq();  //按顺序进行排序

                for (int i = 0; i < chapters.Count; i++)
                {
                    chapters[i].Index = i;
                    chapters[i].ChapterId = i + 1;
                }
                               
            }
            
            
        }
    }
}
