using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mwunderground
{
    /// <summary>
    /// A button drawn as a gradient with its text centred in ForeColor. A disabled one is drawn
    /// the same way, so it also serves as a label.
    /// </summary>
    public class GradientFilledButton : Control
    {
        private Color startColor = Color.Black;
        private Color endColor = Color.Black;
        private GradientFill.FillDirection fillDirection = GradientFill.FillDirection.LeftToRight;

        public GradientFilledButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Color StartColor
        {
            get { return startColor; }
            set { startColor = value; Invalidate(); }
        }

        public Color EndColor
        {
            get { return endColor; }
            set { endColor = value; Invalidate(); }
        }

        public GradientFill.FillDirection FillDirection
        {
            get { return fillDirection; }
            set { fillDirection = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            GradientFill.Fill(e.Graphics, ClientRectangle, startColor, endColor, fillDirection);
            using (Brush brush = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
            }
        }
    }
}
