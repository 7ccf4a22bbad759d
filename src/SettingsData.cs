/*
 * Holds the app's settings, starting from built-in defaults. The constructor replaces them with
 * values from the Software\Mwunderground key under HKCU, once that key has a FirstTimeRun value,
 * and saveData writes them all back. The URL properties pick a location and append it to the
 * matching base: the saved station when useDefaultLocStation is false, otherwise GPS coordinates
 * when useGPS is true, otherwise the typed place. Static helpers report whether this is a first
 * run, and check or write a key belonging to another app. While isDebugging is false, the fixed
 * test addresses are never returned.
 */
using System;
using Microsoft.Win32;

namespace Mwunderground
{
    class SettingsData
    {
        /// <summary>
        /// Built-in request bases. Once settings are saved, the registry values replace them on
        /// every load, so a change here only reaches installs that have never saved.
        /// </summary>
        private string xmlLocationBase = "http://api.wunderground.com/auto/wui/geo/GeoLookupXML/index.xml?query=";
        private string xmlCurrentBase = "http://api.wunderground.com/auto/wui/geo/WXCurrentObXML/index.xml?query=";
        private string xmlCurrentPWSBase = "http://api.wunderground.com/weatherstation/WXCurrentObXML.asp?ID=";
        private string xmlForecastBase = "http://api.wunderground.com/auto/wui/geo/ForecastXML/index.xml?query=";
        private string xmlAlertBase = "http://api.wunderground.com/auto/wui/geo/AlertsXML/index.xml?query=";
        // We do not need a online forecast base in registry because it cannot be modified.
        private string onlineForecastBase = "http://www.wunderground.com/cgi-bin/findweather/getForecast?query=";

        private bool isDebugging = false;

        /// <summary>
        /// Both enum fields start at their zero member, Current for startPanel. Both are saved as
        /// DWORDs holding the member's number.
        /// </summary>
        public StationType stationType;
        public StartPanel startPanel;

        public string urlOnlineForecast
        {
            get
            {
                string location = "";
                if (!useDefaultLocStation) location = station;
                else if (useGPS) location = gpsLocation;
                else location = typedLocation;

                return onlineForecastBase + location;
            }
        }

        public string urlCurrent
        {
            get
            {
                string location = "";
                if (!useDefaultLocStation) location = station;
                else if (useGPS) location = gpsLocation;
                else location = typedLocation;

                if (isDebugging)
                {
                    switch (location)
                    {
                        case "Athens, Greece":
                            return "http://www.weatherdebug.example/xml/WXCurrentObXML.xml";
                        case "San Francisco, CA":
                            return "http://www.weatherdebug.example/xml/WXCurrentObXML-SanFrancisco.xml";
                        default:
                            return xmlCurrentBase + location;
                    }
                }
                // For now we'll have to put PWS here, else return normally.
                else
                {
                    // The PWS base is used only when a station is chosen and its type is PWS. With
                    // the default location, the normal base receives the GPS coordinates or the
                    // typed place.
                    if (!useDefaultLocStation && stationType == StationType.PWS)
                        return xmlCurrentPWSBase + location;
                    else
                        return xmlCurrentBase + location;
                }
            }
        }
        /// <summary>
        /// Unlike the other URLs, this one ignores useDefaultLocStation and the station and always
        /// looks up GPS coordinates or the typed place. In debug mode only typedLocation picks the
        /// test file.
        /// </summary>
        public string urlLocation
        {
            get
            {
                if (isDebugging)
                {
                    switch (typedLocation)
                    {
                        case "Athens, Greece":
                            return "http://www.weatherdebug.example/xml/GeoLookupXML.xml";
                        case "San Francisco, CA":
                            return "http://www.weatherdebug.example/xml/GeoLookupXML-SanFrancisco.xml";
                        case "Athens":
                            return "http://www.weatherdebug.example/xml/GeoLookupXML-Athens.xml";
                        default:
                            return xmlLocationBase + typedLocation;
                    }
                }
                // gpsLocation will be used when enabled. Else will use the last saved location.
                string location = "";
                if (useGPS) location = gpsLocation;
                else location = typedLocation;

                return xmlLocationBase + location;
            }
        }
        public string urlForecast
        {
            get
            {
                string location = "";
                // The station is used only when it is an airport. A PWS ID falls through to GPS or
                // the typed place.
                if (!useDefaultLocStation && stationType == StationType.AIRPORT) location = station;
                else if (useGPS) location = gpsLocation;
                else location = typedLocation;

                if (isDebugging)
                {
                    switch (location)
                    {
                        case "Athens, Greece":
                            return "http://www.weatherdebug.example/xml/ForecastXML.xml";
                        case "San Francisco, CA":
                            return "http://www.weatherdebug.example/xml/ForecastXML-SanFrancisco.xml";
                        default:
                            return xmlForecastBase + location;
                    }
                }
                else
                    return xmlForecastBase + location;
            }
        }

        /// <summary>
        /// Same precedence as urlCurrent, but a PWS station ID also goes to the ordinary alert
        /// base.
        /// </summary>
        public string urlAlert
        {
            get
            {
                string location = "";
                if (!useDefaultLocStation) location = station;
                else if (useGPS) location = gpsLocation;
                else location = typedLocation;

                return xmlAlertBase + location;
            }
        }

        /// <summary>
        /// Pattern holding *NUMBER*, *HIGH* and *LOW* placeholders. This class only stores, loads
        /// and saves it.
        /// </summary>
        public string s2u2Format = "C|*NUMBER*|*HIGH*/*LOW*";

        /// <summary>
        /// Holds *RADARID*, *LAT* and *LON* placeholders. It is kept as text here and saved like
        /// the other settings.
        /// </summary>
        public string radarUrl = "http://radblast-mi.wunderground.com/cgi-bin/radar/WUNIDS_map?station=*RADARID*&brand=manmade&num=6&delay=50&type=N0R&frame=0&scale=1.000&noclutter=0&t=1297546449&lat=*LAT*&lon=*LON*&label=you&showstorms=10&map.x=400&map.y=240&centerx=400&centery=240&transx=0&transy=0&showlabels=1&severe=1&rainsnow=0&lightning=0&smooth=1";

        // Set some default value in case settings get corrupted or user chooses restore defaults.

        // Use Metric vs. Standard
        // True - Metric.
        // False - Standard.
        public bool useMetric = true;

        // Show Alerts when popping back to S2U2.
        public bool showAlerts = true;

        // See methods for more documentation.
        public bool useDefaultLocStation = true;
        public bool useGPS = false;
        /// <summary>
        /// Neither flag is loaded or saved, so every new instance starts with both false.
        /// </summary>
        public bool hasGPSLocation;
        public bool hasTowerLocation;

        // Typed Location. From: form.
        // Location. From: GeoLookup. Format: 'xml.location.city' , 'xml.location.state'
        // Station. From: GeoLookup. Format: 'xml.nearby_weather_stations.airport.icao'
        // Radar ID.
        public string typedLocation = "Athens, Greece";
        public string location = "Athens, Greece";
        public string station = "LGAT";
        public string radarID = "";

        // Recommended Hd2
        public string gpsLocation = "37.870704,23.764833";
        public int gpsTimer = 60;
        
        public SettingsData()
        {
            // Opened read-only, since the constructor only reads values.
            RegistryKey settings = Registry.CurrentUser.OpenSubKey("Software\\Mwunderground");
            if (settings != null)
            {
                // Convert.ToString of a missing value gives an empty string, so a key without
                // FirstTimeRun keeps every built-in default.
                if (Convert.ToString(settings.GetValue("FirstTimeRun")) == null || Convert.ToString(settings.GetValue("FirstTimeRun")) == "") return;

                // Past the check, each value is read without a fallback. A missing one becomes an
                // empty string, false or 0, not the default above.
                location = Convert.ToString(settings.GetValue("Location"));
                typedLocation = Convert.ToString(settings.GetValue("TypedLocation"));

                xmlLocationBase = Convert.ToString(settings.GetValue("XmlLocationBase"));
                xmlCurrentBase = Convert.ToString(settings.GetValue("XmlCurrentBase"));
                xmlCurrentPWSBase = Convert.ToString(settings.GetValue("XmlCurrentPWSBase"));
                xmlForecastBase = Convert.ToString(settings.GetValue("XmlForecastBase"));
                xmlAlertBase = Convert.ToString(settings.GetValue("XmlAlertBase"));

                // SetValue wrote the bools as their text, such as True, which Convert.ToBoolean
                // parses back.
                useMetric = Convert.ToBoolean(settings.GetValue("UseMetric"));
                showAlerts = Convert.ToBoolean(settings.GetValue("ShowAlerts"));
                // The stored number maps to a member by position; for example, 2 gives Radar.
                // Reordering StartPanel members changes what saved settings mean.
                startPanel = (StartPanel)Enum.ToObject(typeof(StartPanel), Convert.ToInt32(settings.GetValue("StartPanel")));

                station = Convert.ToString(settings.GetValue("Station"));
                radarID = Convert.ToString(settings.GetValue("RadarID"));
                // StationType is read back by number in the same way, so its member order matters
                // too.
                stationType = (StationType)Enum.ToObject(typeof(StationType), Convert.ToInt32(settings.GetValue("StationType")));

                useDefaultLocStation = Convert.ToBoolean(settings.GetValue("UseDefaultLocStation"));
                useGPS = Convert.ToBoolean(settings.GetValue("UseGPS"));
                gpsLocation = Convert.ToString(settings.GetValue("GPSLocation"));

                s2u2Format = Convert.ToString(settings.GetValue("S2U2Format"));

                radarUrl = Convert.ToString(settings.GetValue("RadarURL"));

                gpsTimer = Convert.ToInt32(settings.GetValue("GPSTimer"));

                settings.Close();
            }
        }

        // A method that adds/modifies the user preferences 
        public void saveData()
        {
            // Opened writable and created when absent, so the first save also creates the key.
            RegistryKey settings = Registry.CurrentUser.OpenSubKey("Software\\Mwunderground", true);

            if (settings == null) settings = Registry.CurrentUser.CreateSubKey("Software\\Mwunderground");

            // Once false is written, CheckFirstTimeRun reports false and the constructor loads the
            // saved values.
            settings.SetValue("FirstTimeRun", false);

            settings.SetValue("Location", location);
            settings.SetValue("TypedLocation", typedLocation);

            settings.SetValue("XmlLocationBase", xmlLocationBase);
            settings.SetValue("XmlCurrentBase", xmlCurrentBase);
            settings.SetValue("XmlCurrentPWSBase", xmlCurrentPWSBase);
            settings.SetValue("XmlForecastBase", xmlForecastBase);
            settings.SetValue("XmlAlertBase", xmlAlertBase);

            settings.SetValue("UseMetric", useMetric);
            settings.SetValue("ShowAlerts", showAlerts);
            // DWord stores the enum as its number, which the constructor reads back with
            // Convert.ToInt32 and Enum.ToObject.
            settings.SetValue("StartPanel", startPanel, RegistryValueKind.DWord);

            settings.SetValue("Station", station);
            settings.SetValue("RadarID", radarID);
            settings.SetValue("StationType", stationType, RegistryValueKind.DWord);

            settings.SetValue("UseDefaultLocStation", useDefaultLocStation);
            settings.SetValue("UseGPS", useGPS);
            settings.SetValue("GPSLocation", gpsLocation);

            settings.SetValue("S2U2Format", s2u2Format);

            settings.SetValue("RadarURL", radarUrl);

            settings.SetValue("GPSTimer", gpsTimer);

            settings.Close();
        }

        // A method that checks if it's the first time that we run the app.
        // If the value is not saved in the registry, then it returns true.
        public static bool CheckFirstTimeRun()
        {
            RegistryKey settings = Registry.CurrentUser.OpenSubKey("Software\\Mwunderground");
            if (settings == null)
                return true;
            else
            {
                // A missing or empty value counts as a first run, as does any value that parses as
                // true; only a stored false returns false. Text that is neither True nor False
                // makes Convert.ToBoolean throw.
                if (Convert.ToString(settings.GetValue("FirstTimeRun")) == null || Convert.ToString(settings.GetValue("FirstTimeRun")) == "")
                {
                    settings.Close();
                    return true;
                }
                else
                {
                    if (Convert.ToBoolean(settings.GetValue("FirstTimeRun")))
                    {
                        settings.Close();
                        return true;
                    }

                    settings.Close();
                    return false;

                }
            }
        }

        // A method that checks if S2U2 is installed on the client.
        public static bool CheckIsS2U2Installed()
        {
            // Only checks that the key exists; none of its values are read.
            RegistryKey settings = Registry.CurrentUser.OpenSubKey("Software\\A_C\\S2U2");
            if (settings == null) return false;
            else
            {
                settings.Close();
                return true;
            }
        }

        // A method that saves the string to the registry so S2U2 will be able to read it later.
        public static void SaveS2U2UserWeather(string output)
        {
            RegistryKey settings = Registry.CurrentUser.OpenSubKey("Software\\A_C\\S2U2", true);
            // When the key is absent nothing is written, so this method never creates it.
            if (settings != null)
            {
                settings.SetValue("UserWeather", output);
                settings.Close();
            }
        }
    }

    enum StartPanel
    {
        Current,
        Forecast,
        Radar,
        Settings
    }
}
