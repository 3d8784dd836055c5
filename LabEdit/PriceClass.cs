/*
 * Holds a price layer's editable settings for a property grid, with position and size in
 * millimetres, and pushes changes onto PagerSetting.LastActiveLayer. Each setter except
 * layerName's stores its value first. It then acts only if isGetProperty is false, a last active
 * layer exists and that layer's layerType is Price. In that case it casts the layer to PriceLayer,
 * converts the value to pixels and calls Refresh. PriceLayer.UpdateProperty fills an instance with
 * the flag set and clears it after handing the object to PagerSetting.setPropertyObject.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace LabEdit
{
    /*价格控件属性类*/
    internal class PriceClass
    {
        /// <summary>
        /// Millimetre values: each setter converts them with MillimeterToPixel, using axis code 1
        /// for x and width and 2 for y and height.
        /// </summary>
        int _xPoint = 0;
        int _yPoint = 0;
        int _iHeight = 3;
        int _iWidth = 10;
        string _layerName = string.Empty;
        bool _isLock = false;
        bool _isBold = false;
        /// <summary>
        /// While true, setters only store values and never touch the active layer;
        /// PriceLayer.UpdateProperty holds it true while copying the layer's state in.
        /// </summary>
        public bool isGetProperty = false;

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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Price) && (!isGetProperty))
                    {
                        // The new font keeps the current name and size; without bold it uses the
                        // regular style, so any italic or underline is dropped.
                        Font currentfont = ((PriceLayer)PagerSetting.LastActiveLayer).TLabel.Font;
                        if (_isBold == true)
                            ((PriceLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size, FontStyle.Bold);
                        else
                            ((PriceLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size);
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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Price) && (!isGetProperty))
                    {
                        // Layer height in pixels comes from millimetres, and the label stays
                        // FontPadding pixels shorter; for example, a layer of 50 px with a padding
                        // of 4 gives a 46 px label. The font is then chosen by height, keeping
                        // bold through the 1/0 flag.
                        PagerSetting.LastActiveLayer.Height = PagerSetting.MillimeterToPixel(_iHeight, 2);
                        Label currentLabel = ((PriceLayer)PagerSetting.LastActiveLayer).TLabel;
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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Price) && (!isGetProperty))
                    {
                        // Changes only the widths of the layer and the label; the font depends on
                        // height alone, so it is left as is.
                        PagerSetting.LastActiveLayer.Width = PagerSetting.MillimeterToPixel(_iWidth, 1);
                        ((PriceLayer)PagerSetting.LastActiveLayer).TLabel.Width = PagerSetting.LastActiveLayer.Width - PagerSetting.FontPadding;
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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Price) && (!isGetProperty))
                    {
                        // Only the layer's left edge moves; the label inside keeps its own offset.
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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Price) && (!isGetProperty))
                    {
                        // Vertical counterpart of xPoint, converted with axis code 2.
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
            // Stored only; the grid shows this property read-only and no layer is updated.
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
                    if ((PagerSetting.LastActiveLayer.layerType == LayerType.Price) && (!isGetProperty))
                    {
                        // Passes the lock state to the layer's base-class isLock, which decides
                        // what a locked layer blocks.
                        PagerSetting.LastActiveLayer.isLock = _isLock;
                        PagerSetting.LastActiveLayer.Refresh();
                    }
                }
            }
        }
    }
}
