namespace CYVEREX.Book.Windows
{
    partial class Search
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panTop = new System.Windows.Forms.Panel();
            this.lblBookName = new System.Windows.Forms.Label();
            this.txtBookName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.treeBooks = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.commandBook = new DevComponents.DotNetBar.Command(this.components);
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).BeginInit();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.lblBookName);
            this.panTop.Controls.Add(this.txtBookName);
            this.panTop.Controls.Add(this.btnSearch);
            this.panTop.Controls.Add(this.btnStop);
            this.panTop.Controls.Add(this.lblStatus);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(1149, 40);
            this.panTop.TabIndex = 0;
            // 
            // lblBookName
            // 
            this.lblBookName.Location = new System.Drawing.Point(10, 12);
            this.lblBookName.Name = "lblBookName";
            this.lblBookName.Size = new System.Drawing.Size(45, 20);
            this.lblBookName.Text = "书名：";
            // 
            // txtBookName
            // 
            this.txtBookName.Location = new System.Drawing.Point(60, 9);
            this.txtBookName.Name = "txtBookName";
            this.txtBookName.Size = new System.Drawing.Size(220, 21);
            this.txtBookName.TabIndex = 0;
            this.txtBookName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBookName_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(290, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(370, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(460, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(600, 20);
            // 
            // treeBooks
            // 
            this.treeBooks.BackgroundStyle.Class = "TreeBorderKey";
            this.treeBooks.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeBooks.Columns.Add(this.columnHeader1);
            this.treeBooks.Columns.Add(this.columnHeader2);
            this.treeBooks.Columns.Add(this.columnHeader3);
            this.treeBooks.Columns.Add(this.columnHeader4);
            this.treeBooks.Columns.Add(this.columnHeader5);
            this.treeBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeBooks.Location = new System.Drawing.Point(0, 40);
            this.treeBooks.Name = "treeBooks";
            this.treeBooks.NodesConnector = this.nodeConnector1;
            this.treeBooks.NodeStyle = this.elementStyle1;
            this.treeBooks.PathSeparator = ";";
            this.treeBooks.Size = new System.Drawing.Size(1149, 439);
            this.treeBooks.Styles.Add(this.elementStyle1);
            this.treeBooks.TabIndex = 1;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "书名";
            this.columnHeader1.Width.Absolute = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "作者";
            this.columnHeader2.Width.Absolute = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "类别";
            this.columnHeader3.Width.Absolute = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "最新章节";
            this.columnHeader4.Width.Absolute = 250;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "操作";
            this.columnHeader5.Width.Absolute = 150;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // commandBook
            // 
            this.commandBook.Name = "commandBook";
            this.commandBook.Executed += new System.EventHandler(this.commandBook_Executed);
            // 
            // Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeBooks);
            this.Controls.Add(this.panTop);
            this.Name = "Search";
            this.Size = new System.Drawing.Size(1149, 479);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeBooks)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label lblBookName;
        private System.Windows.Forms.TextBox txtBookName;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblStatus;
        private DevComponents.AdvTree.AdvTree treeBooks;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Command commandBook;
    }
}
