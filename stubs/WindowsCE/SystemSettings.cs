// Microsoft.WindowsCE.Forms.SystemSettings: a plain stand-in for the device's settings, written
// for this port from its caller in src/ (MainForm.SearchAndFill.cs). The orientation is only held
// here; the enum is System.Windows.Forms.ScreenOrientation, as src/ imports both namespaces.
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public static class SystemSettings
    {
        private static ScreenOrientation screenOrientation = ScreenOrientation.Angle0;

        public static ScreenOrientation ScreenOrientation
        {
            get { return screenOrientation; }
            set { screenOrientation = value; }
        }
    }
}
