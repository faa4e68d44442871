/*
 * Searches every site enabled for searching by book name and shows each site's results as they
 * arrive. StartSearch stops any running search, clears the tree, resets the counters and starts a
 * SearchWorker. The worker's Find, Completed and Cancelled events update the counters, the tree
 * and the status line. Each book row gets Read and Download buttons that share commandBook, which
 * passes the selected node to UiObserver.BookCommandExecute. A new search must detach the old
 * worker's handlers first, or late results would land in the cleared tree.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Spider;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 找小说：在所有可以搜索的网站上按书名搜索，每个网站的结果一到就显示
    /// </summary>
    public partial class Search : UserControl
    {
        private SearchWorker _search = null;
        /// <summary>
        /// Per-search counters shown by ShowStatus. For example, with 3 sites where 2 have answered
        /// with 4 and 0 books, the status reads [2/3] and [4].
        /// </summary>
        private int _webCount = 0;
        private int _findWebCount = 0;
        private int _findBookCount = 0;
        private string _bookName = "";

        public Search()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 搜索书籍
        /// </summary>
        public void SearchBook(string bookName)
        {
            txtBookName.Text = bookName;
            StartSearch();
        }

        private void StartSearch()
        {
            // Spaces are trimmed and single quotes removed, so input made only of these becomes
            // empty and is refused below.
            string bookName = txtBookName.Text.Trim().Replace("'", "");
            if (bookName.Length == 0)
            {
                lblStatus.Text = "请输入要搜索的书名！";
                return;
            }
            // A new search replaces one still running; the old results no longer reach the list.
            StopSearch();
            treeBooks.Nodes.Clear();
            // Only the sites that SelectWebs returns for CanSearch from UiObserver.Webs are
            // searched; with none, the tree stays cleared.
            WebCollection webs = WebCollection.SelectWebs(WebCanDoType.CanSearch, UiObserver.Webs);
            if (webs.Count == 0)
            {
                lblStatus.Text = "没有可以搜索的网站，请在配置中心打开网站的搜索！";
                return;
            }
            // Set only after both checks pass, so a refused search leaves the counters of the last
            // run untouched.
            _bookName = bookName;
            _webCount = webs.Count;
            _findWebCount = 0;
            _findBookCount = 0;
            _search = new SearchWorker(this, bookName, webs);
            _search.Find += new SearchWorker.MatchEvent(_search_Find);
            _search.Completed += new EventHandler(_search_Completed);
            _search.Cancelled += new EventHandler(_search_Cancelled);
            _search.Start();
            btnStop.Enabled = true;
            ShowStatus("正在搜索");
        }

        private void StopSearch()
        {
            // Handlers are removed only from a running worker. Removing with new delegate
            // instances works because delegates compare equal by target and method.
            if (_search != null && _search.IsRunning)
            {
                _search.Find -= new SearchWorker.MatchEvent(_search_Find);
                _search.Completed -= new EventHandler(_search_Completed);
                _search.Cancelled -= new EventHandler(_search_Cancelled);
                _search.Cancel();
            }
            // Disabled in every case, including when nothing was running.
            btnStop.Enabled = false;
        }

        private void ShowStatus(string text)
        {
            lblStatus.Text = text + "【" + _bookName + "】：已搜索网站[" + _findWebCount + "/" + _webCount + "]，找到书籍[" + _findBookCount + "]本";
        }

        void _search_Find(BookCollection books, Web web)
        {
            // Every answering site is counted, even one with null or no results, but only sites
            // with books get a node.
            _findWebCount++;
            if (books != null && books.Count > 0)
            {
                _findBookCount += books.Count;
                BindData(books, web);
            }
            ShowStatus("正在搜索");
        }

        void _search_Completed(object sender, EventArgs e)
        {
            btnStop.Enabled = false;
            ShowStatus("搜索完毕");
        }

        void _search_Cancelled(object sender, EventArgs e)
        {
            btnStop.Enabled = false;
            ShowStatus("已停止搜索");
        }

        /// <summary>
        /// 一个网站的搜索结果放在一个网站节点下
        /// </summary>
        private void BindData(BookCollection books, Web web)
        {
            treeBooks.BeginUpdate();
            Node webNode = new Node();
            // AdvTree renders this markup; the site node holds no book in its Tag.
            webNode.Text = "<h6><font color='#1F497D'>来源网站：</font><font color='#8A2BE2'>[" + web.ChnName + "]</font>"
                + "<font color='#1F497D'>       共找到书籍：</font><font color='#006400'>[" + books.Count + "]本</font></h6>";
            webNode.Expanded = true;
            treeBooks.Nodes.Add(webNode);
            for (int i = 0; i < books.Count; i++)
            {
                CYVEREX.Book.Entity.Book book = books[i];
                // The book came from this site, which the read and download commands fetch the
                // details from.
                if (book.Web == null) book.Web = web;
                Node node = new Node();
                node.Text = "<h6><font color=\"#1F497D\">" + book.BookName + "</font></h6>";
                node.DataKey = book.BookName;
                node.Tag = book;
                node.Cells.Add(new Cell(book.AuthorName));
                node.Cells.Add(new Cell(book.BookTypeName));
                node.Cells.Add(new Cell(book.LastChapterName));
                ItemContainer ic = new ItemContainer();
                ic.LayoutOrientation = eOrientation.Horizontal;
                ButtonItem btnRead = new ButtonItem();
                btnRead.Text = "阅读";
                btnRead.Tooltip = "阅读";
                // Both buttons share one command, and CommandParameter ("Read" or "Download")
                // tells them apart in commandBook_Executed.
                btnRead.Command = commandBook;
                btnRead.CommandParameter = "Read";
                ic.SubItems.Add(btnRead);
                ButtonItem btnDown = new ButtonItem();
                btnDown.Text = "加入书架";
                btnDown.Tooltip = "加入书架并下载";
                btnDown.Command = commandBook;
                btnDown.CommandParameter = "Download";
                ic.SubItems.Add(btnDown);
                Cell cell = new Cell();
                cell.HostedItem = ic;
                node.Cells.Add(cell);
                webNode.Nodes.Add(node);
            }
            treeBooks.EndUpdate();
        }

        private void commandBook_Executed(object sender, EventArgs e)
        {
            Node node = treeBooks.SelectedNode;
            ICommandSource command = sender as ICommandSource;
            // The site nodes hold no book.
            if (node == null || !(node.Tag is CYVEREX.Book.Entity.Book)) return;
            // After a Download click the clicked button is disabled and relabelled, so that row
            // cannot ask for it again.
            if (command.CommandParameter.ToString() == "Download")
            {
                ButtonItem bi = (ButtonItem)sender;
                bi.Enabled = false;
                bi.Text = "已下载";
            }
            // ToString() names this control as the sender for UiObserver.
            UiObserver.BookCommandExecute(node, command, ToString());
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            StartSearch();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Unlike StopSearch, this leaves the handlers attached, so the Cancelled event can
            // still update the status.
            if (_search != null) _search.Cancel();
        }

        private void txtBookName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box starts the search, the same as the Search button.
            if (e.KeyCode == Keys.Enter) StartSearch();
        }
    }
}
