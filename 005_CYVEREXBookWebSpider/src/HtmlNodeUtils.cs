/*
 * Extension helpers over HtmlAgilityPack nodes that measure and group a parsed page's structure.
 * The child-count methods count element children while skipping chosen tag names, and each of them
 * deletes comment nodes from the node it inspects, so calling them changes the tree. The two
 * grouping walks recurse through the tree and fill a caller-owned list of GroupNode entries keyed
 * by tag name, using NodeInfactChildCount for their counts. SelectNodes and SelectSingleNode turn
 * an HtmlElementType into a descendant XPath query, and the Get/Set pairs at the end attach two
 * integer scores to any node without altering the node itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 一些HTML处理的帮助类
    /// </summary>
    public static class HtmlNodeUtils
    {
        /// <summary>
        /// 计算节点实际上有效的子节点个数
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static int NodeInfactChildCount(this HtmlNode node)
        {
            // Counts only element children other than em; text nodes are never counted, and
            // comment children are removed from the node along the way. Example: children text, p,
            // a comment, em, div give 2 and leave four children behind.
            int count = 0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                //注释
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Comment)
                {
                    // Removing shifts the later children down one slot, so i is stepped back to
                    // read the same index again; without this the node right after each comment
                    // would be skipped.
                    node.RemoveChild(node.ChildNodes[i]);
                    i--;
                    continue;
                }

                //其它元素
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Element && node.ChildNodes[i].Name != "em")
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 计算节点实际上有效的子节点个数
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static int ChildCountNoScriptEmA(this HtmlNode node)
        {
            // Same walk as NodeInfactChildCount, but em, script and a elements are also left out
            // of the count.
            int count = 0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                //注释
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Comment)
                {
                    node.RemoveChild(node.ChildNodes[i]);
                    i--;
                    continue;
                }

                //其它元素
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Element
                    && node.ChildNodes[i].Name != "em"
                    && node.ChildNodes[i].Name != "script"
                    && node.ChildNodes[i].Name != "a")
                    count++;
            }
            return count;
        }
        /// <summary>
        /// 计算节点实际上有效的子节点个数
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static int NodeInfactChildCountNotFontEm(this HtmlNode node)
        {
            // Returns 0 for a null node; otherwise the walk matches the other counters, with font
            // and em as the tags left out.
            if (node == null)
                return 0;
            int count = 0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                //注释
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Comment)
                {
                    node.RemoveChild(node.ChildNodes[i]);
                    i--;
                    continue;
                }

                //其它元素
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Element)
                {
                    if (node.ChildNodes[i].Name != "font"
                     && node.ChildNodes[i].Name != "em")
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 计算节点实际上有效的子节点个数
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static int NodeInfactChildCountNotElements(this HtmlNode node, string Elements)
        {
            // Elements is a comma-separated tag list split without trimming, so names must match
            // exactly as written: "em,a" skips em and a, while in "em, a" the second entry is " a"
            // and matches no tag.
            string[] sArray = Elements.Split(',');
            int count = 0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                //注释
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Comment)
                {
                    node.RemoveChild(node.ChildNodes[i]);
                    i--;
                    continue;
                }

                //其它元素
                if (node.ChildNodes[i].NodeType == HtmlNodeType.Element)
                {
                    // Filter records that the child's name appeared in the list; the inner loop
                    // stops at the first match.
                    bool Filter = false;
                    for (int j = 0; j < sArray.Length; j++)
                    {
                        if (node.ChildNodes[i].Name == sArray[j])
                        {
                            Filter = true;
                            break;
                        }
                    }
                    if (!Filter)
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 计算一个结点树下面有效子节点个数（递归遍历）
        /// </summary>
        /// <returns></returns>
        public static void ChildAllCount(HtmlNode node, ref int count)
        {
            // Adds into count rather than resetting it, so the caller must start it at 0. The
            // node's own figure is added once, and each child's figure is added in the loop below
            // and again when the recursive call handles that child. Example: a root holding one
            // div that holds one p gives 1 + 1 + 1 = 3.
            if (node == null)
                return;
            int temp = NodeInfactChildCountNotFontEm(node);
            count = count + temp;

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                temp = NodeInfactChildCountNotFontEm(node.ChildNodes[i]);
                count = count + temp;


                ChildAllCount(node.ChildNodes[i], ref count);
            }
        }

        /// <summary>
        /// 取得所有子节点
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="allChilds"></param>
        public static void GetAllChildNode(HtmlNodeCollection nodes, List<HtmlNode> allChilds)
        {
            // Pre-order depth-first walk: each node is appended before its descendants, and text
            // and comment nodes are included as well as elements. The nodes of the passed
            // collection are added but not their parent, and allChilds must already exist.
            for (int i = 0; i < nodes.Count; i++)
            {
                allChilds.Add(nodes[i]);
                if (nodes[i].ChildNodes != null && nodes[i].ChildNodes.Count > 0)
                    GetAllChildNode(nodes[i].ChildNodes, allChilds);
            }
        }

        /// <summary>
        /// 对节点进行分组统计，按照结尾节点分组
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="GroupNodes">node</param>
        public static void GroupByLastChildNode(this HtmlNode node, List<GroupNode> GroupNodes)
        {
            bool OnGroup = false;
            // Computed first, which also strips comment children, so the recursion below never
            // visits comment nodes.
            int InfactChildCount = NodeInfactChildCount(node);
            // Only element ends are grouped: an element whose children hold no counted element (em
            // children do not count). An a element falls to the else branch and is searched inside
            // instead; text nodes also go there and, having no children, add nothing.
            if (InfactChildCount == 0 && node.NodeType == HtmlNodeType.Element && node.Name != "a")      //实际子节点为0
            {
                // 首先找到若有相同节点类型匹配
                for (int i = 0; i < GroupNodes.Count; i++)
                {
                    // Groups match on tag name alone; on a hit the counts are overwritten with the
                    // latest node's values, while Line, LinePosition and ParentNode keep those of
                    // the group's first node.
                    if (GroupNodes[i].NodeName == node.Name)
                    {
                        GroupNodes[i].Count++;
                        GroupNodes[i].ChildCount = node.ChildNodes.Count;
                        GroupNodes[i].ChildInfactCount = InfactChildCount;
                        GroupNodes[i].Nodes.Add(node);
                        OnGroup = true;
                        break;
                    }
                }

                // 匹配不到则创建个新的分组
                if (!OnGroup)
                {
                    // A new group records the first node seen for that name; ChildInfactCount is
                    // always 0 on this path.
                    GroupNode TempGroup = new GroupNode();
                    TempGroup.ChildCount = node.ChildNodes.Count;
                    TempGroup.ChildInfactCount = InfactChildCount;
                    TempGroup.Line = node.Line;
                    TempGroup.LinePosition = node.LinePosition;
                    TempGroup.Count++;
                    TempGroup.NodeName = node.Name;
                    TempGroup.ParentNode = node.ParentNode;
                    TempGroup.Nodes.Add(node);

                    GroupNodes.Add(TempGroup);
                }
            }
            else
            {
                //分组子节点
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    GroupByLastChildNode(node.ChildNodes[i], GroupNodes);
                }
            }

        }

        /// <summary>
        /// 对节点进行分组统计，按照子节点个数进行分组
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="GroupNodes">result</param>
        public static void GroupByChildCount(this HtmlNode node, List<GroupNode> GroupNodes)
        {
            bool OnGroup = false;
            // Nodes with no child nodes of any kind, such as text nodes or empty elements, are
            // neither grouped nor walked; an element holding only text is still grouped, with an
            // InfactChildCount of 0.
            if (node.ChildNodes.Count > 0)
            {
                int InfactChildCount = NodeInfactChildCount(node);
                // 首先找到若有相同节点类型匹配并实际子节点数也与实际相同
                for (int i = 0; i < GroupNodes.Count; i++)
                {
                    // The key is tag name plus counted element children: two ul elements with
                    // three li each share one group with Count 2, while a ul with two li gets a
                    // group of its own.
                    if (GroupNodes[i].NodeName == node.Name && GroupNodes[i].ChildInfactCount == InfactChildCount)
                    {
                        GroupNodes[i].Count++;
                        GroupNodes[i].ChildCount = node.ChildNodes.Count;
                        GroupNodes[i].ChildInfactCount = InfactChildCount;
                        GroupNodes[i].Nodes.Add(node);
                        OnGroup = true;
                        break;
                    }
                }

                // 匹配不到则创建个新的分组
                if (!OnGroup)
                {
                    GroupNode TempGroup = new GroupNode();
                    TempGroup.ChildCount = node.ChildNodes.Count;
                    TempGroup.ChildInfactCount = InfactChildCount;
                    TempGroup.Line = node.Line;
                    TempGroup.LinePosition = node.LinePosition;
                    TempGroup.Count++;
                    TempGroup.NodeName = node.Name;
                    TempGroup.ParentNode = node.ParentNode;
                    TempGroup.Nodes.Add(node);
                    GroupNodes.Add(TempGroup);
                }

                //分组子节点
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    // Parents are grouped before their children, so new groups are appended in
                    // document order of their first node.
                    GroupByChildCount(node.ChildNodes[i], GroupNodes);
                }
            }
        }

        /// <summary>
        /// Maps the element type to a descendant XPath (.//), so node itself is never among the
        /// results. Returns null for a null node, for an enum value with no case, and, as
        /// HtmlAgilityPack does, when nothing matches.
        /// </summary>
        public static HtmlNodeCollection SelectNodes(this HtmlNode node, HtmlElementType eType)
        {
            HtmlNodeCollection Nodes = null;
            if (node == null)
                return null;

            switch (eType)
            {
                case HtmlElementType.Href:
                    // This call resolves to HtmlAgilityPack's SelectNodes(string), not back to
                    // this overload, because instance methods are preferred over extension
                    // methods.
                    Nodes = node.SelectNodes(".//a[@href]");
                    break;
                case HtmlElementType.Br:
                    Nodes = node.SelectNodes(".//br");
                    break;
                case HtmlElementType.P:
                    Nodes = node.SelectNodes(".//p");
                    break;
                case HtmlElementType.Body:
                    Nodes = node.SelectNodes(".//body");
                    break;
                case HtmlElementType.InputSubmit:
                    Nodes = node.SelectNodes(".//input[@type='submit']");
                    break;
                case HtmlElementType.InputText:
                    Nodes = node.SelectNodes(".//input[@type='text']");
                    break;
                case HtmlElementType.Select:
                    Nodes = node.SelectNodes(".//select");
                    break;
                case HtmlElementType.SelectOption:
                    Nodes = node.SelectNodes(".//option");
                    break;
                case HtmlElementType.Form:
                    Nodes = node.SelectNodes(".//form");
                    break;
                case HtmlElementType.FormAction:
                    Nodes = node.SelectNodes(".//form[@action]");
                    break;
                case HtmlElementType.Input:
                    Nodes = node.SelectNodes(".//input");
                    break;
                case HtmlElementType.Image:
                    Nodes = node.SelectNodes(".//img");
                    break;
            }

            return Nodes;
        }

        /// <summary>
        /// Returns the first matching descendant or null. There is no null check here, so node must
        /// not be null, and FormAction and Input have no case in this switch, so they give null.
        /// </summary>
        public static HtmlNode SelectSingleNode(this HtmlNode node, HtmlElementType eType)
        {
            HtmlNode Node = null;
            switch (eType)
            {
                case HtmlElementType.Href:
                    Node = node.SelectSingleNode(".//a[@href]");
                    break;
                case HtmlElementType.Br:
                    Node = node.SelectSingleNode(".//br");
                    break;
                case HtmlElementType.P:
                    Node = node.SelectSingleNode(".//p");
                    break;
                case HtmlElementType.Body:
                    Node = node.SelectSingleNode(".//body");
                    break;
                case HtmlElementType.InputSubmit:
                    Node = node.SelectSingleNode(".//input[@type='submit']");
                    break;
                case HtmlElementType.InputText:
                    Node = node.SelectSingleNode(".//input[@type='text']");
                    break;
                case HtmlElementType.Select:
                    Node = node.SelectSingleNode(".//select");
                    break;
                case HtmlElementType.SelectOption:
                    Node = node.SelectSingleNode(".//option");
                    break;
                case HtmlElementType.Form:
                    Node = node.SelectSingleNode(".//form");
                    break;
                case HtmlElementType.Image:
                    Node = node.SelectSingleNode(".//img");
                    break;
            }

            return Node;
        }

        /// <summary>
        /// Per-node scores kept beside the nodes, since HtmlNode has no field for them; an entry
        /// goes away with its node.
        /// </summary>
        private static readonly ConditionalWeakTable<HtmlNode, int[]> _nodeValues = new ConditionalWeakTable<HtmlNode, int[]>();

        /// <summary>
        /// Keyed by node reference; the two-slot array is created on first access, so even a read
        /// adds an entry. Slot 0 holds the matching value and slot 1 the node index.
        /// </summary>
        private static int[] NodeValues(HtmlNode node)
        {
            return _nodeValues.GetValue(node, key => new int[2]);
        }

        /// <summary>
        /// 匹配值 (0 until set)
        /// </summary>
        public static int GetMuchingValue(this HtmlNode node)
        {
            return NodeValues(node)[0];
        }

        public static void SetMuchingValue(this HtmlNode node, int value)
        {
            NodeValues(node)[0] = value;
        }

        /// <summary>
        /// 节点序号 (0 until set)
        /// </summary>
        public static int GetNodeIndex(this HtmlNode node)
        {
            // Both values share one array per node, so setting one never disturbs the other.
            return NodeValues(node)[1];
        }

        public static void SetNodeIndex(this HtmlNode node, int value)
        {
            NodeValues(node)[1] = value;
        }
    }
}
