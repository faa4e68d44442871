/*
 * Hosts a book ranking view as a tab strip with one tab per book type, each tab holding a DayTop
 * control. LoadBookTypes builds the tabs, and tabMain_SelectedTabChanged loads a tab's page the
 * first time it is selected. The two share the _isLoad flag, so tab changes do nothing until
 * LoadBookTypes has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CYVEREX.Book.Entity;
using CYVEREX.Book.WebSpider;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 排行榜对象
    /// </summary>
    public class DayTopBrowse : UserControl
    {
        private DevComponents.DotNetBar.SuperTabControl tabMain;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabMain = new DevComponents.DotNetBar.SuperTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.ControlBox.CloseBox.Name = "";
            this.tabMain.ControlBox.MenuBox.Name = "";
            this.tabMain.ControlBox.Name = "";
            this.tabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMain.ControlBox.MenuBox,
            this.tabMain.ControlBox.CloseBox});
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Location = new Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.ReorderTabsEnabled = true;
            this.tabMain.SelectedTabFont = new Font("宋体", 9F, FontStyle.Bold);
            this.tabMain.SelectedTabIndex = -1;
            this.tabMain.Size = new Size(747, 465);
            this.tabMain.TabFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.TabIndex = 1;
            this.tabMain.TabVerticalSpacing = 5;
            this.tabMain.Text = "superTabControl1";
            this.tabMain.SelectedTabChanged += new EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.tabMain_SelectedTabChanged);
            // 
            // DayTopBrowse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "DayTopBrowse";
            this.Size = new Size(747, 465);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.ResumeLayout(false);
        }

        public DayTopBrowse()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 根据书类型生成标签
        /// </summary>
        /// 
        public void LoadBookTypes()
        {
            // The first tab covers all novels with TypeId 0. It uses the same web collection as
            // every per-type tab.
            DevComponents.DotNetBar.SuperTabItem superTabItemOne = tabMain.CreateTab("全部小说");
            WebCollection wbs = WebSysCollection.SysWebZongHe;
            DayTop wt = new DayTop();
            wt.Dock = DockStyle.Fill;
            wt.Complete += new EventHandler(wt_Complete);
            wt.TypeName = "全部小说";
            wt.TypeId = 0;
            wt.Webs = wbs;
            superTabItemOne.AttachedControl.Controls.Add(wt);
            tabMain.Tabs.Add(superTabItemOne);
            // From here on, selection changes trigger loading. Before this call they are ignored.
            _isLoad = true;
            List<BookType> books = BookTypeCollection.LoadBookTypes();
            // Each book type gets its own tab and DayTop. Only the first tab's DayTop is
            // subscribed to Complete.
            for (int i = 0; i < books.Count; i++)
            {
                wt = new DayTop();
                BookType bt = books[i];
                superTabItemOne = tabMain.CreateTab(bt.TypeName);
                wt.Webs = wbs;
                wt.TypeName = bt.TypeName;
                wt.TypeId = bt.TypeId;
                wt.Dock = DockStyle.Fill;
                superTabItemOne.AttachedControl.Controls.Add(wt);
            }
        }

        void wt_Complete(object sender, EventArgs e)
        {
            _isLoad = true;
        }
        /// <summary>
        /// Gate read by tabMain_SelectedTabChanged and set by both LoadBookTypes and wt_Complete.
        /// </summary>
        bool _isLoad = false;
        /// <summary>
        /// 切换标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMain_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (_isLoad)
            {
                DevComponents.DotNetBar.SuperTabItem superTabItemOne = (DevComponents.DotNetBar.SuperTabItem)e.NewValue;
                // Relies on the DayTop being the first child of each tab panel, as LoadBookTypes
                // arranges.
                DayTop counter = ((DayTop)superTabItemOne.AttachedControl.Controls[0]);
                // Loads lazily on first selection, and IsLoad stops revisited tabs from loading
                // again.
                if (!counter.IsLoad) counter.LoadPage();
            }
        }
    }
}
