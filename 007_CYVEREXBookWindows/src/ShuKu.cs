/*
 * Shows a browsable, filterable list of books. Each filter button (channel, category,
 * sub-category, update time, sort order, writing status) stores a string in a public field, resets
 * the page to 1 and calls OpenPage, which copies every field into a TopWorker and starts it. The
 * search box goes through OpenSearchPage instead, and the search flag records which of the two
 * requests a page-number click must repeat. When the worker raises ReadPage with a Page, the pager
 * buttons and the tile tree are rebuilt; covers that arrive later through FindImage are matched to
 * tiles by book name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    public partial class ShuKu : UserControl
    {
        /// <summary>
        /// Background loader shared by browsing and searching; its IsRunning state is what stops a
        /// second request from starting while one is in flight.
        /// </summary>
        private TopWorker _top = null;

        /// <summary>
        /// Filter state sent with each browse request. The defaults match the buttons checked in
        /// the designer: channel "1", and "0" for status, update time and sort. "-1" is the
        /// CommandParameter of the generated "不限" category buttons.
        /// </summary>
        public string kind = "1";
        public string category = "-1";
        public string secondcategory = "-1";
        public string status = "0";
        public string lastupdate = "0";
        public string orderbyname = "0";
        public int pageindex = 1;

        /// <summary>
        /// True once the last request came from OpenSearchPage; cmdButtonPage_Executed reads it to
        /// decide whether a page click repeats the search or the filtered browse.
        /// </summary>
        private bool search = false;
        
        public ShuKu()
        {
            InitializeComponent();
            // The worker is given this control, and both handlers are attached before any Start
            // call so that no result event can be missed.
            _top = new TopWorker(this);
            _top.ReadPage += new TopWorker.ReadPageEvent(_top_ReadPage);
            _top.FindImage += new TopWorker.MatchEventGetImage(_top_FindImage);

            // Index 0 is the first combo entry (书名); OpenSearchPage sends this index as the search
            // type.
            cboSearchType.SelectedIndex = 0;

            treeBooks.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            treeBooks.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;

        }
       
        private Page _page = null;
    
        /// <summary>
        /// LoadKind runs first because it builds the category buttons for the current channel and
        /// resets category and secondcategory to "-1" before the first request uses them.
        /// </summary>
        public void LoadData()
        {
            LoadKind();
            OpenPage();
        }
       
        /// <summary>
        /// 打开当前页
        /// </summary>
        private void OpenPage()
        {
            search = false;
            // If the worker is busy, only the status text changes. The fields set by the calling
            // handler keep their new values and are sent with the next OpenPage that finds the
            // worker idle.
            if (!_top.IsRunning)
            {
                _top.search = search;

                _top.kind = kind;
                _top.category = category;
                _top.secondcategory = secondcategory;
                _top.status = status;
                _top.lastupdate = lastupdate;
                _top.orderbyname = orderbyname;
                _top.pageindex = pageindex;

                criProcess.Text = "开始加载...";
                criProcess.IsRunning = true;
                _top.Start();
            }
            else
            {
                criProcess.Text = "正在加载中，请稍后...";
            }
        }

        private void OpenSearchPage()
        {
            // The flag is set before the checks below, so later page clicks go to the search path
            // even if this call does not start a request.
            search = true;

            if (!_top.IsRunning)
            {
                // Single quotes are removed before the key is checked. A key made only of quotes
                // therefore ends up empty and takes the error branch.
                string key = txtBookName.Text.Replace("'", "");
                if (key.Length > 0)
                {
                    _top.search = search;

                    _top.key = key;
                    // The combo's position is sent as text: "0" for 书名, "1" for 作者, "2" for 综合, in
                    // the order the designer adds the items.
                    _top.searchtype = cboSearchType.SelectedIndex.ToString();
                    _top.pageindex = pageindex;

                    criProcess.Text = "开始搜索中，请稍候...";
                    criProcess.IsRunning = true;
                    _top.Start();
                }
                else
                {
                    criProcess.Text = "输入的关键字错误，请检查！";
                }
            }
            else
            {
                criProcess.Text = "正在加载数据，请等待加载完毕后再搜索";
            }
        }

        /// <summary>
        /// Called by the worker with a finished page. The page is kept in _page because
        /// BindPageButton reads its Begin and End.
        /// </summary>
        private void _top_ReadPage(Page page)
        {
            criProcess.Text = "数据加载完毕";
            criProcess.IsRunning = false;

            _page = page;
            BindPageButton();
            BindData(page);
            treeBooks.Focus();
        }

        /// <summary>
        /// Tiles are found by the DataKey that BindData sets to the book name. A book with no tile,
        /// or with a null image, leaves the tree unchanged.
        /// </summary>
        private void _top_FindImage(CYVEREX.Book.Entity.Book book)
        {
            Node node = treeBooks.FindNodeByDataKey(book.BookName);
            if (node != null)
            {
                if(book.BookImage != null)
                node.Image = book.BookImage;
            }
        }

        private void BindPageButton()
        {
            // One checked button per page in the inclusive range Begin..End. For example, Begin 3
            // and End 7 gives five buttons, "3" to "7". The button equal to pageindex is checked,
            // and the shared "PageNumber" option group keeps only one checked.
            itemPager.SubItems.Clear();

            if (_page != null)
            {
                for (int i = _page.Begin; i <= _page.End; i++)
                {
                    ButtonItem btn = new ButtonItem();
                    btn.Text = i.ToString();
                    btn.Command = cmdButtonPage;
                    btn.CommandParameter = i.ToString();
                    btn.OptionGroup = "PageNumber";
                    // A group separator is added only when the range starts at page 0, which is
                    // how a search result is numbered.
                    if (i == 0) btn.BeginGroup = true;
                    
                    btn.Visible = true;
                    if (pageindex == i) btn.Checked = true;
                    itemPager.SubItems.Add(btn);
                }
            }

            itemPanel1.Refresh();
        }

        private void BindData(Page page)
        {
            // A null page returns before the tree is cleared, so the previous results stay
            // visible. An empty book list clears the tree and adds nothing.
            if (page == null) return;
            treeBooks.Nodes.Clear();
            List<CYVEREX.Book.Entity.Book> books = page.Books;
            int padding= 10;
            
            if (books.Count > 0)
            {

                // Two shared styles alternate between tiles; see the selection just before each
                // node is added.
                ElementStyle ean1 = new ElementStyle();
                ean1.PaddingLeft = 100;
                ean1.PaddingTop = 10;

                ElementStyle ean2 = new ElementStyle();
                ean2.PaddingLeft = 10;
                ean2.PaddingTop = 10;

                // BeginUpdate and EndUpdate wrap the loop so the tree is laid out once, not after
                // each node.
                treeBooks.BeginUpdate();
               
                for (int i = 0; i < books.Count; i++)
                {
                    CYVEREX.Book.Entity.Book b = books[i];
                    Node node = new Node();
                    // The book name is the lookup key used later by _top_FindImage to attach a
                    // cover that arrives after binding.
                    node.DataKey = b.BookName;
                    // A book without a cover gets the first image of imgBookType.
                    if(b.BookImage != null) node.Image = b.BookImage; else node.Image = imgBookType.Images[0];

                    ItemContainer itemContains = new ItemContainer();
                    itemContains.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                    itemContains.Name= "itemContains";
                    itemContains.ResizeItemsToFit = true;

                    //书名
                    DevComponents.DotNetBar.LabelItem lblBook = new DevComponents.DotNetBar.LabelItem();
                    string bookname = b.BookName;
                    // Long titles are cut to 30 characters plus "...". A 35-character title shows
                    // its first 30 characters followed by "...".
                    if (bookname.Length > 30)
                    {
                        bookname = bookname.Substring(0, 30) + "...";
                    }
                    string strNameBook = "<h4><font color=\"#1F497D\">" + bookname + "</font></h4>";
                    lblBook.Text = strNameBook;
                    lblBook.PaddingTop = padding;
                    lblBook.PaddingLeft = padding;
                    itemContains.SubItems.Add(lblBook);

                    //作者                    
                    lblBook = new DevComponents.DotNetBar.LabelItem();
                    lblBook.Text = "【作者】" + b.AuthorName;
                    lblBook.PaddingTop = padding;
                    lblBook.PaddingLeft = padding;
                    itemContains.SubItems.Add(lblBook);

                    //最新章节
                    lblBook = new DevComponents.DotNetBar.LabelItem();
                    lblBook.Text = "【最新章节】" + b.LastChapterName;
                    lblBook.PaddingTop = padding;
                    lblBook.PaddingLeft = padding;
                    itemContains.SubItems.Add(lblBook);

                    //简介
                    string strIntro = "【简介】 " + MatchTextUtils.ReplaceHtmlSpeicalCode(StringUtils.DeleteAllSpace(b.Introduction));

                    // Angle brackets are turned into square brackets so that text in the
                    // introduction is not read as markup by the label.
                    strIntro = strIntro.Replace("<", "[");
                    strIntro = strIntro.Replace(">", "]");
                    int length = 33;
                    // The introduction is capped at 165 characters (5 × 33) and then passed to the
                    // line-splitting helper with a width of 33.
                    int showlength = length * 5;
                    if (strIntro.Length > showlength)
                        strIntro = StringUtils.ToMulineLineFromLengthBr(strIntro.Substring(0, showlength), length, 0);
                    else
                        strIntro = StringUtils.ToMulineLineFromLengthBr(strIntro, length, 0);

                    lblBook = new DevComponents.DotNetBar.LabelItem();
                    lblBook.Text = strIntro;
                    lblBook.PaddingTop = padding;
                    lblBook.PaddingBottom = padding;
                    lblBook.PaddingLeft = padding;
                    itemContains.SubItems.Add(lblBook);


                    ItemContainer itemButtons = new ItemContainer();
                    itemButtons.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
                    itemButtons.Name = "itemButtons";
                    itemButtons.ResizeItemsToFit = true;

                    // Each tile gets three buttons that share commandBook and differ only in
                    // CommandParameter: "Read", "Download" or "Search".
                    ButtonItem btn = new ButtonItem();
                    btn.Text = "<font color=\"#1F497D\">【阅读】</font>";
                    btn.Tooltip = "阅读";
                    btn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                    btn.Command = commandBook;
                    btn.CommandParameter = "Read";
                    itemButtons.SubItems.Add(btn);

                    btn = new ButtonItem();
                    btn.Text = "<font color=\"#1F497D\">【下载】</font>";
                    btn.Tooltip = "加入书架下载";
                    btn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                    btn.Command = commandBook;
                    btn.CommandParameter = "Download";
                    itemButtons.SubItems.Add(btn);

                    btn = new ButtonItem();
                    btn.Text = "<font color=\"#1F497D\">【搜索】</font>";
                    btn.Tooltip = "在网站中搜索该书籍";
                    btn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                    btn.Command = commandBook;
                    btn.CommandParameter = "Search";
                    itemButtons.SubItems.Add(btn);
                    
                    itemContains.SubItems.Add(itemButtons);
                    itemContains.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Top;
                    node.HostedItem = itemContains;
                    // The Book object is stored on the node so the command handler can reach it
                    // through the selected node.
                    node.Tag = b;
                    
                    // The count is read before this node is added, so the first tile (index 0)
                    // gets ean1 with left padding 100, and the next one gets ean2 with left
                    // padding 10.
                    if (treeBooks.Nodes.Count % 2 == 0) node.Style = ean1;  else  node.Style = ean2;

                    treeBooks.Nodes.Add(node);
                }
                treeBooks.EndUpdate();
            }
        }
        

        private void commandBook_Executed(object sender, EventArgs e)
        {
            // The book comes from the tree's selected node, not from the tile that holds the
            // clicked button.
            Node node = treeBooks.SelectedNode;

            ICommandSource cs = sender as ICommandSource;
            if(cs.CommandParameter.ToString() == "Download")
            {
                // The Download button disables itself and changes its label, so it cannot be
                // clicked twice for the same tile.
                ButtonItem btn = (ButtonItem)sender;
                btn.Enabled =false;
                btn.Text = "已下载";
            }

            UiObserver.BookCommandExecute(node, cs,this.ToString());
        }


        private void cmdKind_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            string cp = cs.CommandParameter.ToString();
            kind = cp;
            // LoadKind rebuilds the category row for the new channel and resets both category
            // filters to "-1" before the reload.
            LoadKind();
            pageindex = 1;
            OpenPage();
        }

        private string GetButtonCaption(string value)
        {
            // Produces the same 80-pixel centred span markup that the designer uses for its fixed
            // filter buttons.
            string strValue = "<span width=\"80\" align=\"center\">" + value + "</span >";
            return strValue;
        }

        public void LoadKind()
        {
            // kind must parse as an integer; the channel buttons only supply "1", "2" or "3".
            List<Category> categorys = Categorys.GetKindFirst(int.Parse(kind));
            itemKind.SubItems.Clear();
            ButtonItem btn = new ButtonItem();
            btn.Text = GetButtonCaption("不限");
            btn.BeginGroup = true;
            btn.Command = cmdCategory;
            btn.CommandParameter = "-1";
            btn.OptionGroup = "Category";
            btn.Checked = true;
            itemKind.SubItems.Add(btn);
            category = "-1";
            secondcategory = "-1";
            // The sub-category row is cleared here and left empty until a category is picked,
            // which makes LoadCategory fill it.
            itemCategory.SubItems.Clear();
            for (int i = 0; i < categorys.Count; i++)
            {
                btn = new ButtonItem();
                btn.Text = GetButtonCaption(categorys[i].Name);
                btn.BeginGroup = true;
                btn.Command = cmdCategory;
                // The category id becomes the CommandParameter. cmdCategory_Executed turns it into
                // a string, and LoadCategory later parses it as an integer.
                btn.CommandParameter = categorys[i].CategoryId;
                btn.OptionGroup = "Category";

                itemKind.SubItems.Add(btn);
            }
            itemPanel1.Refresh();

        }

        private void cmdCategory_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            string cp = cs.CommandParameter.ToString();
            category = cp;
            LoadCategory();
            pageindex = 1;
            OpenPage();
        }

        private void LoadCategory()
        {
            itemCategory.SubItems.Clear();
            ButtonItem btn = new ButtonItem();
            btn.Text = "不限";
            btn.BeginGroup = true;
            btn.Command = cmdCategorySecond;
            btn.CommandParameter = "-1";
            btn.OptionGroup = "CategorySecond";
            btn.Checked = true;
            itemCategory.SubItems.Add(btn);
            secondcategory = "-1";

            // For "不限" the row keeps only its own "不限" button; no sub-categories are looked up.
            if (category == "-1") return;

            List<Category> categorys = Categorys.GetSecond(int.Parse(category));
            for (int i = 0; i < categorys.Count; i++)
            {
                btn = new ButtonItem();
                btn.Text = categorys[i].Name;
                btn.BeginGroup = true;
                btn.Command = cmdCategorySecond;
                btn.CommandParameter = categorys[i].CategoryId;
                btn.OptionGroup = "CategorySecond";
                itemCategory.SubItems.Add(btn);
            }

            itemCategory.Refresh();
            itemPanel1.Refresh();
        }

        private void cmdCategorySecond_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            string cp = cs.CommandParameter.ToString();
            secondcategory = cp;
            pageindex = 1;
            OpenPage();
        }

        private void cmdLastUpdate_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            string cp = cs.CommandParameter.ToString();
            lastupdate = cp;
            pageindex = 1;
            OpenPage();
        }

        private void cmdSort_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            string cp = cs.CommandParameter.ToString();
            orderbyname = cp;
            pageindex = 1;
            OpenPage();
        }

        private void cmdStatus_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            string cp = cs.CommandParameter.ToString();
            status = cp;
            pageindex = 1;
            OpenPage();
        }

        #region 换页控制

        private void cmdButtonPage_Executed(object sender, EventArgs e)
        {
            ICommandSource cs = sender as ICommandSource;
            // The parameter is the page number written by BindPageButton, so int.Parse gets one of
            // the numbers from the Begin..End range.
            pageindex = int.Parse(cs.CommandParameter.ToString());
            if(search)
                OpenSearchPage();
            else
                OpenPage();
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts at its first page; the search service counts pages from 0.
            pageindex = 0;
            OpenSearchPage();
        }

    }
}
