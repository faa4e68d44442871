using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// RichTextBox的行距和背景色
    /// </summary>
    public static class RichTextBoxUtils
    {
        /// <summary>
        /// 设置行距。lineSpace 以 1/20 行为单位：20 为单倍行距，40 为两倍行距
        /// </summary>
        /// <param name="box">RichTextBox</param>
        /// <param name="lineSpace">行距</param>
        public static void SetRichTextBoxLineSpace(RichTextBox box, int lineSpace)
        {
            // Mono's RichTextBox has no paragraph spacing and its RTF writer garbles Chinese text,
            // so the text is left untouched there.
            if (Type.GetType("Mono.Runtime") != null) return;
            int start = box.SelectionStart;
            int length = box.SelectionLength;
            bool modified = box.Modified;
            // With \slmult1, \slN gives N/240 of a single line, so lineSpace 20 maps to \sl240.
            string rtf = Regex.Replace(box.Rtf, @"\\sl-?\d+(\\slmult\d)?", "");
            box.Rtf = rtf.Replace("\\pard", "\\pard\\sl" + (lineSpace * 12) + "\\slmult1");
            box.Select(start, length);
            box.Modified = modified;
        }

        /// <summary>
        /// 把文字的背景色设为RichTextBox的背景色
        /// </summary>
        /// <param name="box">RichTextBox</param>
        public static void SetRichTextBoxBackColor(RichTextBox box)
        {
            int start = box.SelectionStart;
            int length = box.SelectionLength;
            bool modified = box.Modified;
            box.SelectAll();
            box.SelectionBackColor = box.BackColor;
            box.Select(start, length);
            box.Modified = modified;
        }
    }
}
