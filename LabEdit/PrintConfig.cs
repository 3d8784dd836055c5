/*
 * These are the XML shapes for a saved print layout. PrintConfig carries the page size and a list
 * of layer records, and each record type keeps its size, position and content as XML attributes.
 * XmlFont keeps a Font as plain fields, so it can be written out and rebuilt later.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;

namespace LabEdit
{
    /// <summary>
    /// Layers is typed as object, so XmlSerializer can handle only entries whose types appear in
    /// this XmlInclude list; any other type fails when serialized.
    /// </summary>
    [XmlInclude(typeof(ImageLayerConfig)), XmlInclude(typeof(TextLayerConfig)), XmlInclude(typeof(LineLayerConfig)), XmlInclude(typeof(BarCodeLayerConfig))]
    public class PrintConfig
    {
        public int PageWidth;
        public int PageHeight;
        public int PagePadding;
        public List<object> Layers;
    }

    [XmlRoot("ImageLayer")]
    public class ImageLayerConfig
    {
        [XmlAttribute("ImageFilePath")]
        public string ImageFilePath;

        [XmlAttribute("Width")]
        public int Width;

        [XmlAttribute("Height")]
        public int Height;

        [XmlAttribute("X")]
        public int X;

        [XmlAttribute("Y")]
        public int Y;
    }

    [XmlRoot("LineLayer")]
    public class LineLayerConfig
    {
        [XmlAttribute("lineWidth")]
        public int lineWidth;

        [XmlAttribute("lineLength")]
        public int lineLength;

        [XmlAttribute("lineDirect")]
        public int lineDirect;

        [XmlAttribute("X")]
        public int X;

        [XmlAttribute("Y")]
        public int Y;
    }

    [XmlRoot("BarCodeLayer")]
    public class BarCodeLayerConfig
    {
        [XmlAttribute("Content")]
        public string Content;

        [XmlAttribute("CodeType")]
        public int CodeType;

        [XmlAttribute("IsShowText")]
        public bool IsShowText;

        [XmlAttribute("Width")]
        public int Width;

        [XmlAttribute("Height")]
        public int Height;

        [XmlAttribute("X")]
        public int X;

        [XmlAttribute("Y")]
        public int Y;
    }

    /// <summary>
    /// Font has no parameterless constructor, so XmlSerializer cannot create it directly. This
    /// struct copies the family name, unit, size and style, and ToFont builds a new Font from them.
    /// </summary>
    public struct XmlFont
    {
        public string FontFamily;
        public GraphicsUnit GraphicsUnit;
        public float Size;
        public FontStyle Style;

        public XmlFont(Font f)
        {
            FontFamily = f.FontFamily.Name;
            GraphicsUnit = f.Unit;
            Size = f.Size;
            Style = f.Style;
        }

        public Font ToFont()
        {
            return new Font(FontFamily, Size, Style, GraphicsUnit);
        }
    }
}
