/*
 * Holds the description of one group of HTML nodes found while analysing a page's structure: its
 * name, caption, counts, source line and position, matching score, list index, parent node and
 * member nodes. Every property reads and writes its own backing field, and nothing is computed.
 * Numbers start at 0, strings start as "" and the parent starts as null. Nodes starts as an empty
 * list, so callers can add to it without a null check, but the setter can replace it with any
 * list, including null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using HtmlAgilityPack;
namespace CYVEREX.Book.WebSpider
{
    /// <summary>
    /// 文档结构分析类
    /// </summary>
    public class GroupNode
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public GroupNode() { }
        /// <summary>
        /// Backing field for NodeName.
        /// </summary>
        private string _nodeName="";
        /// <summary>
        /// Reads and writes _nodes, which is declared at the end of the class and starts as an
        /// empty list.
        /// </summary>
        public List<HtmlNode> Nodes
        {
            get { return _nodes; }
            set { _nodes = value; }
        }
        /// <summary>
        /// Backing field for Count, the number of groups.
        /// </summary>
        private int _GroupNode = 0;
        /// <summary>
        /// 组个数
        /// </summary>
        public int Count
        {
            get { return _GroupNode; }
            set { _GroupNode = value; }
        }
        /// <summary>
        /// ChildCount and ChildInfactCount are separate fields, and neither is derived from
        /// Nodes.Count.
        /// </summary>
        private int _childCount = 0;
        /// <summary>
        /// 节点数
        /// </summary>
        public int ChildCount
        {
            get { return _childCount; }
            set { _childCount = value; }
        }
        private int _line = 0;
        /// <summary>
        /// 所在的行
        /// </summary>
        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }
        private int _linePosition = 0;
        /// <summary>
        /// 所在的行的位置
        /// </summary>
        public int LinePosition
        {
            get { return _linePosition; }
            set { _linePosition = value; }
        }
        private int _childInfactCount = 0;
        /// <summary>
        /// 子节点数
        /// </summary>
        public int ChildInfactCount
        {
            get { return _childInfactCount; }
            set { _childInfactCount = value; }
        }
        /// <summary>
        /// Backing field for MachtingValue. It is declared here, but the property it backs comes
        /// after NodeName and Caption.
        /// </summary>
        private int _machtingValue = 0;
        /// <summary>
        /// 组名称
        /// </summary>
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }
        private string _caption="";
        /// <summary>
        /// 组说明
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        /// <summary>
        /// 匹配值
        /// </summary>
        public int MachtingValue
        {
            get { return _machtingValue; }
            set { _machtingValue = value; }
        }
        private int _index = 0;
        /// <summary>
        /// 组在列表中的位置索引
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// The parent is held only as a reference and is not kept in step with the nodes in Nodes.
        /// </summary>
        private HtmlNode _parent = null;
        /// <summary>
        /// 父节点
        /// </summary>
        public HtmlNode ParentNode
        {
            get { return _parent; }
            set { _parent = value; }
        }
        private List<HtmlNode> _nodes = new List<HtmlNode>();
    }
}
