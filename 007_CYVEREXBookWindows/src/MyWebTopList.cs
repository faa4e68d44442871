/*
 * Shows web book rankings in this user control: the left panel lists the ranking lists, the top
 * tab strip filters by book type, and the tree shows the current page of books with read and
 * add-to-shelf buttons on each row. Choosing a list or a tab builds a first-page URL and hands it
 * to a TopWorker. The worker's ReadPage event feeds BindData, which fills the tree and rebuilds
 * the pager buttons, and each pager button loads its own URL the same way. Only one TopWorker runs
 * at a time, and its Completed handler clears the field so the next load can start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;
using CYVEREX.Spider;

namespace CYVEREX.Book.Windows
{
    public partial class MyWebTopList : UserControl
    {
        /// <summary>
        /// Worker for the load in progress, or null when idle; LoadPage checks this before starting
        /// a new one.
        /// </summary>
        private TopWorker _topWorker = null;
        List<BookType> _bookTypes = new List<BookType>();
        List<TopType> _topList = new List<TopType>();
        /// <summary>
        /// Holds the TypeId parsed from the selected tab's Tag, not a tab position; -1 stands for
        /// the all-types tab and adds no filter.
        /// </summary>
        int _currentBookTypeIndex = -1;
        /// <summary>
        /// Index into _topList of the last chosen ranking list, with group entries counted; a tab
        /// change reloads this list.
        /// </summary>
        int _currentTopListIndex = 0;
        /// <summary>
        /// Stays false while the tabs are being added, so any SelectedTabChanged raised during
        /// construction does nothing.
        /// </summary>
        bool _isLoad = false;

        public MyWebTopList()
        {
            InitializeComponent();
            // Ranking lists are loaded before the tabs because LoadBookTypes sets _isLoad, and
            // after that a tab change reads _topList[_currentTopListIndex].
            LoadTopType();
            LoadBookTypes();
            treeBooks.BackgroundStyle.BackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            treeBooks.BackgroundStyle.BackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
        }
         public void LoadBookTypes()
        {
            _bookTypes = BookTypeCollection.LoadBookTypes();
            DevComponents.DotNetBar.SuperTabItem ti = new SuperTabItem();
            ti.Text = "全部分类";
            // tabMain_SelectedTabChanged parses this -1, and since it is not above zero the URL
            // gets no BookTypeId.
            ti.Tag = "-1";
            tabMain.Tabs.Add(ti);
            for (int i = 0; i < _bookTypes.Count; i++)
            {
                BookType info = _bookTypes[i];
                ti = new SuperTabItem();
                ti.Text = info.TypeName;
                ti.Tag = info.TypeId;
                tabMain.Tabs.Add(ti);
            }
            _isLoad = true;
         }
        public void LoadTopType()
        {
            _topList = CYVEREX.Book.Entity.MyWeb.MyWebConst.GetTops() ;
            for (int i = 0; i < _topList.Count; i++)
            {
                // Group entries become non-clickable headers that each start a new group; all
                // other entries become buttons sharing the TopList option group.
                if (_topList[i].IsGroup)
                {
                    LabelItem button = new LabelItem();
                    button.Text = _topList[i].Caption;
                    button.Font = new Font("微软雅黑", 10, FontStyle.Regular);
                    button.ForeColor = ColorTranslator.FromHtml("#1F497D");
                    button.TextAlignment = StringAlignment.Center;
                    itemTop.Items.Add(button);
                    button.BeginGroup = true;
                }
                else
                {
                    ButtonItem button = new ButtonItem();
                    button.Text = _topList[i].Caption;
                    button.OptionGroup = "TopList";
                    button.Command = commandTop;
                    // The parameter is the position in _topList, group entries included, so
                    // commandTop_Executed can parse it back and index _topList directly.
                    button.CommandParameter = i.ToString();
                    itemTop.Items.Add(button);
                }
            }
        }
        /// <summary>
        /// 加载页面
        /// </summary>
        /// <param name="page"></param>
        public void LoadPage(Page page)
        {
            // A call made while a worker is still running is dropped, not queued.
            if (_topWorker == null)
            {
                _topWorker = new TopWorker(this);
                _topWorker.Completed += new EventHandler(_topWorker_Completed);
                _topWorker.topPage = page;
                _topWorker.top = _topList[_currentTopListIndex];
                // ReadPage delivers each fetched Page to BindData.
                _topWorker.ReadPage += new TopWorker.ReadPageEvent(BindData);

                _topWorker.Start();
                criProcess.IsRunning = true;
                criProcess.Text = "正在加载数据，请稍后......";
                criProcess.TextVisible = true;
            }
        }

        void _topWorker_Completed(object sender, EventArgs e)
        {
            criProcess.Text = "数据加载完毕";
            criProcess.IsRunning = false;
            // Clearing the field lets the next LoadPage call start a worker.
            _topWorker = null;
        }
        //加载排行榜页面
        private void LoadTopPage(int index)
        {
            Page page = new Page();
            page.Caption = "1";
            string url = _topList[index].Url;
            // For a list Url u and a tab whose TypeId is 3, the URL becomes
            // u&PageIndex=1&BookTypeId=3; with the all-types tab (-1) it stays u&PageIndex=1, and
            // a TypeId of 0 likewise gets no filter.
            url += "&PageIndex=1";
            if (_currentBookTypeIndex > 0)
                url += "&BookTypeId=" + _currentBookTypeIndex;
            page.PageUrl = url;
            LoadPage(page);
        }
        #region 事件
        private void commandTop_Executed(object sender, EventArgs e)
        {
            ICommandSource s = sender as ICommandSource;
            _currentTopListIndex = int.Parse(s.CommandParameter.ToString()) ;
            LoadTopPage(_currentTopListIndex);
        }

        private void commandBook_Executed(object sender, EventArgs e)
        {
            ICommandSource s = sender as ICommandSource;
            // Only the add-to-shelf button carries Download; it is disabled and relabelled so it
            // cannot be clicked again, and the cast needs the sender to be a ButtonItem.
            if (s.CommandParameter.ToString() == "Download")
            {
                ButtonItem bi = (ButtonItem)sender;
                bi.Enabled = false;
                bi.Text = "已下载";
            }
            // The tree's selected node is passed on, together with the command source and this
            // control's ToString().
            UiObserver.BookCommandExecute(treeBooks.SelectedNode, s, ToString());
        }

        private void commangPage_Executed(object sender, EventArgs e)
        {
            ICommandSource s = sender as ICommandSource;
            Page page = new Page();
            // The parameter is a pager URL set by BindPageButton, and it is used as it stands,
            // without rebuilding the list URL or the book type.
            page.PageUrl = s.CommandParameter.ToString();
            LoadPage(page);
        }
        private void tabMain_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (_isLoad)
            {
                SuperTabItem st = (SuperTabItem)e.NewValue;
                _currentBookTypeIndex = int.Parse(st.Tag.ToString() );
                // Switching the type restarts the current list at page 1.
                LoadTopPage(_currentTopListIndex);//重新加载
            }

        }
        #endregion

        #region 函数
        //加载小说列表
        private void BindData(Page page)
        {
            // The toolbar read and download buttons are disabled on every bind; the per-row
            // buttons created below are locals that shadow these fields.
            btnDownload.Enabled = false;
            btnRead.Enabled = false;
            // A null page leaves the previous rows in the tree.
            if (page != null)
            {
                treeBooks.Nodes.Clear();
                treeBooks.BeginUpdate();
                for (int i = 0; i < page.Books.Count; i++)
                {
                    CYVEREX.Book.Entity.Book book = (CYVEREX.Book.Entity.Book)page.Books[i];
                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    node.Tag = book;
                    node.ImageIndex = 0;
                    // Row numbers count from 1 within each page.
                    node.Text = (i + 1).ToString();
                    string msg = "<h6><font color=\"#1F497D\">" + book.BookName + "</font></h6>";
                    DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell(msg);
                    node.Cells.Add(cell);
                    cell = new DevComponents.AdvTree.Cell(book.BookTypeName);
                    node.Cells.Add(cell);
                    cell = new DevComponents.AdvTree.Cell();
                    DevComponents.DotNetBar.ItemContainer ic = new ItemContainer();
                    DevComponents.DotNetBar.ButtonItem btnRead = new ButtonItem();
                    btnRead.Text = "阅读";
                    btnRead.Tooltip = "阅读";
                    btnRead.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    btnRead.Command = commandBook;
                    // Read and Download are the values commandBook_Executed checks.
                    btnRead.CommandParameter = "Read";
                    ic.SubItems.Add(btnRead);
                    DevComponents.DotNetBar.ButtonItem btnDown = new ButtonItem();
                    btnDown.Text = "加入书架";
                    btnDown.Tooltip = "加入书架";
                    btnDown.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    btnDown.Image = Properties.Resources.downloaded32;
                    btnDown.Command = commandBook;
                    btnDown.CommandParameter = "Download";
                    ic.SubItems.Add(btnDown);
                    cell.Layout = DevComponents.AdvTree.eCellPartLayout.Horizontal;
                    cell.HostedItem = ic;
                    node.Cells.Add(cell);
                    treeBooks.Nodes.Add(node);
                }
                treeBooks.EndUpdate();
            }
            // This is called even for a null page; BindPageButton does its own null check.
            BindPageButton(page);
        }

        private void BindPageButton(Page page)
        {
            if (page != null)
            {
                // The first four bar items (refresh, read, download, progress) are fixed, and
                // every item after index 3 is a pager button from the previous page. With 4 fixed
                // items and 5 pagers the bar holds 9 items, and the loop removes indices 8 down to
                // 4.
                int i = barPages.Items.Count - 1;
                for (; i > 3; i--)
                {
                    barPages.Items.RemoveAt(i);
                }
                i = 0;
                for (; i < page.Pagers.Count; i++)
                {
                    ButtonItem button = new ButtonItem();
                    button.Text = page.Pagers[i].Caption;
                    button.Command = commangPage;
                    button.CommandParameter = page.Pagers[i].Url;
                    button.OptionGroup = "PageNumber";
                    // The first pager button starts a group, which separates the pagers from the
                    // fixed items.
                    if (i == 0) button.BeginGroup = true;
                    button.Visible = true;
                    barPages.Items.Add(button);
                }
            }
        }
        /// <summary>
        /// Appends one row for a book to the given tree, keyed by BookId, with name and type cells
        /// but no action buttons.
        /// </summary>
        private void AddBookToTree(CYVEREX.Book.Entity.Book book, DevComponents.AdvTree.AdvTree tree, int index)
        {
            string str = "";
            DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
            node.Text = index.ToString();
            node.ImageIndex = 0;
            node.DataKey = book.BookId;
            string msg = "<h6><font color=\"#1F497D\">" + book.BookName + "</font></h6>";
            DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell(msg);
            node.Cells.Add(cell);
            str = "<h6><font color=\"#1F497D\">类别:" + book.BookTypeName + "</font></h6><br></br>";
            cell = new DevComponents.AdvTree.Cell(book.BookTypeName);
            node.Cells.Add(cell);
            tree.Nodes.Add(node);
        }
        #endregion
    }


}
