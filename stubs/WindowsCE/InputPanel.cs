// Microsoft.WindowsCE.Forms.InputPanel: a plain stand-in for the phone's soft keyboard (SIP),
// written for this port from its callers in src/ (MainForm.Layout.cs,
// MainForm.ImagesSettingsAndGps.cs). No keyboard is shown; while Enabled, VisibleDesktop leaves
// the bottom third of the working area to it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public InputPanel(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                {
                    return;
                }
                enabled = value;
                EventHandler handler = EnabledChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The screen's working area not covered by the keyboard.
        /// </summary>
        public Rectangle VisibleDesktop
        {
            get
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                if (enabled)
                {
                    area.Height -= area.Height / 3;
                }
                return area;
            }
        }
    }
}
