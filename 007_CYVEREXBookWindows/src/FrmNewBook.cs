/*
 * Collects a book name and a folder and passes both to the WriteBook given to the constructor
 * through CreateNewBook. On construction, saved history folders become drop-down entries and
 * folders that no longer exist are pruned from the saved configuration. Each entry carries its
 * path as its command parameter, so choosing one runs command1_Executed, which moves that path to
 * the front of the history. A folder picked with the browse button only reaches the history when
 * the form is saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows
{
    public partial class FrmNewBook : Office2007Form
    {
        WriteBook _wb = null;

        public FrmNewBook(WriteBook wb)
        {
            InitializeComponent();
            _wb = wb;
            // Makes the drop-down panel as wide as the path box it opens under.
            itemFolder.Width = txtLocalPath.Width;
            LoadHistoryPaht();
        }

        void LoadHistoryPaht()
        {
            bool isSaveConfig = false;
            for (int i = 0; i < UiObserver.Configure.HistoryPath.Count; i++)
            {
                if (Directory.Exists(UiObserver.Configure.HistoryPath[i]))
                {
                    ButtonItem btn = new ButtonItem();
                    btn.Text = UiObserver.Configure.HistoryPath[i];
                    btn.Command = command1;
                    btn.CommandParameter = btn.Text;
                    itemFolder.Items.Add(btn);
                }
                else
                {
                    UiObserver.Configure.HistoryPath.RemoveAt(i);
                    // RemoveAt shifts later entries down, so stepping back rechecks the same
                    // index; with three paths where the second is gone, the third becomes index 1
                    // and is checked next.
                    i--;
                    isSaveConfig = true;
                }
            }
            // The front entry is the most recently used path, so it becomes the default.
            if (UiObserver.Configure.HistoryPath.Count > 0)
                txtLocalPath.Text = UiObserver.Configure.HistoryPath[0];
            if (isSaveConfig)
                UiObserver.Configure.Save();
        }

        private void txtLocalPath_ButtonCustomClick(object sender, EventArgs e)
        {
            fbDialog.ShowNewFolderButton = true;
            if (fbDialog.ShowDialog() != DialogResult.OK)
                return;
            if (fbDialog.SelectedPath == "")
                return;
            ButtonItem btn = new ButtonItem();
            btn.Text = fbDialog.SelectedPath;

            btn.Command = command1;
            btn.CommandParameter = btn.Text;
            itemFolder.Items.Insert(0, btn);
            txtLocalPath.Text = fbDialog.SelectedPath;
        }

        private void command1_Executed(object sender, EventArgs e)
        {
            ICommandSource s = sender as ICommandSource;
            string path = s.CommandParameter.ToString();
            // Removing before inserting moves an existing path to the front without duplicating
            // it.
            UiObserver.Configure.HistoryPath.Remove(path);
            UiObserver.Configure.HistoryPath.Insert(0, path);
            UiObserver.Configure.Save();
            txtLocalPath.Text = path;
            txtLocalPath.CloseDropDown();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both fields are required; otherwise a message is shown and the form stays open.
            if (txtLocalPath.Text.Length > 0 && txtBookName.TextLength > 0)
            {
                if (!UiObserver.Configure.HistoryPath.Contains(txtLocalPath.Text))
                {
                    UiObserver.Configure.HistoryPath.Insert(0, txtLocalPath.Text);
                    UiObserver.Configure.Save();
                }
                _wb.CreateNewBook(txtBookName.Text, txtLocalPath.Text);
                this.Close();
            }
            else
                MessageBox.Show("请输入名称，选择存放路径!");
        }
    }
}
