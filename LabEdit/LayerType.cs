/*
 * Layer kinds and print settings. Each LayerType name is the text written to label files and
 * parsed back from them, so renaming a member breaks existing files.
 */
namespace LabEdit
{
    /// <summary>
    /// 层类别，名字即标签文件与下载时的类别名（DownLoad.getLableType）
    /// </summary>
    public enum LayerType
    {
        None,
        Paper,
        Defined,
        BarCode,
        Weight,
        Text,
        Price,
        Date,
        Time,
        Number,
        HardWare,
        Image,
        TextCode,
        Line
    }

    /// <summary>
    /// 边框形状
    /// </summary>
    public enum ShapeType
    {
        NULL = 0,
        矩形,
        椭圆形
    }

    /// <summary>
    /// 打印方向
    /// </summary>
    public enum Print_Direction
    {
        /// <summary>
        /// Direction values are set explicitly, 0 for reverse and 1 for forward, so their numbers
        /// do not depend on member order.
        /// </summary>
        反向 = 0,
        正向 = 1
    }

    /// <summary>
    /// 字高档位
    /// </summary>
    public enum FONT_SIZE_H
    {
        H0 = 0,
        H1,
        H2,
        H3
    }

    /// <summary>
    /// 字宽档位
    /// </summary>
    public enum FONT_SIZE_W
    {
        W0 = 0,
        W1,
        W2,
        W3
    }
}
