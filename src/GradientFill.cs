using System.Drawing;
using System.Drawing.Drawing2D;

namespace Mwunderground
{
    /// <summary>
    /// Fills a rectangle with a two-colour linear gradient.
    /// </summary>
    public static class GradientFill
    {
        public enum FillDirection
        {
            LeftToRight,
            TopToBottom
        }

        public static void Fill(Graphics g, Rectangle rc, Color startColor, Color endColor, FillDirection fillDirection)
        {
            if (rc.Width <= 0 || rc.Height <= 0)
                return;

            LinearGradientMode mode = fillDirection == FillDirection.TopToBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            using (LinearGradientBrush brush = new LinearGradientBrush(rc, startColor, endColor, mode))
            {
                g.FillRectangle(brush, rc);
            }
        }
    }
}
