/*
 * Holds a number layer's millimetre values for a property browser and pushes edits back to the
 * active layer. Each setter stores its value, and only when isGetProperty is false and
 * PagerSetting.LastActiveLayer is non-null with layerType Number does it convert to pixels, change
 * that layer or its TLabel, and call Refresh. NumberLayer.UpdateProperty fills an instance with
 * isGetProperty set first, so filling never writes back, then clears the flag so later edits do.
 */
namespace LabEdit
{
    using System.ComponentModel;
    using System.Drawing;
    using ObraTec.ObraTecEdit;

    internal class NumberClass
    {
        private int _xPoint;
        private int _yPoint;
        /// <summary>
        /// Starting values that last only until an instance is filled; UpdateProperty overwrites
        /// both.
        /// </summary>
        private int _iHeight = 3;
        private int _iWidth = 6;
        private string _layerName = string.Empty;
        private bool _isLock;
        private bool _isBold;
        /// <summary>
        /// While true the setters only store values; the layerType check beside it also guards
        /// every cast to NumberLayer, so another active layer type is left alone.
        /// </summary>
        public bool isGetProperty;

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
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Number)))
                {
                    // The new font keeps the current name and size; in the non-bold case the
                    // two-argument constructor gives a regular style, which drops any other style
                    // too.
                    Font currentfont = ((NumberLayer)PagerSetting.LastActiveLayer).TLabel.Font;
                    if (this._isBold)
                    {
                        ((NumberLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size, FontStyle.Bold);
                    }
                    else
                    {
                        ((NumberLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size);
                    }
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        /// <summary>
        /// Marked ReadOnly(true) so a property browser will not edit it, yet the setter still
        /// resizes the layer when code assigns it with isGetProperty false.
        /// </summary>
        [LocalizedCategory("str_function"), ReadOnly(true), LocalizedDescription("str_height"), LocalizedDisplayName("str_height")]
        public int Height
        {
            get
            {
                return this._iHeight;
            }
            set
            {
                this._iHeight = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Number)))
                {
                    // Layer height, label height and font change together: the label stays
                    // FontPadding smaller than the layer, and the font is picked from the
                    // millimetre value directly, keeping the label's bold state.
                    PagerSetting.LastActiveLayer.Height = PagerSetting.MillimeterToPixel(this._iHeight, 2);
                    System.Windows.Forms.Label tLabel = ((NumberLayer)PagerSetting.LastActiveLayer).TLabel;
                    tLabel.Height = PagerSetting.LastActiveLayer.Height - PagerSetting.FontPadding;
                    tLabel.Font = StaticFuncs.getFontByHeight(this._iHeight, tLabel.Font.Bold ? 1 : 0);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), ReadOnly(true), LocalizedDescription("str_ctrl_name"), LocalizedDisplayName("str_ctrl_name")]
        public string layerName
        {
            get
            {
                return this._layerName;
            }
            set
            {
                // Only stores the name; no layer is renamed.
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
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Number)))
                {
                    // The lock state is copied onto the layer, which decides what locking
                    // prevents.
                    PagerSetting.LastActiveLayer.isLock = this._isLock;
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), ReadOnly(true), LocalizedDescription("str_width"), LocalizedDisplayName("str_width")]
        public int Width
        {
            get
            {
                return this._iWidth;
            }
            set
            {
                this._iWidth = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Number)))
                {
                    // Only layer and label widths change; the font stays as it is, unlike in
                    // Height.
                    PagerSetting.LastActiveLayer.Width = PagerSetting.MillimeterToPixel(this._iWidth, 1);
                    ((NumberLayer)PagerSetting.LastActiveLayer).TLabel.Width = PagerSetting.LastActiveLayer.Width - PagerSetting.FontPadding;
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
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Number)))
                {
                    // xPoint drives Left with the horizontal flag 1, and yPoint drives Top with
                    // the vertical flag 2, the same flags UpdateProperty uses to read them back.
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
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Number)))
                {
                    PagerSetting.LastActiveLayer.Top = PagerSetting.MillimeterToPixel(this._yPoint, 2);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }
    }
}
