/*
 * Data holder that ties an HTML node to a child count, a list of BookAttribute columns and an
 * integer matching score, all through plain get/set accessors.
 */
using System.Collections.Generic;
using CYVEREX.Book.Entity;
using CYVEREX.HttpSocket;
using HtmlAgilityPack;
using CYVEREX.Utilities;

namespace CYVEREX.Book.WebSpider
{
	public class NodeColumnProperty
	{
		private HtmlNode _node;
		public HtmlNode Node {
			get {return _node;}
			set {_node = value;}
		}
		private int _childInfactCount = 0;
		public int ChildInfactCount {
			get {return _childInfactCount;}
			set {_childInfactCount = value;}
		}
		/// <summary>
		/// Starts as an empty list, so columns can be added without a null check.
		/// </summary>
		private List<BookAttribute> _columns = new List<BookAttribute>();
		public List<BookAttribute> Columns {
			get {return _columns;}
			set {_columns = value;}
		}
		private int _machtingValue = 0;
		public int MachtingValue {
			get {return _machtingValue;}
			set {_machtingValue = value;}
		}
	}
}
