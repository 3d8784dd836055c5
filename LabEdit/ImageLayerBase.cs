/*
 * Base control for every label layer. It tracks which layer is selected through the shared
 * PagerSetting.LastActiveLayer and turns mouse drags into moves or resizes. A press records the
 * grab point and uses a 5-pixel band along the right and bottom edges to decide whether the drag
 * resizes or moves; a lock blocks both. After each paint, the selected layer draws blue corner
 * squares over itself, unless it is the paper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LabEdit
{
    /// <summary>
    /// 层的基类：选中后成为PagerSetting.LastActiveLayer，未锁定时拖动移动、拖动右边或下边改变大小
    /// </summary>
    public class ImageLayerBase : UserControl
    {
        /// <summary>
        /// Width of the resize band and of the corner marks, in pixels. A layer no wider or taller
        /// than twice this has no resize band on that side.
        /// </summary>
        private const int EdgeSize = 5;

        public LayerType layerType;
        public bool isLock = false;
        public bool bCanSelect = true;
        public string layerName = string.Empty;
        /// <summary>
        /// 正在拖动移动
        /// </summary>
        public bool isMove = false;
        /// <summary>
        /// 当前选中，鼠标与键盘操作时刷新属性
        /// </summary>
        public bool bRefresh = false;

        private Point downPoint;
        private bool isDown = false;
        private bool sizeRight = false;
        private bool sizeBottom = false;

        public ImageLayerBase(LayerType type)
        {
            this.layerType = type;
            this.BackColor = Color.White;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!bCanSelect)
                return;
            ImageLayerBase last = PagerSetting.LastActiveLayer;
            if (last != null && last != this)
            {
                last.bRefresh = false;
                last.Invalidate();
            }
            PagerSetting.LastActiveLayer = this;
            bRefresh = true;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // 没有属性类的层不显示上一个层的属性
            PagerSetting.setPropertyObject(null);
            // Called directly so a click selects the layer even when it already has focus and no
            // Enter event would fire.
            OnEnter(e);
            downPoint = e.Location;
            isDown = !isLock;
            // Example: at width 100, a click at X 97 falls in the 95 to 99 band and starts a
            // right-edge resize. At width 10 the band is disabled and every click moves the layer.
            sizeRight = isDown && Width > EdgeSize * 2 && e.X >= Width - EdgeSize;
            sizeBottom = isDown && Height > EdgeSize * 2 && e.Y >= Height - EdgeSize;
            isMove = isDown && !sizeRight && !sizeBottom;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (isDown && e.Button == MouseButtons.Left)
            {
                if (isMove)
                {
                    // e.Location is relative to the layer, which moves with the drag. The offset
                    // from the original grab point therefore stays the step to apply.
                    this.Left += e.X - downPoint.X;
                    this.Top += e.Y - downPoint.Y;
                }
                else
                {
                    // Size follows the pointer's position inside the layer, floored at 10 pixels
                    // so the layer cannot shrink to nothing.
                    if (sizeRight)
                        this.Width = Math.Max(e.X, EdgeSize * 2);
                    if (sizeBottom)
                        this.Height = Math.Max(e.Y, EdgeSize * 2);
                }
            }
            else if (!isLock)
            {
                bool r = Width > EdgeSize * 2 && e.X >= Width - EdgeSize;
                bool b = Height > EdgeSize * 2 && e.Y >= Height - EdgeSize;
                this.Cursor = r && b ? Cursors.SizeNWSE : r ? Cursors.SizeWE : b ? Cursors.SizeNS : Cursors.SizeAll;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            isMove = false;
            base.OnMouseUp(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 绘制完成后画选中标记
            if (m.Msg == 0x000F && PagerSetting.LastActiveLayer == this && layerType != LayerType.Paper)
                DrawRectangle();
        }

        /// <summary>
        /// 绘制选中标记
        /// </summary>
        public virtual void DrawRectangle()
        {
            using (Brush mBrush = new SolidBrush(Color.Blue))
            using (Graphics g = this.CreateGraphics())
            {
                int size = EdgeSize;
                g.FillRectangle(mBrush, 0, 0, size, size);
                g.FillRectangle(mBrush, this.Width - size, 0, size, size);
                g.FillRectangle(mBrush, 0, this.Height - size, size, size);
                g.FillRectangle(mBrush, this.Width - size, this.Height - size, size, size);
            }
        }
    }
}
