/*
 * A label-based layer of type Price that draws its outline, shows Content in an inner Label and
 * publishes its position, size, lock and bold state to the property grid through a PriceClass.
 * When bRefresh is set, clicks, enter, mouse movement and command keys on the label or the layer
 * call UpdateProperty, which converts pixels to millimetres. When the layer is not being moved,
 * its MouseMove handler re-fits the label size and font to the layer height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using ObraTec.ObraTecEdit;
namespace LabEdit
{
    public class PriceLayer : ImageLayerBase
    {

        public Label TLabel;
        public bool bFrame = false;
        public ShapeType Shape = ShapeType.NULL;

        public String VarContent
        {
            set;
            get;
        }

        public String Content
        {
            set;
            get;
        }
        public Boolean IsShowText
        {
            set;
            get;
        }
        public PriceLayer(String content): base(LayerType.Price)
        {
            this.Content = content;

            // Initial size is the font-size-0 height and width from StaticFuncs, converted to
            // pixels with axis 2 for height and 1 for width.
            this.Height = PagerSetting.MillimeterToPixel(StaticFuncs.getHeightByFontSize(0),2);
            this.Width = PagerSetting.MillimeterToPixel(StaticFuncs.getWidthByFontSize(0),1);

            TLabel = new Label();
            // The label is inset by Font_Location and is FontPadding pixels smaller than the layer
            // in each direction.
            TLabel.Location = new System.Drawing.Point(PagerSetting.Font_Location, PagerSetting.Font_Location);
            TLabel.Text = this.Content;
            TLabel.Font = StaticFuncs.getFont(0, 0);
            TLabel.AutoSize = false;
            TLabel.Height = this.Height - PagerSetting.FontPadding;
            TLabel.Width = this.Width - PagerSetting.FontPadding;
            TLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            TLabel.Click += new System.EventHandler(this.TLabel_Click);
            TLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TLabel_OnMouseDown);
            TLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TLabel_OnMouseMove);
            TLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TLabel_OnMouseUp);
            this.MouseMove += new MouseEventHandler(Layer_MouseMove);
            // A click on the layer runs the same handler as a click on the label.
            this.Click += new System.EventHandler(this.TLabel_Click);
            this.Controls.Add(TLabel);

            
        }

        void Layer_MouseMove(object sender, MouseEventArgs e)
        {
            // While isMove is false, the label is re-sized to the layer and given a font matching
            // the layer's millimetre height, keeping bold.
            if (!isMove)
            {
                TLabel.Height = this.Height - PagerSetting.FontPadding;
                TLabel.Width = this.Width - PagerSetting.FontPadding;
                TLabel.Font = StaticFuncs.getFontByHeight(PagerSetting.PixelToMillimeter(this.Height, 2), TLabel.Font.Bold ? 1 : 0);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Pen pen = new Pen(SystemColors.ControlDark);

            if (bFrame == true)
                pen.DashStyle = DashStyle.Solid;
            else
                pen.DashStyle = DashStyle.Dash;

            // Width and height minus 1 keep the right and bottom outline pixels inside the
            // control, because GDI+ draws one pixel past the given size.
            Rectangle rect1 = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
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
            // Goes to the base OnEnter directly, bypassing this class's override, so
            // UpdateProperty is called just once.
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
            // base.OnMouseMove also raises the layer's MouseMove event, so Layer_MouseMove runs
            // too.
            base.OnMouseMove(e);
            if (bRefresh)
                UpdateProperty();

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

        public void UpdateProperty()
        {
            PriceClass parameter = new PriceClass();
            // With the flag set, the PriceClass setters below only store values and do not write
            // back to the active layer.
            parameter.isGetProperty = true;


            parameter.xPoint = PagerSetting.PixelToMillimeter(this.Left, 1);
            parameter.yPoint = PagerSetting.PixelToMillimeter(this.Top, 2);

            parameter.Height = PagerSetting.PixelToMillimeter(this.Height, 2);
            parameter.Width = PagerSetting.PixelToMillimeter(this.Width, 1);

            parameter.layerName = this.layerName;
            parameter.isLock = this.isLock;

            parameter.isBlod = TLabel.Font.Bold;
            PagerSetting.setPropertyObject(parameter);

            // Cleared after setPropertyObject, so later grid edits reach LastActiveLayer whenever
            // its layerType is Price.
            parameter.isGetProperty = false;
        }
    }
}
