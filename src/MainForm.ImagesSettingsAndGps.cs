/*
 * Picks moon, weather and wind-arrow images from the embedded resources, fills the
 * current-conditions panel, builds the settings list, and looks up the device's position.
 * FillCurrentData draws on the image helpers. FillSettingsData builds the list once; its switches
 * all feed one handler that writes settingsData and calls UpdateSettings. Turning on the position
 * switch runs EnableGPS, which starts three things together: a timer, a background cell-tower
 * lookup and the GPS receiver. Whichever finds a position first writes settingsData.gpsLocation,
 * and UpdateFindingGPSControls reports the outcome on the UI thread. DisableGPS and
 * UpdateFindingGPSControls read the timer that EnableGPS creates.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;
using StedySoft.SenseSDK.DrawingCE;
using OpenNETCF;

//Location stuff
using Microsoft.WindowsMobile.Samples.Location;

using OpenNETCF.Drawing;
using OpenNETCF.Timers;

namespace Mwunderground
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The branches are tried in order, on illumination percent and moon age. Waxing branches
        /// need an age below 15, and New Moon and Full Moon return at once. Examples: 70 percent at
        /// age 20 meets the waning gibbous test, giving "Waning Gibbous". 100 percent at age 15
        /// still reaches Full Moon first, while 100 percent at age 17 becomes Waning Gibbous. If no
        /// branch matches, moonPhase is never assigned, so the caller's string keeps its old value.
        /// </summary>
        private Bitmap GetProperMoonBitmapAndPhase(int ageOfMoon, int percentIlluminated, ref string moonPhase)
        {
            Bitmap moonBitmap = null;

            // This is checked before the waning branches, so 0 percent at age 30 becomes a new
            // moon. Otherwise it would fall into the waning crescent branch below, which takes any
            // age from 15.
            if ((percentIlluminated == 0) && 
                (ageOfMoon == 30 || ageOfMoon == 0 || ageOfMoon == 1))
            {
                moonBitmap = global::Mwunderground.Properties.Resources.moon_NM;
                moonPhase = "New Moon";
                return moonBitmap;
            }

            //Waxing
            if ((percentIlluminated > 0) && 
                (percentIlluminated < 50) && 
                (ageOfMoon < 15))
            {
                moonBitmap = global::Mwunderground.Properties.Resources.moon_WAXC;
                moonPhase = "Waxing Crescent";
            }
            else if (percentIlluminated == 50 && ageOfMoon < 15)
            {
                moonBitmap = global::Mwunderground.Properties.Resources.moon_FQ;
                moonPhase = "First Quarter";
            }
            else if ((percentIlluminated > 50) && 
                (percentIlluminated < 100) && (ageOfMoon < 15))
            {
                moonBitmap = global::Mwunderground.Properties.Resources.moon_WAXG;
                moonPhase = "Waxing Gibbous";
            }

            else if ((percentIlluminated == 100) && 
                (ageOfMoon == 14 || ageOfMoon == 15 || ageOfMoon == 16))
            {
                // This branch sits after the waxing tests because those stop below 100 percent. It
                // also comes before waning gibbous, so 100 percent at ages 14, 15 and 16 all end
                // here.
                moonBitmap = global::Mwunderground.Properties.Resources.moon_FM;
                moonPhase = "Full Moon";
                return moonBitmap;
            }
            //Waning
            else if ((percentIlluminated <= 100) && 
                    (percentIlluminated > 50) && (ageOfMoon >= 15))
            {
                moonBitmap = global::Mwunderground.Properties.Resources.moon_WANG;
                moonPhase = "Waning Gibbous";
            }
            else if ( percentIlluminated == 50 && ageOfMoon >= 15)
            {
                moonBitmap = global::Mwunderground.Properties.Resources.moon_LQ;
                moonPhase = "Last Quarter";
            }
            else if ((percentIlluminated < 50 && 
                            percentIlluminated > 0) || ageOfMoon >= 15)
            {
                // Because of the ||, any age from 15 that missed the branches above lands here,
                // 0 percent included.
                moonBitmap = global::Mwunderground.Properties.Resources.moon_WANC;
                moonPhase = "Waning Crescent";
            }

            // Null comes back when nothing matches, e.g. 0 percent at age 5 or 100 percent at age
            // 10. Waxing needs an age below 15 and waning an age of 15 or more.
            return moonBitmap;
        }

        /// <summary>
        /// Writes the current conditions into the form's labels and picture boxes, in metric or
        /// imperial units as settingsData.useMetric says. It then looks in forecastData for today's
        /// entry to fill high, low and chance of rain, and hides those rows when no entry matches.
        /// </summary>
        void FillCurrentData(CurrentData currentData, ForecastData forecastData, SettingsData settingsData)
        {
            currentLocationLabel.Text = currentData.display_location_full;
            currentLocationLabel.Invalidate();
            
            //DATA
            //Metric or system?
            if (settingsData.useMetric == true)
            {
                // Metric temperature, dew point, heat index and wind chill come straight from the
                // _c fields. Only wind speed and gusts are converted from mph, by the
                // miles-to-kilometres factor and a cast that truncates: 10 mph gives 16.09, shown
                // as 16 km/h.
                currentTemp.Text = currentData.temp_c + "\u00B0" + "C";
                currentHumidity.Text = currentData.relative_humidity.ToString() + "%";
                windSpeed.Text = ((int)(currentData.wind_mph * 1.609344)).ToString() + " km/h";
                currentWindGusts.Text =
                    ((int)(currentData.wind_gust_mph * 1.609344)).ToString() + " km/h";
                currentDewPoint.Text = currentData.dewpoint_c + "\u00B0" + "C";
                currentHeatIndex.Text = currentData.heat_index_c + "\u00B0" + "C";
                currentWindChill.Text = currentData.windchill_c + "\u00B0" + "C";
                // "0.#" keeps at most one decimal and drops a trailing zero, so 12.34 shows as
                // "12.3" and 10.0 as "10". The "0.##" formats below do the same with two decimals.
                currentVisibility.Text = String.Format("{0:0.#}", currentData.visibility_km) + " km";
                currentPressure.Text = String.Format("{0:0.##}", currentData.pressure_mb) + " hPa (mBar)";
                currentPrecip.Text = String.Format("{0:0.##}", currentData.precip_today_metric) + " mm";
            }
            else
            {
                currentTemp.Text = currentData.temp_f + "\u00B0" + "F";
                currentHumidity.Text = currentData.relative_humidity.ToString() + "%";
                windSpeed.Text = currentData.wind_mph + " mph";
                currentWindGusts.Text = currentData.wind_gust_mph + " mph";
                currentDewPoint.Text = currentData.dewpoint_f + "\u00B0" + "F";
                currentHeatIndex.Text = currentData.heat_index_f + "\u00B0" + "F";
                currentWindChill.Text = currentData.windchill_f + "\u00B0" + "F";
                currentVisibility.Text = String.Format("{0:0.#}", currentData.visibility_mi) + " mi";
                currentPressure.Text = String.Format("{0:0.##}", currentData.pressure_in) + " in";
                currentPrecip.Text = String.Format("{0:0.##}", currentData.precip_today_in) + " in";
            }


            //Data
            //Icon
            Bitmap bitmap = GetProperWeatherBitmap(currentData.icon, false/*isNight*/);
            // The day image is always asked for here. If the icon is null, the lookup maps the
            // form's currentData field weather code instead, and an unknown code returns null,
            // which leaves the picture box empty.
            weatherImage.Image = bitmap;
            weatherImage.Refresh();

            currentWeather.Text = currentData.weather;


            //WindDir
            Bitmap windBitmap;
            // Non-VGA screens get the arrow at half size. VGA screens use the arrow exactly as
            // GetProperDirectionWindBitmap returns it.
            if (!Resolution.ScreenIsVGA)
            {
                windBitmap = GetProperDirectionWindBitmap(currentData.wind_dir);
                //Resize to half
                if (windBitmap != null)
                {
                    // Integer halving: a 65 by 65 arrow becomes 32 by 32. The full-size arrow is
                    // released once copied.
                    using (Bitmap original = windBitmap)
                        windBitmap = ResizeBitmap(original, original.Width / 2, original.Height / 2);
                }
            }
            else
            {
                windBitmap = GetProperDirectionWindBitmap(currentData.wind_dir);
            }
            // The arrow of the previous refresh is released once replaced.
            Image previousWindImage = windImage.Image;
            windImage.Image = windBitmap;
            if (previousWindImage != null)
                previousWindImage.Dispose();
            windImage.Refresh();

            // The raw direction string is shown even when no arrow matched it and windImage has
            // been set to null.
            windDir.Text = currentData.wind_dir;


            //UV
            currentUV.Text = currentData.uv + "/16";

            // Invalidate asks for a repaint of the time label after its text changes, as is done
            // for the location label at the top.
            currentTime.Text = currentData.observation_time;
            currentTime.Invalidate();

            //High, Low, Chance of Rain
            bool forecastDayFound = false;
            // A null or empty forecast list leaves forecastDayFound false, so the high, low and
            // chance-of-rain rows are hidden below.
            if (forecastData.forecastDays != null)
            {
                for (int i = 0; i < forecastData.forecastDays.Count; i++)
                {
                    ForecastDay forecastDay = forecastData.forecastDays[i];
                    // An entry is skipped unless its day equals the observation day. Failing that,
                    // it is kept only if its day is today's day and its month and year each match
                    // either the observation or the clock. Example: observation on day 5, entries
                    // for days 5, 6 and 7. Entry 0 matches and the others are skipped. Month and
                    // year are not checked when the day equals currentData.day.
                    if ((forecastDay.day != currentData.day) && 
                        (forecastDay.day != DateTime.Now.Day || 
                            (forecastDay.month != currentData.month && forecastDay.month != DateTime.Now.Month) || 
                            (forecastDay.year != currentData.year && forecastDay.year != DateTime.Now.Year)))
                    {
                        continue;
                    }

                    //it will come through indx 0 eventually
                    //get it there just to make things look right
                    if (i > 0)
                    {
                        forecastDay = forecastData.forecastDays[0];
                    }
                    // The loop does not break, so every matching entry writes the labels again.
                    // Because of the swap to index 0 above, the values shown always come from
                    // forecastDays[0].
                    forecastDayFound = true;
                    currentCOR.Text = forecastDay.pop + "%";

                    //In this case we assume high/low spooled in at the beginning
                    //because we have the days for forecast table
                    if (settingsData.useMetric == true)
                    {
                        currentHigh.Text = forecastDay.high_c + "\u00B0" + "C";
                        currentLow.Text = forecastDay.low_c + "\u00B0" + "C";
                    }
                    else
                    {
                        currentHigh.Text = forecastDay.high_f + "\u00B0" + "F";
                        currentLow.Text = forecastDay.low_f + "\u00B0" + "F";
                    }
                }
            }

            // The labels and their captions are hidden or shown as a group on each refresh, so
            // rows hidden on one refresh come back once a later refresh finds today's entry.
            if (!forecastDayFound)
            {
                currentHighLabel.Hide();
                currentHigh.Hide();
                currentLowLabel.Hide();
                currentLow.Hide();
                currentCORLabel.Hide();
                currentCOR.Hide();
            }
            else
            {
                currentHighLabel.Show();
                currentHigh.Show();
                currentLowLabel.Show();
                currentLow.Show();
                currentCORLabel.Show();
                currentCOR.Show();
            }
        }

        /// <summary>
        /// Scales the whole of bmp into a new bitmap of exactly nWidth by nHeight. No aspect ratio
        /// is kept. The source is not disposed here, and the caller owns the returned bitmap.
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap bmp, int nWidth, int nHeight)
        {
            Bitmap result = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(bmp, new Rectangle(0, 0, nWidth, nHeight),
                 new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return result;
        }

        /// <summary>
        /// Builds a resource name from the icon, adding the prefix "nt_" for night. Example: night
        /// with icon "rain" looks up "nt_rain", and day with the same icon looks up "rain". With a
        /// null icon, the name comes from the weather code in the form's currentData field. At
        /// night with code "FEW" that gives "nt_partlycloudy"; by day "null += text" gives just
        /// "partlycloudy".
        /// </summary>
        Bitmap GetProperWeatherBitmap(string icon, bool isNight)
        {
            Bitmap weatherBitmap = null;
            String bitmapName = null;

            if (isNight)
            {
                bitmapName = "nt_" + icon;
            }
            else
            {
                bitmapName = icon;
            }

            if (icon == null)
            {
                // A null weather string matches no case and takes the default, the same as an
                // unknown code. Both return null before any resource lookup.
                switch (currentData.weather)
                {
                    case "OVC":
                        bitmapName += "mostlycloudy";
                        break;
                    case "SKC":
                    case "CLR":
                        bitmapName += "clear";
                        break;
                    case "FEW":
                        bitmapName += "partlycloudy";
                        break;
                    case "SCT":
                        bitmapName += "partlycloudy";
                        break;
                    case "BRK":
                        bitmapName += "mostlycloudy";
                        break;
                    case "BC":
                    case "HZ":
                        bitmapName += "hazy";
                        break;
                    case "FG":
                        bitmapName += "fog";
                        break;
                    case "GR":
                        bitmapName += "sleet";
                        break;
                    case "RA":
                    case "SH":
                        bitmapName += "rain";
                        break;
                    case "S":
                        bitmapName += "snow";
                        break;
                    case "TS":
                        bitmapName += "tstorms";
                        break;
                    default:
                        return null;
                }
            }

            try
            {
                weatherBitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject(bitmapName);
                // GetObject gives null for a name that the resources lack, and a missing night
                // image then falls back to the plain icon name.
                if (weatherBitmap == null && isNight)
                    weatherBitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject(icon);
            }
            catch (System.Resources.MissingManifestResourceException mmre)
            {
                // Without the resources at all, a night image falls back to the plain icon name;
                // a day image still reaches the caller as an exception.
                if (isNight)
                {
                    weatherBitmap = (Bitmap)Properties.Resources.ResourceManager.GetObject(icon);
                }
                else
                {
                    throw mmre;
                }
            } 

            return weatherBitmap;
        }

        /// <summary>
        /// The arrow points where the wind blows to: wind from "South" gets the north arrow. Only
        /// four drawn arrows exist, N, NNE, NE and ENE. Each quadrant of names reuses them with a
        /// quarter turn. West names turn clockwise, North names upside down, and East names
        /// counterclockwise. Example: "NW" takes the NE arrow turned clockwise, which points SE.
        /// </summary>
        private Bitmap GetProperDirectionWindBitmap(string wind_dir)
        {
            RotationAngle rotationAngle = RotationAngle.Zero;
            Bitmap windBitmap = null;

            if (wind_dir == null)
                return null;

            // Matching is exact and case-sensitive. Any other text, such as "Calm" or "south",
            // leaves the bitmap null.
            switch (wind_dir)
            {
                case "South":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_N;
                    break;
                case "SSW":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NNE;
                    break;
                case "SW":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NE;
                    break;
                case "WSW":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_ENE;
                    break;

                case "West":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_N;
                    rotationAngle = RotationAngle.Clockwise;
                    break;
                case "WNW":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NNE;
                    rotationAngle = RotationAngle.Clockwise;
                    break;
                case "NW":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NE;
                    rotationAngle = RotationAngle.Clockwise;
                    break;
                case "NNW":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_ENE;
                    rotationAngle = RotationAngle.Clockwise;
                    break;

                case "North":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_N;
                    rotationAngle = RotationAngle.UpsideDown;
                    break;
                case "NNE":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NNE;
                    rotationAngle = RotationAngle.UpsideDown;
                    break;
                case "NE":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NE;
                    rotationAngle = RotationAngle.UpsideDown;
                    break;
                case "ENE":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_ENE;
                    rotationAngle = RotationAngle.UpsideDown;
                    break;

                case "East":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_N;
                    rotationAngle = RotationAngle.CounterClockwise;
                    break;
                case "ESE":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NNE;
                    rotationAngle = RotationAngle.CounterClockwise;
                    break;
                case "SE":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_NE;
                    rotationAngle = RotationAngle.CounterClockwise;
                    break;
                case "SSE":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_ENE;
                    rotationAngle = RotationAngle.CounterClockwise;
                    break;

                case "Variable":
                    windBitmap = Mwunderground.Properties.Resources.greenarrow_V;
                    break;
            }

            // Only the rotated groups go through RotateImage. An unmatched name keeps the angle at
            // Zero, so null comes back without calling RotateImage.
            if (rotationAngle != RotationAngle.Zero)
            {
                return RotateImage(windBitmap, rotationAngle);
            }

            return windBitmap;
        }

        /// <summary>
        /// Builds the settings list the first time it runs. itmOnOffUseMetric being non-null marks
        /// the list as built, so later calls only run UpdateSettings. The order of AddItem calls is
        /// the order shown on screen. settingsData here only supplies the text for the location
        /// box; UpdateSettings is left to set the other item states.
        /// </summary>
        void FillSettingsData(SettingsData settingsData)
        {
            //inited already
            if (itmOnOffUseMetric != null)
            {
                UpdateSettings();
                return;
            }

            //We control the scrolling ourselves
            senseListCtrl.MinimumMovement = 15;
            senseListCtrl.ThreadSleep = 100;
            senseListCtrl.Velocity = 0.9f;
            senseListCtrl.Springback = 0.35f;

            senseListCtrl.OnBeforeShowItemChildren += OnBeforeShowItemChildren;
            senseListCtrl.OnShowItemChildren += senseListCtrl_OnShowItemChildren;

            //SAVE BUTTON
            SensePanelButtonItem SaveButton = new SensePanelButtonItem("ButtonItemSave");
            SaveButton.Text = "Save Settings";
            if (!Resolution.ScreenIsVGA)
            {
                // Item heights are doubled on VGA screens: 40 against 80 here, and the same 2:1
                // for the GPS switch and About button.
                SaveButton.Height = 40;
            }
            else
            {
                SaveButton.Height = 80;
            }
            SaveButton.ShowSeparator = true;
            SaveButton.OnClick += itmSave_OnClick;
            senseListCtrl.AddItem(SaveButton);
            //USE METRIC?
            itmOnOffUseMetric = new SensePanelOnOffItem("OnOffItemUseMetric");
            // The name "OnOffItemUseMetric" given to the constructor is what
            // OnOnOffItemStatusChanged switches on. Renaming the item without changing that case
            // would stop the switch from updating settingsData.
            itmOnOffUseMetric.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmOnOffUseMetric.ProcessEntireButton = processEntireButton;
            itmOnOffUseMetric.PrimaryText = "Use Metric System units?";
            itmOnOffUseMetric.SecondaryText = "i.e. Celcius, Kilometers, etc.";
            itmOnOffUseMetric.Enabled = true;
            // All four switches share this one handler, which tells them apart by Name.
            itmOnOffUseMetric.OnStatusChanged += OnOnOffItemStatusChanged;
            senseListCtrl.AddItem(itmOnOffUseMetric);
            //DISPLAY ALERTS?
            itmOnOffShowAlerts = new SensePanelOnOffItem("OnOffItemShowAlerts");
            itmOnOffShowAlerts.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmOnOffShowAlerts.ProcessEntireButton = processEntireButton;
            itmOnOffShowAlerts.PrimaryText = "Show Weather Alerts?";
            itmOnOffShowAlerts.Enabled = true;
            itmOnOffShowAlerts.OnStatusChanged += OnOnOffItemStatusChanged;
            senseListCtrl.AddItem(itmOnOffShowAlerts);
            //GET START SCREEN
            itmMoreStartScreen = new SensePanelMoreItem("MoreItemStartScreen");
            itmMoreStartScreen.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmMoreStartScreen.ProcessEntireButton = processEntireButton;
            itmMoreStartScreen.PrimaryText = "Start Screen";
            senseListCtrl.AddItem(itmMoreStartScreen);
            //USE GPS
            itmOnOffUseGPS = new SensePanelOnOffItem("OnOffItemUseGPS");
            itmOnOffUseGPS.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmOnOffUseGPS.ProcessEntireButton = processEntireButton;
            itmOnOffUseGPS.PrimaryText = "Use current position?";
            itmOnOffUseGPS.SecondaryText = "Uses cell phone towers and GPS";
            itmOnOffUseGPS.Enabled = true;
            if (!Resolution.ScreenIsVGA)
            {
                itmOnOffUseGPS.Height = 50;
            }
            else
            {
                itmOnOffUseGPS.Height = 100;
            }
            itmOnOffUseGPS.OnStatusChanged += OnOnOffItemStatusChanged;
            senseListCtrl.AddItem(itmOnOffUseGPS);
            //LOCATION TEXTBOX
            itmLoc = new SensePanelTextboxItem();
            itmLoc.LabelWidth = 25;
            itmLoc.LayoutSytle = SenseTexboxLayoutStyle.Expanded;
            itmLoc.LabelText = "Location:";
            itmLoc.Text = settingsData.typedLocation;
            // Focus on the location box shows or hides the input panel. sip_EnabledChanged then
            // scrolls the list so the box is not covered.
            itmLoc.GotFocus += new EventHandler(itmLoc_GotFocus);
            itmLoc.LostFocus += new EventHandler(itmLoc_LostFocus);
            itmLoc.ShowSeparator = false;
            senseListCtrl.AddItem(itmLoc);
            //GET LOCATION
            itmMoreLocation = new SensePanelMoreItem("MoreItemLocation");
            itmMoreLocation.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmMoreLocation.ProcessEntireButton = processEntireButton;
            itmMoreLocation.PrimaryText = "Find Location";
            senseListCtrl.AddItem(itmMoreLocation);
            //USE LOCAL STATION?
            itmOnOffUseDefaultLocStation = new SensePanelOnOffItem("OnOffItemUseDefaultLocStation");
            itmOnOffUseDefaultLocStation.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmOnOffUseDefaultLocStation.ProcessEntireButton = processEntireButton;
            itmOnOffUseDefaultLocStation.SecondaryText = "Use default location weather station?";
            itmOnOffUseDefaultLocStation.Enabled = true;
            itmOnOffUseDefaultLocStation.OnStatusChanged += OnOnOffItemStatusChanged;
            senseListCtrl.AddItem(itmOnOffUseDefaultLocStation);
            //GET STATION
            itmMoreStation = new SensePanelMoreItem("MoreItemStation");
            itmMoreStation.ButtonAnimation = useAnimation;

            //makes it so entire button is clickable
            itmMoreStation.ProcessEntireButton = processEntireButton;
            itmMoreStation.PrimaryText = "Find Weather Station";
            senseListCtrl.AddItem(itmMoreStation);
            itmMoreStation.Visible = false;
            //ABOUT BUTTON
            SensePanelButtonItem AboutButton = new SensePanelButtonItem("ButtonItemAbout");
            AboutButton.Text = "About";
            if (!Resolution.ScreenIsVGA)
            {
                AboutButton.Height = 40;
            }
            else
            {
                AboutButton.Height = 80;
            }
            AboutButton.ShowSeparator = true;
            AboutButton.OnClick += itmAbout_OnClick;
            senseListCtrl.AddItem(AboutButton);

            // This handler is attached only on the first build, which stops it being added again
            // on later calls.
            SIP.Enable(senseListCtrl.Handle);
            sip.EnabledChanged += new EventHandler(sip_EnabledChanged);

            UpdateSettings();
        }

        private void itmAbout_OnClick(object Sender)
        {
            SenseAboutBox.Show();
        }

        void itmLoc_LostFocus(object sender, EventArgs e)
        {
            sip.Enabled = false;
        }

        void itmLoc_GotFocus(object sender, EventArgs e)
        {
            sip.Enabled = true;
        }

        /// <summary>
        /// When the input panel appears, the focused textbox's rectangle is shifted by the list's
        /// top into form coordinates and compared with the visible desktop height. Example: height
        /// 188 and item bottom 250 give an offset of 62. The list scrolls up 62, and _sipOffset
        /// remembers it. When the panel hides, the list scrolls back by the stored amount, and the
        /// offset is reset to 0 so it is not applied twice.
        /// </summary>
        void sip_EnabledChanged(object sender, EventArgs e)
        {
            if(sip.Enabled)
            {
                SenseListControl.ISenseListItem item = senseListCtrl.FocusedItem;
                Rectangle itemRect = item.ClientRectangle;
                //Make it VISIBLE! (adjust for offset into listbox)
                itemRect.Offset(0, senseListCtrl.Bounds.Top);

                if(item is SensePanelTextboxItem)
                {
                    if(itemRect.Bottom > sip.VisibleDesktop.Height)//Need to move above SIP
                    {
                        _sipOffset = Math.Abs(sip.VisibleDesktop.Height - itemRect.Bottom);//Store for repositioning
                        senseListCtrl.ScrollList(-_sipOffset);
                        senseListCtrl.Invalidate();
                    }
                }
            }
            else
            {
                //Need to move back down?
                // ...might have deleted a control etc & moved list
                 if(!_sipOffset.Equals(0))
                 {
                     senseListCtrl.ScrollList(+_sipOffset);
                     senseListCtrl.Invalidate();
                 }
                 _sipOffset = 0;
            }
        }

        /// <summary>
        /// Blocks until the host lookup in ConnectionExists succeeds. The message box offers only
        /// Retry, so the loop only ends with true when a lookup succeeds, or with false if the box
        /// returns anything other than Retry.
        /// </summary>
        bool CheckIsConnected()
        {
            while (true)
            {
                if (ConnectionExists())
                {
                    break;
                }
                else
                {
                    DialogResult result = SenseMessageBox.Show("Internet Connection not detected. Please connect to the internet.", "No internet", SenseMessageBoxButtons.Retry);
                    //Only retry here. If we cancel we will need to break.
                    if (result == DialogResult.Retry)
                    {
                        continue; //loop back and check ConnectionExists()
                    }
                    else//we never should get here because we are only allowing retry...
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the settings after a connection check. The typed location is searched again so
        /// that its first result supplies the radar ID and, when no GPS or tower position has been
        /// found, a "lat,lon" position. Then settingsData is written, the start panel's data is
        /// fetched, and the button is restored.
        /// </summary>
        void itmSave_OnClick(object Sender)
        {
            if (!CheckIsConnected())
            {
                return;
            }
            SensePanelButtonItem button = Sender as SensePanelButtonItem;
            button.Text = "Saving Settings...";
            button.Enabled = false;
            // Update repaints at once, so "Saving Settings..." and the disabled state show before
            // the blocking network calls below.
            this.senseListCtrl.Update();
            //This is important! We want to get proper nuance of typedLocation
            //from server. Ex: Sunnyvale is not valid, so it would get set wrong! So we re-search
            //the typedLocation here to get proper valid value
            locationData = new LocationData(settingsData.urlLocation);
            if (locationData != null && locationData.isInitialized && locationData.locations != null)
            {
                //Callback and fill updates are dependent on this being set in settings
                if (locationData.locations[0].type != LocationType.INTLCITY)
                {
                    settingsData.radarID = locationData.locations[0].radarID;
                    if ((!settingsData.hasGPSLocation) && (!settingsData.hasTowerLocation))
                    {
                        settingsData.gpsLocation = locationData.locations[0].lat +
                            "," + locationData.locations[0].lon;
                    }
                }
                else
                {
                    settingsData.radarID = "";
                }
            }

            // A Radar start panel with no radar ID is changed to Current before saving, so the
            // saved start panel never points at a radar that cannot load.
            if (settingsData.startPanel == StartPanel.Radar)
            {
                if (settingsData.radarID == "")
                {
                    settingsData.startPanel = StartPanel.Current;
                }
            }

            settingsData.saveData();
            RetrieveAndFillData(settingsData.startPanel);
            button.Text = "Save Settings";
            button.Enabled = true;
            this.senseListCtrl.Update();
        }

        /// <summary>
        /// Counts the network as up when the weather service's host name resolves through DNS. Any
        /// exception, of any type, means no connection. The call blocks the calling thread while
        /// the lookup runs.
        /// </summary>
        bool ConnectionExists()
        {
            try
            {
                Dns.GetHostEntry("api.wunderground.com");
                return true;
            }
            catch
            {
                //some exception(s) here
                return false;
            }
        }

        /// <summary>
        /// Item names not listed here change nothing in settingsData, but UpdateSettings still
        /// runs. Any status other than On stores false.
        /// </summary>
        void OnOnOffItemStatusChanged(object Sender, ItemStatus Status)
        {
            SensePanelOnOffItem item = Sender as SensePanelOnOffItem;

            switch (item.Name)
            {
                case "OnOffItemUseMetric":
                    if (Status == ItemStatus.On)
                    {
                        settingsData.useMetric = true;
                    }
                    else
                    {
                        settingsData.useMetric = false;
                    }
                    break;
                case "OnOffItemShowAlerts":
                    if (Status == ItemStatus.On)
                    {
                        settingsData.showAlerts = true;
                    }
                    else
                    {
                        settingsData.showAlerts = false;
                    }
                    break;
                case "OnOffItemUseDefaultLocStation":
                    if (Status == ItemStatus.On)
                    {
                        settingsData.useDefaultLocStation = true;
                    }
                    else
                    {
                        settingsData.useDefaultLocStation = false;
                    }
                    break;
                case "OnOffItemUseGPS":
                    if (Status == ItemStatus.On)
                    {
                        settingsData.useGPS = true;
                    }
                    else
                    {
                        settingsData.useGPS = false;
                    }
                    break;
            }
            UpdateSettings();
        }

        /// <summary>
        /// This is raised by the GPS object, not the UI thread. The position is stored in a field,
        /// and Invoke runs GPSUpdateData on the UI thread, waiting for it to finish.
        /// gpsUpdateDataHandler is created in EnableGPS before these events are attached.
        /// </summary>
        protected void gps_LocationChanged(object sender, LocationChangedEventArgs args)
        {
            gpsPosition = args.Position;
            this.Invoke(gpsUpdateDataHandler);
        }

        private void gps_DeviceStateChanged(object sender, DeviceStateChangedEventArgs args)
        {
            gpsDeviceState = args.DeviceState;
            this.Invoke(gpsUpdateDataHandler);
        }

        /// <summary>
        /// The first fix with valid latitude and longitude wins, and every later fix returns at the
        /// first check. A GPS fix replaces a tower position because hasTowerLocation is not tested.
        /// Example: 37.4 and -122.1 are stored as "37.4,-122.1". Stopping the timer ends the search
        /// early, and setting locationData to null drops the old search result.
        /// </summary>
        void GPSUpdateData(object sender, EventArgs args)
        {
            if (settingsData.hasGPSLocation)
            {
                return;
            }

            if (gps.Opened && gpsPosition != null &&
                gpsPosition.LatitudeValid && gpsPosition.LongitudeValid)
            {
                settingsData.gpsLocation =
                gpsPosition.Latitude + "," + gpsPosition.Longitude;
                settingsData.hasGPSLocation = true;
                locationData = null;
                getLocationThreadTimer.Stop(); //dont wait
                UpdateFindingGPSControls();
            }
        }

        /// <summary>
        /// Runs on the background thread started by EnableGPS and may be aborted by timer_Elapsed.
        /// A tower position is used only when both coordinates are finite and no GPS fix has
        /// arrived. It does not stop the timer, so GPS may still replace it. A non-finite
        /// coordinate sets errorFindingTowerLocation. A null result sets neither.
        /// </summary>
        void GetTowerLocation()
        {
            //This guy's not perfect so just let GPS overwrite
            CellTower ct = CellTowerLocationProvider.GetCellTowerInfo();
            GeoLocation geo = GoogleMapsCellService.GetLocation(ct);
            if (geo != null)
            {
                if (!(double.IsNaN(geo.Latitude) || double.IsNegativeInfinity(geo.Latitude) || double.IsPositiveInfinity(geo.Latitude)
                    || double.IsNaN(geo.Longitude) || double.IsNegativeInfinity(geo.Longitude) || double.IsPositiveInfinity(geo.Longitude)))
                {
                    if (!settingsData.hasGPSLocation)
                    {
                        settingsData.gpsLocation = geo.Latitude + "," + geo.Longitude;
                        settingsData.hasTowerLocation = true;
                        locationData = null;
                    }
                }
                else
                {
                    errorFindingTowerLocation = true;
                }
            }

            UpdateFindingGPSControls();
        }

        /// <summary>
        /// Can be called from the tower thread, the timer or the UI thread. Off the UI thread it
        /// queues itself with BeginInvoke and returns at once. There are three outcomes. The switch
        /// turned off clears the GPS state. No position with the timer stopped turns the switch
        /// off, with a failure message. Otherwise the switch text shows the position found.
        /// </summary>
        void UpdateFindingGPSControls()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateFindingLocation(UpdateFindingGPSControls));
                return;
            }

            //asynchronous can still come back through after sync call made
            if (itmOnOffUseGPS.Status == ItemStatus.Off)//AGAIN!
            {
                DisableGPSControls("");
            }
            //clean up, if stopped
            else if (!settingsData.hasTowerLocation && !settingsData.hasGPSLocation
                && getLocationThreadTimer.Enabled == false)
            {
                // DisableGPS sees the timer already stopped and calls DisableGPSControls with an
                // empty message. The call on the next line then writes the failure text over it.
                itmOnOffUseGPS.Status = ItemStatus.Off; //AGAIN!
                DisableGPS();
                DisableGPSControls("Could not find Tower or GPS location.");
            }
            else
            {
                //update ui
                if (errorFindingTowerLocation)
                {
                    itmOnOffUseGPS.SecondaryText =
                        "Error with tower location. Trying GPS...";
                }

                // This test comes after the tower-error text, so a GPS fix replaces that error
                // message.
                if (settingsData.hasGPSLocation)
                {
                    itmOnOffUseGPS.SecondaryText =
                        "GPS Location: " + settingsData.gpsLocation;
                }
                else if (settingsData.hasTowerLocation)
                {
                    itmOnOffUseGPS.SecondaryText =
                            "Approx. Location: " + settingsData.gpsLocation;
                }
                UpdateSettings();
            }
        }

        /// <summary>
        /// Runs when settingsData.gpsTimer seconds have passed. The tower thread is aborted if
        /// still running. With the timer now stopped, UpdateFindingGPSControls turns the switch off
        /// unless a tower or GPS position has been found.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            getLocationThreadTimer.Stop();
            geoLocationThread.Abort();
            UpdateFindingGPSControls();
        }

        /// <summary>
        /// Clears the found-position flags and useGPS, and enables the manual location box and the
        /// find-location item again. settingsData.gpsLocation keeps its last value.
        /// </summary>
        void DisableGPSControls(string msgToReport)
        {
            itmOnOffUseGPS.SecondaryText = msgToReport;
            settingsData.hasTowerLocation = false;
            settingsData.hasGPSLocation = false;
            settingsData.useGPS = false;
            itmLoc.Enabled = true;
            itmMoreLocation.Enabled = true;
        }

        /// <summary>
        /// Starts the position search. The timer is started before the tower thread, so the timeout
        /// covers the whole lookup. Example: gpsTimer 30 gives a 30000 ms timer. The GPS is opened
        /// if needed, and gpsUpdateDataHandler is set before the events are attached. Each call
        /// builds a new timer and thread.
        /// </summary>
        void EnableGPS()
        {
            itmOnOffUseGPS.SecondaryText = "Finding position...";
            this.senseListCtrl.Update();
            getLocationThreadTimer = new Timer2(settingsData.gpsTimer*1000);
            getLocationThreadTimer.Elapsed +=
                new ElapsedEventHandler(timer_Elapsed);

            //Get the tower location data
            ThreadStart ts = new ThreadStart(GetTowerLocation);
            geoLocationThread = new System.Threading.Thread(ts);
            geoLocationThread.IsBackground = true;
            getLocationThreadTimer.Start();
            geoLocationThread.Start();


            // gps is set to null by DisableGPS, so every new search after a disable creates and
            // opens a new Gps object.
            if (gps == null)
            {
                gps = new Gps();
            }

            if (!gps.Opened)
            {
                gps.Open();
            }

            gpsUpdateDataHandler = new EventHandler(GPSUpdateData);

            gps.DeviceStateChanged +=
                new DeviceStateChangedEventHandler(gps_DeviceStateChanged);
            gps.LocationChanged +=
                new LocationChangedEventHandler(gps_LocationChanged);

            // Manual location entry is disabled during the search. DisableGPSControls enables it
            // again.
            itmLoc.Enabled = false;
            itmMoreLocation.Enabled = false;
        }

        /// <summary>
        /// Removing freshly built delegates works because delegates compare equal by target and
        /// method. Closing the GPS and setting gps to null means the next EnableGPS starts clean.
        /// If the timer is still running, it is stopped and UpdateFindingGPSControls decides what
        /// the switch shows. Otherwise the GPS controls are simply cleared with no message.
        /// </summary>
        void DisableGPS()
        {
            if (gps != null)
            {
                gps.DeviceStateChanged -=
                    new DeviceStateChangedEventHandler(gps_DeviceStateChanged);
                gps.LocationChanged -=
                    new LocationChangedEventHandler(gps_LocationChanged);

                gpsUpdateDataHandler = null;

                if (gps.Opened)
                {
                    gps.Close();
                }
                gps = null;
            }

            //Can also be done by Thread timer, in which case we cleanup there
            if (getLocationThreadTimer.Enabled == true)
            {
                getLocationThreadTimer.Stop();
                UpdateFindingGPSControls();
            }
            else
            {
                DisableGPSControls("");
            }
        }
    }
}
