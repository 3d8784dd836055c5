/*
 * Static editor state and unit helpers are shared by the page and layer controls. The owner form
 * shows property objects in its grid, NowPageLayer is the page being edited, and the
 * NowLayerTypeName, NowControlName and NowControlTitle trio holds a toolbox choice until a click
 * on the page uses it. Millimetre and pixel conversions read the screen DPI through a short-lived
 * Panel and divide it by millimererTopixel. Fixed tables map the FONT_SIZE_H and FONT_SIZE_W
 * values to sizes, and LayerProperty is a flat record of one layer's settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LabEdit
{
    public class PagerSetting
    {
        /// <summary>
        /// 定义父窗体
        /// </summary>
        public static Form myOwer = null;

        public static int ControlPadding = 3;
        public static int FontPadding = 6;
        public static int Font_Location = 3;
        /// <summary>
        /// Page布局是否已创建
        /// </summary>
        public static bool IsPagerLayerCreated = false;

        /// <summary>
        /// The conversions divide DPI by this value, so one millimetre equals DPI/15 pixels, which
        /// is 6.4 pixels at 96 DPI.
        /// </summary>
        public const double millimererTopixel = 15;//毫米转像素数

        /// <summary>
        /// 纸张类
        /// </summary>
        public static PageLayer NowPageLayer = null;

        /// <summary>
        /// LayerType类别名
        /// </summary>
        public static LayerType NowLayerTypeName = LayerType.None;
        /// <summary>
        /// 控件名称
        /// </summary>
        public static string NowControlName = String.Empty;
        /// <summary>
        /// 控件值
        /// </summary>
        public static string NowControlTitle = String.Empty;

        public static ImageLayerBase LastActiveLayer = null;

        /// <summary>
        /// 获取属性方法-显示对应的属性值
        /// </summary>
        /// <param name="propertyClass"></param>
        public static void setPropertyObject(object propertyClass)
        {
            // This does nothing until myOwer is set. After that, the owner is treated as MainForm,
            // and its grid shows propertyClass and is redrawn.
            if (myOwer != null)
            {
                (myOwer as MainForm).propertyGrid1.SelectedObject = propertyClass;
                (myOwer as MainForm).propertyGrid1.Refresh();
            }
        }

        /// <summary>
        /// This is the same conversion as the int overload, but the result is not rounded and zero
        /// is not handled early: 96 DPI and 1 mm give 6.4.
        /// </summary>
        public static double MillimeterToPixel(IntPtr handle, int length, int direct)
        {
            // A temporary Panel supplies a window handle so a Graphics can report the DPI. Both
            // are disposed before returning, so each call creates and destroys one.
            Panel myPanel = new Panel();
            //使用myPanel绘图，所以不要正确dpi值
            Graphics g = Graphics.FromHwnd(myPanel.Handle);
            //通过dpi和设定的毫米转换因子确定像素
            float dpi = g.DpiX;
            // A direct value of 2 selects vertical DPI, and any other value uses horizontal DPI.
            if (direct == 2)
                dpi = g.DpiY;
            g.Dispose();
            myPanel.Dispose();
            return dpi / PagerSetting.millimererTopixel * length;
        }

        //动态计算
        public static int MillimeterToPixel(int length, int direct)
        {
            // A zero length returns early, without creating a panel.
            if (length == 0)
                return 0;
            Panel myPanel = new Panel();
            //使用myPanel绘图，所以不要正确dpi值
            Graphics g = Graphics.FromHwnd(myPanel.Handle);
            //通过dpi和设定的毫米转换因子确定像素
            float dpi = g.DpiX;
            if (direct == 2)
                dpi = g.DpiY;
            g.Dispose();
            myPanel.Dispose();
            // At 96 DPI, 60 mm gives round(6.4 × 60) = 384 pixels, and 1 mm gives round(6.4) = 6.
            return (int)Math.Round(dpi / PagerSetting.millimererTopixel * length);
        }

        //像素转毫米
        public static int PixelToMillimeter(int pixel, int direct)
        {
            if (pixel == 0)
                return 0;
            Panel myPanel = new Panel();
            //使用myPanel绘图，所以不要正确dpi值
            Graphics g = Graphics.FromHwnd(myPanel.Handle);
            //通过dpi和设定的毫米转换因子确定像素
            float dpi = g.DpiX;
            if (direct == 2)
                dpi = g.DpiY;
            g.Dispose();
            myPanel.Dispose();
            // This is the inverse conversion. At 96 DPI, 384 pixels give round(384 / 6.4) = 60 mm
            // and 6 pixels give round(0.9375) = 1, so sizes round-trip only to the nearest whole
            // millimetre.
            return (int)Math.Round((PagerSetting.millimererTopixel / dpi * pixel));
        }

        /// <summary>
        /// 字符串中加入引号
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string QuotedStr(string strValue)
        {
            // A null argument yields two quote marks, because string concatenation treats null as
            // empty.
            return ("\"" + strValue + "\"");
        }

        /// <summary>
        /// 文字的高度
        /// </summary>
        /// <param name="FontH"></param>
        /// <returns></returns>
        public static int GetHighByFontSize(FONT_SIZE_H FontH)
        {
            // Values other than H1, H2 and H3 fall back to 3.
            int resultValue = 3;
            switch (FontH)
            {
                case FONT_SIZE_H.H1:
                    resultValue = 6;
                    break;
                case FONT_SIZE_H.H2:
                    resultValue = 8;
                    break;
                case FONT_SIZE_H.H3:
                    resultValue = 10;
                    break;
            }
            return resultValue;
        }
        /// <summary>
        /// 文字的宽度
        /// </summary>
        /// <param name="FontW"></param>
        /// <returns></returns>
        public static int GetWidthByFontSize(FONT_SIZE_W FontW)
        {
            // Values other than W0 to W3 fall back to 3.
            int resultValue = 3;
            switch (FontW)
            {
                case FONT_SIZE_W.W0:
                    resultValue = 12;
                    break;
                case FONT_SIZE_W.W1:
                    resultValue = 14;
                    break;
                case FONT_SIZE_W.W2:
                    resultValue = 16;
                    break;
                case FONT_SIZE_W.W3:
                    resultValue = 18;
                    break;
            }
            return resultValue;
        }
        /// <summary>
        /// 字体的大小
        /// </summary>
        /// <param name="FontH"></param>
        /// <returns></returns>
        public static int GetFontSize(FONT_SIZE_H FontH)
        {
            int resultValue = 12;
            switch (FontH)
            {
                case FONT_SIZE_H.H1:
                    resultValue = 22;
                    break;
                case FONT_SIZE_H.H2:
                    resultValue = 32;
                    break;
                case FONT_SIZE_H.H3:
                    resultValue = 40;
                    break;
            }
            return resultValue;
        }
        /// <summary>
        /// This matches GetFontSize except that H3 gives 38 instead of 40, and any other value
        /// falls back to 12.
        /// </summary>
        public static int GetFontWidth(FONT_SIZE_H FontH)
        {
            int resultValue = 12;
            switch (FontH)
            {
                case FONT_SIZE_H.H1:
                    resultValue = 22;
                    break;
                case FONT_SIZE_H.H2:
                    resultValue = 32;
                    break;
                case FONT_SIZE_H.H3:
                    resultValue = 38;
                    break;
            }
            return resultValue;
        }
        /// <summary>
        /// These hold the page size in pixels; the PageClass setters write it whenever the grid
        /// changes the current page.
        /// </summary>
        public static int PageWidth = 0;
        public static int PageHeight = 0;
        public static int PagePadding = 0;
    }

    /// <summary>
    /// The record holds one layer's settings as plain get/set properties, with no logic or checks.
    /// </summary>
    public class LayerProperty
    {
        /// <summary>
        /// 标签类型
        /// </summary>
        public string LayerType { get; set; }
        /// <summary>
        /// 标签名-控件Name
        /// </summary>
        public string LayerName { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public String FieldName { get; set; }
        /// <summary>
        /// 标签别名-控件值
        /// </summary>
        public string LayerTitle { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public int iFontSize { get; set; }
        /// <summary>
        /// 坐标X
        /// </summary>
        public int xPoint { get; set; }
        /// <summary>
        /// 坐标Y
        /// </summary>
        public int yPoint { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int iWidth { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int iHeight { get; set; }
        /// <summary>
        /// 字体边框
        /// </summary>
        public int iFrame { get; set; }
        /// <summary>
        /// 字体方向
        /// </summary>
        public int Rotate { get; set; }
        /// <summary>
        /// 是否加粗，0不加粗，1加粗
        /// </summary>
        public int Bold { get; set; }
        /// <summary>
        /// 二维码纠错率(0123)
        /// </summary>
        public int iShape { get; set; }
        /// <summary>
        /// 插入位置（text差）
        /// </summary>
        public string Align { get; set; }
        /// <summary>
        /// 种类（50357），支持ucc
        /// </summary>
        public string BarcodeType { get; set; }
        /// <summary>
        /// 一维数值（text静态）
        /// </summary>
        public string TextValue { get; set; }
        /// <summary>
        /// 二维码文件路径（二维图片）
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 二维码类型（0一维条码1二位码）
        /// </summary>
        public int CodeType { get; set; }
        /// <summary>
        /// 小数点位置（重量）
        /// </summary>
        public int PagerGap { get; set; }
        /// <summary>
        ///数字位数
        /// </summary>
        public int digits { get; set; }
        /// <summary>
        /// 取整（1进位2舍弃）
        /// </summary>
        public int Round { get; set; }
        /// <summary>
        /// These five settings are kept as strings, unlike the integer settings above them.
        /// </summary>
        public string CodeWidth { get; set; }
        public string FontSizeH { get; set; }
        public string FontSizeW { get; set; }
        public string DataFormat { get; set; }
        public string TimeFormat { get; set; }
    }
}
