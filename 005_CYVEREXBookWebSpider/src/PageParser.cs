/*
 * Finds the repeated group of row-like nodes in an HTML page that holds a book listing, and turns
 * each row into a Book. Download loads the document, groups its nodes by child count and keeps the
 * groups whose rows have roughly as many children as the site's bound columns. It then maps each
 * row's cells by position onto the Book properties named in Web.BindColumnsTopType, using
 * reflection. GetTitle and MachtingProperty score candidate header rows by how many column
 * keywords their cells match. ForEachNodeToList flattens a node tree into the nodes that hold
 * text.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;

using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    using Book = CYVEREX.Book.Entity.Book;

    public static class PageParser
    {
        /// <summary>
        /// Column list fetched once for the type; MachtingProperty reads each column's MachKeyWord
        /// from this list by index.
        /// </summary>
        private static List<BookAttribute> BookColumns = BookAttributeUtils.GetBookPropertys();

        #region 获取归集节点内的表格行集合
        /// <summary>
        /// 获取归集节点内的表格行集合
        /// </summary>
        /// <param name="GroupNodes">归集的节点集合</param>
        /// <param name="childCount">实际子节点数量</param>
        /// <returns></returns>
        public static List<GroupNode> GetTableRowsCollection(List<GroupNode> GroupNodes,int childCount)
        {
            List<GroupNode> GroupNodeList = new List<GroupNode>();
            for (int i = 0; i < GroupNodes.Count; i++)
            {
                int count = GroupNodes[i].ChildInfactCount;
                // A group qualifies only if its rows have at least childCount real children and
                // the group holds at least 10 nodes, so short lists are never treated as a table;
                // empty input yields an empty list.
                if (count >= childCount && GroupNodes[i].Nodes.Count >= 10)
                {
                    GroupNodeList.Add(GroupNodes[i]);
                }                
            }
            return GroupNodeList;
        }
        #endregion

        #region GetTitle
        /// <summary>
        /// Scores every node in groups that have at least one real child, keeping only nodes whose
        /// children match 3 or more column keywords. Returns the best one, or null if none reach 3.
        /// </summary>
        public static NodeColumnProperty GetTitle(List<GroupNode> GroupNodes)
        {
            List<GroupNode> GroupNodeList = new List<GroupNode>();
            List<NodeColumnProperty> NodeProList = new List<NodeColumnProperty>();
            GroupNodeList = new List<GroupNode>();
            for (int i = 0; i < GroupNodes.Count; i++)
            {
                if (GroupNodes[i].ChildInfactCount >= 1)
                {
                    List<GroupNode> GroupNodeList2 = new List<GroupNode>();
                    for (int j = 0; j < GroupNodes[i].Nodes.Count; j++)
                    {
                        NodeColumnProperty NodeInfo = MachtingProperty(GroupNodes[i].Nodes[j].ChildNodes);
                        if (NodeInfo.MachtingValue >= 3)
                        {
                            NodeInfo.Node = GroupNodes[i].Nodes[j];
                            NodeProList.Add(NodeInfo);
                        }
                    }
                }
            }
            if (NodeProList.Count > 1)
            {
                NodeColumnProperty NodeInfo2 = NodeProList[0];
                for (int i = 1; i < NodeProList.Count; i++)
                {
                    // Uses >= so that on a tie the later candidate wins; for example, scores 3, 5,
                    // 5 select the third node.
                    if (NodeProList[i].MachtingValue >= NodeInfo2.MachtingValue)
                        NodeInfo2 = NodeProList[i];
                }
                return NodeInfo2;
            }
            else if (NodeProList.Count == 1)
                return NodeProList[0];
            else
                return null;
        }
        #endregion

        #region MachtingProperty
        /// <summary>
        /// Compares each node's cleaned text with every column's keyword and records the first
        /// column it matches, adding one to MachtingValue per match.
        /// </summary>
        public static NodeColumnProperty MachtingProperty(List<HtmlNode> nodes)
        {
            int count = 0;
            NodeColumnProperty NodeProperty = new NodeColumnProperty();
            List<BookAttribute> BookColumns = BookAttributeUtils.GetBookPropertys();
            for (int j = 0; j < nodes.Count; j++)
            {
                string title = StringUtils.DeleteBadChar(nodes[j].InnerText);
                // Overwritten on every pass, so Node ends as the last node in the list; GetTitle
                // then replaces it with the row node.
                NodeProperty.Node = nodes[j];
                for (int i = 0; i < BookColumns.Count; i++)
                {
                    // Within this call a column flagged IsMached is skipped, so each column is
                    // counted at most once and no node can match more than one column.
                    if (!BookColumns[i].IsMached)
                    {
                        if (StringUtils.IsMuchEquals(title, PageParser.BookColumns[i].MachKeyWord))
                        {
                            NodeProperty.Columns.Add(BookColumns[i]);
                            NodeProperty.MachtingValue++;
                            count++;
                            BookColumns[i].IsMached = true;
                            break;
                        }
                    }
                }
            }
            return NodeProperty;
        }
        /// <summary>
        /// Same matching as the List&lt;HtmlNode&gt; overload, for an HtmlAgilityPack node
        /// collection.
        /// </summary>
        public static NodeColumnProperty MachtingProperty(HtmlNodeCollection nodes)
        {
            int count = 0;
            NodeColumnProperty NodeProperty = new NodeColumnProperty();
            List<BookAttribute> BookColumns = BookAttributeUtils.GetBookPropertys();
            for (int j = 0; j < nodes.Count; j++)
            {
                string title = StringUtils.DeleteBadChar(nodes[j].InnerText);
                NodeProperty.Node = nodes[j];
                for (int i = 0; i < BookColumns.Count; i++)
                {
                    if (!BookColumns[i].IsMached)
                    {
                        if (StringUtils.IsMuchEquals(title, PageParser.BookColumns[i].MachKeyWord))
                        {
                            NodeProperty.Columns.Add(BookColumns[i]);
                            NodeProperty.MachtingValue++;
                            count++;
                            BookColumns[i].IsMached = true;
                            break;
                        }
                    }
                }
            }
            return NodeProperty;
        }
        #endregion

        #region  Resolve
        /// <summary>
        /// Loads the page through the socket helper with a new Web whose only setting is TopUrl,
        /// then parses it with Download.
        /// </summary>
        public static Page Resolve(string url)
        {
            Web web = new Web();
            web.TopUrl = url;
            HtmlDocument doc = new HtmlDocument();                  
            HtmlDocumentUtils.LoadHtmlFromSocket(doc,url);           
            return PageParser.Download(web, doc, url);
        }
        #endregion
        #region Download
        /// <summary>
        /// Loads the document with LoadDocument and passes it to the parsing overload with the same
        /// URL as the source.
        /// </summary>
        public static Page Download(Web web, string url)
        {
            HtmlDocument doc = new HtmlDocument();
            doc = HtmlDocumentUtils.LoadDocument(url);
            return Download(web, doc, url);
        }
        #region GetStartEndIndex
        /// <summary>
        /// Picks the first row to parse from the last digit of the row count: 1 to 3 stay as they
        /// are, 4 becomes 3, anything else gives 0. For example, 23 rows start at row 3, 14 rows
        /// start at row 3 and 17 rows start at row 0.
        /// </summary>
        private static int GetStartEndIndex(int count)
        {
            int a = count % 10;
            int m = 0;
            if(a >=1 && a <= 3 )
            {
                m = a;
            }else if(a == 4)
               m =a -1;
            else
            {
                m = 0;
            }
            return m;
        }
        #endregion

        #region GetBestNode
        /// <summary>
        /// Returns the index of the first group in which every pair of neighbouring rows has the
        /// same real child count and the same child tag names, compared case-insensitively.
        /// </summary>
        private static int GetBestNode(List<GroupNode> fNodes)
        {
            int sIndex =-1;
            for (int j = 0; j < fNodes.Count; j++)
            {
                int ind = 0;
                int nind = 1;
                bool bMached = true;
                // Compares rows 0 and 1, then 1 and 2, and so on; a group with a single row passes
                // without any comparison.
                for (int i = 0; i < fNodes[j].Nodes.Count - 1; i++)
                {
                    int c1 = HtmlNodeUtils.NodeInfactChildCount(fNodes[j].Nodes[ind]);
                    int c2 = HtmlNodeUtils.NodeInfactChildCount(fNodes[j].Nodes[nind]);
                    if (c1 == c2)
                    {
                        bool bSimilary = true;
                        // Walks both rows' children by index, up to the shorter row's child
                        // count.
                        for (int n = 0; n < Math.Min(fNodes[j].Nodes[ind].ChildNodes.Count, fNodes[j].Nodes[nind].ChildNodes.Count); n++)
                        {
                            if (fNodes[j].Nodes[ind].ChildNodes[n].Name.ToLower() != fNodes[j].Nodes[nind].ChildNodes[n].Name.ToLower())
                            {
                                bSimilary = false;
                                break;
                            }
                        }
                        if (bSimilary)
                        {
                            ind++;
                            nind++;
                        }
                        else
                        {
                            bMached = false;
                            break;
                        }
                    }
                    else
                    {
                        bMached = false;
                        break;
                    }

                }
                // The first uniform group wins, even if a later one has more rows.
                if (bMached)
                {
                    sIndex = j;
                    break;
                }
            }
            if(sIndex == -1)
            {
                GroupNode sel = fNodes[0];
                for (int i = 1; i < fNodes.Count; i++)
                {
                    if (fNodes[i].Count > sel.Count)
                        sIndex = i;
                }
            }      
            return sIndex;
        }
        #endregion
        #region 解析下载
        /// <summary>
        /// Builds a Page from the chosen row group and returns null if no bound columns exist, no
        /// group qualifies, no row yields a valid book or any exception is thrown.
        /// </summary>
        public static Page Download(Web web,HtmlDocument doc,string SourceUrl)
        {
            Page page = new Page();
            try
            {
                HtmlNode htmlRoot = doc.DocumentNode;
                List<GroupNode> gNodes = new List<GroupNode>();
                // Fills gNodes with the document's nodes grouped by child count; every later step
                // reads from this list.
                htmlRoot.GroupByChildCount(gNodes);                
                List<BookAttribute> colTypes = web.BindColumnsTopType;
                if (colTypes == null)
                {
                    return null;
                }                
                List<GroupNode> filterNodes = new List<GroupNode>();
                // Tries the exact column count first, then 2 fewer, then 2 more. With 6 columns
                // this means groups with at least 6, then 4, then 8 real children.
                filterNodes = GetTableRowsCollection(gNodes, colTypes.Count);
                if (filterNodes.Count <= 0)
                {
                    filterNodes = GetTableRowsCollection(gNodes, colTypes.Count-2);
                    if (filterNodes.Count <= 0)
                    {
                        filterNodes = GetTableRowsCollection(gNodes, colTypes.Count + 2);
                        if (filterNodes.Count <= 0)
                            return null;
                    }
                }
                int startIndex = 0;
                
                if (filterNodes.Count > 1)
                {
                    startIndex = GetBestNode(filterNodes);
                }              
                startIndex = 0;
                if(startIndex == -1)
                {
                    for (int i = 1; i < filterNodes.Count; i++)
                    {
                        if (filterNodes[i].Count > filterNodes[i - 1].Count)
                            startIndex = i;
                    }
                }
                GroupNode sNode = filterNodes[startIndex];
                // Rows before rowStart are skipped; rows after it are parsed up to the end of the
                // group.
                int rowStart = GetStartEndIndex(sNode.Nodes.Count);
                int rowEnd = sNode.Nodes.Count;
                int index = 1;
                for (int i = rowStart; i < rowEnd; i++)
                {                    
                    //Note: tr 中也有带格式化的无用的子节点，所以需要进行过滤,假如列数正确，列的值如果为空也进行处理，如果列数偏多，取有值的偏差
                    int colLen = colTypes.Count;    
                    List<HtmlNode> tdNodes = new List<HtmlNode>();
                    for (int j = 0; j < sNode.Nodes[i].ChildNodes.Count; j++)
                    {
                        // Whitespace text nodes between cells would shift the positions of the
                        // cells, so only non-text children count as cells.
                        if (sNode.Nodes[i].ChildNodes[j].Name != "#text")
                            tdNodes.Add(sNode.Nodes[i].ChildNodes[j]);
                    }
                    List<HtmlNode> newtdNodes = new List<HtmlNode>();
                    // With too many cells, the empty ones are dropped, but only if enough cells
                    // remain. For example, 6 cells, one of them empty, with 5 columns leave 5
                    // cells.
                    if (tdNodes.Count > colTypes.Count)
                    {
                        for (int j = 0; j < tdNodes.Count; j++)
                        {
                            string text = StringUtils.DeleteBadChar(tdNodes[j].InnerText);
                            if (text.Length > 0)
                                newtdNodes.Add(tdNodes[j]);
                        }
                        if (newtdNodes.Count >= colTypes.Count)
                            tdNodes = newtdNodes;
                    }
                    else if (tdNodes.Count < colTypes.Count)
                    {
                        // With too few cells, only that many leading columns are mapped, so
                        // tdNodes is never indexed past its end.
                        colLen = tdNodes.Count;
                    }

                    Book book = new Book();
                    HtmlNode currentNode = null;
                    int realPropertyCount = 0;
                    for (int j = 0; j < colLen; j++)
                    {
                        currentNode = tdNodes[j];
                        // Columns with an empty PropertyName are placeholders: their cell takes up
                        // a position but sets nothing.
                        if (colTypes[j].PropertyName.Length > 0)
                        {
                            string text = StringUtils.DeleteHtml(currentNode.InnerText).Trim();
                            PropertyInfo info = book.GetType().GetProperty(colTypes[j].PropertyName);
                            // Text for which JingAndCount reports at least one match is passed
                            // through DecodeString before it is stored.
                            if (MatchTextUtils.JingAndCount(text) >= 1)
                                text = StringUtils.DecodeString(text);
                            if (text.Length > 0)
                            {
                                realPropertyCount++;
                                BookAttributeUtils.SetBookPropertyValue(book, info, text, currentNode, SourceUrl);
                            }
                        }
                    }
                    // Integer division: with 5 columns at least 3 cells must have set a value;
                    // with 4 columns, also 3.
                    if (realPropertyCount > colLen / 2)
                    {
                        // A row becomes a book only when both its URL and its name were set from
                        // the cells.
                        if (book.BookUrl.Length > 0 && book.BookName.Length > 0)
                        {
                            // BookId is the row's position within the group, so it starts at
                            // rowStart rather than at 1.
                            book.BookId = i;
                            index++;
                            book.Web = web;
                            book.WebName = web.ChnName;
                            book.WebId = web.WebId;
                            book.ChaptersUrl = UrlParser.GetBookChaptersUrl(web, book);
                            book.ChaptersSourceUrl = book.ChaptersUrl;
                            page.Books.Add(book);
                        }
                    }
                }
                // Returns the page only when it holds at least one book; otherwise the method
                // falls through to null.
                if (page.Books != null && page.Books.Count > 0)
                {
                    return page;
                }
            }
            catch
            {                
            }
            return null;
        }
        #endregion
        #endregion
        /// <summary>
        /// Walks the nodes depth first and adds to rtnList, in document order, the nodes whose
        /// cleaned text is non-empty.
        /// </summary>
        public static void ForEachNodeToList(List<HtmlNode> source,List<HtmlNode> rtnList)
        {            
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].ChildNodes.Count > 1)
                {
                    List<HtmlNode> nodation = new List<HtmlNode>();
                    for (int j = 0; j < source[i].ChildNodes.Count; j++)
                    {
                        // Links and images are not descended into, so a cell that wraps only an
                        // anchor is kept as one unit.
                        if (source[i].ChildNodes[j].NodeType == HtmlNodeType.Element &&
                                source[i].ChildNodes[j].Name != "a" && source[i].ChildNodes[j].Name != "img")
                            nodation.Add(source[i].ChildNodes[j]);
                    }
                    // Recurses into the element children when there are any; otherwise the node
                    // itself is kept if it holds text.
                    if (nodation.Count > 0)
                        ForEachNodeToList(nodation, rtnList);
                    else
                    {
                        string text = StringUtils.DeleteBadChar(source[i].InnerText);
                        if (text.Length > 0)
                            rtnList.Add(source[i]);
                    }
                }
                else
                {
                    // A node with zero or one child is a leaf here and is kept only if its cleaned
                    // text is non-empty.
                    string text = StringUtils.DeleteBadChar(source[i].InnerText);
                    if (text.Length > 0)
                        rtnList.Add(source[i]);
                }
            }
        }
    }
}
