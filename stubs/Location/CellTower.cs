// Microsoft.WindowsMobile.Samples.Location cell tower lookup: a plain stand-in, written for this
// port from its caller in src/ (MainForm.ImagesSettingsAndGps.cs GetTowerLocation). No radio or
// network is used: GoogleMapsCellService.GetLocation waits a second, then reports the position in
// the environment variable MWUNDERGROUND_TOWER ("lat,lon", invariant culture), read at call time,
// or NaN for both coordinates when it is unset or unreadable.
using System.Threading;

namespace Microsoft.WindowsMobile.Samples.Location
{
    /// <summary>
    /// The stand-in has no radio, so the tower carries nothing.
    /// </summary>
    public class CellTower
    {
    }

    public static class CellTowerLocationProvider
    {
        public static CellTower GetCellTowerInfo()
        {
            return new CellTower();
        }
    }

    public class GeoLocation
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public static class GoogleMapsCellService
    {
        public const string PositionVariable = "MWUNDERGROUND_TOWER";

        public static GeoLocation GetLocation(CellTower tower)
        {
            // Stands in for the time a lookup takes.
            Thread.Sleep(1000);
            double latitude, longitude;
            if (!EnvironmentPosition.TryRead(PositionVariable, out latitude, out longitude))
            {
                latitude = double.NaN;
                longitude = double.NaN;
            }
            return new GeoLocation { Latitude = latitude, Longitude = longitude };
        }
    }
}
