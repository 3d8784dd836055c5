/*
 * Text layer typed HardWare; it displays and behaves exactly as TextLayer does.
 */
namespace LabEdit
{
    /// <summary>
    /// 硬件信息（秤号、公司名），显示同文本
    /// </summary>
    public class HardWareLayer : TextLayer
    {
        public HardWareLayer(string content) : base(content, LayerType.HardWare)
        {
        }
    }
}
