// Microsoft.WindowsMobile.Samples.Location Gps: a plain stand-in for the phone's GPS receiver,
// written for this port from its callers in src/ (MainForm.cs, MainForm.ImagesSettingsAndGps.cs).
// No device is read. Open() takes the position from the environment variable MWUNDERGROUND_GPS
// ("lat,lon", invariant culture); a second later, on a worker thread, DeviceStateChanged is raised
// once and then, if the variable held a position, LocationChanged with it once. Without the
// variable there is never a fix. Nothing is raised after Close().
using System;
using System.Threading;

namespace Microsoft.WindowsMobile.Samples.Location
{
    public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

    public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);

    /// <summary>
    /// The stand-in has no device, so its state carries nothing.
    /// </summary>
    public class GpsDeviceState
    {
        internal GpsDeviceState()
        {
        }
    }

    public class GpsPosition
    {
        internal GpsPosition(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            LatitudeValid = true;
            LongitudeValid = true;
        }

        public bool LatitudeValid { get; private set; }
        public bool LongitudeValid { get; private set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
    }

    public class DeviceStateChangedEventArgs : EventArgs
    {
        internal DeviceStateChangedEventArgs(GpsDeviceState deviceState)
        {
            DeviceState = deviceState;
        }

        public GpsDeviceState DeviceState { get; private set; }
    }

    public class LocationChangedEventArgs : EventArgs
    {
        internal LocationChangedEventArgs(GpsPosition position)
        {
            Position = position;
        }

        public GpsPosition Position { get; private set; }
    }

    public class Gps
    {
        public const string PositionVariable = "MWUNDERGROUND_GPS";

        // Set by Close; each Open has its own, so a worker from an earlier Open stays stopped.
        private ManualResetEvent closed;

        public event DeviceStateChangedEventHandler DeviceStateChanged;
        public event LocationChangedEventHandler LocationChanged;

        public bool Opened
        {
            get { return closed != null; }
        }

        public void Open()
        {
            if (closed != null)
            {
                return;
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            closed = stop;

            double latitude, longitude;
            GpsPosition position = null;
            if (EnvironmentPosition.TryRead(PositionVariable, out latitude, out longitude))
            {
                position = new GpsPosition(latitude, longitude);
            }

            Thread worker = new Thread(() => Run(stop, position));
            worker.IsBackground = true;
            worker.Start();
        }

        public void Close()
        {
            if (closed != null)
            {
                closed.Set();
                closed = null;
            }
        }

        private void Run(ManualResetEvent stop, GpsPosition position)
        {
            // The caller attaches its handlers after Open returns.
            if (stop.WaitOne(1000))
            {
                return;
            }
            DeviceStateChangedEventHandler stateHandler = DeviceStateChanged;
            if (stateHandler != null && !stop.WaitOne(0))
            {
                stateHandler(this, new DeviceStateChangedEventArgs(new GpsDeviceState()));
            }
            if (position == null)
            {
                return;
            }
            LocationChangedEventHandler locationHandler = LocationChanged;
            if (locationHandler != null && !stop.WaitOne(0))
            {
                locationHandler(this, new LocationChangedEventArgs(position));
            }
        }
    }
}
