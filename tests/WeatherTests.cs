/*
 * Checks what the program shows and writes for a saved place, against replies from the weather
 * service at Support.Service. SaveSanFrancisco writes a complete setup through Support.Save, so
 * each start opens straight onto the chosen panel. Other cases change process-wide state
 * (environment variables, the hosts file, a registry key), and several feed a rewritten or
 * reformatted reply through the local listener started by Support.Serve. A Dialogs instance
 * answers whatever message boxes and pages appear.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace Mwunderground.Tests
{
    public class WeatherTests
    {
        static void SaveSanFrancisco(bool useMetric, bool showAlerts, StartPanel startPanel)
        {
            Support.Save(settings =>
            {
                // Place and typed text are the same string, and station, radar and coordinates
                // match it; the tests below read these back in labels and addresses.
                settings.typedLocation = settings.location = "San Francisco, CA";
                settings.station = "KSFO";
                settings.radarID = "MUX";
                settings.gpsLocation = "37.77500916,-122.41825867";
                settings.useMetric = useMetric;
                settings.showAlerts = showAlerts;
                settings.startPanel = startPanel;
            });
        }

        [Fact]
        public void CurrentPanelShowsTheSavedPlaceInTheUnitsSet()
        {
            // The first eleven labels come from the current observation and are compared exactly;
            // the last three follow the forecast, so they are only matched by pattern.
            string[] labels = { "currentTemp", "currentHumidity", "windSpeed", "windDir", "currentWindGusts", "currentPressure", "currentDewPoint",
                "currentWindChill", "currentVisibility", "currentUV", "currentPrecip", "currentHigh", "currentLow", "currentCOR" };
            using (Dialogs dialogs = new Dialogs())
            {
                // Metric units, no alerts, current panel: the start shows current conditions and
                // raises no dialog.
                SaveSanFrancisco(true, false, StartPanel.Current);
                using (MainForm form = Support.Start())
                {
                    Assert.True(Support.Get<Panel>(form, "currentPanel").Visible);
                    Assert.Equal("San Francisco, CA", Support.Text(form, "currentLocationLabel"));
                    Assert.StartsWith("Last Updated on ", Support.Text(form, "currentTime"));
                    // "19 km/h" is the same wind as "12 mph" in the imperial run below (12 × 1.609
                    // ≈ 19.3), and "16.1 km" the same visibility as "10 mi".
                    Assert.Equal(new[] { "13.9°C", "72%", "19 km/h", "West", "28 km/h", "1018 hPa (mBar)", "8.9°C", "12.2°C", "16.1 km", "3/16", "3 mm" },
                        labels.Take(11).Select(label => Support.Text(form, label)));
                    Assert.Matches("^[0-9]+°C$", Support.Text(form, "currentHigh"));
                    Assert.Matches("^[0-9]+%$", Support.Text(form, "currentCOR"));
                    Assert.Matches("^[0-9]+:[0-9]{2} AM$", Support.Text(form, "sunrise"));
                    Assert.Matches("^[0-9]+:[0-9]{2} PM$", Support.Text(form, "sunset"));
                    Assert.NotEmpty(Support.Text(form, "moonPhase"));
                    Assert.NotNull(Support.Get<PictureBox>(form, "windImage").Image);
                }

                // The same observation in imperial units: 13.9 × 9 / 5 + 32 ≈ 57°F, 1018 hPa is
                // about 30.06 in, and 3 mm is about 0.12 in.
                SaveSanFrancisco(false, false, StartPanel.Current);
                using (MainForm form = Support.Start())
                {
                    Assert.Equal(new[] { "57°F", "72%", "12 mph", "West", "18 mph", "30.06 in", "48°F", "54°F", "10 mi", "3/16", "0.12 in" },
                        labels.Take(11).Select(label => Support.Text(form, label)));
                    Assert.Matches("^[0-9]+°F$", Support.Text(form, "currentLow"));
                }
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void ForecastPanelShowsTheFiveDaysAfterToday()
        {
            // The forecast is fetched here directly, so the expected texts come from the service's
            // own reply.
            XmlDocument forecast = XMLDocRetriever.GetXML(Support.Service + "/auto/wui/geo/ForecastXML/index.xml?query=San Francisco, CA");
            using (Dialogs dialogs = new Dialogs())
            {
                SaveSanFrancisco(true, false, StartPanel.Forecast);
                using (MainForm form = Support.Start())
                {
                    Assert.True(Support.Get<Panel>(form, "forecastPanel").Visible);
                    for (int day = 1; day <= 5; day++)
                    {
                        DateTime date = DateTime.Today.AddDays(day);
                        // Panel day N is today plus N days and reads forecast period N + 1; for
                        // example, day 1 is tomorrow and reads period 2.
                        XmlNode node = forecast.SelectSingleNode("//forecastday[period=" + (day + 1) + "]");
                        Assert.Equal(date.DayOfWeek.ToString(), Support.Text(form, "forecastDay" + day + "Day"));
                        // The invariant culture gives the short English month name and the day
                        // without padding.
                        Assert.Equal(date.ToString("MMM d", System.Globalization.CultureInfo.InvariantCulture), Support.Text(form, "forecastDay" + day + "Date"));
                        Assert.Equal(node["conditions"].InnerText, Support.Text(form, "forecastDay" + day + "Weather"));
                        Assert.Equal(node["high"]["celsius"].InnerText + "°C", Support.Text(form, "forecastDay" + day + "H"));
                        Assert.Equal(node["low"]["celsius"].InnerText + "°C", Support.Text(form, "forecastDay" + day + "L"));
                        Assert.Equal(node["pop"].InnerText + "%", Support.Text(form, "forecastDay" + day + "COR"));
                    }
                }
            }
        }

        [Fact]
        public void RadarIsHandedTheUrlOfTheSavedRadarAndPosition()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                SaveSanFrancisco(true, false, StartPanel.Current);
                using (MainForm form = Support.Start())
                {
                    // The browser's host is wrapped before the click, so any address handed to Go
                    // is recorded instead of loaded.
                    BrowserAddresses browser = new BrowserAddresses(Support.Get<WebBrowser>(form, "radarBrowser"));
                    Support.Click(Support.Get<Control>(form, "radarButton"));
                    Assert.True(Support.Get<Panel>(form, "radarPanel").Visible);
                    // Exactly one address must be handed over; it carries the saved radar code and
                    // the saved coordinates, split at the comma into lat and lon.
                    string url = Assert.Single(browser.Seen);
                    Assert.Contains("?station=MUX&", url);
                    Assert.Contains("&lat=37.77500916&lon=-122.41825867&", url);
                }
            }
        }

        [Fact]
        public void AlertPagesOpenAtStartAndAfterSaveForAPlaceWithAlerts()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                SaveSanFrancisco(true, true, StartPanel.Current);
                using (MainForm form = Support.Start())
                {
                    // With alerts on, the start opens one alert page; it is tapped on a later
                    // timer tick, so Pump allows five seconds.
                    Support.Pump(() => dialogs.Pages == 1, 5000);
                    Assert.Equal(1, dialogs.Pages);
                    // The save handler is called directly with the first top-level item, which is
                    // the Save button, and must open the alert page again.
                    Support.Call(form, "itmSave_OnClick", Support.Items(form)[0]);
                    Support.Pump(() => dialogs.Pages == 2, 5000);
                    Assert.Equal(2, dialogs.Pages);
                }

                // Support.Save clears the registry first, so these settings hold no place, only
                // alerts on.
                Support.Save(settings => settings.showAlerts = true);
                using (MainForm form = Support.Start())
                {
                    // This is a plain 1.5-second wait: no new page may appear without a place.
                    Support.Pump(() => false, 1500);
                    Assert.Equal(2, dialogs.Pages);
                }
                // Both entries are pages, so none of the three starts raised a message box.
                Assert.Equal(2, dialogs.Seen.Count);
            }
        }

        [Fact]
        public void LockScreenLineIsWrittenOnlyWhenItsKeyExists()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                SaveSanFrancisco(true, false, StartPanel.Current);
                // Without the key, a start must not create it.
                using (MainForm form = Support.Start())
                    Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\A_C\\S2U2"));

                // An empty key is enough to make the next start write its line.
                Registry.CurrentUser.CreateSubKey("Software\\A_C\\S2U2").Close();
                using (MainForm form = Support.Start())
                {
                    string line = (string)Registry.CurrentUser.OpenSubKey("Software\\A_C\\S2U2").GetValue("UserWeather");
                    // The line is "C|", a code that depends on isNight, a "|", then the high and
                    // low labels joined by "/"; a day start with labels 18°C and 11°C expects
                    // "C|30|18°C/11°C".
                    Assert.Equal("C|" + (Support.Get<bool>(form, "isNight") ? "29" : "30") + "|" + Support.Text(form, "currentHigh") + "/" + Support.Text(form, "currentLow"), line);
                }
                // The key is removed again so that later starts run without it.
                Support.ClearRegistry();
            }
        }

        [Fact]
        public void LogoOpensTheOnlineForecastInTheBrowser()
        {
            // The script writes its first argument into the temporary file, and BROWSER names the
            // script, so opening the online forecast leaves its address in the file.
            string seen = Path.GetTempFileName();
            string browser = seen + ".sh";
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + seen + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            using (Dialogs dialogs = new Dialogs())
            {
                SaveSanFrancisco(true, false, StartPanel.Current);
                using (MainForm form = Support.Start())
                {
                    Support.Click(Support.Get<Control>(form, "logoImage"));
                    // Pump waits until the script has written; Trim drops the newline that echo
                    // adds.
                    Support.Pump(() => new FileInfo(seen).Length > 0, 10000);
                    Assert.Equal("http://www.wunderground.com/cgi-bin/findweather/getForecast?query=San Francisco, CA", File.ReadAllText(seen).Trim());
                }
            }
        }

        [Fact]
        public void WithoutTheHostRetryWaitsUntilItResolves()
        {
            string hosts = File.ReadAllText("/etc/hosts");
            File.WriteAllText("/etc/hosts", hosts.Replace("127.0.0.1 api.wunderground.com", ""));
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    SaveSanFrancisco(true, false, StartPanel.Current);
                    // The entry is put back just before the message box is answered, so the retry
                    // that follows resolves the host, and the start completes after a single
                    // message.
                    dialogs.BeforeAnswer = text => File.WriteAllText("/etc/hosts", hosts);
                    using (MainForm form = Support.Start())
                    {
                        Assert.Equal(new[] { "Internet Connection not detected. Please connect to the internet." }, dialogs.Seen);
                        Assert.Equal("San Francisco, CA", Support.Text(form, "currentLocationLabel"));
                    }
                }
            }
            finally
            {
                // The file is restored again in case the test failed before the box was answered.
                File.WriteAllText("/etc/hosts", hosts);
            }
        }

        [Fact]
        public void ClosingTheNoConnectionBoxEndsTheStart()
        {
            string hosts = File.ReadAllText("/etc/hosts");
            File.WriteAllText("/etc/hosts", hosts.Replace("127.0.0.1 api.wunderground.com", ""));
            try
            {
                // Dismiss closes the box instead of pressing its button, which the test expects to
                // end the start.
                using (Dialogs dialogs = new Dialogs { Dismiss = true })
                {
                    SaveSanFrancisco(true, false, StartPanel.Current);
                    // The box is modal inside the constructor; its own message loop lets the
                    // Dialogs timer close it, and the form is expected to be disposed by the time
                    // the constructor returns.
                    MainForm form = new MainForm();
                    Assert.True(form.IsDisposed);
                    Assert.Equal(new[] { "Internet Connection not detected. Please connect to the internet." }, dialogs.Seen);
                }
            }
            finally
            {
                File.WriteAllText("/etc/hosts", hosts);
            }
        }

        [Fact]
        public void RepliesWithNothingBetweenElementsAreReadWhole()
        {
            string place = "?query=San Francisco, CA";
            // Each parser is paired by index with the path of the reply it reads.
            Func<string, object>[] parsers =
            {
                url => new CurrentData(url), url => new ForecastData(url), url => new AlertData(url), url => new LocationData(url)
            };
            string[] paths = { "/auto/wui/geo/WXCurrentObXML/index.xml?query=KSFO", "/auto/wui/geo/ForecastXML/index.xml" + place,
                "/auto/wui/geo/AlertsXML/index.xml" + place, "/auto/wui/geo/GeoLookupXML/index.xml" + place };
            using (new Dialogs())
            {
                for (int i = 0; i < parsers.Length; i++)
                {
                    XDocument reply = XDocument.Load(Support.Service + paths[i]);
                    // Each reply is served twice, first indented and then with no whitespace
                    // between elements, and the dumps of every public field must match;
                    // isInitialized=True rules out two equally failed parses.
                    string spaced = Support.Fields(parsers[i](Support.Serve(reply.ToString())));
                    Assert.Contains("isInitialized=True", spaced);
                    Assert.Equal(spaced, Support.Fields(parsers[i](Support.Serve(reply.ToString(SaveOptions.DisableFormatting)))));
                }
            }
        }

        [Fact]
        public void TheLocalTimeTakesRFC822sMonthAbbreviation()
        {
            XDocument reply = XDocument.Load(Support.Service + "/auto/wui/geo/WXCurrentObXML/index.xml?query=KSFO");
            // Only the timestamp is rewritten; its month abbreviation must come back as month 12,
            // along with the stamp's day and year.
            reply.Descendants("local_time_rfc822").Single().Value = "Mon, 14 Dec 2026 10:02:11 -0800";
            CurrentData current;
            using (new Dialogs())
                current = new CurrentData(Support.Serve(reply.ToString()));
            Assert.Equal(new[] { 14, 12, 2026 }, new[] { current.day, current.month, current.year });
        }

        [Fact]
        public void GetXMLReturnsTheServiceReply()
        {
            // A service URL is read as XML over the network.
            XmlDocument reply = XMLDocRetriever.GetXML(Support.Service + "/auto/wui/geo/WXCurrentObXML/index.xml?query=KSFO");
            Assert.Equal("KSFO", reply.SelectSingleNode("/current_observation/station_id").InnerText);

            // The file read is released: nothing else may hold it open.
            string path = Path.GetTempFileName();
            // A plain file path is accepted as well.
            File.WriteAllText(path, "<station_id>KSFO</station_id>");
            Assert.Equal("KSFO", XMLDocRetriever.GetXML(path).DocumentElement.InnerText);
            // FileShare.None makes this open throw an IOException while any other handle to the
            // file remains open.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            File.Delete(path);
        }
    }
}
