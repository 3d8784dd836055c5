/*
 * Builds a text field for the label: a framed container holding an inner Label that follows the
 * layer's size, with its font refit to the layer height. The constructor sizes the layer from font
 * size index 0 and sets up the label, and the protected overload lets derived layers reuse that
 * setup under their own LayerType. Clicks, drags and key presses on the label or layer call
 * UpdateProperty whenever bRefresh is set. UpdateProperty converts the pixel geometry to
 * millimetres and hands a TextClass to the property panel, but only for a plain text layer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ObraTec.ObraTecEdit;
namespace LabEdit
{
    //文本
    public class TextLayer : ImageLayerBase
    {
        public Label TLabel;
        public bool bFrame = false;
        public ShapeType Shape = ShapeType.NULL;

        public String Content
        {
            set;
            get;
        }

        public TextLayer(String content) : this(content, LayerType.Text)
        {
        }

        protected TextLayer(String content, LayerType type) : base(type)
        {
            this.Content = content;

            // The size is set before the label is built, because the label's height and width are
            // taken from it less FontPadding. Axis 2 is used for vertical values and axis 1 for
            // horizontal ones.
            this.Height = PagerSetting.MillimeterToPixel(StaticFuncs.getHeightByFontSize(0), 2);
            this.Width = PagerSetting.MillimeterToPixel(StaticFuncs.getWidthByFontSize(0), 1);

            TLabel = new Label();
            // The Font_Location offset keeps the label off the frame drawn in OnPaint.
            TLabel.Location = new System.Drawing.Point(PagerSetting.Font_Location, PagerSetting.Font_Location);
            TLabel.Text = this.Content;
            TLabel.Font = StaticFuncs.getFont(0, 0);
            // AutoSize is turned off so the label keeps the size given here instead of shrinking
            // to its text.
            TLabel.AutoSize = false;
            TLabel.Height = this.Height - PagerSetting.FontPadding;
            TLabel.Width = this.Width - PagerSetting.FontPadding;
            TLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Label events are passed on to the layer, so clicking or dragging on the text acts on
            // the layer.
            TLabel.Click += new System.EventHandler(this.TLabel_Click);
            TLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TLabel_OnMouseDown);
            TLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TLabel_OnMouseMove);
            TLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TLabel_OnMouseUp);
            this.Click += new System.EventHandler(this.TLabel_Click);
            this.MouseMove += new MouseEventHandler(Layer_MouseMove);
            this.Controls.Add(TLabel);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Pen pen = new Pen(SystemColors.ControlDark);

            if (bFrame == true)
                pen.DashStyle = DashStyle.Solid;
            else
                pen.DashStyle = DashStyle.Dash;

            // Width and height are reduced by 1 so the right and bottom edges stay inside the
            // client area.
            Rectangle rect1 = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // Only this shape value draws an ellipse; any other value, including the NULL default,
            // draws a rectangle.
            if (this.Shape == ShapeType.椭圆形)
            {
                e.Graphics.DrawEllipse(pen, rect1);
            }
            else
            {
                e.Graphics.DrawRectangle(pen, rect1);
            }
            pen.Dispose();
        }

        private void TLabel_Click(object sender, System.EventArgs e)
        {
            // A click on the label is handled as entering the layer, and then the panel is
            // refreshed.
            base.OnEnter(e);
            if (bRefresh)
                UpdateProperty();
        }

        private void TLabel_OnMouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void TLabel_OnMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (bRefresh)
                UpdateProperty();
        }

        /// <summary>
        /// 改变大小后标签与字体跟随层的高度
        /// </summary>
        void Layer_MouseMove(object sender, MouseEventArgs e)
        {
            // While the layer is being moved its size does not change, so the refit is skipped.
            if (!isMove)
            {
                TLabel.Height = this.Height - PagerSetting.FontPadding;
                TLabel.Width = this.Width - PagerSetting.FontPadding;
                TLabel.Font = StaticFuncs.getFontByHeight(PagerSetting.PixelToMillimeter(this.Height, 2), TLabel.Font.Bold ? 1 : 0);
            }
        }

        private void TLabel_OnMouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            if (bRefresh)
                UpdateProperty();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (bRefresh)
                UpdateProperty();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (bRefresh)
                UpdateProperty();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 属性表显示TextClass（毫米）；硬件、文字码层没有属性类
        /// </summary>
        public void UpdateProperty()
        {
            // Derived layers return here, so the panel is not given a TextClass for them.
            if (this.layerType != LayerType.Text)
                return;
            TextClass parameter = new TextClass();
            // The flag is raised before any geometry is assigned and is cleared only after the
            // panel holds the object.
            parameter.isGetProperty = true;

            parameter.xPoint = PagerSetting.PixelToMillimeter(this.Left, 1);
            parameter.yPoint = PagerSetting.PixelToMillimeter(this.Top, 2);

            parameter.Height = PagerSetting.PixelToMillimeter(this.Height, 2);
            parameter.Width = PagerSetting.PixelToMillimeter(this.Width, 1);

            parameter.layerName = this.layerName;
            parameter.isLock = this.isLock;
            parameter.isBlod = TLabel.Font.Bold;

            PagerSetting.setPropertyObject(parameter);

            parameter.isGetProperty = false;
        }
    }
}
