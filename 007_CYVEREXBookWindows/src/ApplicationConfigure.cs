/*
 * Holds the reader application's settings in one object: the book being read and the current user,
 * download worker counts, update behaviour, interface theme and colours, speech rate, volume and
 * voice, reading font and spacing, and book save paths. Each property is a plain pass-through to a
 * private field. Defaults come from the field initializers, and no setter checks or converts its
 * value. Save hands the whole object to ObjectUtils.Save with the file name held by
 * UiObserver.ApplicationConfigureFileName and returns that call's boolean result.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Drawing;
using CYVEREX.Utilities;
using CYVEREX.Book.Entity;

namespace CYVEREX.Book.Windows
{
    /// <summary>
    /// 程序配置对象
    /// </summary>
    public class ApplicationConfigure
    {
        /// <summary>
        /// 当前阅读书本
        /// </summary>
        public CYVEREX.Book.Entity.Book CurrentReadBook
        {
            get { return _currentReadBook; }
            // Any value, including null, is stored as is, and Save passes it along with the rest
            // of the object.
            set { _currentReadBook = value; }
        }

        /// <summary>
        /// 当前用户
        /// </summary>
        public BookUser User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// 是否当前版本第一次运行
        /// </summary>
        public bool IsFirstRunThisVersion
        {
            get { return _isFirstRunThisVersion; }
            // Starts as true on every new instance.
            set { _isFirstRunThisVersion = value; }
        }

        /// <summary>
        /// 下载图书进程数
        /// </summary>
        public int DownloadBookProcessCount
        {
            get { return _bookProcessCount; }
            // Defaults to 5. Because there is no range check, zero or negative counts are stored
            // unchanged.
            set { _bookProcessCount = value; }
        }

        /// <summary>
        /// 下载已更新的书本的进程数
        /// </summary>
        public int UpdatedBookProcessCount
        {
            // Kept apart from DownloadBookProcessCount, though both default to 5, so each can be
            // tuned on its own.
            get { return _bookUpdatedProcessCount; }
            set { _bookUpdatedProcessCount = value; }
        }

        /// <summary>
        /// 下载章节内容进程数
        /// </summary>
        public int DownloadChaptersProcessCount
        {
            // Defaults to 2, lower than both book download counts.
            get { return _chaptersProcessCount; }
            set { _chaptersProcessCount = value; }
        }

        /// <summary>
        /// 网页更换预警值
        /// </summary>
        public int ChangeWebSourceErrorCount
        {
            get { return _changeWebSourceErrorCount; }
            // Defaults to 10.
            set { _changeWebSourceErrorCount = value; }
        }

        /// <summary>
        /// 是否可以自动下载
        /// </summary>
        public bool CanAutoDownload
        {
            get { return _canAutoDownload; }
            // Defaults to false, so automatic downloading is off until it is set.
            set { _canAutoDownload = value; }
        }

        /// <summary>
        /// 是否全部更新
        /// </summary>
        public bool IsUpdateAllWeb
        {
            get { return _isUpdateAll; }
            // Defaults to true.
            set { _isUpdateAll = value; }
        }

        /// <summary>
        /// 更新时间间隔
        /// </summary>
        public int UpdateInterval
        {
            get { return _updateInterval; }
            // Defaults to 8. This class does not define the unit.
            set { _updateInterval = value; }
        }

        /// <summary>
        /// 选择的索引
        /// </summary>
        public int SelectTableIndex
        {
            get { return _selectTableIndex; }
            set { _selectTableIndex = value; }
        }

        /// <summary>
        /// 风格
        /// </summary>
        public eStyle SystemStyle
        {
            // The default is built with Enum.Parse from the name "Office2010Blue" when the object
            // is constructed. If eStyle has no member of that name, construction throws
            // ArgumentException.
            get { return _style; }
            set { _style = value; }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public Color SystemColor
        {
            // Defaults to Color.Empty, whose IsEmpty is true. Callers can test that to tell
            // whether a colour was ever chosen.
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// 语音的语速
        /// </summary>
        public int Rate
        {
            // Rate, Volume and VoiceTypeIndex all default to -1, so readers of these values must
            // handle -1 as a possible value.
            get { return _rate; }
            set { _rate = value; }
        }

        /// <summary>
        /// 语音的音量
        /// </summary>
        public int Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        /// <summary>
        /// 语音类型索引
        /// </summary>
        public int VoiceTypeIndex
        {
            get { return _voiceTypeIndex; }
            set { _voiceTypeIndex = value; }
        }

        /// <summary>
        /// 书本阅读行间距
        /// </summary>
        public int LineSpace
        {
            get { return _lineSpace; }
            set { _lineSpace = value; }
        }

        /// <summary>
        /// 阅读字体
        /// </summary>
        public Font ReadFont
        {
            // Each instance creates its own 20-point regular font named 宋体. The setter only swaps
            // the reference.
            get { return _readFont; }
            set { _readFont = value; }
        }

        /// <summary>
        /// Defaults to "Office2007Silver", while SystemStyle defaults to Office2010Blue. This class
        /// does not keep the two in step, so each must be set separately.
        /// </summary>
        public string StyleName
        {
            get { return _styleName; }
            set { _styleName = value; }
        }

        public Color CustomColor
        {
            // Defaults to Color.Empty, like SystemColor.
            get { return _customColor; }
            set { _customColor = value; }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        public Color FontColor
        {
            // Defaults to Color.Black.
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        /// <summary>
        /// 是否加粗
        /// </summary>
        public bool Bold
        {
            // Defaults to false. The field stands apart from ReadFont, whose default style is
            // Regular.
            get { return _bold; }
            set { _bold = value; }
        }

        /// <summary>
        /// 是否全屏
        /// </summary>
        public bool FullScreen
        {
            // Defaults to false.
            get { return _fullScreen; }
            set { _fullScreen = value; }
        }

        /// <summary>
        /// 默认的书本保存路径
        /// </summary>
        public string DefaultMyBookDirectory
        {
            // Stored without any check that the directory exists.
            get { return _defaultPath; }
            set { _defaultPath = value; }
        }

        /// <summary>
        /// 是否开启默认的书本保存路径
        /// </summary>
        public bool IsUseDefauPath
        {
            // Defaults to true.
            get { return _isUseDefault; }
            set { _isUseDefault = value; }
        }

        /// <summary>
        /// 历史路径
        /// </summary>
        public List<string> HistoryPath
        {
            // The getter returns the live list, so adding or removing entries changes this object
            // directly. Because the setter has no check, it can also replace the list with null.
            get { return _hPaths; }
            set { _hPaths = value; }
        }

        /// <summary>
        /// 保存当前配置
        /// </summary>
        /// <returns>保存成功返回真否则返回假</returns>
        public bool Save()
        {
            // Nothing is caught here, so the result, or any exception, is whatever
            // ObjectUtils.Save produces.
            return ObjectUtils.Save(this, UiObserver.ApplicationConfigureFileName);
        }

        #region Field

        /// <summary>
        /// 当前阅读的文章
        /// </summary>
        private CYVEREX.Book.Entity.Book _currentReadBook = null;
        /// <summary>
        /// 用户
        /// </summary>
        private BookUser _user = null;

        /// <summary>
        /// 首次运行当前版本
        /// </summary>
        private bool _isFirstRunThisVersion = true;

        /// <summary>
        /// 下载图书进程数
        /// </summary>
        private int _bookProcessCount = 5;

        /// <summary>
        /// 下载已更新的书本的进程数
        /// </summary>
        private int _bookUpdatedProcessCount = 5;

        /// <summary>
        /// 下载章节内容进程数
        /// </summary>
        private int _chaptersProcessCount = 2;

        /// <summary>
        /// 网页更换预警值
        /// </summary>
        private int _changeWebSourceErrorCount = 10;

        /// <summary>
        /// 是否可以自动下载
        /// </summary>
        private bool _canAutoDownload = false;

        /// <summary>
        /// 是否全部更新
        /// </summary>
        private bool _isUpdateAll = true;

        /// <summary>
        /// 自动更新时间间隔
        /// </summary>
        private int _updateInterval = 8;

        /// <summary>
        /// 选择的索引
        /// </summary>
        private int _selectTableIndex = 0;

        /// <summary>
        /// 风格
        /// </summary>
        private eStyle _style = (eStyle)Enum.Parse(typeof(eStyle), "Office2010Blue");

        /// <summary>
        /// 颜色
        /// </summary>
        private Color _color = Color.Empty;
        /// <summary>
        /// 语音语速
        /// </summary>
        private int _rate = -1;
        /// <summary>
        /// 语音音量
        /// </summary>
        private int _volume = -1;
        /// <summary>
        /// 默认语音类型
        /// </summary>
        private int _voiceTypeIndex = -1;

        /// <summary>
        /// Backing field for StyleName, separate from _style.
        /// </summary>
        private string _styleName = "Office2007Silver";

        /// <summary>
        /// Backing field for CustomColor.
        /// </summary>
        private Color _customColor = Color.Empty;
        /// <summary>
        /// 字体颜色
        /// </summary>
        private Color _fontColor = Color.Black;

        /// <summary>
        /// Backing field for Bold.
        /// </summary>
        private bool _bold = false;

        /// <summary>
        /// Constructed once per instance as part of field initialization.
        /// </summary>
        private Font _readFont = new Font("宋体", 20.0f, FontStyle.Regular);

        /// <summary>
        /// Backing field for FullScreen.
        /// </summary>
        private bool _fullScreen = false;

        /// <summary>
        /// Defaults to 40, the starting value for LineSpace.
        /// </summary>
        private int _lineSpace = 40;

        /// <summary>
        /// 默认书架路径
        /// </summary>
        private string _defaultPath = "";

        /// <summary>
        /// Begins as an empty list rather than null, so HistoryPath can be enumerated on a new
        /// instance.
        /// </summary>
        private List<string> _hPaths = new List<string>();
        /// <summary>
        /// 是否开启默认保存路径
        /// </summary>
        private bool _isUseDefault = true;

        #endregion
    }
}
