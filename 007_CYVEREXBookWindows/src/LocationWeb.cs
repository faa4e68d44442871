/*
 * Loads the books stored under the work folder and fills DevComponents AdvTree controls with
 * books, search results, progress bars and chapters. Search-result columns are named "<tree
 * name>_<property name>", and AddSearchNode turns each name back into a book property by
 * reflection. The columns must therefore be bound before nodes are added. Each command button
 * carries its book in Tag and a CommandType number in Description, and Button_Click turns them
 * back into a ButtonClick event. Progress bar cells are found by the name BookId plus _proBarName,
 * and chapter nodes are keyed by ChapterId, so adding a chapter a second time only updates its
 * icon.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;

namespace CYVEREX.Book.Windows
{
    //定位小说本地位置
    public class LocationWeb : BaseWeb
    {
        /// <summary>
        /// 显示在Tree列的属性
        /// </summary>
        private System.Collections.Generic.List<CYVEREX.Book.Entity.BookAttribute> SearchColumns;

        //当前小说
        public CYVEREX.Book.Entity.Book CurrentBook;

        /// <summary>
        /// Building an instance reads the disk at once; Directory.GetDirectories throws if
        /// WorkDirectory does not exist.
        /// </summary>
        public LocationWeb()
        {
            CurrentBook = new Entity.Book();
            LoadBooks();
        }
        //载入已存在的小说
        public void LoadBooks()
        {
            // Only the second folder level is searched, as in
            // WorkDirectory\dir\configDir\book.bok; a book.bok directly inside a first-level
            // folder is not found.
            string[] Dirs = Directory.GetDirectories(WorkDirectory);
            foreach (string dir in Dirs)
            {
                string[] configDirs = Directory.GetDirectories(dir);
                foreach (string configDir in configDirs)
                {
                    string bookFileName = configDir + "\\book.bok";
                    if (File.Exists(bookFileName))
                    {
                        CYVEREX.Book.Entity.Book book = EntityConst.LoadBookFromFile(bookFileName);
                        Books.Add(book);
                    }
                }
            }
        }
        //所有查找的小说页面
        public CYVEREX.Book.Entity.BookCollection SearchBooks = new BookCollection();
        //当前章节
        public CYVEREX.Book.Entity.Chapter CurrentChpater = null;

        #region 给搜索获取的小说分配列头

        //绑定小说的树列头
        public static void BindBookTreeColumn(DevComponents.AdvTree.AdvTree tree, bool isAddCommand)
        {
            // Only attributes marked Visable get a column, each fixed at 120 pixels with autosize
            // off.
            var columns = CYVEREX.Book.Entity.BookAttribute.GetColumnHeader();
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].Visable == true)
                {
                    DevComponents.AdvTree.ColumnHeader dcolumn = new ColumnHeader(columns[i].Caption);
                    dcolumn.Visible = columns[i].Visable;
                    // For example, a tree named tvSearch and the property BookName give
                    // tvSearch_BookName; AddSearchNode splits this at '_' and takes the second
                    // piece, BookName.
                    dcolumn.ColumnName = tree.Name + "_" + columns[i].PropertyName;
                    dcolumn.Width.Absolute = 120;
                    dcolumn.Width.Relative = 0;
                    dcolumn.Width.AutoSize = false;
                    tree.Columns.Add(dcolumn);
                }
            }
            // The command column goes last, matching the loop in AddSearchNode that stops
            // before it.
            if (isAddCommand)
            {
                DevComponents.AdvTree.ColumnHeader column5 = new ColumnHeader("操作项");
                column5.Visible = true;
                column5.ColumnName = tree.Name + "_command";
                column5.Width.Absolute = 120;
                column5.Width.Relative = 0;
                column5.Width.AutoSize = false;
                tree.Columns.Add(column5);
            }
        }
        //绑定属性的头及操作项
        public static void BindBookTreeColumn(DevComponents.AdvTree.AdvTree tree)
        {
            // Binds with the command column included, the same default that the two-argument
            // AddSearchNode uses.
            BindBookTreeColumn(tree, true);
        }


        //定义一个事件确认添加小说
        //委托
        public delegate void CommendEvent(CYVEREX.Book.Entity.Book book, CommandType commandType);
        //事件
        public event CommendEvent ButtonClick;



        /// <summary>
        /// Runs only when ButtonClick has subscribers; the book comes from the button's Tag, and
        /// the command comes from parsing the number that AddSearchNode stored in Description.
        /// </summary>
        void Button_Click(object sender, EventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonItem item = (ButtonItem)sender;
                CYVEREX.Book.Entity.Book book = (CYVEREX.Book.Entity.Book)item.Tag;
                int value = int.Parse(item.Description);
                ButtonClick(book, (CommandType)value);
            }
        }

        //添加一个小说搜索结果
        public void AddSearchNode(DevComponents.AdvTree.AdvTree tree, CYVEREX.Book.Entity.Book book, bool isAddCommand)
        {
            // BeginUpdate and EndUpdate bracket the whole node build, so the tree repaints once.
            tree.BeginUpdate();
            //小说主节点
            Node theNode = new Node();
            theNode.Text = book.BookName;
            // Starts at 1 because column 0 holds the node text and stops before the command
            // column, when the tree was bound with one.
            int endColumn = tree.Columns.Count;
            if (endColumn > 0 && tree.Columns[endColumn - 1].ColumnName == tree.Name + "_command")
                endColumn--;
            for (int i = 1; i < endColumn; i++)
            {
                // If the name piece is not a public property of the book's type, GetProperty
                // returns null and the GetValue call below throws.
                string propertyName = tree.Columns[i].ColumnName.Split('_')[1];
                PropertyInfo pinfo = book.GetType().GetProperty(propertyName);
                object cel1Value = pinfo.GetValue(book, null);
                // A null property value becomes an empty cell, so every data column still gets one
                // cell and the columns stay aligned.
                string strCellValue = cel1Value == null ? "" : cel1Value.ToString();
                theNode.Cells.Add(new Cell(strCellValue));
            }
            // Both buttons sit in one ItemContainer hosted by a single cell laid out horizontally,
            // so they share the last column.
            if (isAddCommand)
            {
                Cell cell = new Cell();
                //定义小说操作项
                ItemContainer container = new ItemContainer();
                ButtonItem button = new ButtonItem();
                button.Text = "阅读";
                button.Click += new EventHandler(Button_Click);
                button.Tag = book;
                // For example, if ReadBook were 0, Description would hold "0", and Button_Click
                // parses it back into the enum.
                button.Description = ((int)(CommandType.ReadBook)).ToString();
                container.SubItems.Add(button);
                button = new ButtonItem();
                button.Text = "加入书架";
                button.Click += new EventHandler(Button_Click);
                button.Tag = book;
                button.Description = ((int)(CommandType.AppendBook)).ToString();
                container.SubItems.Add(button);
                cell.Layout = DevComponents.AdvTree.eCellPartLayout.Horizontal;
                cell.HostedItem = container;
                theNode.Cells.Add(cell);
            }
            // The node's Tag holds the book; AddProcessBarCell, RemoveProcessBarCell and FindCell
            // cast it back to read BookId.
            theNode.Tag = book;
            //添加结束
            tree.Nodes.Add(theNode);
            tree.EndUpdate();
        }
        //添加一个小说搜索结果
        public void AddSearchNode(DevComponents.AdvTree.AdvTree tree, CYVEREX.Book.Entity.Book book)
        {
            AddSearchNode(tree, book,true);
        }

        //====================================
        //节点样式
        DevComponents.DotNetBar.ElementStyle _nodeStyle;
        public DevComponents.DotNetBar.ElementStyle NodeStyle
        {
            get
            {
                // The style is created on first use and then shared by every caller that reads
                // NodeStyle.
                if (_nodeStyle == null)
                {
                    _nodeStyle = new ElementStyle();
                    _nodeStyle.TextColor = System.Drawing.Color.Black;
                    _nodeStyle.Name = "NodeBookStyle";
                    _nodeStyle.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
                    _nodeStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
                    _nodeStyle.BorderColor = System.Drawing.Color.SlateBlue;
                    _nodeStyle.BorderColor2 = System.Drawing.Color.SteelBlue;
                    _nodeStyle.BorderColorLight = System.Drawing.Color.Tomato;
                    _nodeStyle.BorderColorLight2 = System.Drawing.Color.Yellow;
                    _nodeStyle.BorderWidth = 3;
                }
                return _nodeStyle;
            }

        }
        //定义单元格的样式
        DevComponents.DotNetBar.ElementStyle _cellStyle;
        /// <summary>
        /// This style is also created once and shared; NewCell and AddProcessBarCell give it to
        /// every cell they create.
        /// </summary>
        public DevComponents.DotNetBar.ElementStyle CellTextSytle
        {
            get
            {
                if (_cellStyle == null)
                {
                    _cellStyle = new ElementStyle();
                    _cellStyle.TextColor = System.Drawing.Color.SlateBlue;
                    _cellStyle.Name = "CellTextStyle";
                    _cellStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
                    _cellStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
                }
                return _cellStyle;
            }
        }
        //创建一个属性文字单元格
        public Cell NewCell(CYVEREX.Book.Entity.Book book, string PropertyName)
        {
            Type type = book.GetType();
            // The caption comes from the BookAttribute on the named property, and the cell reads
            // "Caption:value", or the caption followed by the unknown-value text when the value is
            // null.
            PropertyInfo pinfo = type.GetProperty(PropertyName);
            BookAttribute bookAttribute = BookAttribute.GetPropertyBookAttribute(pinfo);
            Cell cell = new DevComponents.AdvTree.Cell("", CellTextSytle);
            object value = pinfo.GetValue(book, null);
            cell.Text = bookAttribute.Caption + ":";
            if (value != null)
                cell.Text = cell.Text + value.ToString();
            else
                cell.Text = cell.Text + "未知";

            return cell;
        }
        //指定每行字数显示
        public string ToMulineString(int lineCharCount, string source)
        {
            // A break of "<br></br>" plus six spaces follows the first 25 characters when
            // lineCharCount is 25; no restarts at 2 after each break, so later lines hold 24. A
            // 60-character text breaks after characters 25 and 49. A null source throws at
            // source.Length.
            string result = "";
            int no = 1;
            for (int i = 0; i < source.Length; i++)
            {
                result = result + source.Substring(i, 1);
                if (no >= lineCharCount)
                {
                    result += "<br></br>      ";
                    no = 1;
                }
                no++;
            }
            return result;
        }
        //添加一个图片样式的小说
        public bool AddBook(DevComponents.AdvTree.AdvTree tree, CYVEREX.Book.Entity.Book book)
        {
            tree.BeginUpdate();
            Node node = new Node();
            ElementStyle style = new ElementStyle();
            // The text uses DotNetBar's HTML-like markup: the name as a heading, then the author,
            // then the description wrapped at 25 characters per line.
            string strText = "<h3><font color=\"#1F497D\">" + book.BookName + "</font></h3>";
            strText = strText + "\r\n";
            strText = strText + "作者：" + book.AuthorName + "<br></br>";
            strText = strText + "简介：" + ToMulineString(25, book.Description);
            node.Text = strText;
            node.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
            node.CheckBoxVisible = true;
            // DataKey is the BookId, so the node can be found by key; the method returns false on
            // every call.
            node.DataKey = book.BookId;
            node.Tag = book;
            tree.Nodes.Add(node);
            tree.EndUpdate();
            return false;
        }
        #endregion

        #region 进度条单元格实现二

        public string _proBarName = "_pro";
        //为节点添加一个进度条
        public ProgressBarItem AddProcessBarCell(Node nod)
        {
            CYVEREX.Book.Entity.Book book = (CYVEREX.Book.Entity.Book)nod.Tag;
            Cell cell = new DevComponents.AdvTree.Cell("", CellTextSytle);
            // The name matches what RemoveProcessBarCell and FindCell build from _proBarName, only
            // while that field keeps its "_pro" value.
            cell.Name = book.BookId + "_pro";
            ProgressBarItem bar = new ProgressBarItem();
            cell.HostedItem = bar;
            bar.TextVisible = false;
            // The bar starts hidden and without text; callers that get it from here or from
            // FindCell decide when to show it.
            bar.Visible = false;
            nod.Cells.Add(cell);
            // The vertical cell layout stacks the progress cell under the node's other cells
            // instead of beside them.
            nod.CellLayout = DevComponents.AdvTree.eCellLayout.Vertical;
            return bar;
        }
        //移除节点进度条单元格
        public void RemoveProcessBarCell(Node nod)
        {
            CYVEREX.Book.Entity.Book book = (CYVEREX.Book.Entity.Book)nod.Tag;
            // Looked up by the same BookId-based name that AddProcessBarCell gave the cell; a node
            // with no such cell is left unchanged.
            Cell cell = nod.Cells[book.BookId + _proBarName];
            if (cell != null)
                nod.Cells.Remove(cell);
        }
        //查找单元格
        public ProgressBarItem FindCell(Node nod)
        {
            CYVEREX.Book.Entity.Book book = (CYVEREX.Book.Entity.Book)nod.Tag;
            Cell cell = nod.Cells[book.BookId + _proBarName];
            if (cell != null)
            {
                // The hosted item is cast back to the ProgressBarItem that AddProcessBarCell
                // attached to this cell.
                ProgressBarItem bar = (ProgressBarItem)cell.HostedItem;
                return bar;
            }
            return null;
        }
        //添加一小说章节
        public void AddChapter(DevComponents.AdvTree.AdvTree tree, CYVEREX.Book.Entity.Chapter chap)
        {
            // The ChapterId key lets repeated calls find the node they already added instead of
            // making a duplicate.
            Node node = tree.FindNodeByDataKey(chap.ChapterId);
            if (node == null)
            {
                tree.BeginUpdate();
                node = new Node();
                node.Text = chap.ChapterName;
                node.Tag = chap;
                // The status enum's numeric value selects the tree's image, so the image list
                // order must follow the ChapterStatus values.
                node.ImageIndex = (int)chap.ChapterStatus;
                node.DataKey = chap.ChapterId;

                tree.Nodes.Add(node);
                tree.EndUpdate();
            }
            else
            {
                // An existing chapter node keeps its text and Tag; only its status icon is
                // refreshed.
                node.ImageIndex = (int)chap.ChapterStatus;
            }

        }
        #endregion


        #region 移

        public bool Delete(string bookName)
        {
            return true;
        }
        #endregion
    }
}
