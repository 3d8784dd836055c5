/*
 * Turns label element settings into drawing values. Font-size levels map to character heights in
 * millimetres and heights map to a font. Horizontal alignments map to content alignments, and
 * string length is counted with non-ASCII characters as two units.
 */
using System.Drawing;
using System.Windows.Forms;
using LabEdit;

namespace ObraTec.ObraTecEdit
{
    /// <summary>
    /// 标签编辑用的公共函数
    /// </summary>
    public static partial class StaticFuncs
    {
        /// <summary>
        /// 日期格式，顺序即下载给秤的序号（DownLoad.getFormatDatetime）
        /// </summary>
        public static string[] dataFormatList = new string[] {
            "yyyy-MM-dd", "yy-MM-dd", "yyyy-MM-dd HH", "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss",
            "yy-MM-dd HH", "yy-MM-dd HH:mm", "yy-MM-dd HH:mm:ss", "HH:mm:ss", "HH:mm",
            "yyyy/MM/dd", "yy/MM/dd" };

        /// <summary>
        /// 字号档位对应的字高（毫米），与下载时按高度定字号的分档一致
        /// </summary>
        public static int getHeightByFontSize(int fontSize)
        {
            // Any level other than 1, 2 or 3, including 0, falls back to 3 mm.
            switch (fontSize)
            {
                case 1: return 2;
                case 2: return 4;
                case 3: return 5;
                default: return 3;
            }
        }

        /// <summary>
        /// 字号档位对应的控件宽度（毫米）
        /// </summary>
        public static int getWidthByFontSize(int fontSize)
        {
            // Integer division truncates: 2→6, 3→10, 4→13, 5→16.
            return getHeightByFontSize(fontSize) * 10 / 3;
        }

        public static Font getFont(int fontSize, int bold)
        {
            return getFontByHeight(getHeightByFontSize(fontSize), bold);
        }

        /// <summary>
        /// 按控件高度（毫米）取字体，文字高度为控件高度减去边距；bold为1加粗
        /// </summary>
        public static Font getFontByHeight(int height, int bold)
        {
            // Glyph size is 65% of the pixel height left after padding, and never less than 1, so
            // a very small height still gives a valid font.
            int pixel = PagerSetting.MillimeterToPixel(height, 2) - PagerSetting.FontPadding;
            FontStyle style = bold == 1 ? FontStyle.Bold : FontStyle.Regular;
            // 以磅为单位返回，加粗时按名字与大小重建字体不改变大小
            using (Font font = new Font("宋体", System.Math.Max(pixel * 0.65f, 1), style, GraphicsUnit.Pixel))
            {
                return new Font(font.Name, font.SizeInPoints, style);
            }
        }

        public static ContentAlignment getAlignment(HorizontalAlignment align)
        {
            switch (align)
            {
                case HorizontalAlignment.Center: return ContentAlignment.MiddleCenter;
                case HorizontalAlignment.Right: return ContentAlignment.MiddleRight;
                default: return ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// 字符串长度，汉字等非ASCII字符算2
        /// </summary>
        public static int GetStringLength(string str)
        {
            int len = 0;
            foreach (char c in str ?? "")
            {
                // Any char above 127 counts as 2, so "ab秤" gives 4. Null gives 0.
                len += c > 127 ? 2 : 1;
            }
            return len;
        }
    }
}
