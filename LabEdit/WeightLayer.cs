/*
 * A label-based layer of type Weight with an outline drawn in OnPaint and an inner Label showing
 * Content; it publishes its position, size, lock and bold state to the property grid as a
 * WeightClass. When bRefresh is set, UpdateProperty runs on clicks, enter, mouse movement and
 * command keys from the label or the layer, converting pixels to millimetres. Mouse movement while
 * not moving the layer re-fits the label and its font to the layer's height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using ObraTec.ObraTecEdit;
namespace LabEdit
{
    public class WeightLayer : ImageLayerBase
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
        public WeightLayer(String content): base(LayerType.Weight)
        {
            this.Content = content;

            // Initial pixel size comes from the height and width StaticFuncs gives for font size
            // 0, with axis 2 for height and 1 for width.
            this.Height = PagerSetting.MillimeterToPixel(StaticFuncs.getHeightByFontSize(0),2);
            this.Width = PagerSetting.MillimeterToPixel(StaticFuncs.getWidthByFontSize(0),1);

            TLabel = new Label();
            // The label is inset by Font_Location and kept FontPadding pixels smaller than the
            // layer in both directions.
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
            // Clicks on the layer share the label's click handler.
            this.Click += new System.EventHandler(this.TLabel_Click);
            this.Controls.Add(TLabel);
        }

        void Layer_MouseMove(object sender, MouseEventArgs e)
        {
            // Skipped while isMove is set; otherwise the label size and font are recomputed from
            // the layer's height in millimetres, preserving bold.
            if (!isMove)
            {
                TLabel.Height = this.Height - PagerSetting.FontPadding;
                TLabel.Width = this.Width - PagerSetting.FontPadding;
                TLabel.Font = StaticFuncs.getFontByHeight(PagerSetting.PixelToMillimeter(this.Height, 2), TLabel.Font.Bold ? 1 : 0);
            }
        }

        private void DrawBorder(Graphics g, Color color, Color bordercolor, int x, int y)
        {
            Pen myPan = new Pen(new SolidBrush(color), 1);
            myPan.Color = Color.White;
            // Frame forlabel 
            Rectangle bodsize = new Rectangle(0, 0, x, y);
            // ControlPaint.DrawBorder draws a solid one-pixel frame in bordercolor around the
            // rectangle from (0,0), x wide and y high.
            ControlPaint.DrawBorder(g, bodsize, bordercolor, ButtonBorderStyle.Solid);
        }
       
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Pen pen = new Pen(SystemColors.ControlDark);

            if (bFrame == true)
                pen.DashStyle = DashStyle.Solid;
            else
                pen.DashStyle = DashStyle.Dash;

            // Subtracting 1 keeps the right and bottom edges inside the control, since GDI+ draws
            // a rectangle one pixel larger than the given size.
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

        protected void TLabel_OnPaint(object sender, PaintEventArgs e)
        {
            // Runs the base class painting with the paint arguments this handler receives.
            base.OnPaint(e);
        }

        private void TLabel_Click(object sender, System.EventArgs e)
        {
            // Calls the base OnEnter directly rather than this class's override, so UpdateProperty
            // runs only once per click.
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
            // base.OnMouseMove raises the layer's MouseMove event, so Layer_MouseMove also runs,
            // with coordinates relative to the label.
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
            // Reads the layer's state before the base class handles the key.
            if (bRefresh)
                UpdateProperty();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void UpdateProperty()
        {
            WeightClass parameter = new WeightClass();
            // Set before filling so that setters guarded by this flag only store values, then
            // cleared after the object is handed to setPropertyObject.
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
