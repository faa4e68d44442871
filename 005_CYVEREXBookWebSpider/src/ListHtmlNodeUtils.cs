/*
 * Groups lists of HtmlAgilityPack nodes into GroupNode buckets so clusters of links can be
 * compared. HrefsGroupByMuchingValue adds to a caller-supplied list keyed by each node's
 * GetMuchingValue, so groups accumulate across calls. GroupByParent builds a new list keyed by the
 * tag name of each node's parent or grandparent.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace CYVEREX.Book.WebSpider
{
    public static class ListHtmlNodeUtils
    {
        public static void HrefsGroupByMuchingValue(this List<HtmlNode> nodes, List<GroupNode> GroupNodes)
        {
            bool finded = false;
            for (int i = 0; i < nodes.Count; i++)
            {
                finded = false;
                for (int j = 0; j < GroupNodes.Count; j++)
                {
                    // The first group whose MachtingValue equals the node's GetMuchingValue takes
                    // the node.
                    if (GroupNodes[j].MachtingValue == nodes[i].GetMuchingValue())
                    {
                        GroupNodes[j].Count += 1;
                        GroupNodes[j].ChildCount += 1;
                        GroupNodes[j].ChildInfactCount += 1;
                        GroupNodes[j].Nodes.Add(nodes[i]);
                        finded = true;
                        break;
                    }
                }
                if (!finded)
                {
                    // A new group records the first node's position and its parent's tag name. Its
                    // ParentNode is four levels above the node, so every node needs at least four
                    // ancestors.
                    GroupNode gn = new GroupNode();
                    gn.ChildCount = 1;
                    gn.ChildInfactCount = 1;
                    gn.Line = nodes[i].Line;
                    gn.LinePosition = nodes[i].LinePosition;

                    // Count is incremented from GroupNode's initial value rather than set to 1.
                    gn.Count += 1;
                    gn.NodeName = nodes[i].ParentNode.Name;
                    gn.MachtingValue = nodes[i].GetMuchingValue();
                    gn.ParentNode = nodes[i].ParentNode.ParentNode.ParentNode.ParentNode;

                    gn.Nodes.Add(nodes[i]);
                    GroupNodes.Add(gn);
                }
            }

        }

        public static List<GroupNode> GroupByParent(this List<HtmlNode> nodes, int ContainsChildsCount)
        {
            List<GroupNode> GroupNodes = new List<GroupNode>();
            if (nodes != null && nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    bool Finded = false;
                    var node = nodes[i];
                    var __ChildCount = node.ParentNode.NodeInfactChildCount();

                    HtmlNode _hnode = null;
                    // For example, with ContainsChildsCount 3, a node whose parent has 2 children
                    // is grouped by its grandparent, and one whose parent has 3 or more is grouped
                    // by its parent.
                    if (__ChildCount < ContainsChildsCount)
                        _hnode = node.ParentNode.ParentNode;
                    else
                        _hnode = node.ParentNode;
                    for (int j = 0; j < GroupNodes.Count; j++)
                    {
                        // Groups match by tag name only, so separate elements with the same name
                        // share one group, and its ParentNode and Caption come from the first of
                        // them.
                        if (GroupNodes[j].NodeName == _hnode.Name)
                        {
                            // In this method MachtingValue counts the nodes in the group.
                            GroupNodes[j].MachtingValue += 1;
                            GroupNodes[j].Nodes.Add(node);
                            Finded = true;
                            break;
                        }
                    }
                    if (!Finded)
                    {
                        GroupNode gnode = new GroupNode();
                        gnode.NodeName = _hnode.Name;
                        gnode.Caption = _hnode.InnerText;
                        gnode.Index = i;
                        gnode.ParentNode = _hnode;
                        gnode.MachtingValue = 1;
                        gnode.Line = node.Line;
                        gnode.LinePosition = node.LinePosition;
                        gnode.Nodes.Add(node);
                        GroupNodes.Add(gnode);
                    }
                }
            }
            // Null or empty input returns an empty list.
            return GroupNodes;
        }

    }
}
