/*
 * Renders text to bitmaps and stacks images top to bottom into one GIF file. StringToImage
 * measures the wrapped text on a throwaway 1x1 bitmap, then draws it on a white canvas sized to
 * fit. Union takes the widest width and the summed heights, draws each image below the previous
 * one, creates the target folder and saves. Union reports any failure, including a null fileName,
 * as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 图片处理
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// 把文字画成图片，白底黑字，按宽度自动换行
        /// </summary>
        /// <param name="text">文字</param>
        /// <param name="width">图片宽度</param>
        /// <returns>图片</returns>
        public static Image StringToImage(string text, int width)
        {
            if (text == null) text = "";
            const int margin = 10;
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
            {
                SizeF size;
                using (Bitmap measure = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(measure))
                {
                    // Measuring with a layout width of width minus both margins wraps the text the
                    // same way DrawString does below, so the measured height fits; for width 300
                    // the text wraps at 280 pixels.
                    size = g.MeasureString(text, font, width - margin * 2);
                }
                // The height is rounded up and padded by both margins: a measured 41.3 gives 42 +
                // 20 = 62 pixels.
                int height = (int)Math.Ceiling(size.Height) + margin * 2;
                // The font and the measuring graphics are disposed here, but the returned bitmap
                // is not, so the caller must dispose it.
                Bitmap image = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    g.DrawString(text, font, Brushes.Black, new RectangleF(margin, margin, width - margin * 2, height - margin * 2));
                }
                return image;
            }
        }

        /// <summary>
        /// 把多张图片自上而下拼成一张，保存为gif
        /// </summary>
        /// <param name="images">图片</param>
        /// <param name="fileName">保存的文件名</param>
        /// <returns>成功返回true</returns>
        public static bool Union(List<Image> images, string fileName)
        {
            try
            {
                if (images == null || images.Count <= 0) return false;
                int width = 0;
                int height = 0;
                foreach (Image image in images)
                {
                    width = Math.Max(width, image.Width);
                    height += image.Height;
                }
                using (Bitmap union = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(union))
                    {
                        // Clearing first leaves white on the right of any image narrower than the
                        // widest one.
                        g.Clear(Color.White);
                        int top = 0;
                        foreach (Image image in images)
                        {
                            g.DrawImage(image, 0, top, image.Width, image.Height);
                            top += image.Height;
                        }
                    }
                    int index = fileName.LastIndexOfAny(new char[] { '\\', '/' });
                    // index > 0 skips a bare file name with no separator; the folder part keeps
                    // its trailing separator, and CreateDirectory does nothing if the folder
                    // exists.
                    if (index > 0)
                        Directory.CreateDirectory(fileName.Substring(0, index + 1));
                    union.Save(fileName, ImageFormat.Gif);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
