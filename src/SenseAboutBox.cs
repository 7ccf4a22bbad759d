/*
 * Shows a full-screen modal about page that closes on a tap. Show builds a translucent form,
 * attaches the static OnRender and OnSenseClick handlers, blocks in ShowDialog, and then returns
 * the shared _dr field. OnSenseClick sets _dr to OK just before closing the form. OnRender paints
 * text blocks from the top down, advancing a running y position by each block's measured height
 * plus a gap, then draws two credit lines anchored near the bottom of the screen.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Drawing;
using Mwunderground.Properties;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;

namespace Mwunderground
{
    class SenseAboutBox
    {
        /// <summary>
        /// Static, so it carries over between calls; it starts as DialogResult.None and is only
        /// ever set to OK.
        /// </summary>
        private static DialogResult _dr;

        internal static DialogResult Show()
        {
            using (ITranslucentForm dlg = new ITranslucentForm())
            {
                // SuspendLayout and the ResumeLayout(false) below batch these property changes;
                // false skips an immediate layout pass.
                dlg.SuspendLayout();
                dlg.AutoScaleMode = AutoScaleMode.Font;
                // The 240 by 320 client size is only a starting size; Maximized below makes the
                // form fill the screen.
                dlg.ClientSize = new System.Drawing.Size(240, 320);
                dlg.ControlBox = false;
                dlg.FormBorderStyle = FormBorderStyle.None;
                dlg.Location = new System.Drawing.Point(0, 0);
                dlg.MinimizeBox = false;
                dlg.Name = "SenseAboutBox";
                dlg.WindowState = FormWindowState.Maximized;
                dlg.ResumeLayout(false);
                dlg.OnRender += OnRender;
                dlg.OnSenseClick += OnSenseClick;
                // ShowDialog blocks until OnSenseClick closes the form; the using block then
                // disposes it before _dr is read.
                dlg.ShowDialog();
            }

            return _dr;
        }

        private static void OnSenseClick(Object sender)
        {
            // Closing the form ends the ShowDialog call in Show, which then returns this value.
            _dr = DialogResult.OK;
            (sender as Form).Close();
        }

        /// <summary>
        /// Lays out by screen size rather than form size, using boxVertPos as a cursor; every Font,
        /// Brush and StringFormat is created and disposed inside each paint call.
        /// </summary>
        private static void OnRender(Graphics g)
        {
            int scHeight = Screen.PrimaryScreen.Bounds.Height;
            int scWidth = Screen.PrimaryScreen.Bounds.Width;

            int boxVertPos = 5;

            // Mwunderground
            using (Font fnt = new Font("Tahoma", 12, FontStyle.Bold))
            {
                string text = "Mwunderground";
                SizeF strSize = g.MeasureString(text, fnt);

                // Spans the screen width less LRMargin on both sides and is as tall as the
                // measured text; centring plus NoWrap keeps the title on one line in the middle.
                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                // Advances the cursor by the text height plus a 5 pixel gap; a title measuring 20
                // pixels high puts the next block at 5 + 20 + 5 = 30.
                boxVertPos += (int)strSize.Height + 5;
            }

            // Version
            using (Font fnt = new Font("Tahoma", 4, FontStyle.Regular))
            {
                string text = "Version: " + Assembly.GetExecutingAssembly().GetName().Version;
                SizeF strSize = g.MeasureString(text, fnt);

                // Unlike the other blocks, this rectangle starts at the screen's midpoint and is
                // half the width less two margins wide, so the version text is centred within the
                // right part of the screen; on a 240 pixel screen it starts at x = 120.
                Rectangle drawRect = new Rectangle(scWidth / 2, boxVertPos, (scWidth / 2) - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        format.FormatFlags = StringFormatFlags.NoWrap;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                boxVertPos += (int)strSize.Height + 5;
            }

            // A Weather Underground application for Windows Mobile
            using (Font fnt = new Font("Tahoma", 6, FontStyle.Bold))
            {
                string text = "A Weather Underground application for Windows Mobile";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        // Without NoWrap this line may wrap inside the rectangle's width.
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                // A larger 50 pixel gap separates the text from the logo.
                boxVertPos += (int)strSize.Height + 50;
            }

            // Logo
            Image image = Resources.logo;
            Size imageSize = image.Size;

            // On a non-VGA screen the logo is drawn at half its stored size; a 200 by 100 image
            // becomes 100 by 50.
            if (!Resolution.ScreenIsVGA)
            {
                imageSize.Width = imageSize.Width / 2;
                imageSize.Height = imageSize.Height / 2;
            }

            // Centres the logo horizontally; with a 240 pixel screen and a 101 pixel wide image,
            // 120 - 50.5 = 69.5 rounds to 70 under Math.Round's round-half-to-even rule.
            int x = (int)Math.Round((double)scWidth / 2 - (double)imageSize.Width / 2);

            g.DrawImageTransparent(image, new Rectangle(x, boxVertPos, imageSize.Width, imageSize.Height));

            // Uses the possibly halved height, so the spacing below the logo matches what was
            // drawn.
            boxVertPos += imageSize.Height + 50;

            // Author
            using (Font fnt = new Font("Tahoma", 7, FontStyle.Bold))
            {
                string text = "Copyright ©2011 Jon Sample";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                boxVertPos += (int)strSize.Height + 5;
            }

            // Project URL
            using (Font fnt = new Font("Tahoma", 6, FontStyle.Bold))
            {
                string text = "http://projects.example/mwunderground/";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                boxVertPos += (int)strSize.Height + 5;
            }

            // e-mail
            using (Font fnt = new Font("Tahoma", 7, FontStyle.Bold))
            {
                string text = "author@mail.example";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                boxVertPos += (int)strSize.Height + 5;
            }

            // License
            using (Font fnt = new Font("Tahoma", 6, FontStyle.Bold))
            {
                string text = "Licensed under LGPL";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                // Same layout as the blocks around it, but drawn with a red brush.
                using (Brush brush = new SolidBrush(Color.Red))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                boxVertPos += (int)strSize.Height + 50;
            }

            
            // Data Provided by:
            boxVertPos = scHeight - 50;
            // The credit lines do not follow the cursor: boxVertPos was reset to 50 pixels above
            // the screen bottom, so on a 320 pixel screen they start at y = 270 whatever was drawn
            // above.
            using (Font fnt = new Font("Tahoma", 5, FontStyle.Bold))
            {
                string text = "Data, Icons and Logo provided by: Weather Underground, Inc.";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }

                // Moves down one text height plus 5 pixels so the second credit line sits directly
                // under the first.
                boxVertPos += (int)strSize.Height + 5;
            }

            // Weather Underground URL
            using (Font fnt = new Font("Tahoma", 5, FontStyle.Bold))
            {
                string text = "http://www.wunderground.com/";
                SizeF strSize = g.MeasureString(text, fnt);

                Rectangle drawRect = new Rectangle(Resolution.LRMargin, boxVertPos, scWidth - (Resolution.LRMargin * 2), (int)strSize.Height);

                using (Brush brush = new SolidBrush(Color.White))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Center;
                        g.DrawString(text, fnt, brush, drawRect, format);
                    }
                }
            }
        }
    }    
}
