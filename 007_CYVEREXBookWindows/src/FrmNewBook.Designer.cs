using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace CYVEREX.Book.Windows
{
    partial class FrmNewBook
    {
        private IContainer components = null;

        protected override void  Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewBook));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtBookName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.fbDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtLocalPath = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.itemFolder = new DevComponents.DotNetBar.ItemPanel();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.command1 = new DevComponents.DotNetBar.Command(this.components);
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(36, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(109, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "书籍·分类名称：";
            // 
            // txtBookName
            // 
            // 
            // 
            // 
            this.txtBookName.Border.Class = "TextBoxBorder";
            this.txtBookName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBookName.Location = new System.Drawing.Point(151, 13);
            this.txtBookName.Name = "txtBookName";
            this.txtBookName.Size = new System.Drawing.Size(225, 21);
            this.txtBookName.TabIndex = 1;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(75, 59);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(70, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "工作路径：";
            // 
            // txtLocalPath
            // 
            // 
            // 
            // 
            this.txtLocalPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLocalPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLocalPath.BackgroundStyle.Class = "TextBoxBorder";
            this.txtLocalPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtLocalPath.ButtonCustom.Visible = true;
            // 
            // 
            // 
            this.txtLocalPath.ButtonDropDown.Visible = true;
            this.txtLocalPath.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLocalPath.DropDownControl = this.itemFolder;
            this.txtLocalPath.Location = new System.Drawing.Point(151, 59);
            this.txtLocalPath.Name = "txtLocalPath";
            this.txtLocalPath.ReadOnly = true;
            this.txtLocalPath.Size = new System.Drawing.Size(475, 21);
            this.txtLocalPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.txtLocalPath.TabIndex = 4;
            this.txtLocalPath.Text = "";
            this.txtLocalPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLocalPath.ButtonCustomClick += new System.EventHandler(this.txtLocalPath_ButtonCustomClick);
            // 
            // itemFolder
            // 
            this.itemFolder.AutoScroll = true;
            // 
            // 
            // 
            this.itemFolder.BackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.itemFolder.BackgroundStyle.BackColorGradientAngle = 90;
            this.itemFolder.BackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.itemFolder.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemFolder.BackgroundStyle.BorderBottomWidth = 1;
            this.itemFolder.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.itemFolder.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemFolder.BackgroundStyle.BorderLeftWidth = 1;
            this.itemFolder.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemFolder.BackgroundStyle.BorderRightWidth = 1;
            this.itemFolder.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemFolder.BackgroundStyle.BorderTopWidth = 1;
            this.itemFolder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemFolder.ContainerControlProcessDialogKey = true;
            this.itemFolder.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemFolder.Location = new System.Drawing.Point(176, 86);
            this.itemFolder.Name = "itemFolder";
            this.itemFolder.Size = new System.Drawing.Size(200, 105);
            this.itemFolder.TabIndex = 6;
            this.itemFolder.Text = "itemPanel1";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(519, 106);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 25);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // command1
            // 
            this.command1.Name = "command1";
            this.command1.Executed += new System.EventHandler(this.command1_Executed);
            // 
            // FrmNewBook
            // 
            this.ClientSize = new System.Drawing.Size(661, 143);
            this.Controls.Add(this.itemFolder);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtLocalPath);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtBookName);
            this.Controls.Add(this.labelX1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建书籍";
            this.ResumeLayout(false);
        }

        private LabelX labelX1;
        private TextBoxX txtBookName;
        private LabelX labelX2;
        private FolderBrowserDialog fbDialog;
        private TextBoxDropDown txtLocalPath;
        private ButtonX btnSave;
        private ItemPanel itemFolder;
        private Command command1;
    }
}
