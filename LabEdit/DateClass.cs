/*
 * Holds a date layer's editable settings for a property grid and copies each change onto
 * PagerSetting.LastActiveLayer. Position and size are kept in millimetres. Every setter except
 * layerName's first stores its value. Then, only when isGetProperty is false, a last active layer
 * exists and its layerType is Date, the setter casts that layer to DateLayer, applies the value
 * and calls Refresh. The isGetProperty flag lets these fields be filled from an existing layer
 * without writing anything back, so it must be true during such filling and false again before
 * edits should reach the layer. MillimeterToPixel gets axis code 1 for horizontal values and 2 for
 * vertical ones.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace LabEdit
{
    /*日期控件*/
    internal class DateClass
    {
        /// <summary>
        /// Position and size are millimetre values, since the setters pass them through
        /// MillimeterToPixel; the defaults describe a box 10 wide and 3 high at the origin.
        /// </summary>
        int _xPoint = 0;
        int _yPoint = 0;
        int _iHeight = 3;
        int _iWidth = 10;
        string _layerName = string.Empty;
        bool _isLock = false;
        bool _isBold = false;
        /// <summary>
        /// While true, every setter only stores its value and leaves the active layer untouched; it
        /// is public so filling code can switch it on and off around its assignments.
        /// </summary>
        public bool isGetProperty = false;
        /// <summary>
        /// Has no initial value, so the getter returns null until a format is assigned.
        /// </summary>
        private string _DtFormat;

        /// <summary>
        /// 日期格式
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_format")]
        [System.ComponentModel.TypeConverter(typeof(dataFormatConverter))]
        [ListAttribute]
        [LocalizedDisplayName("str_format")]
        public string DtFormat
        {
            get  
            {
                return _DtFormat;
            }
            set
            {
                // ToString on a null value throws a NullReferenceException before any other step
                // runs.
                _DtFormat = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    // The format string itself becomes both the label's shown text and the layer's
                    // Content, so the layer displays the pattern rather than a formatted date.
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        ((DateLayer)PagerSetting.LastActiveLayer).TLabel.Text = _DtFormat.ToString();
                        ((DateLayer)PagerSetting.LastActiveLayer).Content = _DtFormat.ToString();
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// 加粗
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_bold")]
        [LocalizedDisplayName("str_bold")]
        public bool isBlod
        {
            get
            {
                return _isBold;
            }
            set
            {
                _isBold = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        // Rebuilds the font from the current name and size, with Bold or with the
                        // regular style the two-argument constructor gives; any other style on the
                        // old font, such as italic, is not carried over.
                        Font currentfont = ((DateLayer)PagerSetting.LastActiveLayer).TLabel.Font;
                        if (_isBold == true)
                            ((DateLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size, FontStyle.Bold);
                        else
                            ((DateLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size);
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }


        /// <summary>
        /// 高
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_height")]
        [LocalizedDisplayName("str_height")]
        public int Height
        {
            get
            {
                return _iHeight;
            }
            set
            {
                _iHeight = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        // Sets the layer's pixel height from the millimetre value and keeps the
                        // label FontPadding pixels shorter; for example, a 40 px layer with a
                        // padding of 4 gives a 36 px label. The font is then picked from the
                        // millimetre height, with the 1/0 flag keeping bold as it was.
                        PagerSetting.LastActiveLayer.Height = PagerSetting.MillimeterToPixel(_iHeight, 2);
                        Label currentLabel = ((DateLayer)PagerSetting.LastActiveLayer).TLabel;
                        currentLabel.Height = PagerSetting.LastActiveLayer.Height - PagerSetting.FontPadding;
                        currentLabel.Font = StaticFuncs.getFontByHeight(_iHeight, currentLabel.Font.Bold ? 1 : 0);
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }

        }

        /// <summary>
        /// 宽
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_width")]
        [LocalizedDisplayName("str_width")]
        public int Width
        {
            get
            {
                return _iWidth;
            }
            set
            {
                _iWidth = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        // Only the widths of the layer and the label change here; unlike Height,
                        // the font is left alone, so text size follows height only.
                        PagerSetting.LastActiveLayer.Width = PagerSetting.MillimeterToPixel(_iWidth, 1);
                        ((DateLayer)PagerSetting.LastActiveLayer).TLabel.Width = PagerSetting.LastActiveLayer.Width - PagerSetting.FontPadding;
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// X坐标
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_x_point")]
        [LocalizedDisplayName("str_x_point")]
        public int xPoint
        {
            get
            {
                return _xPoint;
            }
            set
            {
                _xPoint = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        // Moves the layer's left edge only; the label is a child control, so it
                        // keeps its offset inside the layer.
                        PagerSetting.LastActiveLayer.Left = PagerSetting.MillimeterToPixel(_xPoint, 1);
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_y_point")]
        [LocalizedDisplayName("str_y_point")]
        public int yPoint
        {
            get
            {
                return _yPoint;
            }
            set
            {
                _yPoint = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        // Same as xPoint but vertical, so axis code 2 is used for the conversion.
                        PagerSetting.LastActiveLayer.Top = PagerSetting.MillimeterToPixel(_yPoint, 2);
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// 控件名字
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_ctrl_name")]
        [LocalizedDisplayName("str_ctrl_name")]
        [System.ComponentModel.ReadOnly(true)]
        public string layerName
        {
            get
            {
                return _layerName;
            }
            // Has no effect on any layer: the grid shows it read-only and the setter just stores
            // the name.
            set
            {
                _layerName = value;
            }
        }

        /// <summary>
        /// 是否锁定
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_locked")]
        [LocalizedDisplayName("str_locked")]
        public bool isLock
        {
            get
            {
                return _isLock;
            }
            set
            {
                _isLock = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Date) && (!isGetProperty))
                    {
                        // Copies the lock state onto the layer's own isLock; what a locked layer
                        // refuses is decided by the layer's base class.
                        PagerSetting.LastActiveLayer.isLock = _isLock;
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }
    }
}
