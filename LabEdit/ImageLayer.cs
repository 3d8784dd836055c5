/*
 * Picture layer. The constructor converts a millimetre size to pixels and keeps the file path for
 * saving. It loads the file as a stretched background, so the picture fills the layer at any size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LabEdit
{
    /// <summary>
    /// 图片，宽、高为毫米
    /// </summary>
    public class ImageLayer : ImageLayerBase
    {
        /// <summary>
        /// 图片文件，保存标签时写入
        /// </summary>
        public string FileName;

        public ImageLayer(string fileName, int width, int height)
            : base(LayerType.Image)
        {
            this.Width = PagerSetting.MillimeterToPixel(width, 1);
            this.Height = PagerSetting.MillimeterToPixel(height, 2);
            this.FileName = fileName;
            this.BackgroundImage = Image.FromFile(fileName);
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
