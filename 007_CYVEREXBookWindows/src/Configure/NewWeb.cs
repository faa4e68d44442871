/*
 * Lets the user enter a site name and home address, scans that site with a ScanWebWorker, and
 * shows the results on the form. btnStartScan_Click turns the input into a Web and passes it to
 * ScanWeb, which can also be called from outside. ScanWeb creates the worker, subscribes to its
 * events and starts the spinner. Scan events update the search check box and status text. On
 * success the finish event sets the star ratings, merges the found Web into UiObserver.Webs, saves
 * the list and announces the change. The _scan field marks a running scan; finish, cancel and stop
 * clear it, which allows a new start.
 */
using System;
using System.Windows.Forms;

using CYVEREX.Spider;
using CYVEREX.Book.Entity;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows.Configure
{
    /// <summary>
    /// 创建一个新站点
    /// </summary>
    public partial class NewWeb : UserControl
    {
        public NewWeb()
        {
            InitializeComponent();

            // Fills in a default site name and address so a scan can start without typing.
            this.txtChnName.Text = "神马";
            this.txtUrl.Text = "http://www.shenmaxiaoshuo.com/";
        }

        /// <summary>
        /// Non-null only while a scan runs; ScanWeb refuses to start a second worker until this is
        /// cleared.
        /// </summary>
        ScanWebWorker _scan = null;

        /// <summary>
        /// Keeps the Web from the last ScanWeb call so _scan_FinishScan can use its KeyWord; it is
        /// never cleared.
        /// </summary>
        Web _web = null;

        /// <summary>
        /// 开始扫描网站
        /// </summary>
        /// <param name="web"></param>
        public void ScanWeb(Web web)
        {
            try
            {
                // A call made while a scan is already running is ignored.
                if (_scan == null)
                {
                    this.btnStartScan.Enabled = false;
                    this.btnStopScan.Enabled = true;

                    this.chkSearch.CheckState = CheckState.Indeterminate;
                    this.chkTop.CheckState = CheckState.Indeterminate;

                    this.txtChnName.Text = web.ChnName;
                    this.txtUrl.Text = web.Url;

                    _web = web;

                    _scan = new ScanWebWorker(this, web);

                    _scan.Scan += new ScanWebWorker.MatchEvent(_scan_Scan);
                    _scan.FinishScan += new ScanWebWorker.MatchEvent(_scan_FinishScan);
                    _scan.Cancelled += new EventHandler(_scan_Cancelled);
                    _scan.Start();
                    this.cirRun.Start();
                }
            }
            catch (Exception)
            {
                // Any failure while setting up the worker lands here and restores the buttons to
                // their idle state.
                MessageBox.Show("检查输入的网址是否正确！");

                this.btnStartScan.Enabled = true;
                this.btnStopScan.Enabled = false;
            }
        }

        private void btnStartScan_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtChnName.Text.Length > 0 && this.txtUrl.Text.Length > 0)
                {
                    string url = this.txtUrl.Text.Trim().ToLower();

                    if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                    {
                        url = "http://" + url;
                    }

                    if (!url.EndsWith("/")) url += "/";

                    // Built only to validate the address: a malformed URL throws and reaches the
                    // catch below.
                    Uri u = new Uri(url);

                    Web web = new Web();

                    ChaptersReplace r = new ChaptersReplace();
                    r.ReplaceFrom = ChaptersUrlReplaceType.Library;
                    web.ChapertsReplace = r;

                    web.ChnName = this.txtChnName.Text.Trim();
                    web.Url = url;

                    ScanWeb(web);
                }
                else
                {
                    MessageBoxEx.Show("请输入网站的网址！");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("检查输入的网址是否正确！");

                this.btnStartScan.Enabled = true;
                this.btnStopScan.Enabled = false;
            }
        }

        private void _scan_Cancelled(object sender, EventArgs e)
        {
            btnStartScan.Enabled = true;
            btnStopScan.Enabled = false;

            chkSearch.CheckState = CheckState.Indeterminate;
            chkTop.CheckState = CheckState.Indeterminate;
            chkLibrary.CheckState = CheckState.Indeterminate;

            cirRun.Stop();
            lblMessage.Text = "已停止";

            _scan = null;
        }

        private void _scan_Scan(ScanMessage message)
        {
            // Maps 1 to checked, 2 to unchecked and anything else to indeterminate, matching the
            // designer's CheckValue strings "1", "2" and "0".
            if (message.SearchSuccess == 1) chkSearch.CheckState = CheckState.Checked;
            else if (message.SearchSuccess == 2) chkSearch.CheckState = CheckState.Unchecked;
            else chkSearch.CheckState = CheckState.Indeterminate;

            lblMessage.Text = message.Message;
        }

        private void _scan_FinishScan(ScanMessage message)
        {
            lblMessage.Text = message.Message;

            // Any TopSuccess other than 1, including 0, counts as a failure.
            if (message.TopSuccess != 1) chkTop.CheckState = CheckState.Unchecked;
            else chkTop.CheckState = CheckState.Checked;
            
            if(message.Success)
            {
                this.txtSearchUrl.Text = message.Web.SearchUrl;
                this.txtTopUrl.Text = message.Web.TopUrl;

                this.ratDownload.Rating = GetLevel(message.Web.DownloadWebLevel);
                this.ratSpeed.Rating = GetLevel(message.Web.SpeedLevel);
                this.ratSearch.Rating = GetLevel(message.Web.SearchLevel);

                // The combined rating uses the integer average of the three levels. For example,
                // 2, 4 and 6 sum to 12, giving 4 and then four stars; a sum of 10 gives 3.
                int level = (message.Web.SpeedLevel + message.Web.SearchLevel + message.Web.DownloadWebLevel);
                level = level / 3;
                this.ratLevel.Rating = GetLevel(level);

                bool has = false;
                int index = -1;

                string keyword = "";
                // Prefers the keyword of the Web passed to ScanWeb and otherwise derives one from
                // the scanned address.
                if (_web != null && _web.KeyWord.Length > 0) keyword = _web.KeyWord;
                else keyword = WebSpider.UrlParser.GetUrlKeyWord(message.Web.Url);

                // Finds the first known site with the same keyword or the same address; the first
                // match wins.
                for (int i = 0; i < UiObserver.Webs.Count; i++)
                {
                    if (keyword == UiObserver.Webs[i].KeyWord || UiObserver.Webs[i].Url == message.Web.Url)
                    {
                        has = true;
                        index = i;
                        break;
                    }
                }

                if (has)
                {
                    if (UiObserver.Webs[index].SearchUrl.Length <= 0 || UiObserver.Webs[index].SearchUrl != message.Web.SearchUrl)
                        UiObserver.Webs[index].SearchUrl = message.Web.SearchUrl;

                    // An existing entry keeps its other settings; only its search and top
                    // addresses are refreshed.
                    UiObserver.Webs[index].TopUrl = message.Web.TopUrl;
                }
                else
                {
                    // A new site takes the id returned by GetMaxWebId.
                    int webId = UiObserver.GetMaxWebId();
                    message.Web.WebId = webId;
                    message.Web.ObjectName = "WebBook";
                    message.Web.Type = WebType.NovelWeb;
                    UiObserver.Webs.Add(message.Web);
                }

                // Saves the whole list, not just the changed entry, before notifying observers.
                WebCollection.Save(UiObserver.Webs);

                UiObserver.ChangesWebs(this.ToString());
            }

            cirRun.Stop();

            btnStartScan.Enabled = true;
            btnStopScan.Enabled = false;

            _scan = null;
        }

        private int GetLevel(int value)
        {
            // A lower value gives more stars. Values up to 2 give 5, 3 and 4 give 4, 5 and 6 give
            // 3, 7 and 8 give 2, and 9 or more give 1.
            int index = value + 1;

            int level = 1;
            if (index <= 3) level = 5;
            else if (index <= 5) level = 4;
            else if (index <= 7) level = 3;
            else if (index <= 9) level = 2;
            else level = 1;

            return level;
        }

        private void btnStopScan_Click(object sender, EventArgs e)
        {
            // The worker finishes its current request; what it finds after the stop is not taken.
            _scan.Scan -= new ScanWebWorker.MatchEvent(_scan_Scan);
            // Cancelled stays subscribed, so if the worker raises it, _scan_Cancelled restores the
            // buttons and check boxes.
            _scan.FinishScan -= new ScanWebWorker.MatchEvent(_scan_FinishScan);
            _scan.Cancel();
            // Clearing the field right away lets a new scan start even before the old worker has
            // stopped.
            _scan = null;
        }
    }
}
