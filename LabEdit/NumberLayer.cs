/*
 * Provides the number layer: a bordered control holding a fixed-size Label with the number text.
 * Enter, clicks, mouse moves and command keys on the layer or label call UpdateProperty when
 * bRefresh is set. UpdateProperty copies position, size, lock and bold into a new NumberClass in
 * millimetres and passes it to PagerSetting.setPropertyObject; edits made through that NumberClass
 * then flow back to whichever Number layer is LastActiveLayer. Mouse moves while isMove is false
 * refit the label and rescale its font.
 */
namespace LabEdit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ObraTec.ObraTecEdit;

    public class NumberLayer : ImageLayerBase
    {
        /// <summary>
        /// NumberClass setters reach this label through a cast of LastActiveLayer to change its
        /// font, size and bold state.
        /// </summary>
        public Label TLabel;
        public bool bFrame = false;
        public ShapeType Shape;

        public NumberLayer(string content) : base(LayerType.Number)
        {
            // Size is taken from font size index 0 in millimetres and converted, with 2 for the
            // vertical axis and 1 for the horizontal.
            this.Height = PagerSetting.MillimeterToPixel(StaticFuncs.getHeightByFontSize(0), 2);
            this.Width = PagerSetting.MillimeterToPixel(StaticFuncs.getWidthByFontSize(0), 1);
            this.TLabel = new Label();
            this.TLabel.Location = new Point(PagerSetting.Font_Location, PagerSetting.Font_Location);
            this.TLabel.Text = content;
            this.Content = content;
            this.TLabel.Font = StaticFuncs.getFont(0, 0);
            // Without AutoSize off, the label would shrink to its text and ignore the padded size
            // set next.
            this.TLabel.AutoSize = false;
            this.TLabel.Height = this.Height - PagerSetting.FontPadding;
            this.TLabel.Width = this.Width - PagerSetting.FontPadding;
            this.TLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.TLabel.Click += new EventHandler(this.TLabel_Click);
            this.TLabel.MouseDown += new MouseEventHandler(this.TLabel_OnMouseDown);
            this.TLabel.MouseMove += new MouseEventHandler(this.TLabel_OnMouseMove);
            this.TLabel.MouseUp += new MouseEventHandler(this.TLabel_OnMouseUp);
            this.MouseMove += new MouseEventHandler(this.Layer_MouseMove);
            // Clicks on the layer border and on the label share one handler.
            this.Click += new EventHandler(this.TLabel_Click);
            base.Controls.Add(this.TLabel);
        }

        /// <summary>
        /// Keeps the label FontPadding inside the layer and re-picks the font from the layer's
        /// millimetre height whenever isMove is false, preserving bold.
        /// </summary>
        private void Layer_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.isMove)
            {
                this.TLabel.Height = this.Height - PagerSetting.FontPadding;
                this.TLabel.Width = this.Width - PagerSetting.FontPadding;
                this.TLabel.Font = StaticFuncs.getFontByHeight(PagerSetting.PixelToMillimeter(this.Height, 2), this.TLabel.Font.Bold ? 1 : 0);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen pen = new Pen(SystemColors.ControlDark);
            if (this.bFrame)
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            // Width and height lose one pixel because GDI+ draws outlines one pixel wider and
            // taller than the rectangle.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (this.Shape == ShapeType.椭圆形)
            {
                e.Graphics.DrawEllipse(pen, rect);
            }
            else
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
            pen.Dispose();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The snapshot is published before the base processes the key, so it shows the state
            // from before that key.
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TLabel_Click(object sender, EventArgs e)
        {
            // Uses the base OnEnter, so this class's OnEnter override does not run a second
            // UpdateProperty.
            base.OnEnter(e);
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
        }

        /// <summary>
        /// Forwards label presses to the layer's base handling; coordinates stay relative to the
        /// label.
        /// </summary>
        private void TLabel_OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void TLabel_OnMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
        }

        private void TLabel_OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        public void UpdateProperty()
        {
            // isGetProperty is set before the other members, so the NumberClass setters store
            // values without writing them back to the layer.
            NumberClass parameter = new NumberClass {
                isGetProperty = true,
                xPoint = PagerSetting.PixelToMillimeter(this.Left, 1),
                yPoint = PagerSetting.PixelToMillimeter(this.Top, 2),
                Height = PagerSetting.PixelToMillimeter(this.Height, 2),
                Width = PagerSetting.PixelToMillimeter(this.Width, 1),
                layerName = base.layerName,
                isLock = this.isLock,
                isBlod = this.TLabel.Font.Bold
            };
            PagerSetting.setPropertyObject(parameter);
            // From here on, edits to this instance are applied to LastActiveLayer.
            parameter.isGetProperty = false;
        }

        /// <summary>
        /// Set with TLabel.Text in the constructor; the two are not kept in step afterwards.
        /// </summary>
        public string Content { get; set; }

        public bool IsShowText { get; set; }

        public string VarContent { get; set; }
    }
}
