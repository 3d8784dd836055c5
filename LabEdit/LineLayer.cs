/*
 * A line element drawn as a black stroke inside its own control, either horizontal or vertical.
 * The constructor sizes the control to fit the line, OnPaint draws it, and DrawRectangle marks its
 * two ends with red squares.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LabEdit
{
    /// <summary>
    /// 直线
    /// </summary>
    public class LineLayer : ImageLayerBase
    {
        public int lineWidth { get; set; }

        public int lineLength { get; set; }

        public int lineDirect { get; set; }

        public LineLayer(int w, int l, int d)
            : base(LayerType.Line)
        {
            lineWidth = w;
            lineLength = l;
            lineDirect = d;
            // Direction 1 is horizontal: w=2, l=100 gives a 100×2 control. Any other value gives a
            // 2×100 control and a vertical line.
            if (d == 1)
            {
                this.Width = l;
                this.Height = w;
            }
            else
            {
                this.Width = w;
                this.Height = l;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen myPen = new Pen(Color.Black, lineWidth))
            {
                if (lineDirect == 1)
                    e.Graphics.DrawLine(myPen, 0, 0, lineLength, 0);
                else
                    e.Graphics.DrawLine(myPen, 0, 0, 0, lineLength);
            }
        }

        /// <summary>
        /// 绘制红色端点标记
        /// </summary>
        public override void DrawRectangle()
        {
            //颜色
            using (Brush mBrush = new SolidBrush(Color.Red))
            {
                //线宽
                int size = lineWidth;
                //绘制矩形
                Graphics g = this.CreateGraphics();
                // Squares of side lineWidth go at the top-left and bottom-right corners, which are
                // the two ends of the line in either direction.
                g.FillRectangle(mBrush, 0, 0, size, size);
                g.FillRectangle(mBrush, this.Width - size, this.Height - size, size, size);
                g.Dispose();
            }
        }
    }
}
