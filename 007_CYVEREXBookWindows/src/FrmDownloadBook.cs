/*
 * Asks the user how to handle a book whose name is already on the shelf, and stores the answer in
 * the shared UiObserver.CanDownloadBook setting. Each button maps to one option, and SetOption
 * stores it and then closes the form.
 */
using System;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 书架上已有同名书籍时，选择下载新书、更新原有的书，或者取消。
    /// The choice is left in UiObserver.CanDownloadBook, which the caller reads after ShowDialog.
    /// </summary>
    public partial class FrmDownloadBook : Office2007Form
    {
        public FrmDownloadBook(string newName, string oldName)
        {
            InitializeComponent();
            lblNewBook.Text = newName;
            lblOldBook.Text = oldName;
        }

        private void SetOption(DownloadBookOptionType option)
        {
            UiObserver.CanDownloadBook = option;
            this.Close();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            SetOption(DownloadBookOptionType.Download);
        }

        private void btnUpdated_Click(object sender, EventArgs e)
        {
            SetOption(DownloadBookOptionType.Updated);
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
            // Pressing Esc also lands here, because the designer makes this button the form's
            // CancelButton.
            SetOption(DownloadBookOptionType.None);
        }
    }
}
