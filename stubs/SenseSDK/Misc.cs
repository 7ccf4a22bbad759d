// Misc.cs: small types of StedySoft.SenseSDK (enums, Resolution, SIP, SenseContextMenu, SenseFont).
// Part of a working replacement of the SenseSDK touch-list library, written for this port from
// its callers in src/; it is not the maker's code.
using System;
using System.Windows.Forms;

namespace StedySoft.SenseSDK
{
    /// <summary>The state of a SensePanelOnOffItem.</summary>
    public enum ItemStatus
    {
        On,
        Off
    }

    /// <summary>The button a SenseMessageBox shows.</summary>
    public enum SenseMessageBoxButtons
    {
        OK,
        Retry
    }

    /// <summary>How a SensePanelTextboxItem lays out its label and box.</summary>
    public enum SenseTexboxLayoutStyle
    {
        /// <summary>Label on the left (LabelWidth percent of the item), the box fills the rest.</summary>
        Expanded
    }

    /// <summary>MainForm only declares a field of this type.</summary>
    public class SenseContextMenu
    {
    }

    /// <summary>Screen facts read from Screen.PrimaryScreen.</summary>
    public static class Resolution
    {
        /// <summary>A screen 480 px wide or wider counts as VGA.</summary>
        public static bool ScreenIsVGA
        {
            get { return Screen.PrimaryScreen.Bounds.Width >= 480; }
        }

        public static int ScreenHeight
        {
            get { return Screen.PrimaryScreen.Bounds.Height; }
        }

        /// <summary>Left/right margin: 10 px on a 240 px screen, doubled on VGA.</summary>
        public static int LRMargin
        {
            get { return ScreenIsVGA ? 20 : 10; }
        }
    }

    /// <summary>
    /// On the phone this hooked the soft keyboard (SIP) to a control. There is no soft keyboard
    /// here, so Enable is a stand-in that does nothing.
    /// </summary>
    public static class SIP
    {
        public static void Enable(IntPtr handle)
        {
        }
    }
}

namespace StedySoft.SenseSDK.DrawingCE.SenseAPIs
{
    /// <summary>Text layout options of the panel items.</summary>
    public static class SenseFont
    {
        /// <summary>
        /// Where the secondary text goes. In this replacement both values put the secondary text
        /// on its own line(s) under the primary text.
        /// </summary>
        public enum PanelTextLineHeight
        {
            Default,
            NewLine
        }

        /// <summary>Alignment of the secondary text: Default is left-aligned.</summary>
        public enum PanelTextAlignment
        {
            Default
        }
    }
}
