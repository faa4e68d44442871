/*
 * A settings page that lists every configured site in a tree, with one row per site and switches
 * for search, update and ranking access. InitWeb rebuilds the rows from the shared UiObserver.Webs
 * list, filtered by two groups of radio items. The per-row switches, the bulk header toggles,
 * delete and restore-defaults all follow the same pattern: change UiObserver.Webs, save it with
 * WebCollection.Save, then announce it through UiObserver.ChangesWebs with this control's name.
 * Refresh ignores announcements carrying that name, so a control does not rebuild in response to
 * its own edits, while other observers still pick them up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVEREX.Book.Entity;
using CYVEREX.Book.Windows.Properties;

namespace CYVEREX.Book.Windows.Configure
{
    public partial class WebConfigure : UserControl, IUiObserver
    {
        /// <summary>
        /// Values the search, ranking and update header clicks apply to every visible row. Each
        /// starts false and is flipped after each bulk apply.
        /// </summary>
        private bool _canSearch = false;
        private bool _canTopBrowse = false;
        private bool _canUpdate = false;
        /// <summary>
        /// Fetches the latest site configuration. Its success and error events restore the toolbar,
        /// and success also reloads the list.
        /// </summary>
        private DownloadFileWorker _downloadWork = null;
        /// <summary>
        /// 
        /// </summary>
        public WebConfigure()
        {
            this.InitializeComponent();

            // Registering makes Refresh receive site-list messages from the rest of the UI.
            UiObserver.RegisterObserver(this);

            treeWebs.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            treeWebs.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;

            // The worker's events are wired here, once, so repeated downloads reuse the same
            // handlers.
            _downloadWork = new DownloadFileWorker(this);
            _downloadWork.DownloadSuccess += new DownloadFileWorker.DownloadSuccessEvent(_downloadWork_DownloadSuccess);
            _downloadWork.DownloadError += new DownloadFileWorker.DownloadErrorEvent(_downloadWork_DownloadError);
        }
         [Browsable(false)]
        public void Refresh(UiMessage mes)
        {
            // Only site-list messages matter. A message sent under this control's own name is
            // skipped, because the change it reports was made here and the tree already shows it.
            if (mes.MessageType == UiMessageObjectType.Webs)
            {
                if (mes.SendObjectName != this.ToString())
                    this.InitWeb();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.InitWeb();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // BookDirectory is joined to each file name by plain concatenation, so it must end
                // with a path separator. Deleting these files makes LoadWebCollection rebuild the
                // list from its built-in defaults.
                string oldDir=Entity.SysConfigure.BookDirectory;
                System.IO.File.Delete(oldDir + "WebCollection.sws");
                System.IO.File.Delete(oldDir + "SysUpdateCollection.sws");
                System.IO.File.Delete(oldDir + "SysWenXueCollection.sws");
                System.IO.File.Delete(oldDir + "SysZongHeCollection.sws");
                System.IO.File.Delete(oldDir + "LibraryTypeCollection.lts");
                System.IO.File.Delete(oldDir + "BookTypeCollection.bts");

                //重新加载
                UiObserver.Webs = WebCollection.LoadWebCollection();

                // Both filters are reset to their "all" items so the rebuilt tree shows every
                // default site.
                this.chkAll.Checked = true;
                this.chkTypeAll.Checked = true;

                this.InitWeb();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Decides whether the site at this position in UiObserver.Webs passes both radio groups,
        /// and returns true only if it passes each. The first group keeps all sites, or only CaiJi
        /// sites when 自定义 is picked, or only System sites when 首发原创 is picked. The second group
        /// keeps all sites, or only those whose CanSearch, CanUpdate or CanTopBrowse flag is set.
        /// Example: 首发原创 with 可更新 shows a System site whose CanUpdate is true and hides a CaiJi
        /// site even if it can update.
        /// </summary>
        private bool GetNodeVisible(int index)
        {

            bool v = true;

            bool searchVisible = true;
            if (chkAll.Checked)
            {
                searchVisible = true;
            }
            else
            {
                // The default only matters if neither radio item in the group is checked. It then
                // behaves like 自定义.
                WebType t = WebType.CaiJi;
                if (chkMianFei.Checked)
                    t = WebType.CaiJi;
                else if (chkShouFa.Checked)
                    t = WebType.System;

                if (UiObserver.Webs[index].Type == t)
                    searchVisible = true;
                else
                    searchVisible = false;
            }

            if (!chkTypeAll.Checked)
            {
                if (chkSearch.Checked)
                    v = v && UiObserver.Webs[index].CanSearch;
                else if (chkUpdate.Checked)
                    v = v && UiObserver.Webs[index].CanUpdate;
                else if (chTop.Checked)
                    v = v && UiObserver.Webs[index].CanTopBrowse;
            }
            else
                v = true;

            if (!v)
                return false;
            else
                return searchVisible;
        }

        /// <summary>
        /// 
        /// </summary>
        public void InitWeb()
        {
            // Rebuilds every row from scratch, so rows for filtered-out sites are not kept, only
            // left out. Rows are built between BeginUpdate and EndUpdate so the tree repaints once
            // at the end.
            treeWebs.Nodes.Clear();

            treeWebs.BeginUpdate();
            for (int i = 0; i < UiObserver.Webs.Count; i++)
            {
                Web w = UiObserver.Webs[i];

                bool visible = GetNodeVisible(i);
                if (visible)
                {
                    DevComponents.AdvTree.Node nod = new DevComponents.AdvTree.Node();
                    // The name is drawn with markup, so the node's Text holds tags as well as the
                    // name. The text filter matches against that Text.
                    string html = "<h6><font color=\"#1F497D\">" + w.ChnName + "</font></h6>";
                    nod.Text = html;

                    DevComponents.AdvTree.Cell cl = new DevComponents.AdvTree.Cell();
                    cl.Text = w.TypeNme;
                    nod.Cells.Add(cl);

                    DevComponents.DotNetBar.SwitchButtonItem sw = null;

                        // Search and update switches are only offered when the site has a search
                        // address. Otherwise both cells get plain text instead. In either case two
                        // cells are added here, so the ranking cell is always at index 4.
                        if (w.SearchUrl.Length > 0)
                        {
                            cl = new DevComponents.AdvTree.Cell();
                            DevComponents.DotNetBar.ItemContainer it = new DevComponents.DotNetBar.ItemContainer();
                            cl = new DevComponents.AdvTree.Cell();

                            sw = new DevComponents.DotNetBar.SwitchButtonItem();
                            sw.OnText = "开启";
                            sw.OffText = "关闭";
                            // The switch shows the flag (开启 when the site may search). Its Click
                            // comes before the switch turns, so sw_Click writes the negated Value.
                            sw.Value = w.CanSearch;
                            sw.Click += new EventHandler(this.sw_Click);
                            // The Tag string tells sw_Click which flag this switch controls,
                            // because all switches share that one handler.
                            sw.Tag = "Search";
                            it.SubItems.Add(sw);
                            cl.HostedItem = it;
                            nod.Cells.Add(cl);

                            it = new DevComponents.DotNetBar.ItemContainer();
                            cl = new DevComponents.AdvTree.Cell();
                            sw = new DevComponents.DotNetBar.SwitchButtonItem();
                            sw.OnText = "开启";
                            sw.OffText = "关闭";
                            sw.Value = w.CanUpdate;
                            sw.Click += new EventHandler(this.sw_Click);
                            sw.Tag = "Update";
                            it.SubItems.Add(sw);
                            cl.HostedItem = it;
                            nod.Cells.Add(cl);
                        }
                        else
                        {
                            string str = "不支持";
                            // CaiJi sites may simply not have been scanned yet, so they get a
                            // rescan hint instead of "不支持".
                            if(w.Type==WebType.CaiJi)
                                str="功能未知,可重新扫描";

                            cl = new DevComponents.AdvTree.Cell();
                            cl.Text = str;
                            nod.Cells.Add(cl);

                            cl = new DevComponents.AdvTree.Cell();
                            cl.Text = str;
                            nod.Cells.Add(cl);
                        }

                        cl = new DevComponents.AdvTree.Cell();

                        // The ranking switch needs a ranking address. Without one the cell shows
                        // the same text as an unsupported search cell.
                        if (w.TopUrl.Length > 0)
                        {
                            DevComponents.DotNetBar.ItemContainer it = new DevComponents.DotNetBar.ItemContainer();
                            sw = new DevComponents.DotNetBar.SwitchButtonItem();
                            sw.OnText = "开启";
                            sw.OffText = "关闭";
                            sw.Value = w.CanTopBrowse;
                            sw.Click += new EventHandler(this.sw_Click);
                            sw.Tag = "Top";
                            it.SubItems.Add(sw);
                            cl.HostedItem = it;
                        }
                        else
                        {
                            string str = "不支持";
                            if (w.Type == WebType.CaiJi)
                                str = "功能未知,可重新扫描";

                            cl.Text = str;
                        }

                        nod.Cells.Add(cl);
                    cl = new DevComponents.AdvTree.Cell();
                    // Only CaiJi sites get delete and rescan buttons. Every other site is labelled
                    // 系统配置 and cannot be removed here.
                    if (w.Type == WebType.CaiJi)
                    {
                        DevComponents.DotNetBar.ItemContainer it = new DevComponents.DotNetBar.ItemContainer();
                        DevComponents.DotNetBar.ButtonItem btn = new DevComponents.DotNetBar.ButtonItem();
                        btn.Text = "<font color=\"#1F497D\">【删除】</font>";
                        btn.Tooltip = "删除";
                        btn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                        btn.Click += new EventHandler(this.btnDelete_Click);
                        it.SubItems.Add(btn);


                        btn = new DevComponents.DotNetBar.ButtonItem();
                        btn.Text = "<font color=\"#1F497D\">【重新扫描】</font>";
                        btn.Tooltip = "重新扫描";
                        btn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
                        btn.Click += new EventHandler(this.btnScanWeb_Click);
                        it.SubItems.Add(btn);

                        // The two buttons sit side by side in one container. Because that
                        // container holds two items, SelectAllColumn, which only handles
                        // containers with exactly one item, never treats this cell as a switch.
                        cl.Layout = DevComponents.AdvTree.eCellPartLayout.Horizontal;
                        cl.HostedItem = it;
                    }
                    else
                    {
                        cl.Text = "系统配置";
                    }
                    nod.Cells.Add(cl);

                    // The WebId, not the list position, is stored so a row can still find its site
                    // after other sites are removed from the list.
                    nod.Tag = w.WebId;
                    treeWebs.Nodes.Add(nod);
                }
               
            }

            treeWebs.EndUpdate();

            treeWebs.Refresh();
        }
     /// <summary>
     /// Maps a row back to its position in UiObserver.Webs by parsing the WebId kept in the node's
     /// Tag and searching for the site with that id.
     /// </summary>
     private int GetWebIndex(DevComponents.AdvTree.Node nod)
        {
           int iIndex;
                int wid = int.Parse(nod.Tag.ToString());
                iIndex = UiObserver.Webs.FindIndex(delegate(Web b)
                {
                    return b.WebId == wid;
                });
            
            return iIndex;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sw_Click(object sender, EventArgs e)
        {
          
            // The row is identified by the tree's selected node, not by the switch itself. With no
            // selection, the click changes nothing and nothing is saved.
            DevComponents.AdvTree.Node nod = this.treeWebs.SelectedNode;
            if (nod == null)
                return;

            DevComponents.DotNetBar.SwitchButtonItem swItem = (DevComponents.DotNetBar.SwitchButtonItem)sender;
            int webIndex = GetWebIndex(nod);

            switch (swItem.Tag.ToString())
            {
                case "Search":
                    // Value still holds the old state here; the switch turns after Click.
                    UiObserver.Webs[webIndex].CanSearch = !swItem.Value;
                    break;
                case "Top":
                    UiObserver.Webs[webIndex].CanTopBrowse = !swItem.Value;
                    break;
                case "Update":
                    UiObserver.Webs[webIndex].CanUpdate = !swItem.Value;
                    break;
            }
            // Each single toggle is saved and announced straight away, so other views see the new
            // flag.
            Entity.WebCollection.Save(UiObserver.Webs);
            UiObserver.ChangesWebs(this.ToString());
        }

        private void colSearch_Click(object sender, EventArgs e)
        {

            // Index 2 is the search cell, because cell 0 holds the node name and cell 1 the type.
            // SelectAllColumn applies the current _canSearch to every row first. The flag is then
            // flipped and the header image shows the flipped value.
            SelectAllColumn(2, WebCanDoType.Search);
            _canSearch = !_canSearch;
            if (_canSearch)
                this.colSearch.Image = Resources.On;
            else
                this.colSearch.Image = Resources.Off;
        }

        private void colTop_Click(object sender, EventArgs e)
        {
            // Index 4 is the ranking cell, the last of the three switch cells.
            SelectAllColumn(4, WebCanDoType.TopBrowse);
            _canTopBrowse = !_canTopBrowse;
            if (_canTopBrowse)
                this.colTop.Image = Resources.On;
            else
                this.colTop.Image = Resources.Off;
        }

        private void colUpdate_Click(object sender, EventArgs e)
        {
            // Index 3 is the update cell, added right after the search cell.
            SelectAllColumn(3, WebCanDoType.Update);
            _canUpdate = !_canUpdate;
            if (_canUpdate)
                this.colUpdate.Image = Resources.On;
            else
                this.colUpdate.Image = Resources.Off;
        }

        /// <summary>
        /// Applies the matching header value to the given column in every visible row and to the
        /// site behind it, then saves once and announces once. Rows whose cell holds text instead
        /// of a switch fail the type test and are skipped, as are rows hidden by the name filter.
        /// </summary>
        private void SelectAllColumn(int index, WebCanDoType canDo)
        {
            treeWebs.BeginUpdate();
            for (int i = 0; i < treeWebs.Nodes.Count; i++)
            {
                if (treeWebs.Nodes[i].Cells[index].HostedItem is DevComponents.DotNetBar.ItemContainer)
                {
                    if (treeWebs.Nodes[i].Visible)
                    {
                        DevComponents.DotNetBar.ItemContainer it = (DevComponents.DotNetBar.ItemContainer)treeWebs.Nodes[i].Cells[index].HostedItem;
                        // A switch cell holds a container with exactly one item, and that item
                        // must be a switch before it is changed.
                        if (it.SubItems != null && it.SubItems.Count == 1)
                        {
                            // This is a list position, not a WebId, despite the variable's name.
                            int wid = GetWebIndex(treeWebs.Nodes[i]);

                            if (it.SubItems[0] is DevComponents.DotNetBar.SwitchButtonItem)
                            {
                                DevComponents.DotNetBar.SwitchButtonItem sw = (DevComponents.DotNetBar.SwitchButtonItem)it.SubItems[0];
                                switch (canDo)
                                {
                                    case WebCanDoType.Search:
                                        UiObserver.Webs[wid].CanSearch = _canSearch; 
                                        sw.Value = _canSearch;



                                        break;
                                    case WebCanDoType.TopBrowse:
                                        sw.Value = _canTopBrowse;
                                        UiObserver.Webs[wid].CanTopBrowse = _canTopBrowse;
                                        break;
                                    case WebCanDoType.Update:
                                        sw.Value = _canUpdate;
                                        UiObserver.Webs[wid].CanUpdate = _canUpdate;
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            treeWebs.EndUpdate();
            Entity.WebCollection.Save(UiObserver.Webs);
            UiObserver.ChangesWebs(this.ToString());
        }

        private void btnScanWeb_Click(object sender, EventArgs e)
        {

            if (treeWebs.SelectedNode != null)
            {
                // Only rows whose Tag holds an int WebId are acted on.
                if (treeWebs.SelectedNode.Tag is int)
                {
                    int wid = GetWebIndex(treeWebs.SelectedNode);

                    Web web = UiObserver.Webs[wid];

                    // The scan itself is done elsewhere. This only sends the site, with this
                    // control's name, through UiObserver.
                    UiObserver.SendMessageScanWeb(web,this.ToString());
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (treeWebs.SelectedNode != null)
            {
                if (treeWebs.SelectedNode.Tag is int)
                {
                    int wid = GetWebIndex(treeWebs.SelectedNode);
                    // The site is removed from the list and its row from the tree, so the tree
                    // matches the list without a full rebuild.
                    UiObserver.Webs.RemoveAt(wid);
                    treeWebs.Nodes.RemoveAt(treeWebs.SelectedNode.Index);
                    Entity.WebCollection.Save(UiObserver.Webs);
                    UiObserver.ChangesWebs(this.ToString());
                }
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Matching uses the trimmed text, but the emptiness test uses the raw text. Input of
            // only spaces therefore trims to an empty string that every Text contains, so every
            // row is shown. Only visibility changes; rows are neither rebuilt nor removed.
            string strText = this.txtSearch.Text.Trim();

            for (int i = 0; i < treeWebs.Nodes.Count; i++)
            {
                if (this.txtSearch.Text.Length > 0)
                {
                    if (treeWebs.Nodes[i].Text.Contains(strText))
                        treeWebs.Nodes[i].Visible = true;
                    else
                        treeWebs.Nodes[i].Visible = false;
                }
                else
                {
                    treeWebs.Nodes[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// 更新正排行数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReloadTop_Click(object sender, EventArgs e)
        {
            UiObserver.SendMessageReloadTopWeb();
        }

        private void btnDownConfig_Click(object sender, EventArgs e)
        {
            // A click while a download is running is ignored. The download button is also hidden
            // until the worker reports success or failure.
            if (!_downloadWork.IsRunning)
            {
                _downloadWork.Start();
                this.cirDown.Visible = true;
                this.cirDown.Text = "下载中";
                this.cirDown.Start();
                this.btnDownConfig.Visible = false;
                this.bar1.Refresh();

               
                
            }
        }

        /// <summary>
        /// Undoes the toolbar changes made when the download started: the spinner is hidden and
        /// stopped, and the download button comes back.
        /// </summary>
        private void StopDown()
        {
            this.cirDown.Visible = false;
            this.cirDown.Text = "";
            this.cirDown.Stop();

            this.btnDownConfig.Visible = true;
            this.bar1.Refresh();
        }

        private void _downloadWork_DownloadSuccess()
        {
            // The toolbar is restored before the reload, so it recovers even if loading the new
            // configuration throws.
            StopDown();

            //重新加载
            try
            {
                // Same reload as restoring defaults: the downloaded configuration is read, both
                // filters go back to "all", and the tree is rebuilt. Any exception here is
                // swallowed.
                UiObserver.Webs = WebCollection.LoadWebCollection();

                this.chkAll.Checked = true;
                this.chkTypeAll.Checked = true;

                this.InitWeb();
            }
            catch
            {

            }



        }

        private void _downloadWork_DownloadError()
        {
            // On failure only the toolbar is restored. The site list and tree stay as they were.
            StopDown();
        }

       
    }
}
