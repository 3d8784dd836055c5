/*
 * Holds a time layer's millimetre values for a property browser and writes edits back to the
 * active layer. Each setter stores its value and, only when isGetProperty is false and
 * PagerSetting.LastActiveLayer is non-null with layerType Time, converts to pixels, updates that
 * TimeLayer or its TLabel, and calls Refresh. TimeLayer.UpdateProperty sets isGetProperty before
 * the other members, so filling an instance never writes back, and clears it after handing the
 * instance to setPropertyObject.
 */
namespace LabEdit
{
    using System.ComponentModel;
    using System.Drawing;
    using ObraTec.ObraTecEdit;

    internal class TimeClass
    {
        private int _xPoint;
        private int _yPoint;
        /// <summary>
        /// Starting size in millimetres before UpdateProperty overwrites it.
        /// </summary>
        private int _iHeight = 3;
        private int _iWidth = 10;
        private string _layerName = string.Empty;
        private bool _isLock;
        /// <summary>
        /// Gate for write-back; together with the layerType check it keeps the casts to TimeLayer
        /// from running on other layer types or while the instance is being filled.
        /// </summary>
        public bool isGetProperty;
        private bool _isBold;

        [LocalizedCategory("str_function"), LocalizedDescription("str_bold"), LocalizedDisplayName("str_bold")]
        public bool isBlod
        {
            get
            {
                return this._isBold;
            }
            set
            {
                this._isBold = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Time)))
                {
                    // Only the style changes: name and size come from the current font, and the
                    // non-bold branch produces a regular style, dropping any other style bits.
                    Font currentfont = ((TimeLayer)PagerSetting.LastActiveLayer).TLabel.Font;
                    if (this._isBold)
                    {
                        ((TimeLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size, FontStyle.Bold);
                    }
                    else
                    {
                        ((TimeLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size);
                    }
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        /// <summary>
        /// Editable in a property browser here, as it carries no ReadOnly attribute.
        /// </summary>
        [LocalizedCategory("str_function"), LocalizedDescription("str_height"), LocalizedDisplayName("str_height")]
        public int Height
        {
            get
            {
                return this._iHeight;
            }
            set
            {
                this._iHeight = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Time)))
                {
                    // Layer height, label height and font are updated as a set so the label stays
                    // FontPadding inside the layer and the text scales with the new millimetre
                    // height.
                    PagerSetting.LastActiveLayer.Height = PagerSetting.MillimeterToPixel(this._iHeight, 2);
                    System.Windows.Forms.Label tLabel = ((TimeLayer)PagerSetting.LastActiveLayer).TLabel;
                    tLabel.Height = PagerSetting.LastActiveLayer.Height - PagerSetting.FontPadding;
                    tLabel.Font = StaticFuncs.getFontByHeight(this._iHeight, tLabel.Font.Bold ? 1 : 0);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        /// <summary>
        /// Shown read-only; assigning it stores the name without touching any layer.
        /// </summary>
        [LocalizedCategory("str_function"), ReadOnly(true), LocalizedDescription("str_ctrl_name"), LocalizedDisplayName("str_ctrl_name")]
        public string layerName
        {
            get
            {
                return this._layerName;
            }
            set
            {
                this._layerName = value;
            }
        }

        [LocalizedCategory("str_function"), LocalizedDescription("str_locked"), LocalizedDisplayName("str_locked")]
        public bool isLock
        {
            get
            {
                return this._isLock;
            }
            set
            {
                this._isLock = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Time)))
                {
                    // The layer receives the lock flag and is repainted to show it.
                    PagerSetting.LastActiveLayer.isLock = this._isLock;
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDescription("str_width"), LocalizedDisplayName("str_width")]
        public int Width
        {
            get
            {
                return this._iWidth;
            }
            set
            {
                this._iWidth = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Time)))
                {
                    // Resizes layer and label width; the font follows height only, so it is not
                    // changed here.
                    PagerSetting.LastActiveLayer.Width = PagerSetting.MillimeterToPixel(this._iWidth, 1);
                    ((TimeLayer)PagerSetting.LastActiveLayer).TLabel.Width = PagerSetting.LastActiveLayer.Width - PagerSetting.FontPadding;
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDescription("str_x_point"), LocalizedDisplayName("str_x_point")]
        public int xPoint
        {
            get
            {
                return this._xPoint;
            }
            set
            {
                this._xPoint = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Time)))
                {
                    // Horizontal position uses flag 1 and vertical position flag 2, the same
                    // pairing UpdateProperty uses when reading the layer.
                    PagerSetting.LastActiveLayer.Left = PagerSetting.MillimeterToPixel(this._xPoint, 1);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDescription("str_y_point"), LocalizedDisplayName("str_y_point")]
        public int yPoint
        {
            get
            {
                return this._yPoint;
            }
            set
            {
                this._yPoint = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Time)))
                {
                    PagerSetting.LastActiveLayer.Top = PagerSetting.MillimeterToPixel(this._yPoint, 2);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }
    }
}
