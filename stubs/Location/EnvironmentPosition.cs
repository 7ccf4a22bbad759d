// Reads a "lat,lon" position from an environment variable: a helper of this port's stand-ins
// for the GPS and the cell tower lookup (Gps.cs, CellTower.cs).
using System;
using System.Globalization;

namespace Microsoft.WindowsMobile.Samples.Location
{
    internal static class EnvironmentPosition
    {
        public static bool TryRead(string variable, out double latitude, out double longitude)
        {
            latitude = double.NaN;
            longitude = double.NaN;
            string value = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            string[] parts = value.Split(',');
            return parts.Length == 2
                && double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out longitude)
                && !double.IsNaN(latitude) && !double.IsInfinity(latitude)
                && !double.IsNaN(longitude) && !double.IsInfinity(longitude);
        }
    }
}
