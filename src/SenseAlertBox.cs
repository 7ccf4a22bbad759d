/*
 * Shows the alerts from an AlertData one at a time, each on a full-screen translucent modal form.
 * Show builds and opens a form whose render handler draws a header and the current alert, shrinks
 * the fonts until the text fits, then advances alertCount. A tap closes the form and, while alerts
 * remain, calls Show again from inside the click handler, so each next form opens before the
 * previous ShowDialog returns. The first call to Show returns only after the last form closes,
 * yielding the shared result.
 */
using System;
using System.Linq;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using OpenNETCF.Drawing;
using System.Windows.Forms;
using System.Drawing;

namespace Mwunderground
{
    class SenseAlertBox
    {
        /// <summary>
        /// Static, so every instance shares it. It starts as DialogResult.None and is only ever set
        /// to OK.
        /// </summary>
        private static DialogResult _dr;
        private AlertData alertData;
        /// <summary>
        /// Index of the alert OnRender draws next. It equals alerts.Count once every alert has been
        /// drawn.
        /// </summary>
        private int alertCount;

        public SenseAlertBox(AlertData alertData)
        {
            this.alertData = alertData;
        }

        internal DialogResult Show()
        {
            using (ITranslucentForm frm = new ITranslucentForm())
            {
                frm.SuspendLayout();
                //
                // SenseAlertBox
                //
                frm.AutoScaleMode = AutoScaleMode.Dpi;
                // Sized to the whole primary screen and maximized, with no border or control box,
                // so the render handler can lay out against the screen bounds.
                frm.ClientSize = new System.Drawing.Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                frm.ControlBox = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Location = new System.Drawing.Point(0, 0);
                frm.MinimizeBox = false;
                frm.Name = "SenseAlertBox";
                frm.WindowState = FormWindowState.Maximized;
                frm.ResumeLayout(false);
                frm.OnRender += new ITranslucentForm.OnRenderEventHandler(this.OnRender);
                frm.OnSenseClick += new ITranslucentForm.OnMouseClickEventHandler(this.OnSenseClick);
                frm.ShowDialog();
            }
            return _dr;
        }

        private void OnSenseClick(object sender)
        {
            (sender as Form).Close();
            // Checked after the current form has rendered and advanced alertCount, so equality
            // means the alert just closed was the last one.
            if (alertCount == alertData.alerts.Count)
            {
                _dr = DialogResult.OK;
                return;
            }
            Show();
        }

        private void OnRender(Graphics g)
        {
            GraphicsEx gx = GraphicsEx.FromGraphics(g);
            int screenheight = Screen.PrimaryScreen.Bounds.Height;
            int clientwidth = Screen.PrimaryScreen.Bounds.Width;
            int top = 5;
            int headerheight = 0;

            using (Font headerFont = new Font("Tahoma", 11, FontStyle.Bold))
            {
                // GraphicsEx measures with a FontEx, so one is built from each GDI font's name,
                // size and style. The measured height decides how far top moves down.
                SizeF headersize = gx.MeasureString("WEATHER ALERTS", new FontEx(headerFont.Name, headerFont.Size, headerFont.Style), clientwidth);
                Rectangle headerrect = new Rectangle(Resolution.LRMargin, top, clientwidth - 2 * Resolution.LRMargin, (int)headersize.Height);
                using (Brush brush = new SolidBrush(Color.White))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.FormatFlags = StringFormatFlags.LineLimit;
                    g.DrawString("WEATHER ALERTS", headerFont, brush, headerrect, sf);
                }
                headerheight = (int)headersize.Height;
                top = top + (int)headersize.Height + 10;
            }

            Alert a = alertData.alerts[alertCount];
            // Converts LF line breaks to CRLF for drawing, leaving CRLF as it is, so a later pass
            // adds nothing. The change is written back into the Alert object.
            a.message = a.message.Replace("\r\n", "\n").Replace("\n", "\r\n");

            // Each pass lowers both font sizes by one point, from 9 and 7 down to 4 and 2 at most
            // after five passes.
            int divider = 0;
            int newitemyoffset = 0;
            do
            {
                newitemyoffset = 0;
                using (Font descFont = new Font("Tahoma", 9 - divider, FontStyle.Bold))
                using (Font messFont = new Font("Tahoma", 7 - divider, FontStyle.Bold))
                {
                    string description = a.description;
                    SizeF descriptionSize = gx.MeasureString(description, new FontEx(descFont.Name, descFont.Size, descFont.Style), clientwidth);
                    Rectangle descriptionRect = new Rectangle(Resolution.LRMargin, top, clientwidth - 2 * Resolution.LRMargin, (int)descriptionSize.Height);
                    top = top + (int)descriptionSize.Height + 5;
                    newitemyoffset = newitemyoffset + (int)descriptionSize.Height + 5;

                    string message = a.message;
                    SizeF messageSize = gx.MeasureString(message, new FontEx(messFont.Name, messFont.Size, messFont.Style), clientwidth);
                    Rectangle messageRect = new Rectangle(Resolution.LRMargin, top, clientwidth - 2 * Resolution.LRMargin, (int)messageSize.Height);
                    top = top + (int)messageSize.Height;
                    newitemyoffset = newitemyoffset + (int)messageSize.Height;

                    // Example: with a 320-pixel screen and a 20-pixel header the text must end by
                    // 300. The header leaves top at 35; a 30-pixel description plus 5 plus a
                    // 280-pixel message brings top to 350. That pass is undone back to 35, and the
                    // next one uses 8 and 6 points. At divider 5 the text is drawn even if it
                    // still overflows.
                    if (top > screenheight - headerheight && divider < 5)
                    {
                        top = top - newitemyoffset;
                        divider++;
                        // continue jumps to the while test. There, top plus newitemyoffset equals
                        // the overflowing top just undone, so the test holds and the loop runs
                        // again.
                        continue;
                    }

                    using (Brush brush = new SolidBrush(Color.White))
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Center;
                        g.DrawString(description, descFont, brush, descriptionRect, sf);
                        g.DrawString(message, messFont, brush, messageRect, sf);
                    }
                }
                // Reached only after drawing, so the loop ends once the text fits or the smallest
                // fonts have been used.
                break;
            }
            while ((top + newitemyoffset) > (screenheight - headerheight));

            // Advanced once per render. OnSenseClick reads it to decide whether another form
            // follows.
            alertCount++;
            gx.Dispose();
            g.Dispose();
        }
    }
}
