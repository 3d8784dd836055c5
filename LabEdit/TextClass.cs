/*
 * Holds a text layer's millimetre values, alignment and bold state for a property browser and
 * pushes edits back to the active layer. Each setter stores its value and, when isGetProperty is
 * false and PagerSetting.LastActiveLayer is non-null with layerType Text, casts it to TextLayer,
 * applies the change in pixels or to its TLabel, then calls Refresh. Setting isGetProperty to true
 * before assigning the other members lets a caller fill an instance from a layer with no
 * write-back.
 */
namespace LabEdit
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using ObraTec.ObraTecEdit;

    internal class TextClass
    {
        private int _xPoint;
        private int _yPoint;
        /// <summary>
        /// Initial millimetre size of a fresh instance; a text instance starts 10 wide where the
        /// number one starts 6.
        /// </summary>
        private int _iHeight = 3;
        private int _iWidth = 10;
        private string _layerName = string.Empty;
        private bool _isLock;
        private bool _isBold;
        /// <summary>
        /// While true, every setter only stores its value; when false, a matching Text layer is
        /// updated at once.
        /// </summary>
        public bool isGetProperty;
        /// <summary>
        /// Held as a HorizontalAlignment and turned into the label's ContentAlignment only when
        /// written back.
        /// </summary>
        private HorizontalAlignment _align;

        [LocalizedCategory("str_function"), LocalizedDisplayName("str_textalign"), LocalizedDescription("str_textalign")]
        public HorizontalAlignment align
        {
            get
            {
                return this._align;
            }
            set
            {
                this._align = value;
                // getAlignment maps the value to the label's TextAlign; the layer's size and font
                // are untouched.
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    ((TextLayer)PagerSetting.LastActiveLayer).TLabel.TextAlign = StaticFuncs.getAlignment(this._align);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDisplayName("str_bold"), LocalizedDescription("str_bold")]
        public bool isBlod
        {
            get
            {
                return this._isBold;
            }
            set
            {
                this._isBold = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    // The replacement font keeps the name and size; the non-bold branch yields a
                    // regular style, so other styles are lost as well.
                    Font currentfont = ((TextLayer)PagerSetting.LastActiveLayer).TLabel.Font;
                    if (this._isBold)
                    {
                        ((TextLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        ((TextLayer)PagerSetting.LastActiveLayer).TLabel.Font = new Font(currentfont.Name, currentfont.Size);
                    }
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        /// <summary>
        /// Unlike in NumberClass, Height and Width here carry no ReadOnly attribute, so a property
        /// browser lets the user edit them.
        /// </summary>
        [LocalizedCategory("str_function"), LocalizedDisplayName("str_height"), LocalizedDescription("str_height")]
        public int Height
        {
            get
            {
                return this._iHeight;
            }
            set
            {
                this._iHeight = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    // Sets the layer height in pixels, keeps the label FontPadding shorter, and
                    // picks a font for the millimetre height with the label's current bold state.
                    PagerSetting.LastActiveLayer.Height = PagerSetting.MillimeterToPixel(this._iHeight, 2);
                    Label tLabel = ((TextLayer)PagerSetting.LastActiveLayer).TLabel;
                    tLabel.Height = PagerSetting.LastActiveLayer.Height - PagerSetting.FontPadding;
                    tLabel.Font = StaticFuncs.getFontByHeight(this._iHeight, tLabel.Font.Bold ? 1 : 0);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        /// <summary>
        /// Read-only in the browser, and the setter only stores the name.
        /// </summary>
        [LocalizedCategory("str_function"), LocalizedDisplayName("str_ctrl_name"), ReadOnly(true), LocalizedDescription("str_ctrl_name")]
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

        [LocalizedCategory("str_function"), LocalizedDisplayName("str_locked"), LocalizedDescription("str_locked")]
        public bool isLock
        {
            get
            {
                return this._isLock;
            }
            set
            {
                this._isLock = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    // Copies the lock flag to the layer and repaints it.
                    PagerSetting.LastActiveLayer.isLock = this._isLock;
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDisplayName("str_width"), LocalizedDescription("str_width")]
        public int Width
        {
            get
            {
                return this._iWidth;
            }
            set
            {
                this._iWidth = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    // Width changes resize layer and label only; the font is not recomputed.
                    PagerSetting.LastActiveLayer.Width = PagerSetting.MillimeterToPixel(this._iWidth, 1);
                    ((TextLayer)PagerSetting.LastActiveLayer).TLabel.Width = PagerSetting.LastActiveLayer.Width - PagerSetting.FontPadding;
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDisplayName("str_x_point"), LocalizedDescription("str_x_point")]
        public int xPoint
        {
            get
            {
                return this._xPoint;
            }
            set
            {
                this._xPoint = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    // Left and Top use flags 1 and 2, matching the horizontal and vertical
                    // conversions used elsewhere.
                    PagerSetting.LastActiveLayer.Left = PagerSetting.MillimeterToPixel(this._xPoint, 1);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }

        [LocalizedCategory("str_function"), LocalizedDisplayName("str_y_point"), LocalizedDescription("str_y_point")]
        public int yPoint
        {
            get
            {
                return this._yPoint;
            }
            set
            {
                this._yPoint = value;
                if ((PagerSetting.LastActiveLayer != null) && (!this.isGetProperty && (PagerSetting.LastActiveLayer.layerType == LayerType.Text)))
                {
                    PagerSetting.LastActiveLayer.Top = PagerSetting.MillimeterToPixel(this._yPoint, 2);
                    PagerSetting.LastActiveLayer.Refresh();
                }
            }
        }
    }
}
