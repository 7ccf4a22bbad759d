/*
 * Form logic for a weather app that shows one of four panels (current, forecast, radar, settings),
 * switched by the bottom buttons through LoadPanel. Data objects are built from URLs held in
 * settingsData, and each Retrieve method turns any failure into null. UpdateSettings copies
 * settingsData into the settings list and opens or closes the GPS to match it, with a null gps
 * meaning closed. The radar panel gets its page by filling placeholders in a URL template. Closing
 * shuts the GPS if it is open, and the Closed handler then puts back the saved screen orientation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using StedySoft.SenseSDK;
using Microsoft.WindowsCE.Forms;

using Microsoft.WindowsMobile.Samples.Location;

namespace Mwunderground
{
    public partial class MainForm : Form
    {
        #region Variables
        SenseContextMenu senseContextMenu;

        #region Settings Ctrls
        private StedySoft.SenseSDK.SensePanelOnOffItem itmOnOffUseMetric;
        private StedySoft.SenseSDK.SensePanelOnOffItem itmOnOffShowAlerts;
        private StedySoft.SenseSDK.SensePanelMoreItem itmMoreStartScreen;
        private StedySoft.SenseSDK.SensePanelOnOffItem itmOnOffUseGPS;
        private StedySoft.SenseSDK.SensePanelMoreItem itmMoreLocation;

        private StedySoft.SenseSDK.SensePanelOnOffItem itmOnOffUseDefaultLocStation;
        private StedySoft.SenseSDK.SensePanelMoreItem itmMoreStation;

        private StedySoft.SenseSDK.SensePanelMoreItem itmMore;

        private StedySoft.SenseSDK.SensePanelTextboxItem itmLoc;
        /// <summary>
        /// Results of a location search, shown after locationsFoundDivider in the settings list.
        /// </summary>
        List<SensePanelItem> lstLocations;
        SensePanelDividerItem locationsFoundDivider;
        #endregion

        #region Data
        SettingsData settingsData;
        CurrentData currentData;
        ForecastData forecastData;
        LocationData locationData;

        AlertData alertData;
        SenseAlertBox alertBox;
        
        #endregion

        /// <summary>
        /// The GPS fields stay in use only while gps is non-null, between EnableGPS and DisableGPS.
        /// </summary>
        private EventHandler gpsUpdateDataHandler;
        private GpsDeviceState gpsDeviceState;
        private GpsPosition gpsPosition;
        private Gps gps;
        /// <summary>
        /// Starts false, so a tower lookup counts as successful until it sets this.
        /// </summary>
        private bool errorFindingTowerLocation = false;
        private Thread geoLocationThread;
        private OpenNETCF.Timers.Timer2 getLocationThreadTimer;

        #endregion

        ScreenOrientation originalScreenOrientation;

        bool isFirstTimeRun;
        bool isNight;

        int _sipOffset;

        /// <summary>
        /// Each Retrieve method catches every exception and returns null, so callers must test the
        /// result before use.
        /// </summary>
        SettingsData RetrieveSettingsData()
        {
            try
            {
                return new SettingsData();
            }
            catch
            {
                return null;
            }
        }

        CurrentData RetrieveCurrentData(SettingsData settingsData)
        {
            try
            {
                return new CurrentData(settingsData.urlCurrent);
            }
            catch
            {
                return null;
            }
        }

        ForecastData RetrieveForecastData(SettingsData settingsData)
        {
            try
            {
                return new ForecastData(settingsData.urlForecast);
            }
            catch
            {
                return null;
            }
        }

        AlertData RetrieveAlertData()
        {
            try
            {
                // Reads the settingsData field rather than taking a parameter, so that field must
                // be set before this runs.
                return new AlertData(settingsData.urlAlert);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets all four visibilities on each call, so at most one panel shows; a value matching
        /// none of the four cases hides them all.
        /// </summary>
        void LoadPanel(StartPanel panel)
        {
            currentPanel.Visible = panel == StartPanel.Current;
            forecastPanel.Visible = panel == StartPanel.Forecast;
            radarPanel.Visible = panel == StartPanel.Radar;
            settingsPanel.Visible = panel == StartPanel.Settings;
        }

        /// <summary>
        /// gpsLocation is "lat,lon"; its halves take the places of *LAT* and *LON*.
        /// </summary>
        void UpdateRadar()
        {
            string[] position = settingsData.gpsLocation.Split(',');
            // For example, gpsLocation "40.1,-75.2" fills *LAT* with "40.1" and *LON* with "-75.2"
            // after *RADARID* is replaced.
            string url = settingsData.radarUrl.Replace("*RADARID*", settingsData.radarID)
                .Replace("*LAT*", position[0]).Replace("*LON*", position[1]);
            radarBrowser.Navigate(url);
        }

        /// <summary>
        /// Shows settingsData in the settings list. The position search runs while the GPS is
        /// open, from EnableGPS until DisableGPS.
        /// </summary>
        void UpdateSettings()
        {
            itmOnOffUseMetric.Status = settingsData.useMetric ? ItemStatus.On : ItemStatus.Off;
            itmOnOffShowAlerts.Status = settingsData.showAlerts ? ItemStatus.On : ItemStatus.Off;
            itmOnOffUseGPS.Status = settingsData.useGPS ? ItemStatus.On : ItemStatus.Off;
            itmOnOffUseDefaultLocStation.Status = settingsData.useDefaultLocStation ? ItemStatus.On : ItemStatus.Off;

            itmMoreStartScreen.SecondaryText = settingsData.startPanel.ToString();
            itmMoreLocation.SecondaryText = "Current Location: " + settingsData.location;
            itmMoreStation.SecondaryText = "Current Station: " + settingsData.station;
            // The station item is hidden while the default station is in use, since it would have
            // no effect.
            itmMoreStation.Visible = !settingsData.useDefaultLocStation;

            // Both checks test gps, so calling this again with an unchanged setting neither
            // reopens nor recloses the GPS.
            if (settingsData.useGPS && gps == null)
            {
                EnableGPS();
            }
            else if (!settingsData.useGPS && gps != null)
            {
                DisableGPS();
            }

            // Refresh redraws the list so the new statuses and texts show.
            this.senseListCtrl.Refresh();
        }

        /// <summary>
        /// Returns a turned copy; Clockwise is a quarter turn clockwise.
        /// </summary>
        public static Bitmap RotateImage(Bitmap image, RotationAngle angle)
        {
            // The input bitmap is copied first and the copy is turned, so the caller keeps an
            // unchanged original and owns the returned bitmap.
            Bitmap rotated = new Bitmap(image);
            // Zero matches no case and returns the unturned copy.
            switch (angle)
            {
                case RotationAngle.Clockwise:
                    rotated.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case RotationAngle.UpsideDown:
                    rotated.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case RotationAngle.CounterClockwise:
                    rotated.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            return rotated;
        }

        private void currentButton_Click(object sender, EventArgs e)
        {
            LoadPanel(StartPanel.Current);
        }

        private void forecastButton_Click(object sender, EventArgs e)
        {
            LoadPanel(StartPanel.Forecast);
        }

        private void radarButton_Click(object sender, EventArgs e)
        {
            // The URL is rebuilt before the panel shows, so the browser loads the present location
            // and station rather than the last page.
            UpdateRadar();
            LoadPanel(StartPanel.Radar);
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            LoadPanel(StartPanel.Settings);
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void logoImage_Click(object sender, EventArgs e)
        {
            // The system's browser is reached through xdg-open: Mono's shell execute finds it but
            // does not start it.
            System.Diagnostics.Process.Start("xdg-open", "\"" + settingsData.urlOnlineForecast + "\"");
        }

        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // Shutting the GPS here, before the form goes, leaves gps null and its handlers no
            // longer in use.
            if (gps != null)
            {
                DisableGPS();
            }
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
            // Runs after closing, so the device orientation goes back to the value held when it
            // was saved.
            SystemSettings.ScreenOrientation = originalScreenOrientation;
        }

        /// <summary>
        /// The day columns docked left each draw the line on their right edge.
        /// </summary>
        private void forecastDayPanel_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            // Only left-docked columns draw a divider; panels with other docking draw nothing.
            if (panel.Dock == DockStyle.Left)
            {
                using (Pen pen = new Pen(Color.Gray))
                {
                    // Width - 1 is the rightmost pixel column inside the panel; a line at Width
                    // would fall outside the paint area.
                    e.Graphics.DrawLine(pen, panel.Width - 1, 0, panel.Width - 1, panel.Height);
                }
            }
        }
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so a parameterless location step can be passed as
    /// this delegate.
    /// </summary>
    delegate void DelegateFindingLocation();

    public enum RotationAngle
    {
        /// <summary>
        /// Zero leaves an image unturned in RotateImage.
        /// </summary>
        Zero,
        Clockwise,
        UpsideDown,
        CounterClockwise
    }
}
