/*
 * Provides the date layer of a label editor: a bordered control that holds a fixed-size Label
 * showing the date text, plus helpers that offer a fixed list of date formats in a property
 * browser. Enter, clicks, mouse moves and command keys on the layer or its label call
 * UpdateProperty whenever bRefresh is set. UpdateProperty copies position, size, lock, bold and
 * label text, in millimetres, into a new DateClass and passes it to
 * PagerSetting.setPropertyObject. Mouse moves while isMove is false refit the label and rescale
 * its font to the layer height.
 */
namespace LabEdit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ObraTec.ObraTecEdit;

    public class DateLayer : ImageLayerBase
    {
        /// <summary>
        /// Child label that carries the visible text and font; its Bold flag feeds isBlod in
        /// UpdateProperty and the bold argument whenever the font is rescaled.
        /// </summary>
        public Label TLabel;
        public bool bFrame = false;
        /// <summary>
        /// Only ShapeType.椭圆形 turns the outline into an ellipse; every other value draws a
        /// rectangle.
        /// </summary>
        public ShapeType Shape;

        public DateLayer(string content) : base(LayerType.Date)
        {
            // Starting size comes from font size index 0, converted from millimetres; throughout
            // the code 2 is passed for vertical values and 1 for horizontal ones.
            this.Height = PagerSetting.MillimeterToPixel(StaticFuncs.getHeightByFontSize(0), 2);
            this.Width = PagerSetting.MillimeterToPixel(StaticFuncs.getWidthByFontSize(0), 1);
            this.TLabel = new Label();
            this.TLabel.Location = new Point(PagerSetting.Font_Location, PagerSetting.Font_Location);
            this.TLabel.Text = content;
            this.Content = content;
            this.TLabel.Font = StaticFuncs.getFont(0, 0);
            // AutoSize is off so the label keeps the size set next instead of fitting its text; it
            // is FontPadding smaller than the layer, so a 40-pixel layer with FontPadding 4 gives
            // a 36-pixel label.
            this.TLabel.AutoSize = false;
            this.TLabel.Height = this.Height - PagerSetting.FontPadding;
            this.TLabel.Width = this.Width - PagerSetting.FontPadding;
            this.TLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.TLabel.Click += new EventHandler(this.TLabel_Click);
            this.TLabel.MouseDown += new MouseEventHandler(this.TLabel_OnMouseDown);
            this.TLabel.MouseMove += new MouseEventHandler(this.TLabel_OnMouseMove);
            this.TLabel.MouseUp += new MouseEventHandler(this.TLabel_OnMouseUp);
            this.MouseMove += new MouseEventHandler(this.Layer_MouseMove);
            // The layer's own Click shares the label's handler, so a click on the label or on the
            // exposed border behaves alike.
            this.Click += new EventHandler(this.TLabel_Click);
            base.Controls.Add(this.TLabel);
        }

        /// <summary>
        /// When isMove is false, the label is refitted to the layer and the font is chosen from the
        /// layer height in millimetres, carrying over the current bold state so a resize keeps
        /// bold.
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
            // A new pen is made on every paint and disposed at the end; bFrame picks a solid
            // outline, otherwise dashed.
            Pen pen = new Pen(SystemColors.ControlDark);
            if (this.bFrame)
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            // One pixel comes off each size because GDI+ outlines reach one pixel past the
            // rectangle's width and height, which would push the right and bottom edges outside
            // the control.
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
            // UpdateProperty runs before the base handles the key, so the published values
            // describe the layer as it was before that key took effect.
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void TLabel_Click(object sender, EventArgs e)
        {
            // Calls the base OnEnter, not this class's override, so UpdateProperty below runs once
            // per click.
            base.OnEnter(e);
            if (this.bRefresh)
            {
                this.UpdateProperty();
            }
        }

        private void TLabel_OnMouseDown(object sender, MouseEventArgs e)
        {
            // Label mouse events go to the layer's base handling; the arguments keep coordinates
            // relative to the label, which sits at Font_Location inside the layer.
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
            // isGetProperty comes first in the initializer, so it is already true while the other
            // members are assigned; DtFormat takes the label's displayed text.
            DateClass parameter = new DateClass {
                isGetProperty = true,
                xPoint = PagerSetting.PixelToMillimeter(this.Left, 1),
                yPoint = PagerSetting.PixelToMillimeter(this.Top, 2),
                Height = PagerSetting.PixelToMillimeter(this.Height, 2),
                Width = PagerSetting.PixelToMillimeter(this.Width, 1),
                layerName = base.layerName,
                isLock = this.isLock,
                isBlod = this.TLabel.Font.Bold,
                DtFormat = this.TLabel.Text
            };
            PagerSetting.setPropertyObject(parameter);
            // Cleared only after setPropertyObject returns, so later assignments on this instance
            // are no longer marked as a read from the layer.
            parameter.isGetProperty = false;
        }

        /// <summary>
        /// Held apart from TLabel.Text; the constructor sets both to the same string and nothing
        /// here keeps them in step later.
        /// </summary>
        public string Content { get; set; }

        public bool IsShowText { get; set; }

        public string VarContent { get; set; }
    }

    internal class ListAttribute : Attribute
    {
        public string[] lists;

        public ListAttribute()
        {
            this.lists = StaticFuncs.dataFormatList;
        }
    }
    /// <summary>
    /// Supplies the drop-down list for a property whose descriptor carries ListAttribute; that
    /// attribute is required, because GetStandardValues casts it and reads lists with no null
    /// check.
    /// </summary>
    internal class dataFormatConverter : System.ComponentModel.ExpandableObjectConverter
    {
        //设置是否允许从列表中选择或者提供可以手工输入 
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // true表示只能从列表中来 false表示能在列表的基础上修改
            return true;
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            
            return new System.ComponentModel.TypeConverter.StandardValuesCollection(((ListAttribute)context.PropertyDescriptor.Attributes[typeof(ListAttribute)]).lists);
        }
        //CanConver方法指定为有效
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            // Reports every destination type as convertible; the conversion itself is left to the
            // ExpandableObjectConverter base.
            return true;
        }
    } 
}
