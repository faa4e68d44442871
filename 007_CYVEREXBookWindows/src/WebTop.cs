/*
 * Lists a site's ranking lists and book categories as buttons and shows one page of books in a
 * tree, loading each page in the background through a TopBrowseWorker. OpenPage starts a worker,
 * and when it finishes, _openPage_SuccessDownLoad runs. For a non-pager load that handler rebuilds
 * the category buttons and tree columns through LoadType; in every successful case BindData then
 * fills the tree and calls BindPageButton to rebuild the pager. Category buttons and pager buttons
 * call back into OpenPage through commands, with isPager false and true respectively. All of these
 * steps share _web, _openPage and _isPager.
 */
using System;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Spider;
using System.Reflection;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 数据采集网页分类显示
    /// </summary>
    public partial class WebTop : UserControl
    {
        /// <summary>
        /// Must be assigned through LoadWeb before LoadType, BindData or any handler runs, because
        /// they read it with no null check.
        /// </summary>
        private Entity.Web _web;

        /// <summary>
        /// 当前采集的网站
        /// </summary>
        public Entity.Web LoadWeb
        {
            get { return _web; }
            set { _web = value; }

        }

        /// <summary>
        /// Not null while a load is outstanding. The completion handler and the refresh button
        /// clear it, which lets OpenPage accept the next request.
        /// </summary>
        private TopBrowseWorker _openPage;

        /// <summary>
        /// 第一次加载排行榜
        /// </summary>
        private bool _isFirst = true;

        /// <summary>
        /// Stays true until the first completion has been handled, and the refresh button sets it
        /// back to true.
        /// </summary>
        public bool IsFirst
        {
            get { return _isFirst; }
        }

        /// <summary>
        /// 是否为分页数据标识
        /// </summary>
        private bool _isPager = false;

        /// <summary>
        /// These controls are built and laid out by InitializeComponent. The methods below clear
        /// and refill the contents of itemType, ipBookType, ipPager and treeBooks at run time.
        /// </summary>
        private ItemPanel itemType;
        private ImageList imageList1;
        private Command commangPage;
        private ImageList imgBar;
        private Command commandBook;
        private NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private AdvTree treeBooks;
        private PanelEx panTop;
        private ItemPanel itemTop;
        private ItemContainer itemContainer1;
        private LabelItem labelItem1;
        private ItemContainer ipBookType;
        private ItemContainer ipPagerAndButton;
        private ButtonItem btnRefresh;
        private ItemContainer ipPager;
        private DevComponents.DotNetBar.CircularProgressItem criProcess;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.Command cmdTop;

        public WebTop()
        {
            InitializeComponent();

            // Set after InitializeComponent, so these background colour scheme parts replace the
            // designer's values for the tree.
            treeBooks.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            treeBooks.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
        }

        /// <summary>
        /// 加载大项
        /// </summary>
        public void LoadType()
        {
            // Both button areas are emptied first, so calling this again rebuilds the buttons
            // instead of adding duplicates.
            itemType.Items.Clear();
            ipBookType.SubItems.Clear();

            // Tops must not be null here. An entry with a negative BookTypeId, for example -1, is
            // a ranking list shown in the vertical left panel under its Caption. An entry with
            // zero or above is a book category shown in the top bar under its Name. Every button
            // carries the entry's Url, which cmdTop_Executed later opens as a full, non-pager
            // load.
            for (int i = 0; i < _web.Tops.Count; i++)
            {
                ButtonItem b = new ButtonItem();

                b.Tag = _web.Tops[i];
                b.Command = this.cmdTop;
                b.CommandParameter = _web.Tops[i].Url;

                if (_web.Tops[i].BookTypeId < 0)
                {
                    b.Text = _web.Tops[i].Caption;
                    // The two different option groups keep the ranking buttons and the category
                    // buttons in separate sets.
                    b.OptionGroup = "TopType";
                    itemType.Items.Add(b);
                }
                else
                {
                    b.Text = _web.Tops[i].Name;
                    b.OptionGroup = "BookType";
                    ipBookType.SubItems.Add(b);
                }
            }

            // Both panels are refreshed so they redraw after their items were replaced.
            itemTop.Refresh();
            itemType.Refresh();

            //绑定表头
            treeBooks.Columns.Clear();

            // One column is added for each binding that has a non-empty PropertyName, and empty
            // ones are skipped. Each column name is the tree name joined to the property, for
            // example "treeBooks_BookName".
            if (_web.BindColumnsTopType != null)
            {
                for (int i = 0; i < _web.BindColumnsTopType.Count; i++)
                {

                    if (_web.BindColumnsTopType[i].PropertyName.Length > 0)
                    {
                        DevComponents.AdvTree.ColumnHeader col = new DevComponents.AdvTree.ColumnHeader();
                        col.Visible = true;
                        col.ColumnName = treeBooks.Name + "_" + _web.BindColumnsTopType[i].PropertyName;
                        col.Width.Absolute = 120;
                        col.Width.Relative = 0;
                        col.Width.AutoSize = true;
                        col.Text = _web.BindColumnsTopType[i].Caption;
                        treeBooks.Columns.Add(col);//添加节点
                    }
                }
            }
        }

        /// <summary>
        /// 绑定分页按钮
        /// </summary>
        private void BindPageButton(Entity.Page page)
        {
            // Reads page.Pagers, so page must not be null. More than 30 entries are cut to the
            // first 31: 45 entries give 31 buttons, while 12 entries give 12.
            ipPager.SubItems.Clear();
           
            int i = page.Pagers.Count;
            if (i > 30)
                i = 31;

            for (int j = 0; j < i; j++)
            {
                ButtonItem btnPager = new ButtonItem();
                //分页按钮是有括号的，在此做统一处理
                string strPager = page.Pagers[j].Caption.Replace("[", "");
                strPager = strPager.Replace("]", "");
                strPager = strPager.Replace("【", "");
                strPager = strPager.Replace("】", "");
                strPager = "[" + strPager + "]";

                btnPager.Text = strPager;
                btnPager.Command = commangPage;
                // The page URL is stored as the parameter. commangPage_Executed opens it as a
                // pager load, which keeps the current categories and columns.
                btnPager.CommandParameter = page.Pagers[j].Url;
                btnPager.OptionGroup = "PageNumber";

                if (j == 0)
                    btnPager.BeginGroup = true;

                btnPager.Visible = true;

                if (j == 0)
                    btnPager.BeginGroup = true;

                ipPager.SubItems.Add(btnPager);
            }

            ipPager.Refresh();

            ipPagerAndButton.Refresh();


        }

        /// <summary>
        /// 设置单元格的值
        /// </summary>
        /// <param name="book"></param>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        private string CellText(Entity.Book book, string PropertyName, Cell cell)
        {
            // Looks up the property by name through reflection. A missing property or a null value
            // gives an empty string. Text longer than 35 characters is cut to 35 characters plus
            // "...", and the full text goes to the cell tooltip. BookName is wrapped in colour
            // markup only after that cut, so the markup is not counted in the length.
            string val = "";
            PropertyInfo pi = book.GetType().GetProperty(PropertyName);
            if (pi != null)
            {
                object o = pi.GetValue(book, null);
                if (o != null)
                {
                    val = o.ToString();
                    if (val.Length > 35)
                    {
                        cell.Tooltip = val;
                        val = val.Substring(0, 35) + "...";
                    }

                    if (PropertyName == "BookName")
                    {
                        val = "<h6><font color=\"#1F497D\">" + val + "</font></h6>";
                    }
                }
            }

            return val;
        }
        /// <summary>
        /// 加载书籍信息
        /// </summary>
        private void BindData(Entity.Page page)
        {
            // BeginUpdate and EndUpdate group all node additions into one redraw. If page is null
            // the tree is left untouched.
            if (page != null)
            {
                treeBooks.Nodes.Clear();
                treeBooks.BeginUpdate();

                for (int i = 0; i < page.Books.Count; i++)
                {
                    Entity.Book book = page.Books[i];
                    Node node = new Node();
                    node.Tag = book;
                    node.ImageIndex = 0;

                    // The first binding with a non-empty PropertyName supplies the node's own
                    // text, uncut and always wrapped in heading markup. Its index is kept so the
                    // next loop skips it. For example, bindings [BookName, Author, "", UpdateTime]
                    // give the node text BookName and then the cells Author and UpdateTime.
                    string propertyName = "";
                    int nameIndex = -1;

                    if (_web.BindColumnsTopType != null)
                    {
                        for (int j = 0; j < _web.BindColumnsTopType.Count; j++)
                        {
                            if (_web.BindColumnsTopType[j].PropertyName.Length > 0)
                            {
                                propertyName = _web.BindColumnsTopType[j].PropertyName;
                                nameIndex = j;
                                break;
                            }
                        }
                    }

                    PropertyInfo namePi = book.GetType().GetProperty(propertyName);
                    object o = null;
                    if (namePi != null)
                        o = namePi.GetValue(book, null);
                    string strText = "";
                    if (o != null)
                        strText = o.ToString();

                    string bookName = "<h6><font color=\"#1F497D\">" + strText + "</font></h6>";

                    node.Text = bookName;

                    Cell cell = null;

                    if (_web.BindColumnsTopType != null)
                    {
                        for (int j = 0; j < _web.BindColumnsTopType.Count; j++)
                        {
                            if (j != nameIndex && _web.BindColumnsTopType[j].PropertyName.Length > 0)
                            {
                                cell = new Cell();
                                string val = CellText(book, _web.BindColumnsTopType[j].PropertyName, cell);
                                cell.Text = val;
                                node.Cells.Add(cell);
                            }
                        }
                    }

                    // A last cell holds a vertical container of three buttons that share
                    // commandBook. Their parameter, "Read", "Download" or "Search", tells
                    // commandBook_Executed which action was chosen.
                    cell = new Cell();


                    ItemContainer ipbook = new ItemContainer();

                    ButtonItem btnbook = new ButtonItem();

                    //阅读
                    btnbook.Text = "<font color=\"#1F497D\">【阅读】</font>";
                    btnbook.Tooltip = "阅读";
                    btnbook.ColorTable = eButtonColor.BlueWithBackground;
                    btnbook.Command = commandBook;
                    btnbook.CommandParameter = "Read";
                    ipbook.SubItems.Add(btnbook);

                    //下载
                    btnbook = new ButtonItem();
                    btnbook.Text = "<font color=\"#1F497D\">【下载】</font>";
                    btnbook.Tooltip = "下载";
                    btnbook.ColorTable = eButtonColor.BlueWithBackground;
                    btnbook.Command = commandBook;
                    btnbook.CommandParameter = "Download";

                    ipbook.SubItems.Add(btnbook);

                    //搜索
                    btnbook = new ButtonItem();
                    btnbook.Text = "<font color=\"#1F497D\">【搜索】</font>";
                    btnbook.Tooltip = "在网站中搜索该书籍";
                    btnbook.ColorTable = eButtonColor.BlueWithBackground;
                    btnbook.Command = commandBook;
                    btnbook.CommandParameter = "Search";
                    ipbook.SubItems.Add(btnbook);

                    cell.Layout = eCellPartLayout.Vertical;
                    cell.HostedItem = ipbook;
                    node.Cells.Add(cell);
                    treeBooks.Nodes.Add(node);

                }

                treeBooks.EndUpdate();

            }
            // The pager is rebuilt after the tree, from the same page.
            BindPageButton(page);
        }

        /// <summary>
        /// Web页面排行榜
        /// </summary>
        /// <param name="web"></param>
        /// <param name="url"></param>
        public void OpenPage(Entity.Web web, string url, bool isPager)
        {
            // Only one load runs at a time. A call made while a worker exists and is not done is
            // silently ignored. _isPager is saved so that the completion handler knows whether to
            // rebuild the categories. The spinner started here is stopped in that handler.
            if (_openPage == null || _openPage.IsDone)
            {
                _isPager = isPager;
                _openPage = new TopBrowseWorker(this, web, url, isPager);
                _openPage.SuccessDownLoad += _openPage_SuccessDownLoad;
                _openPage.Start();
                criProcess.IsRunning = true;
                criProcess.Text = "正在加载数据，请稍后......";
                criProcess.TextVisible = true;
            }
        }

        /// <summary>
        /// 异步加载排行榜成功之后的处理
        /// </summary>
        /// <param name="page"></param>
        private void _openPage_SuccessDownLoad(Entity.Page page)
        {
            // On success, a non-pager load rebuilds the category buttons and columns before the
            // books are bound. A pager load leaves them as they are.
            if (page != null)
            {
                if (!_isPager)
                    LoadType();

                BindData(page);
                criProcess.Text = "数据加载完毕";
            }
            else
            {
                //数据加载失败时，仍加载已有的排行榜分类
                if (!_isPager)
                {
                    // On failure, a non-pager load still rebuilds the categories when Tops has
                    // entries. The tree and the pager keep their previous contents.
                    if (_web.Tops != null && _web.Tops.Count > 0)
                    {
                        LoadType();
                    }
                }
                criProcess.Text = "未能加载到数据";

                //刷新分页区域
                ipPager.Refresh();
                ipPagerAndButton.Refresh();
            }

            if (_isFirst)
            {
                _isFirst = false;
            }

            criProcess.IsRunning = false;

            // Releasing the worker here lets the next OpenPage call start a new load.
            _openPage = null;
        }


        /// <summary>
        /// 分页按钮执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void commangPage_Executed(object sender, EventArgs e)
        {
            // The parameter is the page URL set in BindPageButton. Passing true keeps the current
            // categories and columns.
            ICommandSource command = sender as ICommandSource;
            OpenPage(_web, command.CommandParameter.ToString(), true);
        }

        /// <summary>
        /// 切换排行榜分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdTop_Executed(object sender, EventArgs e)
        {
            // The parameter is the URL set in LoadType. Passing false makes the completion handler
            // rebuild the categories and columns.
            ICommandSource command = sender as ICommandSource;
            OpenPage(_web, command.CommandParameter.ToString(), false);
        }

        private void treeBooks_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
        }


        /// <summary>
        /// 所有按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandBook_Executed(object sender, EventArgs e)
        {

            // The action is applied to the tree's selected node, which is not necessarily the node
            // whose button was clicked. A Download button is disabled and relabeled before the
            // command is dispatched, so that row's button cannot be used again. The control's
            // ToString() is passed along as the third argument.
            Node node = this.treeBooks.SelectedNode;
            ICommandSource command = sender as ICommandSource;
            if (command.CommandParameter.ToString() == "Download")
            {
                ButtonItem bi = (ButtonItem)sender;
                bi.Enabled = false;
                bi.Text = "已下载";
            }

            UiObserver.BookCommandExecute(node, command, ToString());
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A load that is still running is cancelled and released so that OpenPage will not
            // ignore the new request. Tops is then cleared, _isFirst is reset, and a full load is
            // started with an empty URL.
            if (_openPage != null)
            {
                _openPage.Cancel();
                _openPage = null;
            }

            _web.Tops = null;
            _isFirst = true;
            OpenPage(_web, "", false);
        }
    }
}
