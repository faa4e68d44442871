using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 排行大全：一凡排行榜、30天热门，以及每个可以排行的网站一个排行榜标签
    /// </summary>
    public partial class TopBrowse : UserControl
    {
        /// <summary>
        /// The tabs of the ranking sites, rebuilt by every LoadWeb.
        /// </summary>
        private List<SuperTabItem> _webTabs = new List<SuperTabItem>();
        private DayTopBrowse _dayTopBrowse = null;
        private bool _isLoadDayTop = false;

        public TopBrowse()
        {
            InitializeComponent();
            SuperTabItem item = tabMain.CreateTab("一凡排行榜");
            MyWebTopList myWebTopList = new MyWebTopList();
            myWebTopList.Dock = DockStyle.Fill;
            item.AttachedControl.Controls.Add(myWebTopList);
            tabMain.Tabs.Add(item);
            item = tabMain.CreateTab("30天热门");
            _dayTopBrowse = new DayTopBrowse();
            _dayTopBrowse.Dock = DockStyle.Fill;
            item.AttachedControl.Controls.Add(_dayTopBrowse);
            tabMain.Tabs.Add(item);
        }

        /// <summary>
        /// 为每个可以排行的网站生成一个排行榜标签
        /// </summary>
        public void LoadWeb()
        {
            // The genre tabs of the 30-day list are built once; they do not depend on the sites.
            if (!_isLoadDayTop)
            {
                _dayTopBrowse.LoadBookTypes();
                _isLoadDayTop = true;
            }
            for (int i = 0; i < _webTabs.Count; i++)
            {
                _webTabs[i].Close();
            }
            _webTabs.Clear();
            WebCollection webs = WebCollection.SelectWebs(WebCanDoType.CanTopBrowe, UiObserver.Webs);
            for (int i = 0; i < webs.Count; i++)
            {
                SuperTabItem item = tabMain.CreateTab(webs[i].ChnName);
                WebTop webTop = new WebTop();
                webTop.LoadWeb = webs[i];
                webTop.Dock = DockStyle.Fill;
                item.AttachedControl.Controls.Add(webTop);
                tabMain.Tabs.Add(item);
                _webTabs.Add(item);
            }
        }

        private void tabMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            SuperTabItem item = e.NewValue as SuperTabItem;
            if (item == null || item.AttachedControl == null || item.AttachedControl.Controls.Count == 0) return;
            // A site's ranking is read the first time its tab is shown.
            WebTop webTop = item.AttachedControl.Controls[0] as WebTop;
            if (webTop != null && webTop.IsFirst)
                webTop.OpenPage(webTop.LoadWeb, "", false);
            // The 30-day list reads the genre it shows the first time its tab is shown; DayTopBrowse
            // loads a genre only when its own tab changes.
            if (item.AttachedControl.Controls[0] == _dayTopBrowse)
            {
                SuperTabItem dayTab = ((SuperTabControl)_dayTopBrowse.Controls[0]).SelectedTab;
                DayTop dayTop = dayTab == null ? null : dayTab.AttachedControl.Controls[0] as DayTop;
                if (dayTop != null && !dayTop.IsLoad) dayTop.LoadPage();
            }
        }
    }
}
