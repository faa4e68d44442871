using System.Collections.Generic;
using System.Drawing;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 带中文名称的颜色
    /// </summary>
    public class ColorChn
    {
        /// <summary>
        /// 颜色中文名称
        /// </summary>
        public string ChnName { get; set; }
        /// <summary>
        /// 颜色值
        /// </summary>
        public Color Color { get; set; }
    }

    /// <summary>
    /// 颜色组，ColorUtils.GetWebColors按系列返回
    /// </summary>
    public class ColorGroup
    {
        public ColorGroup()
        {
            // ColorUtils adds to Colors right after construction, so the list is created here.
            Colors = new List<ColorChn>();
        }
        /// <summary>
        /// 颜色组中文名称
        /// </summary>
        public string ChnName { get; set; }
        /// <summary>
        /// 组内的颜色
        /// </summary>
        public List<ColorChn> Colors { get; set; }
    }
}
