/*
 * Finds, by heuristics, a book site's search URL template and its ranking or library page. Search
 * discovery loads the home page, follows one redirect marker, scores each form by keywords and
 * tries the best-scoring forms first. For each form it builds a GET URL carrying a placeholder
 * book name and keeps it only if SearchParser.SearchBooks returns books for it. Forms inside
 * same-host iframes are the fallback. Ranking and library discovery pick a keyword-matched link
 * and accept it only if TopParser.ResolveWebTop can parse it. The string "No" marks failure
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Web;
using HtmlAgilityPack;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using CYVEREX.HttpSocket;
namespace CYVEREX.Book.WebSpider
{
    public static class WebParser
    {
        /// <summary>
        /// These are comma-separated keyword lists for StringUtils.IsMachContain. A form whose
        /// source matches SearchKeyWords is scored 100 and tried before the other forms.
        /// </summary>
        public static string SearchKeyWords = "搜,sea,书,文,说,作,查";
        public static string LoginInKeyWords = "用户,注册,登,密码,user";
        /// <summary>
        /// Matched against select option labels to pick the option that searches by title; a label
        /// containing 作者 is rejected even if it matches.
        /// </summary>
        private static string SearchBookNameCaption = "书,作品,小说,文章,标题,长篇";
        ///判断是否为搜索框
        private static bool FindForm(HtmlNode fForm, string html)
        {
            // The text matched is the form's source, from its opening tag up to the first
            // "</form>" after it, not only the form element as parsed.
            string fFormHtml = GetFormHtml(fForm, html);
			if (StringUtils.IsMachContain(fFormHtml, SearchKeyWords)) return true;
			else return false;
        }
        /// <summary>
        /// 获取FORM标记源代码
        /// </summary>
        /// <param name="docHtml"></param>
        /// <returns></returns>
        private static string GetFormHtml(HtmlNode fForm,string html)
        {
            // Locates the form's outer HTML in the page source and cuts up to and including the
            // next "</form>". For example, a form found at 100 with "</form>" at 500 gives
            // Substring(100, 407). The result is "" when no closing tag follows.
            string formHtml = html;
            int Index = formHtml.IndexOf(fForm.OuterHtml);
            string ETag="</form>";
            int LastIndex = formHtml.IndexOf(ETag, Index + fForm.OuterHtml.Length);
            if (LastIndex <= 0) return "";
            string NewForm = formHtml.Substring(Index, LastIndex - Index + ETag.Length);
            return NewForm;
        }
        /// <summary>
        /// 获取FORM标记下所有的子节点
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private static List<HtmlNode> GetFormAllChilds(HtmlNode fForm, string html)
        {
            List<HtmlNode> nodes = new List<HtmlNode>();
            try
            {
                string FormHtml = GetFormHtml(fForm, html);
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(FormHtml);
                List<HtmlNode> Nodes = new List<HtmlNode>();
                HtmlNodeUtils.GetAllChildNode(doc.DocumentNode.ChildNodes, Nodes);
                for (int i = 0; i < Nodes.Count; i++)
                {
                    HtmlNode nc = Nodes[i];
                    //获取INPUT控件
                    if (nc.Name.ToLower() == "input" || nc.Name.ToLower() == "select")
                    {
                        nodes.Add(nc);
                    }
                }
                return nodes;
            }
            catch
            {
                return nodes;
            }
        }
        /// <summary>
        /// Walks from node across its following siblings, recursing into children, and collects
        /// input and select nodes not already present by XPath. The walk stops at null or at a node
        /// whose inner HTML contains "&lt;/form&gt;". The list is passed in and filled in place.
        /// </summary>
        private static void AllChilds(HtmlNode node, List<HtmlNode> nodes)
        {
            while (node != null && !node.InnerHtml.Contains("</form>"))
            {
                int iCount = 0;
                if (node.Name.ToLower() == "input" || node.Name.ToLower() == "select" )
                {
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        if (nodes[j].XPath == node.XPath) iCount++;
                    }
                    if(iCount == 0) nodes.Add(node);
                }
                if (node.ChildNodes != null && node.ChildNodes.Count > 0)
                {
                    for (int j = 0; j < node.ChildNodes.Count; j++)
                    {
                        AllChilds(node.ChildNodes[j], nodes);
                    }
                }
                //每个FORM标记分析;  到当前form end 为止
                node = node.NextSibling;
            }
        }
        public static string ScanSearchUrl(string url)
        {
            HtmlDocument doc = new HtmlDocument();
            if (!url.Contains("http")) url = "http://" + url;
            if (!url.Trim().EndsWith("/")) url += "/";
            Uri uri = new Uri(url);
            CYVEREX.HttpSocket.IResponse resp = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocket.HttpSocketType.HttpWebRequest);
            string html = resp.Get(url);
            //跳转网页
            if (html.Contains("YFSocketRedirect"))
            {
                url = html.Replace("YFSocketRedirect=", "");
                resp = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocket.HttpSocketType.HttpWebRequest);
                html = resp.Get(url);
            }
            doc.LoadHtml(html);
            return ScanSearchUrl(doc, url);
        }
        /// <summary>
        /// 获取IFRAME中进行搜索
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string ScanSearchIFrameUrl(HtmlDocument doc,string url)
        {
            HtmlNodeCollection formActions = null;
            HtmlNodeCollection iFrames = doc.DocumentNode.SelectNodes(".//iframe");
            if (iFrames!=null)
            {
                for (int i = 0; i < iFrames.Count; i++)
                {
                    try
                    {
                        if (iFrames[i].Attributes["src"] != null)
                        {
                            string FrameUrl = UrlParser.GetAbsoluteUrl(iFrames[i].Attributes["src"].Value, url);
                            Uri u = new Uri(url);
                            Uri uf = new Uri(FrameUrl);
                            if (u.Host == uf.Host)
                            {
                                //跳转网页
                                CYVEREX.HttpSocket.IResponse resp = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocket.HttpSocketType.HttpWebRequest);
                                string html = resp.Get(FrameUrl);
                                if (html.Length > 0)
                                {
                                    HtmlDocument docf = new HtmlDocument();
                                    docf.LoadHtml(html);
                                    formActions = HtmlNodeUtils.SelectNodes(docf.DocumentNode, HtmlElementType.FormAction);
                                    string o = ScanSearchForms(docf, FrameUrl, formActions);
                                    if (o != "No") return o;
                                }
                            }
                        }
                    }
                    catch
                    {
                        break;
                    }
                }       
            }
            return "No";
        }
        /// <summary>
        /// 搜索网页搜索地址
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string ScanSearchUrl(HtmlDocument doc, string url)
        {
            // The page's own forms are tried first. Iframes are searched when the page has no form
            // with an action, or when none of its forms works.
            HtmlNodeCollection formActions = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.FormAction);
            if (formActions == null)
            {
                return ScanSearchIFrameUrl(doc, url);
            }
            else
            {
                string rev = ScanSearchForms(doc, url, formActions);
                if (rev != "No") return rev;
                else return ScanSearchIFrameUrl(doc, url);
            }
        }
        /// <summary>
        /// Every form is tagged 100 when FindForm matches and 0 otherwise, and the forms are then
        /// tried in turn until one yields a URL.
        /// </summary>
        private static string ScanSearchForms(HtmlDocument doc, string url, HtmlNodeCollection forms)
        {
            string seareUrl = "";
            if (forms == null)
            {
                return "No";
            }
            //第一层:形态匹配
            string html = doc.DocumentNode.InnerHtml;
            List<HtmlNode> las = new List<HtmlNode>();
            for (int i = 0; i < forms.Count; i++)
			{
                bool result = FindForm(forms[i], html);
                if (result)
                {
                    forms[i].SetMuchingValue(100);
                }
                else
                {
                    forms[i].SetMuchingValue(0);
                }
                las.Add(forms[i]);
			}
            //进行排序
            List<HtmlNode> lastsA = new List<HtmlNode>();
            // Forms scored 100 are inserted at the front, so they run first and in reverse
            // document order. For example, A(0), B(100), C(100) becomes C, B, A. las holds the
            // forms in the same order as forms, so the indexes agree.
            for (int i = 0; i < las.Count; i++)
            {
                if(forms[i].GetMuchingValue() == 100)
                    lastsA.Insert(0, forms[i]);
                else
                    lastsA.Add(forms[i]);
            }
            for (int i = 0; i < lastsA.Count; i++)
            {
                //第二层：表单分析
                seareUrl = ScanSearchFormUrl(doc, url, lastsA[i]);
                if (seareUrl != "No") return seareUrl;
            }
            return "No";
        }
        /// <summary>
        /// Builds a GET URL from one form's action and controls, then probes it against the live
        /// site. The result is the first variant that returns books, or "No".
        /// </summary>
        private static string ScanSearchFormUrl(HtmlDocument doc, string url,HtmlNode fForm)
        {
            string seareUrl = "";
            if (fForm == null)
            {
                return "No";
            }
            else
            {
                HtmlNode tmpNext = null;
                string html = doc.DocumentNode.InnerHtml;
                //给每个表单关联其下表单控件|以FORM end 为止
                List<HtmlNode> nodes = new List<HtmlNode>();
                nodes = GetFormAllChilds(fForm, html);
                //如果表单控件不在FORM中，再继续扫描一次
                if (nodes == null || nodes.Count <= 0)
                {
                    tmpNext = fForm.NextSibling;
                    AllChilds(tmpNext, nodes);
                    if (nodes == null || nodes.Count <= 0)
                    {
                        return "No";
                    }
                }
                //获取SearchUrl
                string FormAction = fForm.Attributes["action"].Value;
                FormAction = FormAction.Replace("&amp;", "&");
                // Placeholder book name written into text inputs. The later probes swap its
                // trailing Y for N and then for U.
                string SearchBookName = "SpiderBookNameY";
                if (Uri.IsWellFormedUriString(FormAction, UriKind.Relative))
                    FormAction = UrlParser.GetAbsoluteUrl(FormAction, url);
                if (!FormAction.Contains("?")) FormAction += "?";
                else FormAction += "&";
                HtmlNode formNode = null;
                List<UrlParam> param = new List<UrlParam>();
                HtmlNode selectNode=null;
                UrlParam para = new UrlParam();
                //先找下拉菜单
                for (int i = 0; i < nodes.Count; i++)
                {
                    formNode = nodes[i];
                    if (formNode.Name.ToLower() == "select" && formNode.Attributes.Contains("name"))
                    {
                        selectNode = formNode;
                        HtmlNodeCollection options = HtmlNodeUtils.SelectNodes(selectNode, HtmlElementType.SelectOption);
                        if (options != null && selectNode.Attributes.Contains("name"))
                        {
                            for (int j = 0; j < options.Count; j++)
                            {
                                // The label is read from the option's next sibling, because
                                // HtmlAgilityPack by default parses option as an empty element and
                                // leaves its text outside it.
                                string sr = options[j].NextSibling.InnerText;
                                sr = StringUtils.DeleteSpaceEnterTab(sr).Trim();
                                if (StringUtils.IsMachContain(sr, SearchBookNameCaption) && !sr.Contains("作者"))
                                {
                                    para.Name=selectNode.Attributes["name"].Value;
                                    para.Value=options[j].Attributes["value"].Value;
                                    para.Type = 1;
                                    param.Add(para);
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
                //找其他form控件
                for (int i = 0; i < nodes.Count; i++)
                {
                    para = new UrlParam(); 
                    formNode = nodes[i];
                    if (formNode.Name.ToLower() == "input")
                    {
                        if (formNode.Attributes.Contains("type"))
                        {
                            if (formNode.Attributes["type"].Value == "hidden" && formNode.Attributes.Contains("name")&& selectNode==null)
                            {
                                para.Name = formNode.Attributes["name"].Value;
                                para.Value=formNode.GetAttributeValue("value", "");
                                para.Type = 0;
                                param.Add(para);
                            }
                            else if (formNode.Attributes["type"].Value == "text")
                            {
                                para.Name = formNode.Attributes["name"].Value;
                                para.Value = SearchBookName;
                                para.Type = 1;
                                param.Add(para);
                            }
                        }
                        else
                        {
                            para.Name = formNode.Attributes["name"].Value;
                            para.Value = SearchBookName;
                            para.Type = 2;
                            param.Add(para);
                        }
                    }
                }
                string KeyWordsValue = "";
                if (param == null || param.Count <= 0) return "No";
                for (int i = 0; i < param.Count; i++)
                {
                    // Joins the parameters as name=value pairs and trims the trailing "&". For
                    // example, q and t give "q=SpiderBookNameY&t=1".
                    KeyWordsValue += param[i].Name + "=" + param[i].Value + "&";
                }
                KeyWordsValue = KeyWordsValue.Substring(0, KeyWordsValue.Length - 1);
                seareUrl = FormAction + KeyWordsValue;
                //查看返回
                BookCollection bks = SearchParser.SearchBooks(seareUrl, "我的");
                if (bks != null && bks.Count > 0) return seareUrl;
                else
                {
                    //返回失败
                    string seareUrlYY = "";
                    // Because SearchBookName still holds the Y placeholder, this swaps Y for N
                    // throughout the URL; the next attempt uses U.
                    seareUrlYY = seareUrl.Replace(SearchBookName, SearchBookName.Replace("SpiderBookNameY", "SpiderBookNameN"));
                    bks = SearchParser.SearchBooks(seareUrlYY, "我的");
                    if (bks != null && bks.Count > 0) return seareUrlYY;
                    else
                    {
                        seareUrlYY = seareUrl.Replace(SearchBookName, SearchBookName.Replace("SpiderBookNameY", "SpiderBookNameU"));
                        bks = SearchParser.SearchBooks(seareUrlYY, "我的");
                        if (bks != null && bks.Count > 0) return seareUrlYY;
                        else
                        {
                            // As a last try, the hidden Type 0 parameters are removed, iterating
                            // backwards so RemoveAt does not skip entries, and the Y URL is
                            // rebuilt and probed once more.
                            for (int i = param.Count - 1; i >= 0; i--)
                            {
                                if (param[i].Type == 0)
                                    param.RemoveAt(i);
                            }
                            if (param.Count <= 0) return "No";
                            KeyWordsValue = "";
                            for (int i = 0; i < param.Count; i++)
                            {
                                KeyWordsValue += param[i].Name + "=" + param[i].Value + "&";
                            }
                            KeyWordsValue = KeyWordsValue.Substring(0, KeyWordsValue.Length - 1);
                            seareUrl = FormAction + KeyWordsValue;
                            //查看返回
                            bks = SearchParser.SearchBooks(seareUrl, "我的");
                            if (bks != null && bks.Count > 0) return seareUrl;
                            else
                            {
                                //无搜索地址
                                return "No";
                            }
                         }
                    }
                }
            }
        }
        /// <summary>
        /// TopKeyWords finds a ranking link and LibraryKeyWords finds a catalogue link.
        /// TopDetailsKeyWords finds a fuller listing when the first ranking page cannot be parsed.
        /// </summary>
        public static string TopKeyWords = "排行";
        public static string TopDetailsKeyWords="更多,列表显示,列表,总点击榜,总推荐榜,总收藏榜";
        public static string LibraryKeyWords = "书库,全部文章,全本小说,小说库,全部小说,全本,热书,完本";
        public static string ScanTopUrl(string url)
        {
            CYVEREX.HttpSocket.IResponse resp = CYVEREX.HttpSocket.Factory.CreateObject(HttpSocket.HttpSocketType.HttpWebRequest);
            string html = resp.Get(url);
            if (html.Length > 0)
            {
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(html);
                return ScanTopUrl(doc, url);
            }
            return "No";
        }
        /// <summary>
        /// Returns the first link whose text, with HTML and spaces removed, matches keyWords. The
        /// text must be at most 10 characters and must not contain 会员, 成员 or 用户. The link's host
        /// must be contained in the source host, and the link must differ from sourceUrl. Links
        /// whose URL cannot be parsed are skipped, and "" means none was found.
        /// </summary>
        private static string GetTopLibraryUrl(HtmlNodeCollection hrefs, string sourceUrl,string keyWords)
        {
            string topUrl="";
            string aText="";
            for (int i = 0; i < hrefs.Count; i++)
            {
                string href = StringUtils.DeleteAllSpace(MatchTextUtils.ReplaceHtmlSpeicalCode(hrefs[i].Attributes["href"].Value));
                href = href.Replace("\r\n", "");
                href = UrlParser.GetAbsoluteUrl(href, sourceUrl);
                aText = StringUtils.DeleteAllSpace(StringUtils.DeleteHtml(hrefs[i].InnerText));
                if (href.Length > 0)
                {
                    try
                    {
                        Uri u = new Uri(href);
                        Uri so = new Uri(sourceUrl);
                        if (StringUtils.IsMachContain(aText, keyWords) && aText.Length <= 10 && so.Host.Contains(u.Host) && sourceUrl != href && !aText.Contains("会员") && !aText.Contains("成员") && !aText.Contains("用户"))
                        {
                            topUrl = href;
                            break;
                        }
                    }
                    catch
                    { }
                }
            }
            return topUrl;
        }
        ///扫描网址的首页排行
        public static string ScanTopUrl(HtmlDocument doc, string sourceUrl)
        {
            string DefaultRevUrl = "No";
            HtmlNodeCollection aHrefs = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
            string Top_Url ="";
            string html="";
            // A temporary Web, set to replace chapter URLs by BookId, that ResolveWebTop can use.
            // It is discarded after the scan.
            Web web = new Web();
            ChaptersReplace cr = new ChaptersReplace();
            cr.ReplaceFrom = ChaptersUrlReplaceType.BookId;
            web.ChapertsReplace = cr;
            if (aHrefs == null) return DefaultRevUrl;
            //搜索排行榜
            Top_Url = GetTopLibraryUrl(aHrefs,sourceUrl,TopKeyWords);
            if (Top_Url.Length <= 0)
            {
                //书库
                Top_Url = GetTopLibraryUrl(aHrefs, sourceUrl, LibraryKeyWords);
            }
            //应用
            if (Top_Url.Length > 0)
            {
                web.TopUrl = Top_Url;
                HtmlDocument docTop = new HtmlDocument();
                docTop = HtmlDocumentUtils.LoadDocument(Top_Url);
                Page pg = TopParser.ResolveWebTop(docTop, Top_Url, web);
                string newTopUrl = "";
                if (pg == null)
                {
                    aHrefs = HtmlNodeUtils.SelectNodes(docTop.DocumentNode, HtmlElementType.Href);
                    newTopUrl = "";
                    if (aHrefs != null)
                    {
                        //搜索总排行榜
                        newTopUrl = GetTopLibraryUrl(aHrefs,Top_Url, TopDetailsKeyWords);
                    }
                    //应用
                    if (newTopUrl.Length > 0)
                    {
                        web.TopUrl = newTopUrl;
                        docTop = new HtmlDocument();
                        docTop = HtmlDocumentUtils.LoadDocument(newTopUrl);
                        pg = TopParser.ResolveWebTop(docTop, Top_Url, web);
                        if (pg == null)
                        {
                            DefaultRevUrl = "No";
                        }
                        else
                        {
                            DefaultRevUrl = newTopUrl;
                        }
                    }
                }
                else
                {
                    DefaultRevUrl = Top_Url;
                }
            }
            return DefaultRevUrl; 
        }
        public static string ScanLibrary(string url)
        {
            HtmlDocument doc = new HtmlDocument();
            doc = HtmlDocumentUtils.LoadDocument(url);
            return ScanLibrary(doc, url);
        }
        /// <summary>
        /// Takes the first link whose raw text matches LibraryKeyWords within 6 characters. The
        /// loop stops at that link even when it is on another host, and then no URL is found. The
        /// URL is accepted only if ResolveWebTop returns a page and leaves web.Tops non-empty.
        /// </summary>
        public static string ScanLibrary(HtmlDocument doc, string sourceUrl)
        {
            string DefaultRevUrl = "No";
            HtmlNodeCollection aHrefs = HtmlNodeUtils.SelectNodes(doc.DocumentNode, HtmlElementType.Href);
            string Top_Url = "";
            string aText = "";
            if (aHrefs == null) return DefaultRevUrl;
            for (int i = 0; i < aHrefs.Count; i++)
            {
                aText = aHrefs[i].InnerText; 
                Uri so = new Uri(sourceUrl);
                if (StringUtils.IsMachContain(aText, LibraryKeyWords) && aText.Length <= 6)
                {
                    string href = UrlParser.GetAbsoluteUrl(aHrefs[i].Attributes["href"].Value, sourceUrl);
                    Uri u = new Uri(href);
                    if (u.Host == so.Host)
                    {
                        Top_Url = href;
                    }
                    break;
                }
            }
            //应用
            if (Top_Url.Length > 0)
            {
                Web web = new Web();
                ChaptersReplace cr = new ChaptersReplace();
                cr.ReplaceFrom = ChaptersUrlReplaceType.BookId;
                web.ChapertsReplace = cr;
                web.TopUrl = Top_Url;
                HtmlDocument docTop = new HtmlDocument();
                docTop = HtmlDocumentUtils.LoadDocument(Top_Url);
                Page pg = TopParser.ResolveWebTop(docTop, Top_Url, web);
                if (pg != null && web.Tops!=null && web.Tops.Count>0)
                {
                    DefaultRevUrl = Top_Url;
                }
             }
            return DefaultRevUrl; 
        }
    }
}
