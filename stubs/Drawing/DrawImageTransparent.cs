// Microsoft.Drawing DrawImageTransparent: a working replacement, written for this port from its
// caller in src/ (SenseAboutBox.cs). The image's top-left pixel colour is drawn as transparent.
using System.Drawing;
using System.Drawing.Imaging;

namespace Microsoft.Drawing
{
    public static class GraphicsExtensions
    {
        public static void DrawImageTransparent(this Graphics g, Image image, Rectangle dest)
        {
            using (ImageAttributes attributes = new ImageAttributes())
            {
                Bitmap bitmap = image as Bitmap;
                if (bitmap != null)
                {
                    Color key = bitmap.GetPixel(0, 0);
                    attributes.SetColorKey(key, key);
                }
                g.DrawImage(image, dest, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}
