/*
 * A side-panel user control that applies reading settings to a RichTextBox and stores them in
 * UiObserver.Configure: font, art font, size, bold, color, line spacing, theme tint and
 * text-to-speech. Each handler changes the text box supplied through TextRead, copies the new
 * value into the configuration and, for most settings, saves it. LoadSkinConfigure must run after
 * TextRead is set. It applies the stored settings, fills the voice menu and finally sets _isLoad,
 * which the size and line-spacing handlers wait for. Play, Pause and Stop all reach one shared
 * command, and speech state lives in _isBegin plus the three buttons' Enabled flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DotNetSpeech;
using CYVEREX.Utilities;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 说明：阅读器界面设置工具条控制
    /// </summary>
    public partial class RichTxtConfigure : UserControl
    {
        #region 成员变量
        /// <summary>
        /// True from the moment Continue starts speaking the text until Stop clears it. While it is
        /// true, Play resumes the current speech instead of starting over.
        /// </summary>
        private bool _isBegin = false;
        /// <summary>
        /// This single speech object is used for speaking, pausing, volume and rate, and LoadVoice
        /// lists its installed voices.
        /// </summary>
        private SpVoice _voice = new SpVoice();
        /// <summary>
        /// Every handler writes into this text box without a null check, so it must be set through
        /// TextRead before LoadSkinConfigure or any handler runs.
        /// </summary>
        private RichTextBox txtRead = null;
        /// <summary>
        /// Set only at the end of LoadSkinConfigure. Until then, slider values assigned while
        /// loading do not rebuild the font, reapply line spacing or save.
        /// </summary>
        private bool _isLoad = false;
        #endregion

        #region 构造函数
        public RichTxtConfigure()
        {
            InitializeComponent();
            // The theme color menu is built here, independent of TextRead and of the stored
            // configuration.
            InitColorPanel(this.btnColor);
        }
        #endregion

        #region 公开的属性
        /// <summary>
        /// 小说文本
        /// </summary>
        public RichTextBox TextRead
        {
            get
            {
                return this.txtRead;
            }
            set
            {
                this.txtRead = value;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化装入系统字体
        /// </summary>
        public void InitSystemFont()
        {
            // Names are added in collection order, so an item's index in cboCustomFont equals the
            // family index that cboCustomFont_SelectedIndexChanged reads back. With no private
            // families, the combo is hidden.
            if (UiObserver.PrivateFonts.Families.Length > 0)
            {
                this.cboCustomFont.Visible = true;
                for (int i = 0; i < UiObserver.PrivateFonts.Families.Length; i++)
                {
                    this.cboCustomFont.Items.Add(UiObserver.PrivateFonts.Families[i].Name);
                }
            }
            else
            {
                this.cboCustomFont.Visible = false;
            }
        }

        private void cboCustomFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is used directly as the private family index. The style follows
            // the stored Bold flag, and the size is the size slider's value cast to int.
            int itx = this.cboCustomFont.SelectedIndex;
            if (!UiObserver.Configure.Bold)
                UiObserver.Configure.ReadFont = new Font(UiObserver.PrivateFonts.Families[itx], (int)this.cboFontSize.Value, FontStyle.Regular);
            else
                UiObserver.Configure.ReadFont = new Font(UiObserver.PrivateFonts.Families[itx], (int)this.cboFontSize.Value, FontStyle.Bold);
            this.txtRead.Font = UiObserver.Configure.ReadFont;
            UiObserver.Configure.Save();
        }

        private void sldVolume_ValueChanged(object sender, EventArgs e)
        {
            // The slider value goes straight to the speech object and into the configuration. No
            // Save is called here, so the value is written out only when another setting saves.
            this._voice.Volume = this.sldVolume.Value;
            UiObserver.Configure.Volume = this.sldVolume.Value;
        }

        /// <summary>
        /// 控制语音事件
        /// </summary>
        private void commandVoiceType_Executed(object sender, EventArgs e)
        {
            // This handler serves the Play, Pause and Stop buttons, whose parameters are strings.
            // It also serves each voice item created in LoadVoice, whose parameter is its int
            // index.
            ICommandSource cmdSource = sender as ICommandSource;
            // An int parameter means a voice was picked. Its index is stored and saved, and it
            // takes effect the next time Continue starts from the beginning.
            if (cmdSource.CommandParameter is int)
            {
                UiObserver.Configure.VoiceTypeIndex = int.Parse(cmdSource.CommandParameter.ToString());
                UiObserver.Configure.Save();
            }
            else if (cmdSource.CommandParameter is string)
            {
                string optext = cmdSource.CommandParameter.ToString();
                // Any other string parameter is ignored.
                switch (optext)
                {
                    case "Play":
                        {
                            this.Continue();
                            break;
                        }
                    case "Pause":
                        {
                            this.Pause();
                            break;
                        }
                    case "Stop":
                        {
                            this.Stop();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// 停止语音
        /// </summary>
        private void Stop()
        {
            // A paused voice is resumed first so the purge below can end it and later speech runs.
            if (this._isBegin && this.btnVoiceStart.Enabled)
                this._voice.Resume();
            // Clearing the flag makes the next Play read txtRead from the start. Only Play is left
            // enabled.
            this._isBegin = false;
            this.btnVoiceStart.Enabled = true;
            this.btnVoicePause.Enabled = false;
            this.btnVoiceStop.Enabled = false;
            // Speaking an empty string with the purge flag drops whatever is queued or being
            // spoken.
            _voice.Speak("", SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
        }

        /// <summary>
        /// 暂停语音
        /// </summary>
        private void Pause()
        {
            // Play stays enabled so that Continue, finding _isBegin still true, resumes the speech
            // rather than restarting it.
            this.btnVoiceStart.Enabled = true;
            this.btnVoicePause.Enabled = false;
            this.btnVoiceStop.Enabled = true;
            this._voice.Pause();
        }
        /// <summary>
        /// 开始语音
        /// </summary>
        private void Continue()
        {
            try
            {
                // Speech has already begun and may be paused, so it is resumed and the buttons are
                // set to the playing state.
                if (this._isBegin)
                {
                    this._voice.Resume();
                    this.btnVoiceStart.Enabled = false;
                    this.btnVoicePause.Enabled = true;
                    this.btnVoiceStop.Enabled = true;
                }
                else
                {
                    // The index points into GetVoices with empty filters, the same list LoadVoice
                    // numbered its items from. A negative value means no voice was chosen and
                    // shows a message instead.
                    int idx = UiObserver.Configure.VoiceTypeIndex;
                    if (idx >= 0)
                    {
                        this._voice.Voice = _voice.GetVoices(string.Empty, string.Empty).Item(idx);
                        // The async flag makes Speak return at once, so the whole text of txtRead
                        // is read while the UI keeps running.
                        SpeechVoiceSpeakFlags SpFlags = SpeechVoiceSpeakFlags.SVSFlagsAsync;
                        this._voice.Speak(this.txtRead.Text, SpFlags);
                        this.btnVoiceStart.Enabled = false;
                        this.btnVoicePause.Enabled = true;
                        this.btnVoiceStop.Enabled = true;
                        this._isBegin = true;
                    }
                    else
                    {
                        MessageBoxEx.Show("请选择一个声音！");
                    }
                }
            }
            catch (Exception)
            {
                // A failure while selecting the voice, speaking or resuming lands here, for
                // example an index beyond the installed voices. The message is shown and the
                // buttons stay as they were.
                MessageBox.Show("朗读时发生了一个错误!", "书香阅读", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 读取语音库
        /// </summary>
        private void LoadVoice()
        {
            // One option-group item is created per installed voice. Each is wired to the shared
            // command with its index as the parameter.
            ISpeechObjectTokens objTokens = this._voice.GetVoices("", "");
            for (int i = 0; i < objTokens.Count; i++)
            {
                ButtonItem btnitem = new ButtonItem();
                btnitem.Text = objTokens.Item(i).GetAttribute("Name");
                btnitem.OptionGroup = "Voice";
                btnitem.Command = commandVoiceType;
                btnitem.CommandParameter = i;
                this.btnVoiceType.SubItems.Add(btnitem);
            }
            // A stored index above zero checks that item only if it exists. For example, stored 2
            // with three voices checks the third, while stored 2 with two voices checks nothing.
            // Zero or a negative index checks the first voice and stores 0.
            if (UiObserver.Configure.VoiceTypeIndex > 0)
            {
                if (this.btnVoiceType.SubItems.Count > UiObserver.Configure.VoiceTypeIndex)
                {
                    ButtonItem news = this.btnVoiceType.SubItems[UiObserver.Configure.VoiceTypeIndex] as ButtonItem;
                    news.Checked = true;
                }
            }
            else
            {
                if (this.btnVoiceType.SubItems.Count > 0)
                {
                    ButtonItem news = this.btnVoiceType.SubItems[0] as ButtonItem;
                    news.Checked = true;
                    UiObserver.Configure.VoiceTypeIndex = 0;
                }
            }

            // Volume and rate use the stored value only when it is above zero. Otherwise the
            // speech object's current value is shown on the slider and stored.
            if (UiObserver.Configure.Volume > 0)
                this.sldVolume.Value = UiObserver.Configure.Volume;
            else
            {
                this.sldVolume.Value = this._voice.Volume;
                UiObserver.Configure.Volume = this._voice.Volume;
            }

            if (UiObserver.Configure.Rate > 0)
                this.sldRate.Value = UiObserver.Configure.Rate;
            else
            {
                this.sldRate.Value = this._voice.Rate;
                UiObserver.Configure.Rate = this._voice.Rate;
            }
        }

        /// <summary>
        /// 设置语音速读
        /// </summary>
        private void sldRate_ValueChanged(object sender, EventArgs e)
        {
            // Like volume, the new rate is not saved here.
            this._voice.Rate = this.sldRate.Value;
            UiObserver.Configure.Rate = this.sldRate.Value;
        }

        private void cboFontSize_ValueChanged(object sender, EventArgs e)
        {
            // This is skipped until LoadSkinConfigure has finished. Afterwards it keeps the
            // current family, takes the style from the Bold flag, reapplies line spacing after the
            // font change and saves both.
            if (this._isLoad)
            {
                if (!UiObserver.Configure.Bold)
                    UiObserver.Configure.ReadFont = new Font(this.txtRead.Font.FontFamily, (int)cboFontSize.Value, FontStyle.Regular);
                else
                    UiObserver.Configure.ReadFont = new Font(this.txtRead.Font.FontFamily, (int)cboFontSize.Value, FontStyle.Bold);
                this.txtRead.Font = UiObserver.Configure.ReadFont;
                this.SetLineSpace(this.sldLine.Value);
                UiObserver.Configure.LineSpace = this.sldLine.Value;
                UiObserver.Configure.Save();
            }
        }

        private void SetLineSpace(int value)
        {
            // The slider value is passed through unchanged; the designer sets sldLine's minimum to
            // 20.
            RichTextBoxUtils.SetRichTextBoxLineSpace(this.txtRead, value);
        }

        private void sldLine_ValueChanged(object sender, EventArgs e)
        {
            if (this._isLoad)
            {
                this.SetLineSpace(this.sldLine.Value);
                UiObserver.Configure.LineSpace = this.sldLine.Value;
                UiObserver.Configure.Save();
            }
        }

        private void cboFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's text is used as the family name, with the style taken from the
            // Bold flag.
            if (!UiObserver.Configure.Bold)
                UiObserver.Configure.ReadFont = new Font(this.cboFont.SelectedItem.ToString(), (int)cboFontSize.Value, FontStyle.Regular);
            else
                UiObserver.Configure.ReadFont = new Font(this.cboFont.SelectedItem.ToString(), (int)cboFontSize.Value, FontStyle.Bold);
            this.txtRead.Font = UiObserver.Configure.ReadFont;
            UiObserver.Configure.Save();
        }

        private void btnBold_Click(object sender, EventArgs e)
        {
            // The font is built with the style opposite to the stored flag before the flag is
            // flipped. For example, with Bold false it builds a Bold font, checks the button, then
            // sets the flag to true.
            if (!UiObserver.Configure.Bold)
            {
                UiObserver.Configure.ReadFont = new Font(this.txtRead.Font.FontFamily, (int)cboFontSize.Value, FontStyle.Bold);
                this.btnBold.Checked = true;
            }
            else
            {
                UiObserver.Configure.ReadFont = new Font(this.txtRead.Font.FontFamily, (int)cboFontSize.Value, FontStyle.Regular);
                this.btnBold.Checked = false;
            }
            UiObserver.Configure.Bold = !UiObserver.Configure.Bold;
            this.txtRead.Font = UiObserver.Configure.ReadFont;
            UiObserver.Configure.Save();
        }

        private void btnFontColor_Click(object sender, EventArgs e)
        {
            DialogResult result = this.colorDialog1.ShowDialog();
            // Any result other than Cancel applies the chosen color; Cancel changes nothing.
            if (result != DialogResult.Cancel)
            {
                this.txtRead.ForeColor = colorDialog1.Color;
                UiObserver.Configure.FontColor = colorDialog1.Color;
                UiObserver.Configure.Save();
            }
            else
            {
                return;
            }
        }
        #endregion
        #region 公开的方法
        public void LoadSkinConfigure()
        {
            // This fills the art-font list first, then picks the style from the stored Bold flag.
            this.InitSystemFont();
            Font font = null;
            FontStyle bold = FontStyle.Regular;
            if (UiObserver.Configure.Bold)
            {
                bold = FontStyle.Bold;
                this.btnBold.Checked = true;
            }
            else
            {
                bold = FontStyle.Regular;
                this.btnBold.Checked = false;
            }
            for (int i = 0; i < UiObserver.PrivateFonts.Families.Length; i++)
            {
                // When the stored font's OriginalFontName matches a private family, the font is
                // rebuilt from that family object in the collection. Otherwise the stored font is
                // copied with the chosen style.
                if (UiObserver.Configure.ReadFont.OriginalFontName == UiObserver.PrivateFonts.Families[i].Name)
                {
                    font = new Font(UiObserver.PrivateFonts.Families[i], UiObserver.Configure.ReadFont.Size, bold);
                    break;
                }
            }
            if (font == null)
                font = new Font(UiObserver.Configure.ReadFont, bold);

            this.txtRead.Font = font;
            this.txtRead.ForeColor = UiObserver.Configure.FontColor;
            // Line spacing is set on the slider and applied directly, because _isLoad is still
            // false and the slider handler would skip it.
            this.sldLine.Value = UiObserver.Configure.LineSpace;
            this.SetLineSpace(UiObserver.Configure.LineSpace);
            // The size slider shows the applied font's size cast to int.
            this.cboFontSize.Value = (int)this.txtRead.Font.Size;
            this.LoadVoice();

            // Only from here on do size and line-spacing changes take effect and save.
            this._isLoad = true;
        }


        private void ci_Click(object sender, EventArgs e)
        {
            // The direct cast holds because only the swatches created in InitColorPanel are wired
            // to this handler.
            ColorItem colorItem = (ColorItem)sender;
            // The theme tint is saved as the skin menu saves it, and FrmMain applies it at start.
            StyleManager.ColorTint = colorItem.Color;
            UiObserver.Configure.SystemColor = colorItem.Color;
            UiObserver.Configure.Save();
        }

        public void InitColorPanel(ButtonItem btnColor)
        {
            // The menu is cleared, then one submenu is added per group from
            // ColorUtils.GetWebColors. Each submenu holds a vertical container of 100x20 swatches,
            // with the ChnName text as tooltip and ci_Click as handler.
            btnColor.SubItems.Clear();
            ItemContainer container = new ItemContainer();
            container.LayoutOrientation = eOrientation.Horizontal;
            ColorItem current = null;

            List<ColorGroup> list = ColorUtils.GetWebColors();
            for (int i = 0; i < list.Count; i++)
            {
                ButtonItem item = new ButtonItem();
                item.Text = list[i].ChnName;
                btnColor.SubItems.Add(item);
                container = new ItemContainer();
                container.LayoutOrientation = eOrientation.Vertical;
                container.ItemSpacing = 3;
                for (int j = 0; j < list[i].Colors.Count; j++)
                {
                    current = new ColorItem();
                    Size size = new Size(100, 20);
                    current.DesiredSize = size;
                    current.CommandParameter = list[i].Colors[j].Color;
                    current.Color = list[i].Colors[j].Color;
                    current.Tooltip = list[i].Colors[j].ChnName;
                    current.Click += new EventHandler(ci_Click);
                    container.SubItems.Add(current);
                }
                item.SubItems.Add(container);
            }
        }
        #endregion
    }
}
