using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows.Configure
{
    /// <summary>
    /// 配置中心：网站配置、下载设置和自定义网站三个标签
    /// </summary>
    public partial class Configure : UserControl, IUiObserver
    {
        public Configure()
        {
            InitializeComponent();
            UiObserver.RegisterObserver(this);
        }

        /// <summary>
        /// 打开指定名称的配置标签："tabItemWebConfigure"、"tabItemDownload" 或 "tabItemCustomWeb"
        /// </summary>
        public void LoadConfigure(string tabItemName)
        {
            SuperTabItem item = (SuperTabItem)this.tabMain.Tabs[tabItemName];
            if (item != null)
                this.tabMain.SelectedTab = item;
        }

        public void Refresh(UiMessage mes)
        {
            // A site sent for a new scan is scanned on the custom site tab, which the main window
            // opens for the same message.
            if (mes.MessageType == UiMessageObjectType.ScanWeb && mes.Object is CYVEREX.Book.Entity.Web)
            {
                this.LoadConfigure("tabItemCustomWeb");
                this.newWeb1.ScanWeb((CYVEREX.Book.Entity.Web)mes.Object);
            }
        }
    }
}
