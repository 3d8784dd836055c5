/*
 * Text layer typed TextCode; it displays and behaves exactly as TextLayer does.
 */
namespace LabEdit
{
    /// <summary>
    /// 文字码，显示同文本
    /// </summary>
    public class TextCodeLayer : TextLayer
    {
        public TextCodeLayer(string content) : base(content, LayerType.TextCode)
        {
        }
    }
}
