/*
 * Builds and styles DotNetBar and AdvTree controls for the book windows: tab colours, a
 * colour-picker menu, tree nodes for books and a progress-bar cell for each book. A book node
 * always carries its Book in Tag, and the progress-bar helpers cast Tag back to get the book's id.
 * AddProcessBarCell creates a hidden progress bar in a cell named from that id.
 * FindNodeProgressBar looks the cell up by the same name and RemoveNodeProcessBar deletes it, so
 * the node must be built with a Book tag before any of them is called.
 */
using System.Collections.Generic;
using CYVEREX.Book.Entity;
using DevComponents.AdvTree;
using CYVEREX.Utilities;
using CYVEREX.Spider;
using System.Drawing;
namespace CYVEREX.Book.Windows
{
    public static class ControlUtils
    {
        /// <summary>
        /// Colours are passed as one-element arrays because the Background.Colors properties take a
        /// Color array; the single entry gives one colour for the mouse-over and selected states.
        /// </summary>
        public static void InitTableItem(DevComponents.DotNetBar.SuperTabItem item)
        {
            Color[] back = new Color[1];
            Color[] seletBack = new Color[1];
            back[0] = Color.BlueViolet;

            seletBack[0] = Color.White;

            item.TabColor.Default.MouseOver.Background.Colors = back;
            item.TabColor.Default.MouseOver.Text = Color.White;
            item.TabColor.Default.Normal.Text    = Color.Black;
            item.TabColor.Default.Selected.Background.Colors = seletBack;
            item.TabColor.Default.Selected.Text              = Color.BlueViolet;
            item.TabColor.Default.SelectedMouseOver.Text     = Color.BlueViolet;
        }

        /// <summary>
        /// 初始化颜色项
        /// </summary>
        /// <param name="btnColor"></param>
        public static void InitColorPanel(DevComponents.DotNetBar.ButtonItem btnColor,DevComponents.DotNetBar.Command cmd)
        {
            // Clearing first lets the method run again on the same button without duplicating the
            // groups.
            btnColor.SubItems.Clear ();

            DevComponents.DotNetBar.ItemContainer ic = new DevComponents.DotNetBar.ItemContainer();
            ic.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            DevComponents.DotNetBar.ColorItem clItem = null;

            // Each group from ColorUtils.GetWebColors becomes a submenu button labelled with its
            // ChnName, holding a vertical column of colour swatches spaced 3 pixels apart.
            List<ColorGroup> cgs = ColorUtils.GetWebColors();
            for (int i = 0; i < cgs.Count; i++)
            {
                DevComponents.DotNetBar.ButtonItem b = new DevComponents.DotNetBar.ButtonItem();
                b.Text = cgs[i].ChnName;
                btnColor.SubItems.Add(b);

                ic=new DevComponents.DotNetBar.ItemContainer();
                ic.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
                ic.ItemSpacing = 3;
                for (int j = 0; j < cgs[i].Colors.Count ; j++)
                {
                    clItem = new DevComponents.DotNetBar.ColorItem();
                    Size desize=new Size (100,20);
                    clItem.DesiredSize = desize;
                    // Every swatch shares cmd and passes its own colour as CommandParameter, so
                    // one command handler receives whichever colour was clicked; the colour's
                    // ChnName becomes the tooltip.
                    clItem.Command                =cmd;
                    clItem.CommandParameter       =cgs[i].Colors[j].Color;
                    clItem.Color                  = cgs[i].Colors[j].Color;
                    clItem.Tooltip                = cgs[i].Colors[j].ChnName;
                    ic.SubItems.Add(clItem);
                }

                b.SubItems.Add(ic);
            }
        }
        public static void InitItemPanel(DevComponents.DotNetBar.ItemPanel item)
        {
            item.BackColor = Color.Transparent;
        }
        public static void InitTableItemNothing(DevComponents.DotNetBar.SuperTabItem item)
        {
            ;
        }

        /// <summary>
        /// Suffix appended to BookId to name a node's progress-bar cell; AddProcessBarCell writes
        /// the literal "_pro", so the lookups below match only while this field holds that value.
        /// </summary>
        public static string ProBarNameLeft = "_pro";

        public static DevComponents.DotNetBar.ProgressBarItem  FindNodeProgressBar(Node nod)
        {
            // Tag must hold a Book, as set by AddBookToTree or AddBookToTreeCell; a Tag of any
            // other type throws InvalidCastException here.
            Book.Entity.Book b =(Book.Entity.Book) nod.Tag;
            Cell c = nod.Cells[b.BookId + ControlUtils.ProBarNameLeft];
            if (c != null)
            {
                // The hosted item is cast back to the ProgressBarItem that AddProcessBarCell
                // placed in this cell.
                DevComponents.DotNetBar.ProgressBarItem p = (DevComponents.DotNetBar.ProgressBarItem)c.HostedItem;
                return p;
            }
            else
                return null;
        }
        /// <summary>
        /// 移除进度条
        /// </summary>
        /// <param name="nod"></param>
        public static void RemoveNodeProcessBar(Node nod)
        {
            Book.Entity.Book b = (Book.Entity.Book)nod.Tag;
            Cell c = nod.Cells[b.BookId + ControlUtils.ProBarNameLeft];
            if (c != null)
                nod.Cells.Remove(c);
        }

        /// <summary>
        /// Returns a new style object on each call, so the cells that use it do not share one
        /// instance.
        /// </summary>
        public static DevComponents.DotNetBar.ElementStyle CellTextSytle()
        {
            DevComponents.DotNetBar.ElementStyle style = new DevComponents.DotNetBar.ElementStyle();
            style.TextColor = System.Drawing.Color.SlateBlue;
            style.Name ="CellTextStyle";
            style .Font =new Font("宋体",10,FontStyle.Bold);
            style .TextAlignment =DevComponents.DotNetBar.eStyleTextAlignment .Near ;

            return style;
        }

        /// <summary>
        /// 添加进度条至节点
        /// </summary>
        /// <param name="nod"></param>
        /// <returns></returns>
        public static DevComponents.DotNetBar.ProgressBarItem AddProcessBarCell(Node nod)
        {
            DevComponents.DotNetBar.ElementStyle b = ControlUtils.CellTextSytle();
            
            Book.Entity.Book book = (Book.Entity.Book)nod.Tag;
            // The cell has empty text and only hosts the progress bar; its name, BookId plus
            // "_pro", is what FindNodeProgressBar and RemoveNodeProcessBar search for.
            Cell c=new Cell("",b );
            c.Name = book.BookId + "_pro";
            DevComponents.DotNetBar.ProgressBarItem p = new DevComponents.DotNetBar.ProgressBarItem();
            c.HostedItem = p;
            // The bar starts hidden with no text, so a caller must make the returned item visible
            // and set its values before it shows anything.
            p.TextVisible = false;
            p.Visible    = false;
            nod.Cells .Add(c);
            return p;
        }

        /// <summary>
        /// Copies source one character at a time and appends a line-break tag with indent spaces
        /// each time count reaches lineCharCount, wrapping long text inside node markup; an empty
        /// source returns an empty string.
        /// </summary>
        public static string ToMulineString(int lineCharCount,string source)
        {
            string s = "";
            int count = 1;
            for (int i = 0; i < source.Length; i++)
            {
                s += source.Substring(i, 1);
                if (count >= lineCharCount)
                {
                    s += "<br></br>      ";
                    count = 1;
                }
                count++;
            }
            return s;
        }

        /// <summary>
        /// 添加数据到树控件
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="book"></param>
        public static void AddBookToTreeCell(AdvTree tree, Book.Entity.Book book)
        {
            // Builds a flat row: the markup title, then a cell with the chapter count and a cell
            // with the local path; DataKey and Tag tie the node to its book.
            Node nod = new Node();

            string strHtml = "<h6><font color=\"#1F497D\">" + book.BookName + "</font></h6>";
            nod.Text =strHtml;
            Cell c=new Cell ();
            c.Text =book.Chapters .Count .ToString ();
            nod.Cells .Add (c);
            c=new Cell ();
            c.Text = book.LocalHostPath;
            nod.Cells.Add(c);

            nod.DataKey = book.BookId;
            nod.Tag = book;
            tree.Nodes.Add(nod);

        }
        public static void AddBookToTree(AdvTree tree, Book.Entity.Book book)
        {
            // BeginUpdate and EndUpdate stop the tree from redrawing while the node is built and
            // added.
            tree.BeginUpdate();
            // 创建一个新的节点
            Node nod = new Node();
            DevComponents.DotNetBar.ElementStyle  style = new DevComponents.DotNetBar.ElementStyle ();
            // The node text is DotNetBar markup: a heading with the name, then the author and a
            // description wrapped every 25 characters by ToMulineString.
            string strHtml = "<h3><font color=\"#1F497D\">" + book.BookName + "</font></h3>";
            strHtml += "\r\n";
            strHtml += "作者：" + book.AuthorName + "<br></br>";
            strHtml += "简介：" + ToMulineString(25, book .Description );

            nod.Text = strHtml;

            nod.DataKey = book.BookId;
            nod.Tag = book;
            tree.Nodes.Add(nod);
            
            tree.EndUpdate();
        }
    }
}
