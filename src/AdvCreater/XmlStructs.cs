/*
 * Plain value holders that let XmlSerializer store a color as four int channels and a font as
 * family, unit, size and style.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace AdvCreater
{
    [Serializable]
    public struct XMLForeColor
    {
        public int Alpha;
        public int Red;
        public int Green;
        public int Blue;
    }

    [Serializable]
    public struct XmlFont
    {
        public string FontFamily;
        public GraphicsUnit GraphicsUnit;
        public float Size;
        public FontStyle Style;
    }
}
