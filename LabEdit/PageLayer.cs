/*
 * A label page is a white control with a gray border. It acts as the drop target for new fields
 * and mirrors its size into the property grid. Placement runs through shared state in
 * PagerSetting: the toolbox sets NowLayerTypeName, NowControlName and NowControlTitle, a press on
 * the page records the point, and the release builds the matching layer as a child control there,
 * then clears the type. AddLayer replays that press and release in code. PageClass is the object
 * shown in the property grid, and its setters convert millimetres to pixels and write back into
 * PagerSetting.NowPageLayer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LabEdit
{
    /// <summary>
    /// 纸张
    /// </summary>
    public class PageLayer : ImageLayerBase
    {
        public int PagePadding { get; set; }
        public int PageGap { get; set; }
        public Print_Direction print_direction { get; set; }
        //起点坐标
        private Point pPoint = new Point();
        /// <summary>
        /// This is the current cursor position while the left button is held. Together with pPoint,
        /// the press position that is also the drop point for new layers, it spans the drag
        /// rectangle.
        /// </summary>
        private Point cPoint = new Point();
        /// <summary>
        /// 纸张
        /// </summary>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="padding">间隙</param>
        public PageLayer(int width, int height, int padding, int _print_direction = 1)
            : base(LayerType.Paper)
        {
            this.Width = width;
            this.Height = height;
            // The padding argument becomes PageGap, not PagePadding. PagePadding stays 0, so the
            // border starts at the control's corner.
            this.PageGap = padding;
            this.PagePadding = 0;
            this.print_direction = (Print_Direction)_print_direction;
            this.isLock = true;
            this.bCanSelect = true;
            // The new page's size is pushed into the property grid right away, in millimetres.
            UpdateProperty();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rSource = new Rectangle(0, 0, this.Width, this.Height);
            // Width - 1 and Height - 1 keep the 1-pixel border inside the control. On a
            // 384-pixel-wide page the right edge is drawn in column 383, the last one visible.
            Rectangle rt = new Rectangle(PagePadding, PagePadding, this.Width - 1, this.Height - 1);
            using (Brush mBrush = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(mBrush, rSource);
            }
            using (Pen mPen = new Pen(Color.Gray, 1))
            {
                mPen.DashStyle = DashStyle.Solid;
                //绘制矩形
                e.Graphics.DrawRectangle(mPen, rt);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the press point is kept, so a new layer's top-left corner is where the button
            // went down, not where it was released.
            pPoint = e.Location;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Each case builds one kind of layer from the pending toolbox choice, names it from
            // NowControlTitle and NowControlName, adds it as a child, brings it to the front and
            // moves it to the press point. LayerType.None and types with no case add nothing.
            switch (PagerSetting.NowLayerTypeName)
            {
                case LayerType.BarCode:
                    // The defaults are type 0 with 10 and 25. The control names qrbarcode and
                    // qrsource, matched case-insensitively, switch to type 1 with 8 and 8. The
                    // constructor receives _h before _w.
                    int _type = 0; int _w = 10; int _h = 25;
                    if (PagerSetting.NowControlName.ToLower().Equals("qrbarcode") || PagerSetting.NowControlName.ToLower().Equals("qrsource"))
                    {
                        _type = 1; _w = 8; _h = 8;
                    }
                    BarCodeLayer pBarCodeLayer = new BarCodeLayer("2210001002801", _h, _w, _type, true);
                    pBarCodeLayer.layerName = PagerSetting.NowControlTitle;
                    pBarCodeLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pBarCodeLayer);
                    pBarCodeLayer.BringToFront();
                    pBarCodeLayer.Left = pPoint.X;
                    pBarCodeLayer.Top = pPoint.Y;
                    break;
                // Weight, time and number layers start with fixed display strings, while price,
                // defined, text-code and hardware layers take the toolbox title as their content.
                case LayerType.Weight:
                    WeightLayer pWeightLayer = new WeightLayer("9.99kg");
                    pWeightLayer.layerName = PagerSetting.NowControlTitle;
                    pWeightLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pWeightLayer);
                    pWeightLayer.BringToFront();
                    pWeightLayer.Left = pPoint.X;
                    pWeightLayer.Top = pPoint.Y;
                    break;
                case LayerType.Price:
                    PriceLayer pPriceLayer = new PriceLayer(PagerSetting.NowControlTitle);
                    pPriceLayer.layerName = PagerSetting.NowControlTitle;
                    pPriceLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pPriceLayer);
                    pPriceLayer.BringToFront();
                    pPriceLayer.Left = pPoint.X;
                    pPriceLayer.Top = pPoint.Y;
                    break;
                case LayerType.Date:
                    string _fmt = "yyyyMMdd";
                    // A title containing 时间 switches the format from yyyyMMdd to HHmm; every other
                    // title keeps yyyyMMdd.
                    if (PagerSetting.NowControlTitle.IndexOf("时间") >= 0)
                        _fmt = "HHmm";
                    DateLayer pDateLayer = new DateLayer(_fmt);
                    pDateLayer.layerName = PagerSetting.NowControlTitle;
                    pDateLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pDateLayer);
                    pDateLayer.BringToFront();
                    pDateLayer.Left = pPoint.X;
                    pDateLayer.Top = pPoint.Y;
                    break;
                case LayerType.Time:
                    TimeLayer pTimeLayer = new TimeLayer("hh:nn:ss");
                    pTimeLayer.layerName = PagerSetting.NowControlTitle;
                    pTimeLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pTimeLayer);
                    pTimeLayer.BringToFront();
                    pTimeLayer.Left = pPoint.X;
                    pTimeLayer.Top = pPoint.Y;
                    break;
                case LayerType.Number:
                    NumberLayer pNumberLayer = new NumberLayer("5");
                    pNumberLayer.layerName = PagerSetting.NowControlTitle;
                    pNumberLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pNumberLayer);
                    pNumberLayer.BringToFront();
                    pNumberLayer.Left = pPoint.X;
                    pNumberLayer.Top = pPoint.Y;
                    break;
                case LayerType.Text:
                    string _value = PagerSetting.NowControlTitle;
                    // The three unit control names get fixed unit text, so the name weightunit
                    // shows kg. Every other text layer shows its title.
                    switch (PagerSetting.NowControlName)
                    {
                        case "priceunit": _value = "元/kg"; break;
                        case "weightunit": _value = "kg"; break;
                        case "tareunit": _value = "kg"; break;
                    }
                    TextLayer pTextLayer = new TextLayer(_value);
                    pTextLayer.layerName = PagerSetting.NowControlTitle;
                    pTextLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pTextLayer);
                    pTextLayer.BringToFront();
                    pTextLayer.Left = pPoint.X;
                    pTextLayer.Top = pPoint.Y;
                    break;
                case LayerType.Defined:
                    DefinedLayer pDefinedLayer = new DefinedLayer(PagerSetting.NowControlTitle);
                    pDefinedLayer.layerName = PagerSetting.NowControlTitle;
                    pDefinedLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pDefinedLayer);
                    pDefinedLayer.BringToFront();
                    pDefinedLayer.Left = pPoint.X;
                    pDefinedLayer.Top = pPoint.Y;
                    break;
                case LayerType.Image:
                    // Cancelling the file pick adds no layer, and the dialog is disposed on both
                    // paths.
                    OpenFileDialog pOpenFileDialog = new OpenFileDialog() { AddExtension = false, Title = "打开文件", Filter = "*.jpg;*.bmp|*.jpg;*.bmp" };
                    if (pOpenFileDialog.ShowDialog().Equals(DialogResult.OK))
                    {
                        ImageLayer pImageLayer = new ImageLayer(pOpenFileDialog.FileName, 20, 20);
                        pImageLayer.layerName = PagerSetting.NowControlTitle;
                        pImageLayer.Name = PagerSetting.NowControlName;
                        this.Controls.Add(pImageLayer);
                        pImageLayer.BringToFront();
                        pImageLayer.Left = pPoint.X;
                        pImageLayer.Top = pPoint.Y;
                    }
                    pOpenFileDialog.Dispose();
                    break;
                case LayerType.TextCode:
                    TextCodeLayer pTextCodeLayer = new TextCodeLayer(PagerSetting.NowControlTitle);
                    pTextCodeLayer.layerName = PagerSetting.NowControlTitle;
                    pTextCodeLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pTextCodeLayer);
                    pTextCodeLayer.BringToFront();
                    pTextCodeLayer.Left = pPoint.X;
                    pTextCodeLayer.Top = pPoint.Y;
                    break;
                case LayerType.HardWare:
                    HardWareLayer pHardWareLayer = new HardWareLayer(PagerSetting.NowControlTitle);
                    pHardWareLayer.layerName = PagerSetting.NowControlTitle;
                    pHardWareLayer.Name = PagerSetting.NowControlName;
                    this.Controls.Add(pHardWareLayer);
                    pHardWareLayer.BringToFront();
                    pHardWareLayer.Left = pPoint.X;
                    pHardWareLayer.Top = pPoint.Y;
                    break;
            }
            // Resetting the type to None means the next click on the page places nothing until the
            // toolbox sets a type again.
            this.Refresh();
            UpdateProperty();
            PagerSetting.NowLayerTypeName = LayerType.None;
        }

        /// <summary>
        /// 在纸张上放置一层（打开标签文件时用）：与在工具箱选中字段后点击纸张相同；没有放置时返回null
        /// </summary>
        public ImageLayerBase AddLayer(LayerType type, string name, string title, Point at)
        {
            // This sets the same three shared fields the toolbox would set, so OnMouseUp takes the
            // same path as an interactive click.
            PagerSetting.NowLayerTypeName = type;
            PagerSetting.NowControlName = name;
            PagerSetting.NowControlTitle = title;
            // The child count before and after shows whether a layer was placed; a cancelled image
            // pick leaves it unchanged and null is returned. BringToFront puts a new child at
            // index 0 of Controls, which is why the first control is returned.
            int count = this.Controls.Count;
            // OnMouseDown stores this point as pPoint before OnMouseUp reads it, so the two calls
            // must stay in this order.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
            // 新放的层在最前
            return this.Controls.Count > count ? this.Controls[0] as ImageLayerBase : null;
        }

        //绘制拖动时虚框
        protected void DrawDragBound(Control ctrl)
        {
            // The outline runs from the press point to the current point. A press at (10,10) and
            // the cursor at (60,40) give a 49×29 outline ending at (59,39).
            int w = cPoint.X - pPoint.X;
            int h = cPoint.Y - pPoint.Y;
            // The outline is drawn straight onto the control outside OnPaint. Refreshing first
            // erases the previous one, so outlines do not pile up during a drag.
            ctrl.Refresh();
            Graphics graObj = ctrl.CreateGraphics();
            Rectangle rectTrackerRect = new Rectangle();
            rectTrackerRect.X = pPoint.X;
            rectTrackerRect.Y = pPoint.Y;
            rectTrackerRect.Width = w - 1;
            rectTrackerRect.Height = h - 1;
            rectTrackerRect.Location = pPoint;
            graObj.DrawRectangle(Pens.Black, rectTrackerRect);
            graObj.Dispose();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // While the left button is held, the drag outline follows the cursor; otherwise the
            // page is made visible.
            if (e.Button == MouseButtons.Left)
            {
                cPoint = e.Location;
                DrawDragBound(this);
            }
            else
            {
                this.Visible = true;
            }
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }

        public void UpdateProperty()
        {
            // isGetProperty is set before any value is assigned, so the setters only store values
            // and do not resize the page. It is cleared after the grid receives the object, so
            // later grid edits do apply.
            PageClass pageClass = new PageClass();
            pageClass.isGetProperty = true;
            pageClass.p_direction = this.print_direction;
            // Direction 1 converts with horizontal DPI for width, and 2 converts with vertical DPI
            // for height.
            pageClass.Width = PagerSetting.PixelToMillimeter(this.Width, 1);
            pageClass.Height = PagerSetting.PixelToMillimeter(this.Height, 2);
            pageClass.iGap = this.PageGap;
            // When a current page is registered, the grid shows that page's values instead of this
            // instance's. At 96 DPI, a 384×256-pixel page appears as 60 by 40 mm.
            if (PagerSetting.NowPageLayer != null)
            {
                pageClass.Height = PagerSetting.PixelToMillimeter(PagerSetting.NowPageLayer.Height, 2);
                pageClass.Width = PagerSetting.PixelToMillimeter(PagerSetting.NowPageLayer.Width, 1);
                pageClass.iGap = PagerSetting.NowPageLayer.PageGap;
                pageClass.p_direction = PagerSetting.NowPageLayer.print_direction;
            }
            PagerSetting.setPropertyObject(pageClass);
            pageClass.isGetProperty = false;
        }

    }
    /// <summary>
    /// This holds the page settings in millimetres. Each setter stores the value and, unless
    /// isGetProperty is set, applies it to PagerSetting.NowPageLayer and repaints it; with no
    /// current page only the field changes.
    /// </summary>
    class PageClass
    {

        public bool isGetProperty = false;

        private int _iHeight = 40;
        [LocalizedCategory("str_paper_function")]
        [LocalizedDescription("str_height")]
        [LocalizedDisplayName("str_height")]
        public int Height
        {
            get { return _iHeight; }
            set
            {
                _iHeight = value;
                if (PagerSetting.NowPageLayer != null && !isGetProperty)
                {
                    // The height is converted with vertical DPI and also copied to
                    // PagerSetting.PageHeight, so 40 mm at 96 DPI gives 256 pixels.
                    PagerSetting.NowPageLayer.Height = PagerSetting.MillimeterToPixel(_iHeight, 2);
                    PagerSetting.PageHeight = PagerSetting.NowPageLayer.Height;
                    PagerSetting.NowPageLayer.Refresh();
                }
            }
        }
        private int _iWidth = 60;
        [LocalizedCategory("str_paper_function")]
        [LocalizedDescription("str_width")]
        [LocalizedDisplayName("str_width")]
        public int Width
        {
            get { return _iWidth; }
            set
            {
                _iWidth = value;
                if (PagerSetting.NowPageLayer != null && !isGetProperty)
                {
                    // This works like Height but with horizontal DPI, and it updates
                    // PagerSetting.PageWidth.
                    PagerSetting.NowPageLayer.Width = PagerSetting.MillimeterToPixel(_iWidth, 1);
                    PagerSetting.PageWidth = PagerSetting.NowPageLayer.Width;
                    PagerSetting.NowPageLayer.Refresh();
                }
            }
        }
        private Print_Direction _p_Direction;
        [LocalizedCategory("str_paper_function")]
        [LocalizedDescription("str_print_direction")]
        [LocalizedDisplayName("str_print_direction")]
        public Print_Direction p_direction
        {
            get { return _p_Direction; }
            set
            {
                _p_Direction = value;
                if (PagerSetting.NowPageLayer != null && !isGetProperty)
                {
                    // Direction and gap are stored on the page as they are, with no unit
                    // conversion.
                    PagerSetting.NowPageLayer.print_direction = _p_Direction;
                    PagerSetting.NowPageLayer.Refresh();
                }
            }
        }
        private int _iGap;
        [LocalizedCategory("str_paper_function")]
        [LocalizedDescription("str_space")]
        [LocalizedDisplayName("str_space")]
        public int iGap
        {
            get { return _iGap; }
            set
            {
                _iGap = value;
                if (PagerSetting.NowPageLayer != null && !isGetProperty)
                {
                    PagerSetting.NowPageLayer.PageGap = _iGap;
                    PagerSetting.NowPageLayer.Refresh();
                }
            }
        }
    }
}
