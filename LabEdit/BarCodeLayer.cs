/*
 * Draws a barcode layer. The constructor turns a millimetre size into pixels. Each paint encodes
 * Content afresh with ZXing at the layer's current pixel size, so resizing the layer re-renders
 * the code rather than scaling an old image. CodeType 1 gives a QR code and any other value gives
 * CODE128.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace LabEdit
{
    /// <summary>
    /// 条码：CodeType 0 一维条码（CODE128），1 二维码（QR）
    /// </summary>
    public class BarCodeLayer : ImageLayerBase
    {
        public string Content { get; set; }
        public int CodeType { get; set; }
        public bool IsShowText { get; set; }

        /// <summary>
        /// 宽、高为毫米
        /// </summary>
        public BarCodeLayer(string content, int width, int height, int codeType, bool isShowText)
            : base(LayerType.BarCode)
        {
            this.Content = content;
            this.CodeType = codeType;
            this.IsShowText = isShowText;
            this.Width = PagerSetting.MillimeterToPixel(width, 1);
            this.Height = PagerSetting.MillimeterToPixel(height, 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = CodeType == 1 ? BarcodeFormat.QR_CODE : BarcodeFormat.CODE_128;
            // PureBarcode is the inverse of IsShowText, so a true IsShowText lets ZXing add the
            // readable text to the code. Margin 0 makes the code fill the layer edge to edge.
            writer.Options = new EncodingOptions { Width = this.Width, Height = this.Height, Margin = 0, PureBarcode = !IsShowText };
            using (Bitmap bmp = writer.Write(Content))
            {
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.DrawImage(bmp, new Rectangle(0, 0, this.Width, this.Height));
            }
        }
    }
}
