using System.Drawing;
using System.Windows.Forms;

namespace LabEdit
{
    /// <summary>
    /// 图片，宽、高为毫米
    /// </summary>
    public class ImageLayer : ImageLayerBase
    {
        public ImageLayer(string fileName, int width, int height)
            : base(LayerType.Image)
        {
            this.Width = PagerSetting.MillimeterToPixel(width, 1);
            this.Height = PagerSetting.MillimeterToPixel(height, 2);
            this.BackgroundImage = Image.FromFile(fileName);
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
