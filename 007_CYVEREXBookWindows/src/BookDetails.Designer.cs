using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows {
    partial class BookDetails {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CYVEREX.Book.Entity.Book _book = null;
        private DevComponents.AdvTree.AdvTree treeChapters;
        private DevComponents.AdvTree.ColumnHeader chapterNameHeader;
        private System.Windows.Forms.ImageList imgTreeChapter;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookDetails));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeChapters = new DevComponents.AdvTree.AdvTree();
            this.imgTreeChapter = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWeb = new DevComponents.DotNetBar.LabelX();
            this.lblAuthor = new DevComponents.DotNetBar.LabelX();
            this.lblType = new DevComponents.DotNetBar.LabelX();
            this.lblBookName = new DevComponents.DotNetBar.LabelX();
            this.picBook = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeChapters)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBook)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(245, 551);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeChapters);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 150);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(245, 401);
            this.panel2.TabIndex = 1;
            // 
            // treeChapters
            // 
            this.treeChapters.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeChapters.AllowDrop = true;
            this.treeChapters.BackColor = System.Drawing.SystemColors.Window;
            this.treeChapters.BackgroundStyle.Class = "TreeBorderKey";
            this.treeChapters.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeChapters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeChapters.DoubleClickTogglesNode = false;
            this.treeChapters.DragDropEnabled = false;
            this.treeChapters.DragDropNodeCopyEnabled = false;
            this.treeChapters.ExpandWidth = 2;
            this.treeChapters.HotTracking = true;
            this.treeChapters.ImageList = this.imgTreeChapter;
            this.treeChapters.Location = new System.Drawing.Point(0, 0);
            this.treeChapters.Name = "treeChapters";
            this.treeChapters.NodesConnector = this.nodeConnector2;
            this.treeChapters.NodeStyle = this.elementStyle2;
            this.treeChapters.PathSeparator = ";";
            this.treeChapters.Size = new System.Drawing.Size(245, 401);
            this.treeChapters.Styles.Add(this.elementStyle2);
            this.treeChapters.TabIndex = 3;
            this.treeChapters.Text = "advTree2";
            this.treeChapters.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeChapters_NodeClick);
            this.treeChapters.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.treeChapters_NodeDoubleClick);
            // 
            // imgTreeChapter
            // 
            this.imgTreeChapter.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTreeChapter.ImageStream")));
            this.imgTreeChapter.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTreeChapter.Images.SetKeyName(0, "online24.png");
            this.imgTreeChapter.Images.SetKeyName(1, "txt.png");
            this.imgTreeChapter.Images.SetKeyName(2, "img.png");
            this.imgTreeChapter.Images.SetKeyName(3, "error24.png");
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblWeb);
            this.panel1.Controls.Add(this.lblAuthor);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.lblBookName);
            this.panel1.Controls.Add(this.picBook);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 150);
            this.panel1.TabIndex = 0;
            // 
            // lblWeb
            // 
            this.lblWeb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWeb.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWeb.Location = new System.Drawing.Point(116, 103);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.Size = new System.Drawing.Size(129, 32);
            this.lblWeb.TabIndex = 7;
            this.lblWeb.Text = "来源网站";
            // 
            // lblAuthor
            // 
            this.lblAuthor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuthor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAuthor.Location = new System.Drawing.Point(116, 71);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(129, 32);
            this.lblAuthor.TabIndex = 6;
            this.lblAuthor.Text = "作者";
            // 
            // lblType
            // 
            this.lblType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblType.Location = new System.Drawing.Point(116, 33);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(129, 38);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "类别";
            // 
            // lblBookName
            // 
            this.lblBookName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBookName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBookName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBookName.Location = new System.Drawing.Point(116, 0);
            this.lblBookName.Name = "lblBookName";
            this.lblBookName.Size = new System.Drawing.Size(129, 33);
            this.lblBookName.TabIndex = 4;
            this.lblBookName.Text = "未加载";
            this.lblBookName.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lblBookName.Click += new System.EventHandler(this.lblBookName_Click);
            // 
            // picBook
            // 
            this.picBook.Dock = System.Windows.Forms.DockStyle.Left;
            this.picBook.Location = new System.Drawing.Point(0, 0);
            this.picBook.Name = "picBook";
            this.picBook.Size = new System.Drawing.Size(116, 150);
            this.picBook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBook.TabIndex = 3;
            this.picBook.TabStop = false;
            // 
            // BookDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "BookDetails";
            this.Size = new System.Drawing.Size(245, 551);
            this.panelEx1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeChapters)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBook)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblBookName;
        private System.Windows.Forms.PictureBox picBook;
        private DevComponents.DotNetBar.LabelX lblAuthor;
        private DevComponents.DotNetBar.LabelX lblType;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.LabelX lblWeb;
        private BookDetail _bookDetailWorker = null;
    }
}
