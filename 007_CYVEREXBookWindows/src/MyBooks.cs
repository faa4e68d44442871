/*
 * Builds a three-group filter tree, forwards each selection to the embedded book list, and shows
 * or hides the export panel on the right. Each leaf carries its filter in Tag: a read-date value,
 * a download-status value or a BookType. The AfterSelect handler picks the list method by the
 * Tag's type. The category group mirrors UiObserver.BookTypes, which AppendNewBookType can also
 * extend.
 */
using System;
using System.Windows.Forms;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 我的书架：左边按阅读日期、下载状态和书籍分类筛选，中间是书籍列表，右边是导出电子书面板
    /// </summary>
    public partial class MyBooks : UserControl
    {
        /// <summary>
        /// These group nodes are set by InitMyBooks and stay null until it runs.
        /// </summary>
        private TreeNode _readNode = null;
        private TreeNode _downloadNode = null;
        private TreeNode _bookTypeNode = null;

        public MyBooks()
        {
            InitializeComponent();
            // The export panel raises HiddenMe when it closes itself, and the handler then hides
            // the scroll panel and splitter around it.
            exportTxtBook1.HiddenMe += new EventHandler(exportTxtBook1_HiddenMe);
        }

        /// <summary>
        /// 生成筛选树
        /// </summary>
        public void InitMyBooks()
        {
            treeSelect.BeginUpdate();
            // Clearing first means a repeated call rebuilds the tree instead of adding duplicate
            // groups; BeginUpdate and EndUpdate hold off repainting meanwhile.
            treeSelect.Nodes.Clear();
            _readNode = treeSelect.Nodes.Add("阅读日期");
            AddSelectNode(_readNode, "全部", SelectBookReadType.All);
            AddSelectNode(_readNode, "今天", SelectBookReadType.Today);
            AddSelectNode(_readNode, "昨天", SelectBookReadType.Yesterday);
            AddSelectNode(_readNode, "前天", SelectBookReadType.TheDayBeforeYesterday);
            AddSelectNode(_readNode, "更早以前", SelectBookReadType.MoreEarly);
            _downloadNode = treeSelect.Nodes.Add("下载状态");
            AddSelectNode(_downloadNode, "全部", SelectBookDownloadType.All);
            AddSelectNode(_downloadNode, "下载中", SelectBookDownloadType.Downloading);
            AddSelectNode(_downloadNode, "下载错误", SelectBookDownloadType.DownloadError);
            AddSelectNode(_downloadNode, "已停止", SelectBookDownloadType.Normal);
            AddSelectNode(_downloadNode, "等待更新", SelectBookDownloadType.Waiting);
            _bookTypeNode = treeSelect.Nodes.Add("书籍分类");
            for (int i = 0; i < UiObserver.BookTypes.Count; i++)
            {
                AddSelectNode(_bookTypeNode, UiObserver.BookTypes[i].TypeName, UiObserver.BookTypes[i]);
            }
            treeSelect.ExpandAll();
            treeSelect.EndUpdate();
        }

        private void AddSelectNode(TreeNode parent, string text, object tag)
        {
            TreeNode node = parent.Nodes.Add(text);
            node.Tag = tag;
        }

        /// <summary>
        /// 新读或新下载的书籍带来新的分类时，加入到分类列表和筛选树中
        /// </summary>
        public void AppendNewBookType(int bookTypeId)
        {
            // Before InitMyBooks runs there is no category group, so the call does nothing.
            if (_bookTypeNode == null) return;
            foreach (TreeNode node in _bookTypeNode.Nodes)
            {
                // A category already in the tree is left alone. Every child of this group holds a
                // BookType in its Tag, so the cast holds.
                if (((BookType)node.Tag).TypeId == bookTypeId) return;
            }
            BookType bookType = UiObserver.BookTypes.Find(b => b.TypeId == bookTypeId);
            if (bookType == null)
            {
                // Only a category the full type list knows is added, as when the shelf is loaded.
                bookType = BookTypeCollection.BookAllTypes.Find(b => b.TypeId == bookTypeId);
                if (bookType == null) return;
                UiObserver.BookTypes.Add(bookType);
            }
            AddSelectNode(_bookTypeNode, bookType.TypeName, bookType);
        }

        /// <summary>
        /// 打开导出电子书面板
        /// </summary>
        public void ExportBook(CYVEREX.Book.Entity.Book book)
        {
            // The splitter and scroll panel start hidden in the designer, so all three are shown
            // here. HiddenMe hides only the outer two again.
            splitExport.Visible = true;
            panExport.Visible = true;
            exportTxtBook1.Visible = true;
            exportTxtBook1.LoadBook(book);
        }

        private void exportTxtBook1_HiddenMe(object sender, EventArgs e)
        {
            splitExport.Visible = false;
            panExport.Visible = false;
        }

        private void treeSelect_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tags are tested by type, and a boxed enum matches only its own enum type. Read-date
            // and download-status leaves therefore never cross, even where their underlying values
            // are equal.
            object tag = e.Node.Tag;
            if (tag is SelectBookReadType)
                myReadBook1.SelectReadNodes((SelectBookReadType)tag);
            else if (tag is SelectBookDownloadType)
                myReadBook1.SelectDownloadNodes((SelectBookDownloadType)tag);
            else if (tag is BookType)
                myReadBook1.SelectBookTypeNodes((BookType)tag);
            else
                // A group node shows every book again.
                myReadBook1.SelectDownloadNodes(SelectBookDownloadType.All);
        }
    }
}
