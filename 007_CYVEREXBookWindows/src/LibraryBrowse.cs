/*
 * Lets the user browse books listed by one or more sites, filtered by category, word count,
 * writing progress, sort order or update date, and paged. The owner must call InitLibrary after
 * construction to build the filter buttons and site toggles, because no load can start before it
 * sets _isLoad. Every filter button routes through comPage, which stores one id in _topId and
 * calls OpenPage. OpenPage starts a LibraryBrowseWorker that reports each site through
 * _lWorker_Find, which fills the tree, and finishes with _lWorker_Completed, which builds the page
 * buttons and clears _lWorker so the next load can start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Spider;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    public partial class LibraryBrowse : UserControl
    {
        /// <summary>
        /// Category definitions loaded once in the constructor; InitLibrary selects each button row
        /// from this list.
        /// </summary>
        private List<TopType> _librarys = new List<TopType>();
        /// <summary>
        /// Non-null only while a load runs; OpenPage and buttonX1_Click do nothing while it is set,
        /// and _lWorker_Completed resets it to null.
        /// </summary>
        private LibraryBrowseWorker _lWorker=null;
        /// <summary>
        /// The single active filter id sent to the worker; choosing any category, word count,
        /// progress, order or date button replaces it, so filters do not combine.
        /// </summary>
        private int _topId = 0;
        /// <summary>
        /// Page number sent to the worker; reset to 0 whenever _topId changes and set by a pager
        /// button.
        /// </summary>
        private int _pageIndex = 0;
        /// <summary>
        /// Stays false until InitLibrary finishes, so tabMain_SelectedTabChanged ignores tab
        /// changes made while the tabs are still being built.
        /// </summary>
        private bool _isLoad = false;
        /// <summary>
        /// Pager list for the current load; emptied when a load starts and replaced in
        /// _lWorker_Find by a site reporting more pages.
        /// </summary>
        private List<Pager> _pagers = new List<Pager>();
        /// <summary>
        /// Sites in the same order as the toggle buttons in itemWeb, where sub item i maps to
        /// _webs[i - 1] because sub item 0 is the label.
        /// </summary>
        private WebCollection _webs = null;

        public LibraryBrowse()
        {
            // Runs first so that treeBooks exists before its background style is set below.
            InitializeComponent();

            _librarys = LibraryTopTypeCollection.LoadLibraryTypes();
            treeBooks.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            treeBooks.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
        }
        #region 方法
        /// <summary>
        /// Starts a load with the current _topId and _pageIndex, or does nothing if one is already
        /// running.
        /// </summary>
        private void OpenPage()
        {
            if (_lWorker == null)
            {
                // Counts the checked sites; zero means there is nothing to load.
                int t = 0;
                // 修改加载网站的标识
                for (int i = 1; i < itemWeb.SubItems.Count; i++)
                {
                    // Starts at 1 to skip the label item; each checked state is copied to the
                    // matching site's IsLoad flag.
                    DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)itemWeb.SubItems[i];
                    if (btn.Checked)
                    {
                        t++;
                        _webs[i - 1].IsLoad = true;
                    }
                    else
                    {
                        _webs[i - 1].IsLoad = false;
                    }

                }
                if (t > 0)
                {
                    // Resets every site icon to image 0 so that the 1 or 2 set by _lWorker_Find
                    // reflects only this load.
                    for (int i = 1; i < itemWeb.SubItems.Count; i++)
                    {
                        DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)itemWeb.SubItems[i];
                        btn.ImageIndex = 0;
                    }
                    treeBooks.Nodes.Clear();
                    // A new list so that the pager count comparison in _lWorker_Find starts from
                    // zero for this load.
                    _pagers = new List<Pager>();
                    _lWorker = new LibraryBrowseWorker(this, _webs, _topId, _pageIndex);
                    // Handlers are attached before Start so that no Find or Completed event from
                    // this worker is missed.
                    _lWorker.Find += new LibraryBrowseWorker.MatchEvent(_lWorker_Find);
                    _lWorker.Completed += new EventHandler(_lWorker_Completed);
                    _lWorker.Start();
                    criProcess.IsRunning = true;
                    criProcess.Text = "正在加载数据，请稍后......";
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("请至少选择一个加载网站！");
                }

            }



        }

        /// <summary>
        /// Ends a load: stops the progress item, rebuilds or clears the page buttons, and releases
        /// the worker.
        /// </summary>
        private void _lWorker_Completed(object sender, EventArgs e)
        {
            criProcess.Text = "数据加载完毕";
            criProcess.IsRunning = false;
            // With no pagers from any site, old page buttons are removed rather than left pointing
            // at a previous result.
            if (_pagers.Count > 0)
            {
                BindPageButton();
            }
            else
            {
                itemPager.SubItems.Clear();
            }
            itemBar.Refresh();
            // Clearing the worker is what allows the next OpenPage or buttonX1_Click to run.
            _lWorker = null;
        }

        /// <summary>
        /// 绑定分页 
        /// </summary>
        private void BindPageButton()
        {
            // Replaces all page buttons; for example, three pagers give three buttons whose
            // parameters are their PageNumber values.
            itemPager.SubItems.Clear();
            for (int i = 0; i < _pagers.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btnPager = new DevComponents.DotNetBar.ButtonItem();
                btnPager.Text = _pagers[i].Caption;
                // Clicks go to cmdButtonPage_Executed, which reads the PageNumber stored as the
                // command parameter.
                btnPager.Command = cmdButtonPage;
                btnPager.CommandParameter = _pagers[i].PageNumber;
                // The shared option group keeps at most one page button checked.
                btnPager.OptionGroup = "PageNumber";
                // Only the first button starts a group, putting one separator before the whole
                // pager row.
                if (i == 0) btnPager.BeginGroup = true;
                btnPager.Visible = true;
                itemPager.SubItems.Add(btnPager);

            }
        }

        /// <summary>
        /// Handles one site's result: page is null when that site returned nothing, which leaves
        /// the icon at image 2 instead of 1.
        /// </summary>
        private void _lWorker_Find(Page page, Web web)
        {
            int red =2;
            // Locates the reporting site by WebId so that its toggle button, at index + 1 in
            // itemWeb, can be updated.
            int index = _webs.FindIndex(b => b.WebId == web.WebId);
            if (page != null)
            {
                red = 1;
                BindData(page, web);
                // Looks up this site's entry for the current _topId to compare its pager count
                // against the one already held.
                int i = _webs[index].Tops.FindIndex(b => b.BookTypeId == _topId);
                if (i >= 0 && index >= 0)
                {
                    // Keeps the larger pager set seen so far in this load, so the page bar covers
                    // the site that reports the most pages.
                    if (_webs[index].Tops[i].Pagers.Count > _pagers.Count) _pagers = page.Pagers;
                }
            }
            DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)itemWeb.SubItems[index + 1];
            btn.ImageIndex = red;


        }
        /// <summary>
        /// Shortens captions over 35 characters to the first 35 plus "...", e.g. a 40-character
        /// name becomes 38 characters; the full text goes to the cell tooltip only when a cell is
        /// given.
        /// </summary>
        private string GetCaption(string caption,DevComponents.AdvTree.Cell cell,bool isH6)
        {
            if (caption.Length > 35)
            {
                if(cell!=null) cell.Tooltip = caption;
                caption = caption.Substring(0, 35) + "...";
            }
            if (isH6)
            {
                caption = "<h6><font color=\"#1F497D\">" + caption + "</font></h6>";
            }
            return caption;
        }
        /// <summary>
        /// Adds one expanded header node for the site, holding a child row for each book; a null
        /// page adds nothing.
        /// </summary>
        private void BindData(Page page,Web web)
        {
            if (page != null)
            {

                // Update is suspended so the tree redraws once after all rows are added, closed by
                // EndUpdate below.
                treeBooks.BeginUpdate();
                DevComponents.AdvTree.Node dirNode = new DevComponents.AdvTree.Node();
                string nodeText = "<h6><font color='#1F497D'>来源网站：</font>";
                nodeText +=   "<font color='#8A2BE2'>["+web.ChnName+"]</font>";
                nodeText += "<font color='#1F497D'>       共加载书籍：</font>";
                nodeText += "<font color='#006400'>[" + page.Books.Count.ToString()+"]本</font></h6>";
                dirNode.Text = nodeText;
               
                dirNode.Expanded = true; // 展开
                treeBooks.Nodes.Add(dirNode);

                for (int i = 0; i < page.Books.Count; i++)
                {

                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    CYVEREX.Book.Entity.Book book = page.Books[i];
                    node.DataKey = book.BookName;

                    // No cell is passed, so a truncated book name gets no tooltip from GetCaption;
                    // the node tooltip below carries the full name.
                    string text = GetCaption(book.BookName, null, true);
                    node.Text = text;
                    // Cells are added in the designer's column order after the name: category,
                    // site, latest chapter, author, update time, word count.
                    DevComponents.AdvTree.Cell cellType = new DevComponents.AdvTree.Cell();
                    text = "<h6><font color=\"#1F497D\">" + book.BookTypeName + "</font></h6>";
                    cellType.Text = text;
                    node.Cells.Add(cellType);
                    //网站
                    DevComponents.AdvTree.Cell cellWeb = new DevComponents.AdvTree.Cell(book.WebName);
                    node.Cells.Add(cellWeb);
                    // 最新章节
                    DevComponents.AdvTree.Cell cellLastChapter = new DevComponents.AdvTree.Cell();
                    text = book.LastChapterName;
                    // An empty or null latest chapter falls back to the latest VIP chapter name,
                    // then to an empty string.
                    if (text == null || text.Length <= 0) text = book.LastVipChaptername; // 写作中为最新vip章节
                    if (text == null) text = "";
                    cellLastChapter.Text = text;
                    node.Cells.Add(cellLastChapter);

                    DevComponents.AdvTree.Cell cellAuthor = new DevComponents.AdvTree.Cell(book.AuthorName);
                    node.Cells.Add(cellAuthor);
                    DevComponents.AdvTree.Cell cellUpdateTime = new DevComponents.AdvTree.Cell(book.LastUpdate);
                    node.Cells.Add(cellUpdateTime);

                    DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell(book.WordCount.ToString());
                    node.Cells.Add(cell);

                    // The three buttons share commandBook and differ only by the parameter Read,
                    // Download or Search, which commandBook_Executed checks.
                    DevComponents.DotNetBar.ItemContainer item = new DevComponents.DotNetBar.ItemContainer();
                    item.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
                    item.Name = "itemButtons";
                    item.ResizeItemsToFit = true;
                    DevComponents.DotNetBar.ButtonItem btnRead = new DevComponents.DotNetBar.ButtonItem();
                    btnRead.Text = "<font color=\"#1F497D\">【阅读】</font>";
                    btnRead.Tooltip = "阅读";
                    btnRead.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                    btnRead.Command = commandBook;
                    btnRead.CommandParameter = "Read";
                    item.SubItems.Add(btnRead);
                    DevComponents.DotNetBar.ButtonItem btnDownload = new DevComponents.DotNetBar.ButtonItem();
                    btnDownload.Text = "<font color=\"#1F497D\">【下载】</font>";
                    btnDownload.Tooltip = "下载";
                    btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                    btnDownload.Command = commandBook;
                    btnDownload.CommandParameter = "Download";
                    item.SubItems.Add(btnDownload);
                    DevComponents.DotNetBar.ButtonItem btnSeacth = new DevComponents.DotNetBar.ButtonItem();
                    btnSeacth.Text = "<font color=\"#1F497D\">【搜索】</font>";
                    btnSeacth.Tooltip = "在网站中搜索该书籍";
                    btnSeacth.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                    btnSeacth.Command = commandBook;
                    btnSeacth.CommandParameter = "Search";
                    item.SubItems.Add(btnSeacth);
                    // The button cell is added last, after the word count cell.
                    cell = new DevComponents.AdvTree.Cell();
                    cell.HostedItem = item;
                    node.Cells.Add(cell);

                    string tooltip = "<br></br><h3><font color=\"#1F497D\">" + book.BookName + "</font></h3><br></br>";
                    tooltip += "<h5><font color=\"#1F497D\">【最新章节】" + book.LastChapterName + "</font></h5><br></br>";
                    tooltip += StringUtils.ToMulineLineFromLengthBr(book.Introduction, 40, 0);
                    node.Tooltip = tooltip;
  
                    // The Book is kept in Tag so handlers that receive the node can get at the
                    // whole record.
                    node.Tag = book;
                    dirNode.Nodes.Add(node);

                }
                treeBooks.EndUpdate();
            }
        }
        /// <summary>
        /// Wraps a caption in an 80-wide centered span so filter buttons line up.
        /// </summary>
        private string GetButtonCaption(string value)
        {
            string caption = "<span width=\"80\" align=\"center\">" + value + "</span >";
            return caption;
        }

        /// <summary>
        /// 初始化分类
        /// </summary>
        public void InitLibrary()
        {
            // Builds one tab for each top category; its sub categories become buttons on a panel
            // inside that tab.
            List<TopType> topTypes = LibraryTopTypeCollection.SelectTopTypes(_librarys, LibraryTypeEnum.ShunXu);

            DevComponents.DotNetBar.SuperTabItem item = null;
            for (int i = 0; i < topTypes.Count; i++)
            {
                item = tabMain.CreateTab(topTypes[i].Caption);
                // Both the tab and its sub buttons send their id through comPage, so selecting a
                // tab loads the whole category.
                item.Tag = topTypes[i].BookTypeId;
                List<TopType> topTypes1 = LibraryTopTypeCollection.SelectTopTypes(_librarys, topTypes[i].BookTypeId);
                DevComponents.DotNetBar.ItemPanel panel = new DevComponents.DotNetBar.ItemPanel();
                panel.ItemSpacing = 3;
                panel.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Left;
                panel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
                ControlUtils.InitItemPanel(panel);
                for (int j = 0; j < topTypes1.Count; j++)
                {
                    DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                    btn.Text = GetButtonCaption(topTypes1[j].Caption);
                    btn.BeginGroup = true;
                    btn.Command = comPage;
                    btn.CommandParameter = topTypes1[j].BookTypeId;
                    // The parent id is the option group, so within each tab at most one sub
                    // category button is checked.
                    btn.OptionGroup = topTypes[i].BookTypeId.ToString();
                    panel.Items.Add(btn);
                }
                panel.Dock = DockStyle.Fill;
                Padding pa = new Padding(0);
                pa.Top = 3;
                item.AttachedControl.Padding = pa;
                item.AttachedControl.Controls.Add(panel);
                item.Command = comPage;
                item.CommandParameter = topTypes[i].BookTypeId;
                tabMain.Tabs.Add(item);
            }

            // 字数过滤数据
            topTypes = LibraryTopTypeCollection.SelectTopTypes(_librarys, LibraryTypeEnum.WordCount);
            // Each filter row uses its enum value as option group so that at most one button per
            // row is checked.
            for (int i = 0; i < topTypes.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btn =  new DevComponents.DotNetBar.ButtonItem();
                btn.Text = GetButtonCaption(topTypes[i].Caption);
                btn.BeginGroup = true;
                btn.Command = comPage;
                btn.CommandParameter = topTypes[i].BookTypeId;
                btn.OptionGroup = ((int)LibraryTypeEnum.WordCount).ToString();
                itemWord.SubItems.Add(btn);
            }

            // 写作进度过滤数据
            topTypes = LibraryTopTypeCollection.SelectTopTypes(_librarys, LibraryTypeEnum.Process);
            for (int i = 0; i < topTypes.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                btn.Text = GetButtonCaption(topTypes[i].Caption);
                btn.Command = comPage;
                btn.CommandParameter = topTypes[i].BookTypeId;
                btn.BeginGroup = true;
                btn.OptionGroup = ((int)LibraryTypeEnum.Process).ToString();
                itemProcess.SubItems.Add(btn);
            }
            // 排序方式 
            topTypes = LibraryTopTypeCollection.SelectTopTypes(_librarys, LibraryTypeEnum.OrderBy);
            for (int i = 0; i < topTypes.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                btn.Text = GetButtonCaption(topTypes[i].Caption);
                btn.Command = comPage;
                btn.CommandParameter = topTypes[i].BookTypeId;
                btn.BeginGroup = true;
                btn.OptionGroup = ((int)LibraryTypeEnum.OrderBy).ToString();
                itemOrder.SubItems.Add(btn);
            }

            // 更新日期过滤器
            topTypes = LibraryTopTypeCollection.SelectTopTypes(_librarys, LibraryTypeEnum.Date);
            for (int i = 0; i < topTypes.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                btn.Text = GetButtonCaption(topTypes[i].Caption);
                btn.Command = comPage;
                btn.CommandParameter = topTypes[i].BookTypeId;
                btn.BeginGroup = true;
                btn.OptionGroup = ((int)LibraryTypeEnum.Date).ToString();
                itemDate.SubItems.Add(btn);
            }

            // Sites are loaded only once; later calls reuse the existing collection.
            if(_webs==null) _webs = WebCollection.SelectWebs(WebCanDoType.ShouFa, App.ShouFaWebs);
            for (int i = 0; i < _webs.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                btn.Text = _webs[i].ChnName;
                btn.Command = cmdWeb;
                btn.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                btn.ImageIndex = 0;
                btn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                // The first site starts checked so that a first load has at least one site to
                // query.
                if (i == 0) btn.Checked = true;
                itemWeb.SubItems.Add(btn);
            }
            // From here on tab changes start loads.
            _isLoad = true;
        }
        #endregion

        #region 事件
        private void LibraryBrowse_Resize(object sender, EventArgs e)
        {
            // Keeps the tab strip as wide as the control.
            tabMain.Width = this.Width;
        }

        private void LibraryBrowse_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Handles every category and filter button and each category tab.
        /// </summary>
        private void comPage_Executed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ICommandSource cmd = sender as DevComponents.DotNetBar.ICommandSource;
            // The parameter is always a BookTypeId set in InitLibrary, so it parses as an int.
            _topId = int.Parse(cmd.CommandParameter.ToString());
            // A new filter starts again at the first page.
            _pageIndex = 0;
            // If a load is still running, OpenPage returns without loading, but _topId and
            // _pageIndex keep the new values for the next load.
            OpenPage();
        }

        /// <summary>
        /// Converts a tab change into the tab's comPage command, so selecting a category tab loads
        /// it.
        /// </summary>
        private void tabMain_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (_isLoad)
            {
                DevComponents.DotNetBar.SuperTabItem item = (DevComponents.DotNetBar.SuperTabItem)e.NewValue;
                // The "all" tab has no command; its own button, buttonX1, handles that case.
                if (item.Name != "itemAll")
                {
                    DevComponents.DotNetBar.ICommandSource cmd = item as DevComponents.DotNetBar.ICommandSource;
                    item.Command.Execute(cmd);
                }
            }
        }

        /// <summary>
        /// Toggles a site's checked state, which OpenPage reads when it starts the next load.
        /// </summary>
        private void cmdWeb_Executed(object sender, EventArgs e)
        {
            if (sender is DevComponents.DotNetBar.ButtonItem)
            {
                DevComponents.DotNetBar.ButtonItem btn = sender as DevComponents.DotNetBar.ButtonItem;
                btn.Checked = !btn.Checked;
                // Clears any found or not-found icon so that it no longer stands for the previous
                // load.
                btn.ImageIndex = 0;
            }
        }

        /// <summary>
        /// Changes only the page; _topId stays as it is, so the same filter is reloaded at the new
        /// page.
        /// </summary>
        private void cmdButtonPage_Executed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ICommandSource cmd = sender as DevComponents.DotNetBar.ICommandSource;
            _pageIndex = int.Parse(cmd.CommandParameter.ToString());
            OpenPage();
        }
        #endregion



        /// <summary>
        /// Loads the unfiltered list: resets filter and page, drops each checked site's Tops list
        /// and unchecks the filter rows.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (_lWorker == null)
            {

                _topId = 0;
                _pageIndex = 0;

                // Uses the same offset of one between itemWeb sub items and _webs as OpenPage.
                for (int i = 1; i < itemWeb.SubItems.Count; i++)
                {
                    DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)itemWeb.SubItems[i];
                    if (btn.Checked)
                    {

                        _webs[i - 1].Tops = null;
                    }
                }
                SetNoCheck(itemDate);
                SetNoCheck(itemWord);
                SetNoCheck(itemProcess);
                SetNoCheck(itemOrder);
            OpenPage();
            }
        }
        /// <summary>
        /// Unchecks every button in a filter row, starting at 1 to skip the label item that each
        /// row holds first.
        /// </summary>
        private void SetNoCheck(DevComponents.DotNetBar.ItemContainer its)
        {
            for (int i = 1; i < its.SubItems.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)its.SubItems[i];
                if (btn != null)
                {
                    btn.Checked = false;
                }
            }
        }
        #region 按钮命令
        /// <summary>
        /// Acts on the tree's selected node, not on the row whose button was clicked, and passes it
        /// with the command source to UiObserver.
        /// </summary>
        private void commandBook_Executed(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node node = treeBooks.SelectedNode;
            DevComponents.DotNetBar.ICommandSource cmdSource=sender as DevComponents.DotNetBar.ICommandSource;
            // A Download click disables and relabels its own button, so it can only be clicked
            // once.
            if (cmdSource.CommandParameter.ToString() == "Download")
            {
                DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)sender;
                btn.Enabled = false;
                btn.Text = "已下载";
            }
                UiObserver.BookCommandExecute(node, cmdSource, this.ToString());

        }
        #endregion
    }
}
