/*
 * XML shape of a text layer. Content, size and position are attributes of a TextLayer element, and
 * the font is a child element.
 */
using System.Xml.Serialization;

namespace LabEdit
{
    [XmlRoot("TextLayer")]
    public class TextLayerConfig
    {
        [XmlAttribute("Content")]
        public string Content;

        public XmlFont Font;

        [XmlAttribute("Width")]
        public int Width;

        [XmlAttribute("Height")]
        public int Height;

        [XmlAttribute("X")]
        public int X;

        [XmlAttribute("Y")]
        public int Y;
    }
}
