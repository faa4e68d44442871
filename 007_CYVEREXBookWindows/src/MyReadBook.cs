/*
 * Shows the local book library as a tree and drives chapter downloads from it. Each book in
 * UiObserver.LocalBooks gets one node whose DataKey is the BookId, and that key is how every
 * handler maps a node back to its list index. A book is either given a DownloadChaptersWorker at
 * once or marked DownloadWait. The limit is the number of running workers in _downloadWorkers
 * against Configure.DownloadBookProcessCount. Worker events refresh the node's progress cell and,
 * for the selected node, the details pane. When a worker finishes, its slot goes to the next
 * eligible book. Every toolbar and context-menu item reaches comandBar_Executed, and the tree
 * stays empty until InitMyBooks is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;
using CYVEREX.HttpSocket;
using CYVEREX.Spider;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    public partial class MyReadBook : UserControl
    {
        /// <summary>
        /// Running workers, one per book being downloaded. Its Count is the only gate
        /// AppendDownloadBook uses to decide between starting and queueing. Entries are added in
        /// BeginDownload and removed only in the finish handler.
        /// </summary>
        private List<DownloadChaptersWorker> _downloadWorkers = new List<DownloadChaptersWorker>(); 
        /// <summary>
        /// Hooks the details pane's chapter double-click so that opening a chapter there also
        /// records it as the book's last read chapter.
        /// </summary>
        public MyReadBook()
        {
            InitializeComponent();
            treeMyBook.BackgroundStyle.BackColorSchemePart = eColorSchemePart.BarBackground;
            treeMyBook.BackgroundStyle.BackColor2SchemePart = eColorSchemePart.ItemPressedText;
            bookDetails1.ChapterDoubleClick += new BookDetails.EventChapterDoubleClick(bookDetails1_ChapterDoubleClick);
        }

        /// <summary>
        /// Adds a node for every local book and restarts the downloads that ResetBookStatus asks
        /// for. AddBookToTree inserts at position 0, so the tree lists the books in the reverse of
        /// the sorted list order. DoEvents inside the loop lets the window keep handling messages
        /// while a large library loads.
        /// </summary>
        public void InitMyBooks()
        {
            
            UiObserver.LocalBooks.SortByLastUpdateTime();
            treeMyBook.BeginUpdate();
            for (int i = 0; i < UiObserver.LocalBooks.Count; i++)
            {
                var book = UiObserver.LocalBooks[i];
                Application.DoEvents();
                // ResetBookStatus runs before the node is built because it may rewrite
                // CurrentStatus, and the node icon is taken from that status. AppendDownloadBook
                // runs after the node exists, because its queueing branch looks the node up and
                // sets its icon.
                var isDownload = ResetBookStatus(i);
                AddBookToTree(book, treeMyBook);
                if (isDownload)
                    AppendDownloadBook(i);
            }
            treeMyBook.EndUpdate();
            if (UiObserver.LocalBooks.Count > 0)
            {
                treeMyBook.SelectNode(treeMyBook.Nodes[0], eTreeAction.Code);
                bookDetails1.LoadBook(UiObserver.LocalBooks[0]);
            }

        }

        /// <summary>
        /// 判断是否小说是否更新
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsUpdate(int index)
        {

            // A book is due when LastUpdateDate plus UpdateInterval hours is not later than now.
            // For example, last update 08:00 with an interval of 6 gives 14:00: at 13:00 this
            // returns false, and at 14:00 or later it returns true.
            var nextUpdating = UiObserver.LocalBooks[index].LastUpdateDate.AddHours(UiObserver.Configure.UpdateInterval);
            if (nextUpdating > DateTime.Now)
                return false;
            return true;
 
        }

        /// <summary>
        /// Decides at startup whether a book should be downloaded again. With CanAutoDownload off
        /// it never returns true, and books left Downloading or DownloadWait are reset to
        /// UpdateStop so that nothing looks active. With it on, UpdateStop, Downloading and
        /// DownloadWait books restart unconditionally, while UpdateWait and Normal books restart
        /// only when IsUpdate says they are due. Any other status returns false unchanged.
        /// </summary>
        private bool ResetBookStatus(int index)
        {

            var isDownload = false;
            var downAfterStartApp = UiObserver.Configure.CanAutoDownload;
            var update = IsUpdate(index);
            switch (UiObserver.LocalBooks[index].CurrentStatus)
            {
                case CurrentStatusType.UpdateStop:
                    if (downAfterStartApp)
                        isDownload = true;
                    
                    break;
                case CurrentStatusType.UpdateWait:
                    if (downAfterStartApp)
                    {
                        if (IsUpdate(index))
                            isDownload = true;
                    }
                    break;

                    
                case CurrentStatusType.Downloading:
                case CurrentStatusType.DownloadWait:
                    if (downAfterStartApp)
                        isDownload = true;
                    else
                        UiObserver.LocalBooks[index].CurrentStatus = CurrentStatusType.UpdateStop;

                    break;

                    

                case CurrentStatusType.Normal:
                    if (downAfterStartApp)
                    {
                        if (IsUpdate(index))
                            isDownload = true;
                    }
                    break;
            }
            return isDownload;
        }

        private string GetProText(Entity.Book book)
        {
            // Downloaded is ProcessValue: the download worker and InitBookProcess count into it the
            // chapters on disk, and the failures are the chapters of the last pass still missing.
            // For example, 120 chapters, ProcessValue 95 and 5 failed give
            // "共[120]/已下载[95]/失败[5]".
            var text = "共[" + book.Chapters.Count + "]/已下载[" + book.ProcessValue +"]/失败[" + book.FaildChapterCount + "]";
            return text;
        }


        private void AddBookToTree(Entity.Book book, AdvTree tree)
        {

            // The tooltip and node text are built as DotNetBar text markup (h6, font, br tags),
            // which the tree renders instead of showing the tags.
            var toolTipText = "<br></br><h6><font color=\"#1F497D\">书名:" + book.BookName + "</font></h6><br></br>";

            var nname = StringUtils.ToMulineLineFromLengthBr(book.BookName, 18, 5);
            var name = "<h6><font color=\"#1F497D\">" + nname + "</font></h6>";

            var node = new Node();
            node.Text = name;
            // The icon index is the numeric value of CurrentStatus. The order of the
            // CurrentStatusType values must therefore line up with the images in imgBook, and
            // every later refresh repeats this cast.
            node.ImageIndex = (int)book.CurrentStatus;
            // FindNodeByDataKey and FindBookIndex(Node) both rely on this key. The latter parses
            // DataKey.ToString() back to an int.
            node.DataKey = book.BookId;

            var txt = book.WebName;
            txt += "\r\n" + book.BookTypeName;
            // Cells are appended after the node's own text cell in a fixed order: web/type, dates,
            // then the status container. The update handlers reach the container as Cells[3], so
            // inserting or reordering cells here breaks them.
            var cell = new Cell(txt);
            node.Cells.Add(cell);

            toolTipText += "<h6><font color=\"#1F497D\">类别:"
             + book.BookTypeName + "</font></h6><br></br>";

            toolTipText += "<h6><font color=\"#1F497D\">作者:"
                          + book.AuthorName + "</font></h6><br></br>";

            toolTipText += "<h6><font color=\"#1F497D\">最后章节:"
                                + book.LastChapterName + "</font></h6><br></br>";

            toolTipText += "<h6><font color=\"#1F497D\">更新日期:"
                                + StringUtils.DeleteJianKuoHao(book.LastUpdate) + "</font></h6><br></br>";

            txt = "阅读日期:" + book.LastReadDate.ToString();
            txt += "\r\n更新日期:" + book.LastUpdateDate;
            cell = new Cell(txt);
            cell.Name = "LastReadDate";

            node.Cells.Add(cell);

            var newintro = StringUtils.ToMulineLineFromLengthBr(book.Introduction, 25, 5);
            toolTipText += "<h6><font color=\"#1F497D\">简介:" + newintro + "</font></h6><br></br>";

        

            cell = new Cell();
            cell.Name = "status";

            // The update handlers find the progress bar and label by the names "process" and
            // "lblStatus", so these names must stay in step with those lookups.
            var container = new ItemContainer();
            container.Name = "itemContains";
            container.ResizeItemsToFit = false;
            var pro = new ProgressBarItem(); ;
            pro.Name = "process";
            // The bar's scale is the chapter count and its value is ProcessValue. For example, 40
            // of 120 chapters on disk fills a third of the bar.
            pro.Maximum = book.Chapters.Count;
            pro.Value = book.ProcessValue;

            pro.Text = GetProText(book);
            pro.Width = 250;
            pro.TextVisible = true;

            container.SubItems.Add(pro);
            var lbl = new LabelItem();
            // The label shows the last chapter's name after StringUtils.DeleteSpaceEnterTab, or
            // "无章节" when the list is null or empty.
            if (book.Chapters != null && book.Chapters.Count > 0)
                lbl.Text = StringUtils.DeleteSpaceEnterTab( book.Chapters[book.Chapters.Count - 1].ChapterName);
            else
                lbl.Text = "无章节";

            lbl.Name = "lblStatus";
            container.SubItems.Add(lbl);


            container.LayoutOrientation = eOrientation.Vertical;
            cell.HostedItem = container;
            node.Cells.Add(cell);

            node.Tooltip = toolTipText;
            // Tag holds the Book object itself, which the filter methods read without a lookup.
            // Inserting at 0 puts each newly added book at the top.
            node.Tag = book;
            tree.Nodes.Insert(0, node);

 
        }


        /// <summary>
        /// 筛选
        /// </summary>
        public void SelectDownloadNodes(SelectBookDownloadType type)
        {
            // Only toggles visibility and never removes nodes. As coded, the mapping is:
            // DownloadError shows DownloadWait books, Normal shows UpdateStop books, Waiting shows
            // UpdateWait books, and Downloading follows IsDownloadNow. Any type not handled leaves
            // solet false and hides every node.
            for (int i = 0; i < treeMyBook.Nodes.Count; i++)
            {
                var node = treeMyBook.Nodes[i];
                var solet = false;
                var book = (Entity.Book)node.Tag;
                switch (type)
                {
                    case SelectBookDownloadType.All:
                        solet = true;
                        break;
                    case  SelectBookDownloadType.Downloading:
                        solet = book.IsDownloadNow;
                        break;
    
                    case SelectBookDownloadType.DownloadError:
                        if (book.CurrentStatus == CurrentStatusType.DownloadWait)
                            solet = true;
                        else
                            solet = false;
                        break;

                    case SelectBookDownloadType.Normal:
                        if (book.CurrentStatus == CurrentStatusType.UpdateStop)
                            solet = true;
                        else
                            solet = false;
                               
                        break;

                    case SelectBookDownloadType.Waiting:
                        if (book.CurrentStatus == CurrentStatusType.UpdateWait)
                            solet = true;
                        else
                            solet = false;
                        break;
                }
                node.Visible = solet;
            }
        }

        /// <summary>
        /// 筛选
        /// </summary>
        public void SelectReadNodes(SelectBookReadType type)
        {
            // The enum's numeric value is used as a day offset from today. Both dates pass through
            // ToShortDateString and back so that only the calendar day is compared. All and
            // MoreEarly show books read on or after that day; every other type shows only books
            // read exactly on it. For example, with an offset of -3 on the 10th, the default
            // branch keeps only books last read on the 7th.
            int day = (int)type;
            
            for (int i = 0; i < treeMyBook.Nodes.Count; i++)
            {
                var node = treeMyBook.Nodes[i];
                var book = (Entity.Book)node.Tag;
                var lastdt = book.LastReadDate;
                
                DateTime lastTime,now;
                bool solet = false;

                lastTime = Convert.ToDateTime(book.LastReadDate.ToShortDateString());
                now = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                switch (type)
                {
                    case SelectBookReadType.All:
                    case SelectBookReadType.MoreEarly:
                        if (now.AddDays(day) <= lastTime)
                            node.Visible = true;
                        else
                            node.Visible = false;
                        break;
                    default:
                        if (now.AddDays(day) == lastTime)
                            node.Visible = true;
                        else
                            node.Visible = false;
                        break;

                }
            }
        }

        /// <summary>
        /// 筛选
        /// </summary>
        public void SelectBookTypeNodes(BookType bt)
        {
            // Shows only the books whose BookTypeId equals the given type's TypeId and hides all
            // the rest.
            for (int i = 0; i < treeMyBook.Nodes.Count; i++)
            {
                var node = treeMyBook.Nodes[i];
                var book = (Entity.Book)node.Tag;
                if(book.BookTypeId==bt.TypeId)
                    node.Visible = true;
                else
                    node.Visible = false;
            }
        }


        /// <summary>
        /// The chapter is stored on the book before the read message is sent, so whatever handles
        /// the message sees the new LastReadChapterId. Books no longer in LocalBooks are ignored.
        /// </summary>
        private void bookDetails1_ChapterDoubleClick(Entity.Book book, Entity.Chapter chapter)
        {
            var index = FindBookIndex(book.BookId);
            if (index < 0)
                return;
            book.LastReadChapterId = chapter.ChapterId;
            UiObserver.SendMessageReadBookIndex(index,this.ToString());
        }

        /// <summary>
        /// Marks the book idle and saves it, then refreshes the icon, the bar's maximum and its
        /// text, and sets the label to "已完成". The bar's value is left as it was.
        /// </summary>
        private void FinishDownloadBook(Entity.Book book)
        {
            var node = treeMyBook.FindNodeByDataKey(book.BookId);
            book.IsDownloadNow = false;
            book.Save();
            if (node != null)
            {
                node.ImageIndex = (int)book.CurrentStatus;
                if (node.Cells[3] != null)
                {
                    
                    var container = (ItemContainer) node.Cells[3].HostedItem;
                    var pro = (ProgressBarItem)container.SubItems["process"];
                    pro.Maximum = book.Chapters.Count;
                    pro.Text = GetProText(book);
                    var lblStatus = (LabelItem)container.SubItems["lblStatus"];
                    lblStatus.Text = "已完成";
                }
            }
        }

        /// <summary>
        /// Handler for a worker's DownLoadChapters event. The worker's book object replaces the
        /// list entry, and then the node's icon, bar and label are refreshed. If the node is gone
        /// it is rebuilt, and because AddBookToTree inserts at 0, Nodes[0] is the new node. The
        /// details pane reloads only when this node is the selected one.
        /// </summary>
        private  void downbook_DownLoadChapters(Entity.Book book)
        {
            var index = FindBookIndex(book.BookId);
            if (index < 0)
                return;
            UiObserver.LocalBooks[index] = book;
            var node = treeMyBook.FindNodeByDataKey(book.BookId);
            if (node != null)
            {
                node.ImageIndex = (int)book.CurrentStatus;
                if (node.Cells[3] != null)
                {
                    var container = (ItemContainer)node.Cells[3].HostedItem;
                    var pro = (ProgressBarItem)container.SubItems["process"];
                    pro.Maximum = book.Chapters.Count;
                    pro.Value = book.ProcessValue;
                    pro.Text = GetProText(book);

                    var lblStatus = (LabelItem)container.SubItems["lblStatus"];
                    lblStatus.Text = book.BookStatus;
                }
            }
            else
            {
                AddBookToTree(book, treeMyBook);
                node = treeMyBook.Nodes[0];
            }


            if (treeMyBook.SelectedNode != null && node.Index == treeMyBook.SelectedIndex)
            {
                bookDetails1.LoadBook(book);
            }
        }

        /// <summary>
        /// Per-chapter progress from a worker. It replaces the list entry and updates the bar
        /// value, text and label. When the book reports UpdateStop, IsDownloadNow is cleared so
        /// that Start and StartBook can pick the book up again. The chapter's status goes to the
        /// details pane only when this book's node is selected.
        /// </summary>
        public void downbook_GetChapter(Entity.Book book, Entity.Chapter chapter)
        {
            var index = FindBookIndex(book.BookId);
            if (index < 0)
                return;
            UiObserver.LocalBooks[index] = book;

            var node = treeMyBook.FindNodeByDataKey(book.BookId);
            ItemContainer container=null;
            if (node != null)
            {
                node.ImageIndex = (int)book.CurrentStatus;
                if (book.CurrentStatus == CurrentStatusType.UpdateStop)
                {
                    UiObserver.LocalBooks[index].IsDownloadNow = false;
                }
                if (node.Cells[3] != null)
                {
                    container = (ItemContainer)node.Cells[3].HostedItem;
                    var pro = (ProgressBarItem)container.SubItems["process"];

                    pro.Value = book.ProcessValue;
                    pro.Text = GetProText(book);
  
                    var lblStatus = (LabelItem)container.SubItems["lblStatus"];
                    lblStatus.Text = book.BookStatus;
                }

                if (chapter != null)
                {
                    if (treeMyBook.SelectedNode != null && node.Index == treeMyBook.SelectedIndex)
                    {
                        bookDetails1.SetCurrentChapterStatus(chapter);
                    }
                }
            }
        }

        /// <summary>
        /// 在树中插入书信息 该小说处于创建状态
        /// </summary>
        /// <param name="index"></param>
        public void AppendBookToTree(int index)
        {
            // Adds a node only when none has this BookId, so repeated calls never create duplicate
            // rows.
            var node = treeMyBook.FindNodeByDataKey(UiObserver.LocalBooks[index].BookId);
            if (node == null)
            {
                AddBookToTree(UiObserver.LocalBooks[index],treeMyBook);
            }
        }

        /// <summary>
        /// 加入新书
        /// </summary>
        /// <param name="book"></param>
        public void AppendNewBook(Entity.Book book)
        {
            // AddNewBook reports the book's position through the ref argument. When it leaves the
            // value at -1, nothing else is done.
            var index = -1;
            UiObserver.AddNewBook(book,ref index);

          
            if (index == -1)
                return;

  
            UiObserver.LocalBooks[index] = book;
            
            AppendBookToTree(index);

            // A newly added book is queued at once unless a worker is already running for it.
            if (!UiObserver.LocalBooks[index].IsDownloadNow)
                AppendDownloadBook(index);
            
          
        }
        /// <summary>
        /// 重新设定下载进程
        /// </summary>
        public void ReSetDownloadPorcess()
        {
            // Brings the number of running workers in line with the configured count. For example,
            // with a limit of 3 and 1 running, StartBook(2) is called. With a limit of 2 and 5
            // running, the first 3 workers in the list, the earliest started, are asked to cancel.
            // The list itself only shrinks in the finish handler.
            var downCount = _downloadWorkers.Count;
            if (downCount < UiObserver.Configure.DownloadBookProcessCount)
            {
                StartBook(UiObserver.Configure.DownloadBookProcessCount - downCount);
            }
            else if(downCount > UiObserver.Configure.DownloadBookProcessCount)
            {

                var stoppCount = downCount - UiObserver.Configure.DownloadBookProcessCount;

                for (int i = 0; i < stoppCount; i++)
                {
                    _downloadWorkers[i].Cancel();
                }
            }

        }
        /// <summary>
        /// Hands up to count books to AppendDownloadBook, skipping custom books and books already
        /// downloading. The first pass takes books already marked DownloadWait; the second takes
        /// Normal or UpdateWait books that IsUpdate reports as due. For example, with count 2 and a
        /// list of [A DownloadWait, B Normal and due, C DownloadWait], A and C are chosen and B
        /// waits. A chosen book still only queues if all worker slots are taken.
        /// </summary>
        private void StartBook(int count)
        {
            var findcount = 0;
            var index = 0;
            var list = new BookCollection();
            while (findcount < count && index < UiObserver.LocalBooks.Count)
            {
                
                if (!UiObserver.LocalBooks[index].IsDownloadNow && !UiObserver.LocalBooks[index].IsCustomBook )
                {
                    if (UiObserver.LocalBooks[index].CurrentStatus == CurrentStatusType.DownloadWait)
                    {
                        AppendDownloadBook(index);
                        findcount++;
                    }

                    
                }
                
                index++;
            }

            index = 0;
            while (findcount < count && index < UiObserver.LocalBooks.Count)
            {

                if (!UiObserver.LocalBooks[index].IsDownloadNow && !UiObserver.LocalBooks[index].IsCustomBook)
                {
                    if (UiObserver.LocalBooks[index].CurrentStatus == CurrentStatusType.Normal || UiObserver.LocalBooks[index].CurrentStatus == CurrentStatusType.UpdateWait)
                    {
                        if (IsUpdate(index))
                        {
                            AppendDownloadBook(index);
                            findcount ++;
                        }
                    }

                }

                index++;
            }
        }
        /// <summary>
        /// Custom books are never downloaded. If a worker slot is free, the book starts now.
        /// Otherwise it is marked DownloadWait, which is the status StartBook's first pass looks
        /// for when a slot frees up. The queueing branch sets the icon on the book's node, so the
        /// node must already be in the tree.
        /// </summary>
        public void AppendDownloadBook(int index)
        {
            

            
            if (!UiObserver.LocalBooks[index].IsCustomBook)
            {
                var node = treeMyBook.FindNodeByDataKey(UiObserver.LocalBooks[index].BookId);
               
                if (_downloadWorkers.Count < UiObserver.Configure.DownloadBookProcessCount)
                {
                    UiObserver.LocalBooks[index].IsDownloadNow = true;
                    BeginDownload(UiObserver.LocalBooks[index]);
                }
                else
                {
                    UiObserver.LocalBooks[index].CurrentStatus = CurrentStatusType.DownloadWait;
                    UiObserver.LocalBooks[index].IsDownloadNow = false;
                    node.ImageIndex = (int)UiObserver.LocalBooks[index].CurrentStatus;
                }
            }
        }
        /// <summary>
        /// Cancels only the first worker whose book has this BookId. If none matches, nothing
        /// happens.
        /// </summary>
        private void StopBook(Entity.Book book)
        {
            for (int i = 0; i < _downloadWorkers.Count; i++)
            {
                
                if (_downloadWorkers[i].DownloadBook.BookId == book.BookId)
                {
                    _downloadWorkers[i].Cancel();
                    return;
                }
            }
      
        }
        /// <summary>
        /// 统计进度
        /// </summary>
        /// <param name="book"></param>
        private void InitBookProcess(Entity.Book book)
        {
            // Recounts progress from the chapters' IsDownload flags and clears the failure count
            // before a run. For example, 10 chapters with 7 on disk give ProcessValue 7 and bar
            // text with failures 0. A book with no chapter list ends at 0.
            book.FaildChapterCount = 0;
            book.ProcessValue = 0;
            if (book.Chapters != null)
            {
                for (int i = 0; i < book.Chapters.Count; i++)
                {
                    if(book.Chapters[i].IsDownload)
                        book.ProcessValue += 1;
                }
            }
            var node = treeMyBook.FindNodeByDataKey(book.BookId);
            if (node != null)
            {
                var container = (ItemContainer)node.Cells[3].HostedItem;
                if (container != null)
                {
                    var pro = (ProgressBarItem)container.SubItems["process"];
                    pro.Value = book.ProcessValue;
                    pro.Text = GetProText(book);
                }
            }
        }


        private  void BeginDownload(Entity.Book book)
        {
            InitBookProcess(book);
            // Every run starts with ChaptersSourceUrl set back to the book's ChaptersUrl.
            book.ChaptersSourceUrl = book.ChaptersUrl;
            // All handlers are attached and settings copied from the configuration before Start,
            // so the worker's first events already reach this control. The worker is added to the
            // list after Start, and that is when it counts against the limit.
            var downbook = new DownloadChaptersWorker(this, book, UiObserver.Configure.IsUpdateAllWeb, App.UpdateWebs);
            downbook.ChangeWebErrorCount = UiObserver.Configure.ChangeWebSourceErrorCount;
            downbook.GetChapter += new BaseGetChapterFromSearchWeb.MatchChapterEvent(downbook_GetChapter);
            downbook.DownLoadFinish += new DownloadChaptersWorker.MatchChapterListEvent(_downloadChapters_DownLoadChapterListFinish);
            downbook.DownLoadChapters += downbook_DownLoadChapters;
            
            downbook.ProcessCount = UiObserver.Configure.DownloadChaptersProcessCount;
            downbook.Start();
            _downloadWorkers.Add(downbook);
         }


        /// <summary>
        /// Called when a worker ends. It stores the worker's book, clears IsDownloadNow and
        /// refreshes the node, then drops the worker from _downloadWorkers. StartBook(1) then gives
        /// the freed slot to the next DownloadWait or due book.
        /// </summary>
        void _downloadChapters_DownLoadChapterListFinish(Entity.Book book)
        {
            var index = FindBookIndex(book.BookId);
            if (index < 0)
                return;
            UiObserver.LocalBooks[index] = book;
            UiObserver.LocalBooks[index].IsDownloadNow = false;

            var node = treeMyBook.FindNodeByDataKey(book.BookId);
            if (node != null)
            {
                var container = (ItemContainer)node.Cells[3].HostedItem;
                if (container != null)
                {
                    var pro = (ProgressBarItem)container.SubItems["process"];
                    pro.Value = book.ProcessValue;
                    pro.Text = GetProText(book);
                    var lblStatus = (LabelItem)container.SubItems["lblStatus"];
                    lblStatus.Text = book.BookStatus;
                }
                node.ImageIndex = (int)book.CurrentStatus;
            }

            var downIndex = -1;
           
            for (int i = 0; i < _downloadWorkers.Count; i++)
            {

                if (_downloadWorkers[i].DownloadBook.BookId == book.BookId)
                {
                    downIndex = i;
                    break;
                }
            }

            if (downIndex >= 0)
            {
                _downloadWorkers[downIndex] = null;
                _downloadWorkers.RemoveAt(downIndex);
            }
            StartBook(1);

           
        }

        /// <summary>
        /// Read, delete and export are enabled for any book. The search, start and pause items stay
        /// enabled only for books that are not custom. The toolbar's Start and Pause are set
        /// opposite to each other from IsDownloadNow. A right click opens the book menu, and a left
        /// click loads the book into the details pane.
        /// </summary>
        private void treeMyBook_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            var index = FindBookIndex(e.Node);
            if (index < 0)
                return;
            btnDelete.Enabled = true;
            btnReadBook.Enabled = true;
            buttonItem12.Enabled = true;
            if (!UiObserver.LocalBooks[index].IsCustomBook)
            {
                bbtnSearch.Enabled = true;
                buttonItem3.Enabled = true;
                buttonItem1.Enabled = true;
                buttonItem2.Enabled = true;
                if (!UiObserver.LocalBooks[index].IsDownloadNow)
                {
                    btnStart.Enabled = true;
                    btnPause.Enabled = false;
                }
                else
                {
                    btnStart.Enabled = false;
                    btnPause.Enabled = true;
                }
                if (e.Button == MouseButtons.Right)
                {
                    menuBook.PopupMenu(Control.MousePosition);

                }
                else if (e.Button == MouseButtons.Left)
                {
                    bookDetails1.LoadBook(UiObserver.LocalBooks[index]);
                }

            }
            else
            {
                // Custom books have no web source, so every download and search action is turned
                // off for them.
                bbtnSearch.Enabled = false;
                btnStart.Enabled = false;
                btnPause.Enabled = false;
                buttonItem1.Enabled = false;
                buttonItem3.Enabled = false;
                buttonItem2.Enabled = false;
                if (e.Button == MouseButtons.Right)
                {
                    menuBook.PopupMenu(Control.MousePosition);

                }
                else if (e.Button == MouseButtons.Left)
                {
                    bookDetails1.LoadBook(UiObserver.LocalBooks[index]);
                }
            }
            
        }

        private int FindBookIndex(Node node)
        {
            // FindIndex returns -1 when no local book has the node's BookId.
            int bookId =  int.Parse(node.DataKey.ToString());
            int index = UiObserver.LocalBooks.FindIndex(b => { return b.BookId == bookId; });
            return index;
        }

        private int FindBookIndex(int  bookId)
        {
            // Same lookup by id; callers treat a negative result as a book that is no longer in
            // the list.
            int index = UiObserver.LocalBooks.FindIndex(b => { return b.BookId == bookId; });
            return index;
        }


        

        private void treeMyBook_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            // A double-click opens the book by sending its list index rather than the Book object.
            var index = FindBookIndex(e.Node);
            if (index < 0)
                return;
            UiObserver.SendMessageReadBookIndex(index,this.ToString());
        }

        /// <summary>
        /// 删除
        /// </summary>
        private bool Delete(Node nod)
        {
            // Returns false for a null node or a book still Downloading, which DeleteSelect and
            // the "Delete" command turn into a message. On success it removes the book's folder
            // recursively, then the node, then the list entry. If the deleted book was the current
            // read book, it clears that setting, saves it and notifies the other views first. Any
            // exception makes it return false.
            if (nod == null)
                return false;
               
            var index = FindBookIndex(nod);
            
            var status = UiObserver.LocalBooks[index].CurrentStatus;
            if (status == CurrentStatusType.Downloading)
                return false;
            try
            {

                var temppath = UiObserver.LocalBooks[index].LocalHostPath;
                if (Directory.Exists(temppath))
                    Directory.Delete(temppath, true);
 
                treeMyBook.Nodes.Remove(nod);
                //最后打开的书
                if (UiObserver.Configure.CurrentReadBook != null && UiObserver.LocalBooks[index].BookId == UiObserver.Configure.CurrentReadBook.BookId)
                {
                    UiObserver.Configure.CurrentReadBook = null;
                    UiObserver.Configure.Save();
                    UiObserver.SendMessageDeleteBook(UiObserver.LocalBooks[index],this.ToString());
                }
            
           
            UiObserver.LocalBooks.RemoveAt(index);
            return true;
            
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 删除已选择
        /// </summary>
        private void DeleteSelect()
        {
            // Failures are collected and shown in one message box after the loop. The details pane
            // is cleared whenever anything was selected.
            var deleteMsg = "";
            var nodes = treeMyBook.SelectedNodes;
            if (nodes != null && nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    var nod = nodes[i];
                var isO=   Delete(nod);
                if (!isO)
                {
                    deleteMsg += nod.Text + "未删除成功，请先停止下载！\r\n";
                }
                	
                }
                if (deleteMsg.Length>0)
                    MessageBoxEx.Show(deleteMsg);
                bookDetails1.Clear();
            }
        }

        private void Pause(Node nod)
        {
            // A running download is cancelled through its worker. A queued book is moved to
            // UpdateStop, a status StartBook never picks, so it does not restart on its own. Other
            // statuses are left unchanged.
            var index = FindBookIndex(nod);

            switch (UiObserver.LocalBooks[index].CurrentStatus)
            {
                case CurrentStatusType.Downloading:
                    StopBook(UiObserver.LocalBooks[index]);
                    break;
                case CurrentStatusType.DownloadWait:
                    UiObserver.LocalBooks[index].CurrentStatus = CurrentStatusType.UpdateStop;
                    break;
            }
        }
        /// <summary>
        /// 暂停已选择
        /// </summary>
        private void PauseSelect()
        {
            var nodes = treeMyBook.SelectedNodes;
            if (nodes != null && nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    var nod = nodes[i];
                    Pause(nod);
                }
                
            }
            // The toolbar is switched to the stopped state whether or not any node was selected.
            btnStart.Enabled = true;
            btnPause.Enabled = false;

        }

      
        private void StartSelect()
        {
            var nodes = treeMyBook.SelectedNodes;
            if (nodes != null && nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    var nod = nodes[i];
                    Start(nod);
                }
                
            }
            btnStart.Enabled = false;
            btnPause.Enabled = true;
        }

        

        /// <summary>
        /// 开始下载
        /// </summary>
        private void Start(Node nod)
        {
      
            
            // IsDownloadNow is set before AppendDownloadBook, and AppendDownloadBook sets it back
            // to false if the book only gets queued as DownloadWait. Books already downloading are
            // skipped.
            var index = FindBookIndex(nod);
            if (!UiObserver.LocalBooks[index].IsDownloadNow)
            {
                UiObserver.LocalBooks[index].IsDownloadNow = true;
                switch (UiObserver.LocalBooks[index].CurrentStatus)
                {
                    case CurrentStatusType.UpdateWait:
                    case CurrentStatusType.DownloadError:
                        break;
                }
                AppendDownloadBook(index);
            }
        }

        /// <summary>
        /// 读小说
        /// </summary>
        private void ReadBook()
        {
            // Only the first selected book is used. Start runs before the read message, so opening
            // a book also starts or queues its download.
            var nodes = treeMyBook.SelectedNodes;
            if (nodes != null && nodes.Count > 0)
            {

                var index = FindBookIndex(nodes[0]);
                Start(nodes[0]);
                UiObserver.SendMessageReadBook(UiObserver.LocalBooks[index],this.ToString());
            }
        }


        /// <summary>
        /// 搜索小说
        /// </summary>
        private void Search()
        {
            var nodes = treeMyBook.SelectedNodes;
            if (nodes != null && nodes.Count > 0)
            {

                // Only the first selected book is sent for a new search.
                var index = FindBookIndex(nodes[0]);
                
                UiObserver.SendMessageSearchBook(UiObserver.LocalBooks[index], this.ToString());
            }
        }

        

        /// <summary>
        /// 菜单事件
        /// </summary>
        
        private void comandBar_Executed(object sender, EventArgs e)
        {
            // Every toolbar and context-menu item shares comandBar and is told apart by its
            // CommandParameter string. Single-book commands act on SelectedNode, and the
            // "...Select" commands act on every selected node. A parameter with no case does
            // nothing.
            var cmd = sender as ICommandSource;
            var node = treeMyBook.SelectedNode;
            switch (cmd.CommandParameter.ToString())
            {
                case "Search":
                   Search();
                                  
                    break;
                case "Delete":

                    var result = Delete(node);
                    if (!result)
                    {
                        MessageBoxEx.Show( "删除错误，请先停止下载");
                    }
                    else
                    {
                        bookDetails1.Clear();
                    }
                        
                    break;
                case "DeleteSelect":
                    DeleteSelect();
                    break;
                case "PauseSelect":
                    
                    PauseSelect();
                    break;
                case "Pause":
                    Pause(node);
                    btnStart.Enabled = true;
                    btnPause.Enabled = false;
                    break;
                case "StartSelect":
                    
                    StartSelect();
                    break;
                case "Start":

                    Start(node);
                    btnStart.Enabled = false;
                    btnPause.Enabled = true;
                    break;
                case "ReadBook":
                    ReadBook();
                    break;
                case "ExportTxt":
                    ExportTxt(node);
                    break;
                case "DownloadConfigure":
                    DownloadConfigure();
                    break;
                case "StartAll":
                    StartAll();
                    break;
                case "StopAll":
                    PauseAll();
                    break;
            }
            

        }


        /// <summary>
        /// Walks every node, including those hidden by a filter, and passes each to Start.
        /// </summary>
        private void StartAll()
        {
            for (int i = 0; i < treeMyBook.Nodes.Count; i++)
            {
                var nod = treeMyBook.Nodes[i];
                Start(nod);
            }
            btnStart.Enabled = false;
            btnPause.Enabled = true;
        }
        /// <summary>
        /// Applies the same rule as Pause to every node, hidden ones included: downloading books
        /// are cancelled and queued ones are moved to UpdateStop.
        /// </summary>
        private void PauseAll()
        {
            for (int i = 0; i < treeMyBook.Nodes.Count; i++)
            {
                var nod = treeMyBook.Nodes[i];
                
                var index = FindBookIndex(nod);

                switch (UiObserver.LocalBooks[index].CurrentStatus)
                {
                    case CurrentStatusType.Downloading:
                        StopBook(UiObserver.LocalBooks[index]);
                        break;
                    case CurrentStatusType.DownloadWait:
                        UiObserver.LocalBooks[index].CurrentStatus = CurrentStatusType.UpdateStop;
                        break;
                }

            }

            btnStart.Enabled = true;
            btnPause.Enabled = false;
        }

        private void ExportTxt(Node nod)
        {
            // With no node selected, the export request is skipped.
            if (nod == null)
                return;
            var index = FindBookIndex(nod);
            
            UiObserver.SendMessageExportBook(UiObserver.LocalBooks[index],this.ToString());

        }

        /// <summary>
        /// 下载设置
        /// </summary>
        private void DownloadConfigure()
        {
            // Only posts a ConfigureDownloadItem message; the settings UI itself is handled by
            // whoever receives it.
            UiObserver.SendMessageChanged(new UiMessage() { MessageType = UiMessageObjectType.ConfigureDownloadItem, SendObjectName = this.ToString() });
           
        }

       


        /// <summary>
        /// 过滤
        /// </summary>
       

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {

            // Matching is a case-sensitive substring test on node.Text, which is the markup string
            // built in AddBookToTree. An empty box makes every node visible again, which also
            // undoes any other filter.
            for (int i = 0; i < treeMyBook.Nodes.Count; i++)
            {
                if (txtSearch.Text.Length > 0)
                {
                    if (treeMyBook.Nodes[i].Text.Contains(txtSearch.Text))
                        treeMyBook.Nodes[i].Visible = true;
                    else
                        treeMyBook.Nodes[i].Visible = false;
                }
                else
                {
                    treeMyBook.Nodes[i].Visible = true;
                }
            }
        }



    }
}
