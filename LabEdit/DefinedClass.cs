/*
 * Holds the grid-editable properties of a custom text field as whole millimetres and pushes each
 * edit straight onto the canvas. DefinedLayer.UpdateProperty builds a new instance with
 * isGetProperty set to true, so the setters only store values. It then hands the instance to
 * PagerSetting.setPropertyObject and clears the flag. From then on, each setter that reaches the
 * canvas converts its value to pixels, writes it to PagerSetting.LastActiveLayer or its TLabel,
 * and refreshes. That layer is shared static state and is read again on every set, so an edit
 * lands on whichever layer is active at that moment. Setting txtTitle chains into the Width
 * setter, so one text edit changes both the label text and the layer width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
namespace LabEdit
{
    /*自定义属性类*/
    internal class DefinedClass
    {
        /// <summary>
        /// Property set for a custom text field, in millimetres; setters act only on a Defined-type
        /// active layer.
        /// </summary>
        int _xPoint = 0;
        int _yPoint = 0;
        /// <summary>
        /// The 3 mm height and 10 mm width are only starting values; UpdateProperty overwrites both
        /// with the layer's current size before the object reaches the grid.
        /// </summary>
        int _iHeight = 3;
        int _iWidth = 10;
        string _layerName = string.Empty;
        bool _isLock = false;
        bool _isBold = false;
        /// <summary>
        /// While true, every setter stores its value and skips the layer entirely. UpdateProperty
        /// sets it before filling the object and clears it after the grid receives the object.
        /// </summary>
        public bool isGetProperty = false;
        private HorizontalAlignment _align;
        /// <summary>
        /// 对齐方式
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_textalign")]
        [LocalizedDisplayName("str_textalign")]
        public HorizontalAlignment align
        {
            // Horizontal alignment from the grid is mapped to a ContentAlignment for the label.
            get
            {
                return _align;
            }
            set
            {
                // The backing field is stored before any check, so the grid keeps the chosen value
                // even when no Defined layer is active and nothing on the canvas changes.
                _align = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    // The type check keeps the DefinedLayer cast below valid; if a layer of
                    // another type is active, the canvas is left untouched.
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel.TextAlign = StaticFuncs.getAlignment(_align);
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// After UpdateProperty this mirrors the label's current Text, not the layer's Content.
        /// </summary>
        private string _txtTitle = string.Empty;
        /// <summary>
        /// 内容
        /// </summary>
        [LocalizedCategory("str_function")]
        [LocalizedDescription("str_defined")]
        [LocalizedDisplayName("str_defined")]
        public string txtTitle
        {
            get
            {
                return _txtTitle;
            }
            // Setting the text also sets Width via the Width setter, which resizes the layer and
            // label.
            set
            {
                _txtTitle = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    // Order matters here. The label text is set first, then the width is derived
                    // from this object's Height, which is the millimetre height last published by
                    // UpdateProperty or edited in the grid.
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel.Text = value;
                        // Width estimate: len * Height / 2 mm, at least 10. For example, 8 units
                        // at height 3 give 24/2 = 12 mm; 4 units give 6, which is raised to 10.
                        int len = StaticFuncs.GetStringLength(value);
                        // Empty text leaves the width unchanged.
                        if (len > 0)
                            this.Width = Math.Max((len * this.Height / 2), 10);
                        // The Width setter has already refreshed the layer when the text is
                        // non-empty, so such an edit repaints twice.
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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        // Toggling bold keeps the font name and size but drops any other style.
                        Font currentfont = ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel.Font;
                        if (_isBold == true)
                            ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size, FontStyle.Bold);
                        else
                            ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size);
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
                // A Height edit resizes the layer, the label and the font together; the width is
                // not recomputed from the text.
                _iHeight = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        // The layer height is converted on axis 2; the label keeps FontPadding
                        // less.
                        PagerSetting.LastActiveLayer.Height = PagerSetting.MillimeterToPixel(_iHeight, 2);
                        Label currentLabel = ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel;
                        // The label height comes from the layer's converted pixel height rather
                        // than from millimetres, so the FontPadding gap is exact in pixels.
                        currentLabel.Height = PagerSetting.LastActiveLayer.Height - PagerSetting.FontPadding;
                        // The font size follows the new height and keeps bold; txtTitle width
                        // estimates use this height too.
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
                // Width changes only the layer and the label; the font size stays tied to Height.
                // For example, txtTitle with 8 units at height 3 lands here with 12 mm.
                _iWidth = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        // This is also reached from txtTitle, so text edits resize the layer
                        // horizontally.
                        PagerSetting.LastActiveLayer.Width = PagerSetting.MillimeterToPixel(_iWidth, 1);
                        ((DefinedLayer)PagerSetting.LastActiveLayer).TLabel.Width = PagerSetting.LastActiveLayer.Width - PagerSetting.FontPadding;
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
                // Only the layer's Left changes; the label keeps its Font_Location offset inside
                // the layer.
                _xPoint = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        // Position is whole millimetres converted to pixels on axis 1.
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
                // Top is converted on axis 2, the same axis UpdateProperty uses to read it back,
                // so a value survives the round trip to whole-millimetre precision.
                _yPoint = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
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
            // Read-only in the grid and without side effects; UpdateProperty copies the layer's
            // name into it.
            get
            {
                return _layerName;
            }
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
                // Only the layer's lock flag is written; size, font and position are left as they
                // are.
                _isLock = value;
                if (PagerSetting.LastActiveLayer != null && !isGetProperty)
                {
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Defined) && (!isGetProperty))
                    {
                        // Lock is stored on the layer itself.
                        PagerSetting.LastActiveLayer.isLock = _isLock;
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }
    }
}
