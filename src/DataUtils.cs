using System;
using System.Globalization;

namespace Mwunderground
{
    /// <summary>
    /// Checks the feed's values before they are stored. Null, blank and the feed's no-value
    /// markers (N/A, NA, -999 and -9999 in any decimal form) are rejected, and a rejected or
    /// unparsable value leaves the field with what it held.
    /// </summary>
    static class DataUtils
    {
        public static bool CheckValueString(string value)
        {
            if (value == null)
                return false;

            string trimmed = value.Trim();
            if (trimmed == "" || trimmed == "N/A" || trimmed == "NA")
                return false;

            double number;
            if (double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && (number == -999 || number == -9999))
                return false;

            return true;
        }

        public static void CheckValueStringAndSave(string value, ref string field)
        {
            if (CheckValueString(value))
                field = value;
        }

        public static void CheckValueIntAndSave(string value, ref int field)
        {
            int number;
            if (CheckValueString(value) && int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                field = number;
        }

        public static void CheckValueDoubleAndSave(string value, ref double field)
        {
            double number;
            if (CheckValueString(value) && double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                field = number;
        }
    }
}
