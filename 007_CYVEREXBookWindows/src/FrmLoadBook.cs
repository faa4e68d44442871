/*
 * Imports a book package while a progress bar shows each step. LoadBook opens the file named by
 * ImportFileName, so the caller must set that property first. LoadBook reads the book details from
 * entry 1 and adds the book to the shelf list, or puts it in place of a shelf book with the same
 * name. It then writes entry 2 as the book's chapters file and unpacks the package into the book's
 * folder, with ExportYFProgress reporting progress back to the bar. Any exception shows a failure
 * message and closes the form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;
using DevComponents.DotNetBar;

namespace CYVEREX.Book.Windows
{
    public class FrmLoadBook : Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.ProgressBarX proBook;

        /// <summary>
        /// Path of the package to import; stays empty until ImportFileName is set, and LoadBook
        /// hands it to LoadPack.
        /// </summary>
        private string _fileName = "";
        public FrmLoadBook()
        {
            InitializeComponent();
        }

        public string ImportFileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                this._fileName = value;
            }
        }
        /// <summary>
        /// 加载书籍
        /// </summary>
        public void LoadBook()
        {
            try
            {
                proBook.Text = "开始读取文件";
                FileUnPack unPack = new FileUnPack();
                bool isLoadSuccess = unPack.LoadPack(this._fileName);
                if (!isLoadSuccess)
                {
                    this.Close();
                }
                // The bar counts package entries: the details and chapters steps each add one,
                // then the unpack callback sets the value directly.
                proBook.Maximum = unPack.FileCount;
                proBook.Value = 0;


                Entity.Book newBook = null;


                proBook.Text = "开始读取书籍信息";

                byte[] fileData = unPack.UnPackSingleFileByte(1);
                if (fileData != null)
                {
                    // Encoding.Default is the machine's ANSI code page, so the details text
                    // decodes correctly only when it was written in that same code page. The
                    // reader skips the byte-order mark Book.Save writes where that is UTF-8.
                    string info = new StreamReader(new MemoryStream(fileData), Encoding.Default).ReadToEnd();
                    newBook = EntityConst.LoadBookFromString(info);
                }
                if (newBook == null)
                {
                    this.Close();
                }
                proBook.Value++;
                // Books match by BookName only, so a package whose book shares a name with a shelf
                // book replaces that entry instead of adding a second one.
                int exsIndex = UiObserver.LocalBooks.FindIndex(b => b.BookName == newBook.BookName);
                if (exsIndex < 0)
                {
                    // The new ID is one past MaxBookId, e.g. a result of 7 gives the book ID 8 and
                    // the folder WorkDirectory + "8\".
                    int newBookId = UiObserver.LocalBooks.MaxBookId();
                    newBookId++;
                    newBook.BookId = newBookId;
                    newBook.LocalHostPath = UiObserver.WorkDirectory + newBook.BookId.ToString() + "\\";
                    newBook.LastUpdateDate = DateTime.Now;

                    // A newly added book goes to the top of the shelf list, and its Index is set
                    // to match.
                    UiObserver.LocalBooks.Insert(0, newBook);
                    newBook.Index = 0;
                    newBook.Save();
                }
                else
                {
                    // The package's book takes the place of the shelf's entry: its BookId, and the
                    // path rebuilt from it.
                    newBook.BookId = UiObserver.LocalBooks[exsIndex].BookId;
                    UiObserver.LocalBooks[exsIndex] = newBook;
                    newBook.LocalHostPath = UiObserver.WorkDirectory + newBook.BookId.ToString() + "\\";
                    newBook.LastUpdateDate = DateTime.Now;
                    newBook.Save();
                }


                proBook.Text = "开始读取章节信息";

                // Entry 2 is written to the path the book names for its chapters, and only then
                // can LoadChapters read it back.
                string chaFileName = newBook.GetChaptersFileName();
                isLoadSuccess = unPack.UnPackSingleFile(2, chaFileName);
                proBook.Value++;
                newBook.LoadChapters();
                // The unpack folder sits inside the book folder and is also named by the ID, e.g.
                // WorkDirectory + "8\8".
                string tmpFileName = newBook.LocalHostPath + newBook.BookId;
                if (!Directory.Exists(tmpFileName))
                    Directory.CreateDirectory(tmpFileName);
                unPack.UnPackAllFile(tmpFileName, new ProgressHandle(ExportYFProgress), 2);

                this.Close();
            }
            catch (Exception)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("导入书籍失败！");
                this.Close();
            }
        }

        /// <summary>
        /// 导出进度
        /// </summary>
        private void ExportYFProgress(int p_CurrentProgress, string p_CurrentMessage)
        {
            // The unpacker's progress number becomes the bar value. Once it reaches Maximum, the
            // message is not copied, so the bar keeps its previous text.
            proBook.Value = p_CurrentProgress;

            if (p_CurrentProgress >= proBook.Maximum)
            {
                proBook.Enabled = true;
            }
            else
            {
                proBook.Text = p_CurrentMessage;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoadBook));
            this.proBook = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // proBook
            // 
            this.proBook.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.proBook.Location = new System.Drawing.Point(12, 40);
            this.proBook.Name = "proBook";
            this.proBook.Size = new System.Drawing.Size(552, 23);
            this.proBook.TabIndex = 0;
            this.proBook.Text = "未加载";
            this.proBook.TextVisible = true;
            // 
            // FrmLoadBook
            // 
            this.ClientSize = new System.Drawing.Size(584, 118);
            this.ControlBox = false;
            this.Controls.Add(this.proBook);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLoadBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读取书籍";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
