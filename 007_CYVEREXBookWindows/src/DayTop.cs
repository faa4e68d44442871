/*
 * Shows a paged list of daily popular books as tiles in a tree, filled by a background worker.
 * LoadPage clears the tree and starts a DayHotWorker for the current type name and page index.
 * While that worker exists, further LoadPage calls and paging clicks are ignored. Each Find event
 * passes a page to BindData, which skips books whose name is already listed and adds a node for
 * each new one. FindImage later sets the picture on the node keyed by that book name. Completed
 * clears the worker so another page can be requested, and raises Complete only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Spider;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 这是每天小说的查询控件
    /// </summary>
    public partial class  DayTop : UserControl 
    {
        #region 私有属性

        /// <summary>
        /// 每日热门巡检员
        /// </summary>
        private DayHotWorker _dayHotWorker = null;

        /// <summary>
        /// Site collection handed to the worker; if still null when LoadPage starts a load, it is
        /// filled from WebCollection.SelectWebs for DayHot and kept for later pages.
        /// </summary>
        private WebCollection _webs = null;

        /// <summary>
        /// Page number sent to the worker, starting at 1; the paging buttons change it, PrevPage
        /// never takes it below 1 and NextPage has no upper bound here.
        /// </summary>
        private int _pageIndex = 1;

        /// <summary>
        /// Books shown for the current load; BindData checks names against it to skip repeats, and
        /// LoadPage empties it before each new page.
        /// </summary>
        private List<CYVEREX.Book.Entity.Book> _books = new List<CYVEREX.Book.Entity.Book>();

        /// <summary>
        /// 是否已经触发了调整大小事件
        /// </summary>
        private bool _isRasizeEvent = false;

        /// <summary>
        /// Applied only to books that arrive with an empty type name, and through that it also
        /// picks the placeholder image.
        /// </summary>
        private int _typeId = 0;

        /// <summary>
        /// Set to true when LoadPage first starts a worker; nothing in this class sets it back to
        /// false.
        /// </summary>
        private bool _isLoad = false;

        /// <summary>
        /// Passed to the worker as the category to fetch, and copied onto books whose own type name
        /// is empty.
        /// </summary>
        private string _typeName;
        #endregion

        #region 构造函数

        /// <summary>
        /// 这是每天小说的构造函数
        /// </summary>
        public DayTop()
        {
            InitializeComponent();

            // Set after InitializeComponent so the tree background follows the panel colour scheme
            // instead of the designer's settings.
            treeBooks.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            treeBooks.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 首次数据加载完成
        /// </summary>
        public event EventHandler Complete;
        #endregion

        #region 公有属性
        /// <summary>
        /// 网站集合
        /// </summary>
        public WebCollection Webs
        {
            get { return _webs; }
            set { _webs = value; }
        }


        /// <summary>
        /// 类型名称
        /// </summary>
        public String TypeName {
            get { return _typeName; }
            set { _typeName = value; }
        }

        /// <summary>
        /// 记录是否已加载数据
        /// </summary>
        public Boolean IsLoad
        {
            get { return _isLoad; }
        }

        /// <summary>
        /// 页数索引属性
        /// </summary>
        public int PageIndex
        {
            get
            {
                return _pageIndex;
            }
            set
            {
                _pageIndex = value;
            }
        }
        /// <summary>
        /// 小说种类Id
        /// </summary>
        public int TypeId
        {
            get
            {
                return _typeId;
            }
            set
            {
                _typeId = value;
            }
        }
        #endregion

        #region 公有方法
        /// <summary>
        /// 显示第几页的数据
        /// </summary>
       public  void LoadPage()
        {
            // A non-null worker means a load is still running, so this call is dropped rather than
            // queued; the Completed handler sets it back to null.
            if (_dayHotWorker == null)
            {
                _isLoad = true;
                //清空树对象
                treeBooks.Nodes.Clear();

                //清空书籍集合
                _books.Clear();

                if (_webs == null) _webs = WebCollection.SelectWebs(WebCanDoType.DayHot);

                //创建巡检员对象
                _dayHotWorker = new DayHotWorker(this, _webs, TypeName, _pageIndex);

                // Handlers are attached before Start so events raised once the worker is running
                // are not missed.
                _dayHotWorker.Completed += new EventHandler(_dayHotWorker_Completed);


                _dayHotWorker.Find += new DayHotWorker.MatchEvent(_dayHotWorker_Find);
                _dayHotWorker.FindImage += new DayHotWorker.MatchEventGetImage(_dayHotWorker_FindImage);

                _dayHotWorker.Start();


                // The progress spinner runs until the Completed handler stops it.
                criProcess.IsRunning = true;
                criProcess.Text = "正在加载数据，请稍后......";
                criProcess.TextVisible = true;
            }
        }

        #endregion
        
        #region 巡检员事件

        /// <summary>
        /// 当巡检员发现数据时
        /// </summary>
        /// <param name="page"></param>
        void _dayHotWorker_Find(Page page)
        {
            // Can fire several times during one load; BindData merges each page into the tree.
            BindData(page);
        }
    
        /// <summary>
        /// 绘制树型节点预览图
        /// </summary>
        /// <param name="book"></param>
        void _dayHotWorker_FindImage(CYVEREX.Book.Entity.Book book)
        {
            // Matches the DataKey that BindData sets to the book name; if no node has that key
            // yet, or the book has no image, nothing changes.
            DevComponents.AdvTree.Node n = treeBooks.FindNodeByDataKey(book.BookName);
            if (n != null && book.BookImage != null)
            {
                n.Image = book.BookImage;
            }
        }

        /// <summary>
        /// 巡检员任务完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _dayHotWorker_Completed(object sender, EventArgs e)
        {
            criProcess.Text = "数据加载完毕";
            criProcess.IsRunning = false;
            // Clearing the worker reopens LoadPage and the paging buttons.
            _dayHotWorker = null;

            // The flag is never reset, so Complete is raised after the first finished load only,
            // not after later pages.
            if (Complete != null && !_isRasizeEvent)
            {
                Complete(this,null);
                _isRasizeEvent = true;
            }

            // Redraws the bar so the spinner's new text and stopped state appear.
            itemBar.Refresh();
        }
        #endregion        

        #region 私有方法

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="page"></param>
        private void BindData(Page page)
        {
            // A null page adds nothing.
            if (page == null) return;

            List<CYVEREX.Book.Entity.Book> newBooks = new List<CYVEREX.Book.Entity.Book>();

            foreach (CYVEREX.Book.Entity.Book bok in page.Books)
            {
                // A linear search by name; a name repeated inside the same page is also dropped,
                // because its first copy is added to _books before the second is checked.
                int f= _books.FindIndex(delegate(CYVEREX.Book.Entity.Book b) {
                    return b.BookName == bok.BookName;
                });

                if (f < 0)
                {
                    _books.Add(bok);
                    newBooks.Add(bok);
                }
            }

             

            // Used below as label padding in pixels, not as a font size.
            int fontSize = 10;

            if(newBooks.Count >0)
            {
                //添加节点用默认风格PaddingLeft = 100;
                DevComponents.DotNetBar.ElementStyle noSpecialStyle = new DevComponents.DotNetBar.ElementStyle();
                noSpecialStyle.PaddingLeft = 100;
                noSpecialStyle.PaddingTop = 10;

                DevComponents.DotNetBar.ElementStyle specialStyle = new DevComponents.DotNetBar.ElementStyle();
                specialStyle.PaddingLeft = 10;
                specialStyle.PaddingTop = 10;

                // Batches the node additions so the tree redraws once, at EndUpdate.
                treeBooks.BeginUpdate();

                for (int i = 0; i < newBooks .Count ; i++)
                {
                     CYVEREX.Book.Entity.Book book = newBooks[i];
                     DevComponents.AdvTree.Node nod = new DevComponents.AdvTree.Node();

                     // The book name is the key FindImage uses to find this node again.
                     nod.DataKey = book.BookName;

                     //没有类型名称时使用当前类型
                     if(book .BookTypeName .Length == 0 )
                     {
                         book.BookTypeName = TypeName;
                         book.BookTypeId  = TypeId ;
                     }
            
                     // Without a picture the type icon is used: the index is BookTypeId / 10, so
                     // type 40 gives index 4 ("40.jpg"); the list holds 25 images, covering ids 0
                     // to 249.
                     if (book.BookImage != null) nod.Image = book.BookImage;
                     else nod.Image = imgBookType.Images[book.BookTypeId / 10];


                     DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell();
                     cell.Name = "status";

                     DevComponents.DotNetBar.ItemContainer itemContainerV = new DevComponents.DotNetBar.ItemContainer();
                     itemContainerV.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                     itemContainerV.Name = "itemContains";
                     itemContainerV.ResizeItemsToFit = true;

                     DevComponents.DotNetBar.LabelItem lbItem1 = new DevComponents.DotNetBar.LabelItem();
                     string bookName =  book.BookName;
                     // Long names are cut for the tile, e.g. a 35-character name shows its first
                     // 30 characters plus "..."; the tooltip keeps the full name.
                     if (bookName.Length > 30)
                     {
                         bookName = bookName.Substring(0, 30) + "...";
                     }

                     string sss = "<h4><font color=\"#1F497D\">" + bookName + "</font></h4>";

                     lbItem1.Text = sss;


                     lbItem1.PaddingTop = fontSize;
                     lbItem1.PaddingLeft = fontSize;

                     #region 节点排版
                     itemContainerV.SubItems.Add(lbItem1);

                     lbItem1 = new DevComponents.DotNetBar.LabelItem();
                     string author = "<h5><font color=\"#1F497D\">【作者】" + book.AuthorName + "</font></h5>";
                    


                     lbItem1.Text = "【作者】" + book.AuthorName;
                     lbItem1.PaddingTop = fontSize;
                     lbItem1.PaddingLeft = fontSize;
                     itemContainerV.SubItems.Add(lbItem1);



                     lbItem1 = new DevComponents.DotNetBar.LabelItem();
                     lbItem1.Text = "【最新章节】" + book.LastChapterName ;
                     lbItem1.PaddingTop = fontSize;
                     lbItem1.PaddingLeft = fontSize;
                     itemContainerV.SubItems.Add(lbItem1);
                    



                     // The introduction has all spaces removed and HTML special codes replaced,
                     // then its angle brackets become square brackets so it cannot open markup
                     // tags in the label.
                     string jianJie="【简介】 " + MatchTextUtils.ReplaceHtmlSpeicalCode(StringUtils.DeleteAllSpace(book.Introduction)) ;
                     jianJie = jianJie.Replace("<", "[");
                     jianJie = jianJie.Replace(">", "]");

                     // Keeps at most five lines of 33 characters: a 200-character introduction is
                     // cut to 165 and split into five lines joined by breaks.
                     int cutLength= 33;

                     int topLength = cutLength * 5;
                     if (jianJie.Length > topLength)
                         jianJie = StringUtils.ToMulineLineFromLengthBr(jianJie.Substring(0, topLength), cutLength, 0);
                     else
                         jianJie = StringUtils.ToMulineLineFromLengthBr(jianJie, cutLength, 0);

                     lbItem1 = new DevComponents.DotNetBar.LabelItem();
                     lbItem1.Text = jianJie;
                     lbItem1.PaddingTop = fontSize;
                     lbItem1.PaddingBottom = fontSize;
                     lbItem1.PaddingLeft = fontSize;
                     itemContainerV.SubItems.Add(lbItem1);
                     #endregion


                     // All three buttons share commandBook; their CommandParameter tells
                     // commandBook_Executed which action was chosen.
                     DevComponents.DotNetBar.ItemContainer itemContainerH = new DevComponents.DotNetBar.ItemContainer();
                     itemContainerH.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
                     itemContainerH.Name = "itemButtons";
                     itemContainerH.ResizeItemsToFit = true;

                     DevComponents.DotNetBar.ButtonItem btnReaad = new DevComponents.DotNetBar.ButtonItem();
                     btnReaad.Text = "<font color=\"#1F497D\">【阅读】</font>";
                     btnReaad.Tooltip = "阅读";
                     btnReaad.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
                     btnReaad.Command = commandBook;
                     btnReaad.CommandParameter = "Read";

                     itemContainerH.SubItems.Add(btnReaad);

                     DevComponents.DotNetBar.ButtonItem btnDownload = new DevComponents.DotNetBar.ButtonItem();
                     btnDownload.Text = "<font color=\"#1F497D\">【下载】</font>";
                     btnDownload.Tooltip = "加入书架下载";
                     btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
                     btnDownload.Command = commandBook;
                     btnDownload.CommandParameter = "Download";

                     itemContainerH.SubItems.Add(btnDownload);

                     DevComponents.DotNetBar.ButtonItem btnSearch = new DevComponents.DotNetBar.ButtonItem();
                     btnSearch.Text = "<font color=\"#1F497D\">【搜索】</font>";
                     btnSearch.Tooltip = "在网站中搜索该书籍";
                     btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
                     btnSearch.Command = commandBook;
                     btnSearch.CommandParameter = "Search";
                     itemContainerH.SubItems.Add(btnSearch);
                     #region 节点排版
                     itemContainerV.SubItems.Add(itemContainerH);



                     // Built from the full book name and the whole introduction wrapped at 40
                     // characters, unlike the shortened tile text.
                     string toolTip = "<br></br><h3><font color=\"#1F497D\">" + book.BookName + "</font></h3><br></br>";
                     toolTip = toolTip + "<h5><font color=\"#1F497D\">【最新章节】" + book.LastChapterName + "</font></h5><br></br>";
                     toolTip += StringUtils.ToMulineLineFromLengthBr(book.Introduction, 40, 0);

                     nod.Tooltip = toolTip;
           
                     itemContainerV.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Top;

                     nod.HostedItem = itemContainerV;

                     // Keeps the Book on the node, so the selected node passed on by
                     // commandBook_Executed still carries it.
                     nod.Tag = book;

                     // Parity of the node count before this node is added, so alternation
                     // continues across pages: with 3 nodes already present, the next node gets
                     // specialStyle.
                     if (treeBooks.Nodes.Count % 2 == 0)
                         nod.Style = noSpecialStyle;
                     else
                         nod.Style = specialStyle; 
              
                     
                     #endregion


                     treeBooks.Nodes.Add(nod);
                     
          

                }
                treeBooks.EndUpdate();

   
            }
        }
       #endregion


        #region 控件事件
        /// <summary>
        /// 点击分页按钮，如首页或上页等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commangPage_Executed(object sender, EventArgs e)
        {
            // Paging clicks are ignored while a load is running.
            if (_dayHotWorker == null)
            {
                DevComponents.DotNetBar.ICommandSource css = sender as DevComponents.DotNetBar.ICommandSource;

                string  pageType = css.CommandParameter.ToString();
                // A numeric parameter ("1" for the first page) sets the page directly; PrevPage
                // and NextPage step it, and LoadPage then clears the tree and fetches again.
                if (StringUtils.IsNumber(pageType))
                {
                    _pageIndex = int.Parse(css.CommandParameter.ToString());
                }
                else if (pageType == "PrevPage")
                {
                    if (_pageIndex > 1) _pageIndex--;
                }
                else if (pageType == "NextPage") _pageIndex++;

                LoadPage();
            }
        }

       
        /// <summary>
        /// 书籍按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void commandBook_Executed(object sender, EventArgs e)
        {
            // Acts on the tree's selected node, which may be null when nothing is selected.
            DevComponents.AdvTree.Node nd = this.treeBooks.SelectedNode;
            DevComponents.DotNetBar.ICommandSource css = sender as DevComponents.DotNetBar.ICommandSource;

            // The Download button is disabled and relabelled so the same book is not sent twice
            // from this tile.
            if (css.CommandParameter.ToString() == "Download")
            {
                DevComponents.DotNetBar.ButtonItem bi = (DevComponents.DotNetBar.ButtonItem)sender;
                bi.Enabled = false;
                bi.Text = "已下载";
           
            }

            // The control's ToString result is passed as the source of the command.
            UiObserver.BookCommandExecute(nd, css, this.ToString());
            
        }
        #endregion
    }
}
