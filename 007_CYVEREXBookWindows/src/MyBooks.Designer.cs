namespace CYVEREX.Book.Windows
{
    partial class MyBooks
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
            this.treeSelect = new System.Windows.Forms.TreeView();
            this.splitSelect = new System.Windows.Forms.Splitter();
            this.myReadBook1 = new CYVEREX.Book.Windows.MyReadBook();
            this.splitExport = new System.Windows.Forms.Splitter();
            this.panExport = new System.Windows.Forms.Panel();
            this.exportTxtBook1 = new CYVEREX.Book.Windows.ExportTxtBook();
            this.panExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeSelect
            // 
            this.treeSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeSelect.HideSelection = false;
            this.treeSelect.Location = new System.Drawing.Point(0, 0);
            this.treeSelect.Name = "treeSelect";
            this.treeSelect.Size = new System.Drawing.Size(150, 513);
            this.treeSelect.TabIndex = 0;
            this.treeSelect.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeSelect_AfterSelect);
            // 
            // splitSelect
            // 
            this.splitSelect.Location = new System.Drawing.Point(150, 0);
            this.splitSelect.Name = "splitSelect";
            this.splitSelect.Size = new System.Drawing.Size(3, 513);
            this.splitSelect.TabStop = false;
            // 
            // myReadBook1
            // 
            this.myReadBook1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myReadBook1.Location = new System.Drawing.Point(153, 0);
            this.myReadBook1.Name = "myReadBook1";
            this.myReadBook1.Size = new System.Drawing.Size(573, 513);
            this.myReadBook1.TabIndex = 1;
            // 
            // splitExport
            // 
            this.splitExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitExport.Location = new System.Drawing.Point(726, 0);
            this.splitExport.Name = "splitExport";
            this.splitExport.Size = new System.Drawing.Size(3, 513);
            this.splitExport.TabStop = false;
            this.splitExport.Visible = false;
            // 
            // panExport: scrolls over the export panel, which keeps its own laid-out size
            // 
            this.panExport.AutoScroll = true;
            this.panExport.Controls.Add(this.exportTxtBook1);
            this.panExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.panExport.Location = new System.Drawing.Point(729, 0);
            this.panExport.Name = "panExport";
            this.panExport.Size = new System.Drawing.Size(698, 513);
            this.panExport.TabIndex = 2;
            this.panExport.Visible = false;
            // 
            // exportTxtBook1
            // 
            this.exportTxtBook1.Location = new System.Drawing.Point(0, 0);
            this.exportTxtBook1.Name = "exportTxtBook1";
            this.exportTxtBook1.TabIndex = 0;
            this.exportTxtBook1.Visible = false;
            // 
            // MyBooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myReadBook1);
            this.Controls.Add(this.splitExport);
            this.Controls.Add(this.panExport);
            this.Controls.Add(this.splitSelect);
            this.Controls.Add(this.treeSelect);
            this.Name = "MyBooks";
            this.Size = new System.Drawing.Size(1149, 513);
            this.panExport.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeSelect;
        private System.Windows.Forms.Splitter splitSelect;
        public CYVEREX.Book.Windows.MyReadBook myReadBook1;
        private System.Windows.Forms.Splitter splitExport;
        private System.Windows.Forms.Panel panExport;
        private CYVEREX.Book.Windows.ExportTxtBook exportTxtBook1;
    }
}
