/*
 * Manages a writing workspace: a tree on the left lists each book with its chapters, and a tab
 * strip on the right holds one RichTextBox editor per open chapter. Books and chapters live in the
 * shared UiObserver.MyWriteBooks collection. Book nodes carry the bare BookId as their key, while
 * chapter nodes and tab Tags carry a "BookId-ChapterId" string, and every lookup between tree,
 * tabs and collection goes through these keys. The fields _index and _cIndex hold the current book
 * and chapter positions in the collection; tree clicks and tab changes set them, and LoadChapter,
 * AddNewDoc and CreateNewDoc read them. Toolbar and menu buttons route through cmdBar_Executed or
 * cmdContentMenu_Executed, which switch on each button's CommandParameter string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    public partial class WriteBook : UserControl
    {
        //记录当前打开的Book之Index,ChapterIndex,TxtReader对象。
        private int _index = -1;
        /// <summary>
        /// Position of the current chapter inside MyWriteBooks[_index].Chapters, not a ChapterId;
        /// it stays -1 until a chapter is chosen.
        /// </summary>
        private int _cIndex = -1;
        /// <summary>
        /// Editor of the tab most recently created or selected; AddNewDoc and
        /// tabMain_SelectedTabChanged keep it in step with the selected tab.
        /// </summary>
        private RichTextBox txtRead = null;
        public WriteBook()
        {
            // The designer wiring runs first, so the tree and tabs exist before LoadMyBookToTree
            // fills them and may open a chapter tab.
            InitializeComponent();
            treeMyBook.BackgroundStyle.BackColorSchemePart = eColorSchemePart.PanelBackground;
            treeMyBook.BackgroundStyle.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            LoadMyBookToTree();
        }

        #region 构建当前用户已经保存的书籍目录-通过很多Node对象来呈现

        /// <summary>
        /// 加载所有的书籍、书籍对应的章节到Tree上
        /// </summary>
        private void LoadMyBookToTree()
        {
            //先加载自己的书籍到列表
            UiObserver.MyWriteBooks = EntityConst.LoadBooksFromFile(UiObserver.ApplicationConfigureMyBooksFileName);
            // A missing or unreadable list yields null; an empty collection replaces it so later
            // code can read Count and Add safely, and the tree stays empty.
            if (UiObserver.MyWriteBooks == null)
            {
                UiObserver.MyWriteBooks = new BookCollection();
            }
            else
            {
                //本地的排序比较特殊，优先按照最后一次修改时间来排序，其次按照创建时间排序
                UiObserver.MyWriteBooks.SortByLastUpdateTime();
                //再加载进来。
                for (int i = 0; i < UiObserver.MyWriteBooks.Count; i++)
                {
                    // Books are visited in sorted order, so tree node i matches MyWriteBooks[i]
                    // right after loading.
                    Entity.Book entity = UiObserver.MyWriteBooks[i];
                    //树上一个树节点对应一本书，并且最后一次编辑的排在前面
                    treeMyBook.BeginUpdate();
                    Node node = new Node();
                    node.Text = entity.BookName;
                    node.ImageIndex = 0;
                    // Book nodes keep the integer BookId as DataKey; FindBookIndex parses it back
                    // through ToString and int.Parse.
                    node.DataKey = UiObserver.MyWriteBooks[i].BookId; //绑定用户的书籍Id
                    node.Editable = true;
                    // Only book nodes get this context menu here; chapter menus are popped up from
                    // treeMyBook_NodeClick instead.
                    node.ContextMenu = contextMenuBar1;
                    //书籍下面对应的所有章节加进去－此处的“节点”仅仅是章节的ChapterName等属性
                    //没有加载章节具体信息到Entity
                    entity.LoadChapters();//加载章节-书籍下属的章节
                    for (int j = 0; j < entity.Chapters.Count; j++)
                    {
                        Node nodeChild = new Node();
                        nodeChild.Text = entity.Chapters[j].ChapterName;
                        //将这一章的Chapter的ID与书的ID连在一起，以此为Key在列表中找对应节点
                        //否则如果仅仅用章节ID，那么不同的书可能会碰到看起来“节点”对应的章节是同名的
                        nodeChild.DataKey = entity.BookId.ToString() + "-" + entity.Chapters[j].ChapterId.ToString();
                        nodeChild.ImageIndex = 1;
                        node.Nodes.Add(nodeChild);
                    }
                    //将这本书作为树节点显示出来
                    treeMyBook.Nodes.Add(node);
                    treeMyBook.EndUpdate();
                }
                //选中第一本书的第一章
                if (UiObserver.MyWriteBooks.Count > 0 && UiObserver.MyWriteBooks[0].Chapters.Count > 0)
                {
                    // After sorting, position 0 is the most recently updated book, so its first
                    // chapter is opened as a tab on start.
                    _index = 0;
                    _cIndex = 0;
                    //保证string _index和_cIndex所指向的fileName,path,的文本被加载
                    LoadChapter();
                    // The node is selected only after LoadChapter has built the tab, so the tree
                    // and the editor show the same chapter.
                    treeMyBook.SelectNode(treeMyBook.Nodes[0].Nodes[0], eTreeAction.Code);
                }
            }
        }

        #region 快速查询【Book】
        /// <summary>
        /// 快速查询【Book】的Index
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int FindBookIndex(Node node)
        {
            // Returns -1 when no book has that id; callers use the result directly as an index, so
            // the node must be a book node whose book is still in the collection.
            int bookId = int.Parse(node.DataKey.ToString());
            var index = UiObserver.MyWriteBooks.FindIndex(b => b.BookId == bookId);
            return index;
        }
        /// <summary>
        /// 快速查询【Book】下属的Chapter
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int FindChapterIndex(Node node)
        {
            // Searches only within book _index, so _index must already point to the node's parent
            // book.
            int ChapterId = int.Parse(node.DataKey.ToString().Split('-')[1]);
            var index = UiObserver.MyWriteBooks[_index].Chapters.FindIndex(b => b.ChapterId == ChapterId);
            return index;
        }
        private int FindChapterIndex(int chapterId)
        {
            var index = UiObserver.MyWriteBooks[_index].Chapters.FindIndex(b => b.ChapterId == chapterId);
            return index;
        }
        /// <summary>
        /// Takes the book position explicitly, so callers that hold a tab Tag can resolve a chapter
        /// without touching _index.
        /// </summary>
        private int FindChapterIndex(int bookIndex, int chapterId)
        {
            var index = UiObserver.MyWriteBooks[bookIndex].Chapters.FindIndex(b => b.ChapterId == chapterId);
            return index;
        }
        private int FindBookIndex(int bookId)
        {
            var index = UiObserver.MyWriteBooks.FindIndex(b => b.BookId == bookId);
            return index;
        }
        #endregion
        /// <summary>
        /// New id is the largest existing BookId plus one: ids 2, 5 and 3 give 6, and an empty list
        /// gives 1. The book list file is written before the book's own data is saved.
        /// </summary>
        public void CreateNewBook(string bookName, string localPath)
        {
            var book = new Entity.Book();
            //根据最大的ID加1生成新的ID（列表按修改时间排序，最后一本不一定最大），当然还可以搞一个数据库的自增ID作为UID，但这样在AdvTree上不方便绑定key
            int newId = 1;
            if (UiObserver.MyWriteBooks.Count > 0)
                newId = UiObserver.MyWriteBooks.MaxBookId() + 1;
            book.BookId = newId;
            book.BookName = bookName;
            //获取这本书本地硬盘路径和名字,生成本地路径对应的目录和书籍文件
            book.LocalHostPath = localPath + @"\" + book.BookName + @"\";
            book.LastUpdateDate = DateTime.Now;
            //更新内存-把新建的书加入到列表上
            UiObserver.MyWriteBooks.Add(book);
            //更新磁盘文件-更新保存着本机所有的书籍文件列表
            UiObserver.MyWriteBooks.Save(UiObserver.ApplicationConfigureMyBooksFileName);

            //_index指向新建的书，它加在了本列表最后一本
            _index = UiObserver.MyWriteBooks.Count - 1;
            //保存书籍最核心的部分：BOOK对象自身
            book.Save();
            //将Book添加到树
            Node node = new Node();
            node.Text = book.BookName;
            // The integer key matches what CreateNewDoc passes to FindNodeByDataKey, so new
            // chapters can find this node.
            node.DataKey = book.BookId;
            node.ImageIndex = 0;
            treeMyBook.Nodes.Add(node);
            //选中这个节点
            treeMyBook.SelectNode(node, eTreeAction.Code);
        }
        /// <summary>
        /// 加载一个章节并创建Tab，该函数处理点击Tree节点后的一系列响应
        /// </summary>
        private void LoadChapter()
        {
            //从UiObserver对象中的BookList取出Book项，然后从Book项中挖出对应的章节内容，并且加载到新建的TAB上
            //判断内存里是否读入该Doc，不然继续追加新的TAB
            var tabIndex = -1;
            // Tabs are matched by comparing each Tag with "BookId-ChapterId" for the current book
            // and chapter; a match selects that tab, otherwise AddNewDoc builds a new one.
            var entity = UiObserver.MyWriteBooks[_index].Chapters[_cIndex];
            for (int i = 0; i < tabMain.Tabs.Count; i++)
            {
                if (tabMain.Tabs[i].Tag.ToString() == UiObserver.MyWriteBooks[_index].BookId + "-" + entity.ChapterId)
                {
                    tabIndex = i;
                    break;
                }
            }
            if (tabIndex >= 0)
            {
                // An open tab is reused as is, so text already in that editor is kept and nothing
                // is reloaded from disk.
                var oldItem = (SuperTabItem)tabMain.Tabs[tabIndex];
                var code = (RichTextBox)oldItem.AttachedControl.Controls[0];
                //当打开内存里已经存在的文件，直接使用到Tab页上
                tabMain.SelectedTabIndex = tabIndex;
            }
            else
            {
                AddNewDoc();
            }
        }

        /// <summary>
        /// Builds the editor for MyWriteBooks[_index].Chapters[_cIndex]; both fields must be set
        /// before the call.
        /// </summary>
        private void AddNewDoc()
        {
            //使用[_index]作为索引去取出BOOK下的Chapter，但是这本书有很多章节，章节就使用[_cIndex]来取出，将这本书具体那个章节对应与NodeDockKey映射起来
            var entity = UiObserver.MyWriteBooks[_index].Chapters[_cIndex];
            RichTextBox txtHighlighter = new RichTextBox();
            txtHighlighter.AutoSize = false;
            txtHighlighter.Multiline = true;
            txtHighlighter.BorderStyle = BorderStyle.None;
            txtHighlighter.Dock = DockStyle.Fill;
            txtHighlighter.AcceptsTab = true;
            //加载磁盘对应章节的内容
            string readText = entity.LoadChapterContent();
            //RichText关联上Text
            txtHighlighter.Text = readText;
            // Bold is taken from the configuration flag and applied over the configured reading
            // font.
            Font font = null;
            //设置字体
            if (UiObserver.Configure.Bold)
            {
                font = new Font(UiObserver.Configure.ReadFont, FontStyle.Bold);
            }
            else
            {
                font = new Font(UiObserver.Configure.ReadFont, FontStyle.Regular);
            }
            txtHighlighter.Font = font;
            RichTextBoxUtils.SetRichTextBoxBackColor(txtHighlighter);
            RichTextBoxUtils.SetRichTextBoxLineSpace(txtHighlighter, UiObserver.Configure.LineSpace);
            // Loading text counts as a change, so Modified is cleared here; otherwise SaveChapter
            // would write back unedited chapters.
            txtHighlighter.Modified = false;
            //绑定自定义事件，代码改变就在前面加入一个星花
            txtHighlighter.TextChanged += new EventHandler(txtRead_TextChanged);
            //设置Tab名字
            var Name = UiObserver.MyWriteBooks[_index].BookName + "【" + entity.ChapterName + "】";
            //弄出一个Tab来，链接上文字
            SuperTabItem item = tabMain.CreateTab(Name);
            item.AttachedControl.Controls.Add(txtHighlighter);
            //Left.Tag-Tab.Tag-****代表哪个Book之哪个Chapter！！！
            item.Tag = UiObserver.MyWriteBooks[_index].BookId + "-" + entity.ChapterId;
            item.CloseButtonVisible = true;
            tabMain.Tabs.Add(item);
            //激活当前Tab
            tabMain.SelectedTab = item;
            //以此保证正确的txtReader就是当前正在操作的txtReader
            txtRead = txtHighlighter;
            //当前书籍的名字
            tabItemBookList.Text = UiObserver.MyWriteBooks[_index].BookName;
            txtRead.Focus();
        }

        /// <summary>
        /// Marks the selected tab rather than the sender's tab, relying on typing happening only in
        /// the editor of the selected tab. "Novel【Ch1】" becomes "*Novel【Ch1】", and later changes
        /// see the '*' and leave the title alone.
        /// </summary>
        private void txtRead_TextChanged(object sender, EventArgs e)
        {
            var title = tabMain.SelectedTab.Text;
            if (title.Substring(0, 1) != "*")
                tabMain.SelectedTab.Text = "*" + tabMain.SelectedTab.Text;
        }

        /// <summary>
        /// Saves the chapter text on every close, whether or not it was edited; the Tag "3-7"
        /// resolves to book id 3 and chapter id 7 through the collection, independent of _index.
        /// </summary>
        private void tabMain_TabItemClose(object sender, SuperTabStripTabItemCloseEventArgs e)
        {
            //先得到改变的Book的Index,再从Book中取得change的章节
            //Left.Tag-Tab.Tag-****代表哪个Book之哪个Chapter！！！
            var tag = e.Tab.Tag.ToString();
            int index = FindBookIndex(int.Parse(tag.Split('-')[0]));
            int cIndex = FindChapterIndex(index, int.Parse(tag.Split('-')[1]));
            var SuperTabItem = (SuperTabItem)e.Tab;
            var code = (RichTextBox)SuperTabItem.AttachedControl.Controls[0];
            UiObserver.MyWriteBooks[index].Chapters[cIndex].Save(code.Text);
            // Stores the chapter's list position, then rewrites the whole book list so it
            // persists.
            UiObserver.MyWriteBooks[index].LastReadChapterId = cIndex;
            UiObserver.MyWriteBooks.Save(UiObserver.ApplicationConfigureMyBooksFileName);
        }

        /// <summary>
        /// The new ChapterId is the last chapter's id plus one, relying on the list being in id
        /// order: ids 1, 2 and 5 give 6, and no chapters gives 1.
        /// </summary>
        private void CreateNewDoc(string chapterName)
        {
            if (_index < 0)
            {
                MessageBox.Show("请先创建或者选择一本书籍、类别");
                return;
            }
            RichTextBox txtHighlighter = new RichTextBox();
            txtHighlighter.AutoSize = false;
            txtHighlighter.Multiline = true;
            txtHighlighter.BorderStyle = BorderStyle.None;
            txtHighlighter.Dock = DockStyle.Fill;
            txtHighlighter.Focus();

            var newId = 1;
            //获取本Book下的最后一个Chapter的ID【以为是List，并且是按照ID排序的】
            var LastIndex = UiObserver.MyWriteBooks[_index].Chapters.Count - 1;
            if (UiObserver.MyWriteBooks[_index].Chapters.Count > 0)
                newId = UiObserver.MyWriteBooks[_index].Chapters[LastIndex].ChapterId + 1;
            //创建新的Chapter并将其加入Book下属的Chapters列表
            var c = new Chapter();
            c.ChapterId = newId;
            c.ChapterName = chapterName;
            // Chapters share their book's folder, so the chapter file lands in the book's
            // directory.
            c.LocalHostPath = UiObserver.MyWriteBooks[_index].LocalHostPath;

            UiObserver.MyWriteBooks[_index].Chapters.Add(c);
            //保存章节索引：章节名字和检索路径
            UiObserver.MyWriteBooks[_index].SaveChapters();
            //这样操作后，新建的章节真正在章节列表中导了出来。然后创建对应的NODE树形节点
            _cIndex = UiObserver.MyWriteBooks[_index].Chapters.Count - 1;
            // Finds the book node by its integer BookId key, the form used by both
            // LoadMyBookToTree and CreateNewBook.
            var node = treeMyBook.FindNodeByDataKey(UiObserver.MyWriteBooks[_index].BookId);
            Node node2 = new Node();
            node2.Text = c.ChapterName;
            //node2的DataKey的连接标志是以BookID-ChapterID为Key，但是c.ID是没有前辍的，
            node2.DataKey = UiObserver.MyWriteBooks[_index].BookId.ToString() + "-" + c.ChapterId;
            node2.ImageIndex = 1;
            node.Nodes.Add(node2);
            // Selects the parent book node; AddNewDoc then opens and activates the new chapter's
            // tab.
            treeMyBook.SelectNode(node, eTreeAction.Code);
            AddNewDoc();
        }

        /// <summary>
        /// Builds a default name from the next id, for example "新建文档5" when the last chapter id is
        /// 4, then delegates to the named overload.
        /// </summary>
        private void CreateNewDoc()
        {
            if (_index >= 0)
            {
                var newId = 1;
                //获取本Book下的最后一个Chapter的ID【以为是List，并且是按照ID排序的】
                var LastIndex = UiObserver.MyWriteBooks[_index].Chapters.Count - 1;
                if (UiObserver.MyWriteBooks[_index].Chapters.Count > 0)
                    newId = UiObserver.MyWriteBooks[_index].Chapters[LastIndex].ChapterId + 1;
                CreateNewDoc("新建文档" + newId);
            }
            else
            {
                MessageBoxEx.Show("请先建立一本书或者一个分类!");
            }
        }
        #endregion

        #region 找到当前树节点对应的Index和CharpterIndex
        /// <summary>
        /// 找到当前树节点对应的Index和CharpterIndex
        /// </summary>
        private void GetIndex()
        {
            // Recomputes the current book from the tree selection without opening any tab; with no
            // selection _index goes back to -1 and the label resets. _cIndex changes only when a
            // chapter node is selected.
            var nd = treeMyBook.SelectedNode;
            if (nd != null)
            {
                //判断具体是书还是章节
                if (nd.Parent == null)
                {
                    _index = FindBookIndex(nd);
                    tabItemBookList.Text = UiObserver.MyWriteBooks[_index].BookName;
                }
                else
                {
                    _index = FindBookIndex(nd.Parent);
                    tabItemBookList.Text = UiObserver.MyWriteBooks[_index].BookName;
                    _cIndex = FindChapterIndex(nd);
                }
            }
            else
            {
                _index = -1;
                tabItemBookList.Text = "无书籍·分类";
            }
        }
        #endregion

        private void cmdBar_Executed(object sender, EventArgs e)
        {
            // The sender is the clicked button item; its CommandParameter string picks the action,
            // and strings not listed are ignored.
            var item = sender as ICommandSource;
            switch (item.CommandParameter.ToString())
            {
                case "NewDoc":
                    CreateNewDoc();
                    break;
                case "NewBook":
                    // Shown modally with this control passed in, so the dialog can call back into
                    // CreateNewBook.
                    FrmNewBook frmAddNew = new FrmNewBook(this);
                    frmAddNew.ShowDialog();
                    break;
                case "SaveAll":
                    SaveAll();
                    break;
                case "OpenFile":
                    OpenFile();
                    break;
            }
        }

        /// <summary>
        /// Each picked file becomes a chapter named after the file, lowercased and without ".txt":
        /// "Chapter1.TXT" gives "chapter1". Files whose name matches an existing chapter in the
        /// current book are skipped.
        /// </summary>
        private void OpenFile()
        {
            if (_index < 0)
            {
                MessageBox.Show("必须先选择或者新建一个类别、书籍！");
            }
            else
            {
                if (openText.ShowDialog() != DialogResult.OK) return;
                
                // SafeFileNames holds the bare names and FileNames the full paths of the same
                // files in the same order, so index i pairs them.
                for (int i = 0; i < openText.SafeFileNames.Count(); i++)
                {
                    var name = openText.SafeFileNames[i];
                    var tp = openText.FileNames[i];
                    var chapterName = name.ToLower().Replace(".txt", "");
                    int index = UiObserver.MyWriteBooks[_index].Chapters.FindIndex(b => b.ChapterName == chapterName);
                    if (index < 0)
                    {
                        // The file is copied into the book folder first, overwriting any file of
                        // the same name, so the AddNewDoc call inside CreateNewDoc can load the
                        // content from disk.
                        File.Copy(tp, UiObserver.MyWriteBooks[_index].LocalHostPath + name, true);
                        CreateNewDoc(name.ToLower().Replace(".txt", ""));
                    }
                }
            }
        }

        private void cmdContentMenu_Executed(object sender, EventArgs e)
        {
            // Serves both the toolbar and the book and chapter context menus; "RenameBook" is used
            // by both menus and simply starts editing whichever node is selected.
            var item = sender as ICommandSource;
            switch (item.CommandParameter.ToString())
            {
                case "RenameBook":
                    // Only starts in-place editing; the new name is checked and stored in
                    // treeMyBook_AfterCellEditComplete.
                    treeMyBook.SelectedNode.BeginEdit();
                    break;
                case "DeleteBook":
                    DeleteBook();
                    break;
                case "CloseBook":
                    CloseBook();
                    break;
                case "CloseExceptMe":
                    CloseExceptMe();
                    break;
                case "OpenPath":
                    OpenPath();
                    break;
                case "DeleteChapter":
                    DeleteChapter();
                    break;
                case "CloseChapter":
                    // Closing goes through tabMain_TabItemClose, which saves the chapter.
                    tabMain.SelectedTab.Close();
                    break;
                case "SaveChapter":
                    SaveChapter();
                    break;
            }
        }

        /// <summary>
        /// Does nothing without a selected tab; otherwise saves that tab and then rewrites the book
        /// list.
        /// </summary>
        private void SaveChapter()
        {
            var item = tabMain.SelectedTab;
            if (item == null)
                return;
            SaveChapter(item);
            UiObserver.MyWriteBooks.Save(UiObserver.ApplicationConfigureMyBooksFileName);
        }
        /// <summary>
        /// Writes the chapter only when the editor reports changes, but always removes the '*'
        /// prefix and clears Modified, so "*Novel【Ch1】" becomes "Novel【Ch1】".
        /// </summary>
        private void SaveChapter(SuperTabItem item)
        {
            var tag = (item.Tag).ToString();
            int index = FindBookIndex(int.Parse(tag.Split('-')[0]));
            int cIndex = FindChapterIndex(index, int.Parse(tag.Split('-')[1]));
            var code = (RichTextBox)item.AttachedControl.Controls[0];
            if (code.Modified)
            {
                UiObserver.MyWriteBooks[index].Chapters[cIndex].Save(code.Text);

                UiObserver.MyWriteBooks[index].LastReadChapterId = cIndex;
            }
            var txt = item.Text;
            //保存之后去掉标题前的星花
            if (txt.Substring(0, 1) == "*")
                item.Text = txt.Substring(1, txt.Length-1);
            //保存了之后要设置编辑器为未改变
            code.Modified = false;
        }
        /// <summary>
        /// Saves each open tab through the per-tab path, then writes the book list once at the end
        /// rather than once per tab.
        /// </summary>
        private void SaveAll()
        {
            //搞个循环把Tabs中撂着的都存起来
            for (int i = 0; i < tabMain.Tabs.Count; i++)
            {
                var item = (SuperTabItem)tabMain.Tabs[i];
                SaveChapter(item);
            }
            UiObserver.MyWriteBooks.Save(UiObserver.ApplicationConfigureMyBooksFileName);
        }
        /// <summary>
        /// Collects the other tabs first because each Close removes an item from Tabs while it is
        /// being enumerated; each close also saves through tabMain_TabItemClose.
        /// </summary>
        private void CloseExceptMe()
        {
            List<SuperTabItem> closeList = new List<SuperTabItem>();
            foreach (SuperTabItem item in tabMain.Tabs)
            {
                if (item != tabMain.SelectedTab)
                {
                    closeList.Add(item);
                }
            }
            for (int i = 0; i < closeList.Count; i++)
                closeList[i].Close();
        }
        /// <summary>
        /// 一管全部关闭-好像其他编辑器都有这个功能-比如notepad++
        /// </summary>
        private void CloseBook()
        {
            // Expects a book node to be selected, since FindBookIndex needs its integer key; tabs
            // are matched on the BookId before the '-' in their Tag.
            var item = treeMyBook.SelectedNode;
            if (item != null)
            {
                int bookIndex = FindBookIndex(item);
                List<SuperTabItem> needClose = new List<SuperTabItem>();
                foreach (SuperTabItem a in tabMain.Tabs)
                {
                    int b = int.Parse(a.Tag.ToString().Split('-')[0]);
                    if (b == UiObserver.MyWriteBooks[bookIndex].BookId)
                    {
                        needClose.Add(a);
                    }
                }
                //close动作存在联动效应，所以先收集再关闭
                for (int i = 0; i < needClose.Count; i++)
                    needClose[i].Close();
            }
        }
        /// <summary>
        /// Tabs are closed while the book is still in the collection, because their close handler
        /// looks the book up by id to save; only then are the folder, list entry and node removed.
        /// </summary>
        private void DeleteBook()
        {
            var result = MessageBox.Show("是否确定删除？该操作将会删除所有相关文件！", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                var item = treeMyBook.SelectedNode;
                if (item != null)
                {
                    CloseBook();

                    int bookIndex = FindBookIndex(item);
                    // Deletes the whole book folder recursively, including every chapter file in
                    // it.
                    Directory.Delete(UiObserver.MyWriteBooks[bookIndex].LocalHostPath, true);
                    UiObserver.MyWriteBooks.RemoveAt(bookIndex);
                    UiObserver.MyWriteBooks.Save(UiObserver.ApplicationConfigureMyBooksFileName);
                    treeMyBook.Nodes.Remove(item);
                    // Removing the node changes the selection, so the current book is recomputed
                    // and may become -1.
                    GetIndex();
                }
            }
        }

        /// <summary>
        /// Works on the selected tab, not the tree selection: the entity's Delete runs first, then
        /// the chapter leaves the list and the chapter index is saved.
        /// </summary>
        private void DeleteChapter()
        {
            var result = MessageBox.Show("是否确定删除？", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                var tabItem = tabMain.SelectedTab;
                if (tabItem != null)
                {
                    var tag = (tabItem.Tag).ToString();
                    int index = FindBookIndex(int.Parse(tag.Split('-')[0]));
                    int cIndex = FindChapterIndex(index, int.Parse(tag.Split('-')[1]));
                    UiObserver.MyWriteBooks[index].Chapters[cIndex].Delete();
                    UiObserver.MyWriteBooks[index].Chapters.RemoveAt(cIndex);
                    UiObserver.MyWriteBooks[index].SaveChapters();

                    // The tab Tag equals the chapter node's string key, so the matching tree node
                    // is found directly.
                    var treeNode = treeMyBook.FindNodeByDataKey(tag);
                    //如果当前选定节点是有父节点的，就要同时   把该节点从父节点的树枝上移除
                    if (treeNode != null && treeNode.Parent != null)
                        treeMyBook.Nodes[treeNode.Parent.Index].Nodes.Remove(treeNode);
                    //如果当前选定的Tab也在打开的话，他本身也要从Tabs中移除
                    tabMain.Tabs.Remove(tabItem);
                }
            }
        }
        private void OpenPath()
        {
            // Works from either node type by climbing from a chapter node to its book, whose
            // folder is shown.
            var item = treeMyBook.SelectedNode;
            if (item.Parent != null)
                item = item.Parent;
            int index = FindBookIndex(item);
            var Path = UiObserver.MyWriteBooks[index].LocalHostPath;

            Process p = new Process();
            p.StartInfo.FileName = "explorer";
            // Explorer's "/select," switch opens the parent window with this path highlighted. The
            // path goes with the system's separator: Mono reads a backslash in arguments as an escape.
            p.StartInfo.Arguments = "/select," + Path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            p.Start();
        }

        /// <summary>
        /// A right click on the tab strip pops up the same chapter menu used for chapter nodes.
        /// </summary>
        private void tabMain_TabStripMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                EditChapterContextMenu();
        }
        /// <summary>
        /// 处理点击树节点事件
        /// </summary>
        private void treeMyBook_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            // A book click only changes the current book and label; a chapter click also sets
            // _cIndex and opens or selects its tab.
            if (e.Node.Parent == null)
            {
                _index = FindBookIndex(e.Node);
                tabItemBookList.Text = UiObserver.MyWriteBooks[_index].BookName;
            }
            else
            {
                _index = FindBookIndex(e.Node.Parent);
                tabItemBookList.Text = UiObserver.MyWriteBooks[_index].BookName;
                _cIndex = FindChapterIndex(e.Node);
                LoadChapter();
            }
            // The context menu is chosen after the indices are updated, so menu actions act on the
            // clicked node.
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node.Parent == null) EditBookContextMenu(); else EditChapterContextMenu();
            }
        }
        public void EditBookContextMenu()
        {
            btnBookEdit.Displayed = false;
            // Pops the submenu up at the current cursor position in screen coordinates.
            btnBookEdit.PopupMenu(Control.MousePosition);
        }

        public void EditChapterContextMenu()
        {
            btnChapterMenu.Displayed = false;
            btnChapterMenu.PopupMenu(Control.MousePosition);
        }
        /// <summary>
        /// Uses the selected node and _index, both set by the preceding click. A name equal to the
        /// old one changes nothing; a new name is accepted only with 1 to 99 characters, and
        /// otherwise the node text is put back.
        /// </summary>
        private void treeMyBook_AfterCellEditComplete(object sender, CellEditEventArgs e)
        {
            //名字相同或者修改后为空就不能进行修改，要么是自己将某节点在同条件下改名，要么是重名，如果内核类比失败，修改也视为失败
            var treeNode = treeMyBook.SelectedNode;
            //父节点为空，说明是书名，否则是章节名
            if (treeNode.Parent == null)
            {
                if (e.NewText != UiObserver.MyWriteBooks[_index].BookName)
                {
                    if (e.NewText.Length > 0 && e.NewText.Length < 100)
                    {
                        UiObserver.MyWriteBooks[_index].BookName = e.NewText;
                        // The book object and the book list are both saved, so the new name
                        // survives a restart.
                        UiObserver.MyWriteBooks[_index].Save();
                        UiObserver.MyWriteBooks.Save(UiObserver.ApplicationConfigureMyBooksFileName);
                    }
                    else
                    {
                        treeNode.Text = UiObserver.MyWriteBooks[_index].BookName;
                    }
                }
            }
            //编辑单元格那里要确定改的是章节的名字
            else
            {
                var cIndex = FindChapterIndex(treeNode);
                var oldName = UiObserver.MyWriteBooks[_index].Chapters[cIndex].ChapterName;
                if (e.NewText != oldName)
                {
                    if (e.NewText.Length > 0 && e.NewText.Length < 100)
                    {
                        // The chapter entity's ReName runs before ChapterName is replaced, so it
                        // still sees the old name when it runs.
                        UiObserver.MyWriteBooks[_index].Chapters[cIndex].ReName(e.NewText);
                        UiObserver.MyWriteBooks[_index].Chapters[cIndex].ChapterName = e.NewText;
                        //要更新chapters.xml文件，这样退出该软件后打开就不变了
                        UiObserver.MyWriteBooks[_index].SaveChapters();
                        //如果此时正在编辑本章节对应的Tab，就更新他的名字
                        tabMain.SelectedTab.Text = UiObserver.MyWriteBooks[_index].BookName + "【" + e.NewText + "】";
                    }
                    else
                    {
                        treeNode.Text = oldName;
                    }
                }
            }
        }
        /// <summary>
        /// 当选择另一个Tab时，选择这个Tab对应的txtReader，并且整颗书的树选中对应的章节，从而保证互相同步
        /// </summary>
        private void tabMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Acts only on tabs holding exactly one attached control, the editor; a null new tab,
            // as after closing the last one, leaves all state unchanged.
            SuperTabItem item = (SuperTabItem)e.NewValue;
            if (item != null && item.AttachedControl != null && item.AttachedControl.Controls != null && item.AttachedControl.Controls.Count == 1)
            {
                var txt = (RichTextBox)item.AttachedControl.Controls[0];
                //Tab的Tag内容是bookId-ChapterId的组合，可以根据该值到tr树中找到对应的树节点
                treeMyBook.SelectNode(treeMyBook.FindNodeByDataKey(item.Tag.ToString()), eTreeAction.Code);
                if (treeMyBook.SelectedNode.Parent == null)
                    _index = FindBookIndex(treeMyBook.SelectedNode);
                else
                    _index = FindBookIndex(treeMyBook.SelectedNode.Parent);
                // The selected node is always a chapter node here because tab Tags name chapters;
                // _index was set just above, as FindChapterIndex requires.
                _cIndex = FindChapterIndex(treeMyBook.SelectedNode);
                tabItemBookList.Text = UiObserver.MyWriteBooks[_index].BookName;
                // The newly selected editor becomes the current reader and takes focus.
                txtRead = txt;
                txtRead.Focus();
            }
        }
    }
}
