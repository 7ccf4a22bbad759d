/*
 * Checks the feed-value helpers of DataUtils, the image rotation of MainForm and how a location
 * lookup that cannot connect reports itself. The helpers are driven straight with strings and ref
 * fields; the lookup runs under a Dialogs instance, which answers the message box it raises and
 * records its text.
 */
using System.Drawing;
using Xunit;

namespace Mwunderground.Tests
{
    public class RulesTests
    {
        [Fact]
        public void CheckValueStringRejectsTheFeedsNoValueMarkers()
        {
            // Every no-value marker must be rejected, including the negative fill numbers in both
            // integer and decimal form; the second argument names the failing input in the
            // assertion message.
            foreach (string missing in new[] { null, "", "  ", "N/A", "NA", "-999", "-9999", "-9999.0", "-999.00" })
                Assert.False(DataUtils.CheckValueString(missing), missing);
            // Negative readings such as -9 and -99.9 still count as values, so a minus sign alone
            // does not make a string rejected.
            foreach (string value in new[] { "0", "-9", "-99.9", "9999", "Partly Cloudy", "KSFO" })
                Assert.True(DataUtils.CheckValueString(value), value);
        }

        [Fact]
        public void RejectedOrUnparsableValuesKeepTheField()
        {
            int number = 5;
            DataUtils.CheckValueIntAndSave("-9999", ref number);
            // "12.5" is not a whole number, so, like the marker before it, it must leave the field
            // at 5.
            DataUtils.CheckValueIntAndSave("12.5", ref number);
            Assert.Equal(5, number);
            DataUtils.CheckValueIntAndSave("12", ref number);
            Assert.Equal(12, number);

            double reading = 1.5;
            DataUtils.CheckValueDoubleAndSave("N/A", ref reading);
            DataUtils.CheckValueDoubleAndSave("warm", ref reading);
            Assert.Equal(1.5, reading);
            DataUtils.CheckValueDoubleAndSave("30.06", ref reading);
            Assert.Equal(30.06, reading);

            string text = "old";
            DataUtils.CheckValueStringAndSave("NA", ref text);
            Assert.Equal("old", text);
        }

        [Fact]
        public void RotateImageTurnsAQuarterClockwise()
        {
            Bitmap arrow = new Bitmap(3, 2);
            arrow.SetPixel(0, 0, Color.Red);
            // A clockwise quarter turn sends (x, y) of the 3 by 2 source to (1 - y, x) in the 2 by
            // 3 result, so the red pixel at (0, 0) lands at (1, 0); upside down gives (2 - x, 1 -
            // y) = (2, 1), and counterclockwise gives (y, 2 - x) = (0, 2).
            Bitmap turned = MainForm.RotateImage(arrow, RotationAngle.Clockwise);
            Assert.Equal(new Size(2, 3), turned.Size);
            Assert.Equal(Color.Red.ToArgb(), turned.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), MainForm.RotateImage(arrow, RotationAngle.UpsideDown).GetPixel(2, 1).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), MainForm.RotateImage(arrow, RotationAngle.CounterClockwise).GetPixel(0, 2).ToArgb());
            // The source keeps its red pixel, so each rotation must build a new bitmap rather than
            // turn the one passed in.
            Assert.Equal(Color.Red.ToArgb(), arrow.GetPixel(0, 0).ToArgb());
        }
    
        [Fact]
        public void AFailedLookupSaysSoAndLeavesAnEmptyList()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // Nothing is expected to accept a connection on port 1 of the local host, so the
                // lookup fails before any reply arrives.
                LocationData lookup = new LocationData("http://127.0.0.1:1/auto/wui/geo/GeoLookupXML/index.xml?query=Athens");
                Assert.False(lookup.isInitialized);
                Assert.Empty(lookup.locations);
                Assert.Equal(new[] { "Cannot retrieve Location Data. Please check connection to the internet." }, dialogs.Seen);
            }
        }
    }
}
