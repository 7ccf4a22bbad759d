using System;
using System.Collections.Generic;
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
        /// The list is typed to the SensePanelItem base, so it can hold any kind of panel item, not
        /// just one subtype.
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
        /// Holding the handler in a field keeps the exact delegate that was attached, so that same
        /// instance can later be passed when detaching it from the event.
        /// </summary>
        private EventHandler gpsUpdateDataHandler;
        private GpsDeviceState gpsDeviceState;
        private GpsPosition gpsPosition;
        private Gps gps;
        private bool errorFindingTowerLocation = false;
        private Thread geoLocationThread;
        private OpenNETCF.Timers.Timer2 getLocationThreadTimer;

        #endregion

        ScreenOrientation originalScreenOrientation;

        bool isFirstTimeRun;
        bool isNight;

        int _sipOffset;
    }
}
