// OpenNETCF.Drawing GraphicsEx and FontEx: a working replacement, written for this port from
// their caller in src/ (SenseAlertBox.cs). Measuring is done by System.Drawing.
using System;
using System.Drawing;

namespace OpenNETCF.Drawing
{
    public class FontEx
    {
        public FontEx(string name, float size, FontStyle style)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; private set; }
        public float Size { get; private set; }
        public FontStyle Style { get; private set; }
    }

    public class GraphicsEx : IDisposable
    {
        private Graphics graphics;

        private GraphicsEx(Graphics graphics)
        {
            this.graphics = graphics;
        }

        public static GraphicsEx FromGraphics(Graphics g)
        {
            return new GraphicsEx(g);
        }

        /// <summary>
        /// The size of text drawn in font, wrapped at width pixels.
        /// </summary>
        public SizeF MeasureString(string text, FontEx font, int width)
        {
            using (Font f = new Font(font.Name, font.Size, font.Style))
            {
                return graphics.MeasureString(text, f, width);
            }
        }

        /// <summary>
        /// Lets go of the Graphics without disposing it: it belongs to whoever passed it in.
        /// </summary>
        public void Dispose()
        {
            graphics = null;
        }
    }
}
