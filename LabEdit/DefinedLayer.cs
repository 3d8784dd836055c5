/*
 * A label-based layer of type Defined that draws a dashed or solid outline, hosts a Label showing
 * Content and publishes its position, size, lock, bold and text to the property grid. When the
 * base field bRefresh is set, mouse, click, enter and command-key events on the label or on the
 * layer call UpdateProperty. UpdateProperty builds a DefinedClass in millimetres and hands it to
 * PagerSetting.setPropertyObject. While the layer is not being moved, mouse movement also re-fits
 * the label and its font to the layer's current height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using ObraTec.ObraTecEdit;
namespace LabEdit
{
    //自定义
    public class DefinedLayer : ImageLayerBase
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
        public DefinedLayer(String content): base(LayerType.Defined)
        {
            this.Content = content;

            // Starting size is the height and width StaticFuncs gives for font size 0, converted
            // to pixels with axis 2 for height and 1 for width.
            this.Height = PagerSetting.MillimeterToPixel(StaticFuncs.getHeightByFontSize(0),2);
            this.Width = PagerSetting.MillimeterToPixel(StaticFuncs.getWidthByFontSize(0),1);

            TLabel = new Label();
            // The label sits Font_Location pixels in from the corner and is FontPadding pixels
            // smaller than the layer in each direction.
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
            // Clicks on the layer itself go to the same handler as clicks on the label.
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

            // GDI+ draws a rectangle one pixel wider and taller than the size it is given, so
            // subtracting 1 keeps the right and bottom edges of the outline inside the control.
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
            // Calls the base OnEnter directly, skipping this class's override, so UpdateProperty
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
            // base.OnMouseMove raises the layer's MouseMove event, so Layer_MouseMove runs as
            // well, with coordinates relative to the label.
            base.OnMouseMove(e);
            if (bRefresh)
                UpdateProperty();

        }
        void Layer_MouseMove(object sender, MouseEventArgs e)
        {
            // Skipped while isMove is set; otherwise the label size and font are recomputed from
            // the layer's height in millimetres, keeping bold.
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

        public void UpdateProperty()
        {
            DefinedClass parameter = new DefinedClass();
            // Set before the assignments so that setters guarded by this flag only store values;
            // cleared afterwards so that later edits to the same object can reach the layer.
            parameter.isGetProperty = true;


            parameter.xPoint = PagerSetting.PixelToMillimeter(this.Left, 1);
            parameter.yPoint = PagerSetting.PixelToMillimeter(this.Top, 2);

            parameter.Height = PagerSetting.PixelToMillimeter(this.Height, 2);
            parameter.Width = PagerSetting.PixelToMillimeter(this.Width, 1);

            parameter.layerName = this.layerName;
            parameter.isLock = this.isLock;

            parameter.isBlod = TLabel.Font.Bold;
            parameter.txtTitle = TLabel.Text;

            PagerSetting.setPropertyObject(parameter);

            parameter.isGetProperty = false;
        }
    }
}
