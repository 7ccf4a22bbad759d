/*
 * Drives the program's settings list the way a user would, by tapping items through reflection,
 * and checks what each change shows and what a later start reads back. The helpers find the list
 * and its items by their private field names, and FindLocation chains a typed place, a search tap
 * and a pick. Each test clears or writes the registry first, so a start sees either no saved
 * settings or only what the test saved. A Dialogs instance answers every message box and page and
 * records them in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using StedySoft.SenseSDK;
using Xunit;

namespace Mwunderground.Tests
{
    public class SettingsTests
    {
        /// <summary>A first start, on the Settings panel.</summary>
        static MainForm FirstStart()
        {
            // Clearing both keys makes the start that follows a first run, which StartTests
            // expects to open on the settings list.
            Support.ClearRegistry();
            return Support.Start();
        }

        static void Tap(MainForm form, string item)
        {
            // The tap lands at the item's centre, so the item must already be laid out with a
            // nonzero rectangle.
            Support.Tap(Support.Get<SenseListControl>(form, "senseListCtrl"), Support.Get<SensePanelItem>(form, item));
        }

        static void TapChild(MainForm form, string more, Func<SensePanelItem, bool> which)
        {
            // Children exist only after the more-item has been tapped and its search has run;
            // First throws when no child matches, which fails the test at that step.
            Support.Tap(Support.Get<SenseListControl>(form, "senseListCtrl"), Support.Get<SensePanelMoreItem>(form, more).Children.First(which));
        }

        /// <summary>Types a place, finds it and picks the place found, which goes back to the list.</summary>
        static void FindLocation(MainForm form, string typed)
        {
            Support.Get<SensePanelTextboxItem>(form, "itmLoc").Text = typed;
            Tap(form, "itmMoreLocation");
            // Any child is accepted, so the first place found is the one picked.
            TapChild(form, "itmMoreLocation", item => true);
        }

        static SettingsData Settings(MainForm form)
        {
            // The value is read when the helper is called, so it reflects choices made in the list
            // before any Save.
            return Support.Get<SettingsData>(form, "settingsData");
        }

        static void Save(MainForm form)
        {
            // The Save button is found by its Name among the list's top-level items, not by a
            // field.
            Support.Tap(Support.Get<SenseListControl>(form, "senseListCtrl"), Support.Item(form, "ButtonItemSave"));
        }

        [Fact]
        public void UnitsAndAlertsSwitchesTakeEffectAfterSave()
        {
            using (Dialogs dialogs = new Dialogs())
            using (MainForm form = FirstStart())
            {
                FindLocation(form, "San Francisco, CA");
                // At a first start both switches are on, so these taps turn metric units and
                // alerts off; the Off status confirms this for metric.
                Tap(form, "itmOnOffUseMetric");
                Tap(form, "itmOnOffShowAlerts");
                Assert.Equal(ItemStatus.Off, Support.Get<SensePanelOnOffItem>(form, "itmOnOffUseMetric").Status);
                Save(form);
                // With alerts off, the save opens no page and the temperature shows in Fahrenheit.
                Assert.Equal("57°F", Support.Text(form, "currentTemp"));
                Assert.Empty(dialogs.Seen);

                // Turning both back on and saving shows the same reading as 13.9°C, since (57 -
                // 32) × 5 / 9 ≈ 13.9, and opens one alert page. The page is tapped on a later
                // timer tick, so Pump waits up to five seconds for it.
                Tap(form, "itmOnOffUseMetric");
                Tap(form, "itmOnOffShowAlerts");
                Save(form);
                Support.Pump(() => dialogs.Pages == 1, 5000);
                Assert.Equal("13.9°C", Support.Text(form, "currentTemp"));
                Assert.Equal(new[] { "page" }, dialogs.Seen);
            }
        }

        [Fact]
        public void StartScreenPickShowsAndOpensAfterANewStart()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                using (MainForm form = FirstStart())
                {
                    // Before a location is saved, the start-screen choices leave out the radar
                    // screen; it joins the list only after the save below.
                    Tap(form, "itmMoreStartScreen");
                    Assert.Equal(new[] { "Current weather screen", "Forecast weather screen", "Settings screen" },
                        Support.Get<SensePanelMoreItem>(form, "itmMoreStartScreen").Children.Select(item => item.PrimaryText));
                    TapChild(form, "itmMoreStartScreen", item => item.PrimaryText == "Forecast weather screen");
                    // The item's secondary text holds a short name for the choice, not the child's
                    // full primary text.
                    Assert.Equal("Forecast", Support.Get<SensePanelMoreItem>(form, "itmMoreStartScreen").SecondaryText);
                    // The Save button must still have a laid-out rectangle here, because Save taps
                    // at its centre.
                    Assert.True(Support.Item(form, "ButtonItemSave").ClientRectangle.Height > 0);

                    FindLocation(form, "San Francisco, CA");
                    Save(form);
                    Tap(form, "itmMoreStartScreen");
                    Assert.Contains("Radar screen", Support.Get<SensePanelMoreItem>(form, "itmMoreStartScreen").Children.Select(item => item.PrimaryText));
                }
                // This start does not clear the registry, so it reads what the first form saved
                // and opens on the forecast panel with the saved place.
                using (MainForm form = Support.Start())
                {
                    Assert.True(Support.Get<Panel>(form, "forecastPanel").Visible);
                    Assert.Equal("San Francisco, CA", Support.Text(form, "currentLocationLabel"));
                }
            }
        }

        [Fact]
        public void LocationSearchListsOnePlaceOrSeveralOrNone()
        {
            using (Dialogs dialogs = new Dialogs())
            using (MainForm form = FirstStart())
            {
                SensePanelMoreItem find = Support.Get<SensePanelMoreItem>(form, "itmMoreLocation");
                SensePanelTextboxItem box = Support.Get<SensePanelTextboxItem>(form, "itmLoc");
                // A full city and state gives one match, whose secondary text carries city, state,
                // zip, country and coordinates.
                box.Text = "San Francisco, CA";
                Tap(form, "itmMoreLocation");
                Assert.Equal("Locations found: 1", find.SecondaryText);
                Assert.StartsWith("City: San Francisco, State: CA, Zip: 94101, Country: US, Latitude: 37.77", find.Children.Single().SecondaryText);
                TapChild(form, "itmMoreLocation", item => true);
                // Picking a match replaces the search summary with the chosen place.
                Assert.Equal("Current Location: San Francisco, CA", find.SecondaryText);

                // A bare name lists both matches in the order expected here; the pick is made by
                // text, and the chosen match's name becomes the typed location.
                box.Text = "Athens";
                Tap(form, "itmMoreLocation");
                Assert.Equal(new[] { "International City: Athens, Greece", "City: Athens, GA" }, find.Children.Select(item => item.SecondaryText));
                TapChild(form, "itmMoreLocation", item => item.SecondaryText == "City: Athens, GA");
                Assert.Equal("Athens, GA", Settings(form).typedLocation);
                Assert.Equal("Current Location: Athens, GA", find.SecondaryText);

                // A place with no match and an empty box both leave the summary at "No locations
                // were found." and clear the children left by the earlier search.
                foreach (string typed in new[] { "Nowhere", "" })
                {
                    box.Text = typed;
                    Tap(form, "itmMoreLocation");
                    Assert.Equal("No locations were found.", find.SecondaryText);
                    Assert.Equal(0, find.Children.Count);
                }
                // None of these searches opens a message box; every result is reported in the
                // item's own text.
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void StationSearchListsThePlacesStationsAndPicksOne()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // The saved place is ambiguous and alerts are off, so this start opens no page.
                // The form is closed by hand at the end rather than by a using block.
                Support.Save(settings => { settings.typedLocation = "Athens"; settings.showAlerts = false; });
                MainForm form = Support.Start();
                // This is not a first start, so the settings panel has to be opened with its
                // button.
                Support.Click(Support.Get<Control>(form, "settingsButton"));
                SensePanelMoreItem station = Support.Get<SensePanelMoreItem>(form, "itmMoreStation");
                Assert.False(station.Visible);
                // The station picker stays hidden until this switch is tapped.
                Tap(form, "itmOnOffUseDefaultLocStation");
                Assert.True(station.Visible);
                Tap(form, "itmMoreStation");
                // A station search needs a single place, so the ambiguous saved name is refused
                // with a message in the item.
                Assert.Equal("Cannot load stations. Multiple locations found.", station.SecondaryText);

                // Once a single place is chosen, the search lists three stations.
                FindLocation(form, "San Francisco, CA");
                Tap(form, "itmMoreStation");
                Assert.Equal("Stations found: 3", station.SecondaryText);
                // Each child's text is cut at ", City", and one neighbourhood and distance pair is
                // removed: "ID: KCASANFR70, Neighborhood: Outer Sunset, Distance: 7, City..."
                // becomes "ID: KCASANFR70", while KCASANFR58 keeps its SOMA pair.
                Assert.Equal(new[] { "ID: KSFO", "ID: KCASANFR58, Neighborhood: SOMA, Distance: 1", "ID: KCASANFR70" },
                    station.Children.Select(item => item.SecondaryText.Substring(0, item.SecondaryText.IndexOf(", City")).Replace(", Neighborhood: Outer Sunset, Distance: 7", "")));

                // Choosing a neighbourhood station points current conditions at that station's
                // page while the forecast stays on the place query; after saving, the label starts
                // with the neighbourhood.
                TapChild(form, "itmMoreStation", item => item.SecondaryText.StartsWith("ID: KCASANFR58"));
                Assert.Equal("Current Station: KCASANFR58", station.SecondaryText);
                Assert.EndsWith("/weatherstation/WXCurrentObXML.asp?ID=KCASANFR58", Settings(form).urlCurrent);
                Assert.EndsWith("ForecastXML/index.xml?query=San Francisco, CA", Settings(form).urlForecast);
                Save(form);
                Assert.Equal("SOMA, San Francisco, CA", Support.Text(form, "currentLocationLabel"));

                // The station list is searched again so that its children exist; choosing KSFO
                // moves both the forecast and the current conditions to a query by that ID.
                Tap(form, "itmMoreStation");
                TapChild(form, "itmMoreStation", item => item.SecondaryText.StartsWith("ID: KSFO"));
                Assert.EndsWith("ForecastXML/index.xml?query=KSFO", Settings(form).urlForecast);
                Assert.EndsWith("WXCurrentObXML/index.xml?query=KSFO", Settings(form).urlCurrent);
                form.Close();
            }
        }

        [Fact]
        public void PositionComesFromTheGpsOrTheTowerOrFailsAfterTheTimer()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // The variable is process-wide and sets the position that this case expects to be
                // reported as a GPS fix; it is cleared before the next case.
                Environment.SetEnvironmentVariable("MWUNDERGROUND_GPS", "37.7749,-122.4194");
                using (MainForm form = FirstStart())
                {
                    SensePanelOnOffItem position = Support.Get<SensePanelOnOffItem>(form, "itmOnOffUseGPS");
                    Tap(form, "itmOnOffUseGPS");
                    // While a fix is being sought, the item says so and the typed location is
                    // disabled.
                    Assert.Equal("Finding position...", position.SecondaryText);
                    Assert.False(Support.Get<SensePanelTextboxItem>(form, "itmLoc").Enabled);
                    // The fix arrives later on the message loop, so Pump waits until the text
                    // changes.
                    Support.Pump(() => position.SecondaryText.StartsWith("GPS"));
                    Assert.Equal("GPS Location: 37.7749,-122.4194", position.SecondaryText);
                    Save(form);
                    // Saving with the fix resolves it to a place; alerts are on by default, so
                    // this save opens the one page recorded below.
                    Assert.Equal("San Francisco, CA", Support.Text(form, "currentLocationLabel"));

                    // Switching position off again re-enables typing and clears useGPS on the live
                    // settings.
                    Tap(form, "itmOnOffUseGPS");
                    Assert.True(Support.Get<SensePanelTextboxItem>(form, "itmLoc").Enabled);
                    Assert.False(Settings(form).useGPS);
                }
                Assert.Equal(new[] { "page" }, dialogs.Seen);

                Environment.SetEnvironmentVariable("MWUNDERGROUND_GPS", null);
                // With no GPS variable but a tower variable, the position is reported as
                // approximate.
                Environment.SetEnvironmentVariable("MWUNDERGROUND_TOWER", "37.8707,23.7648");
                using (MainForm form = FirstStart())
                {
                    SensePanelOnOffItem position = Support.Get<SensePanelOnOffItem>(form, "itmOnOffUseGPS");
                    Tap(form, "itmOnOffUseGPS");
                    Support.Pump(() => position.SecondaryText.StartsWith("Approx."));
                    Assert.Equal("Approx. Location: 37.8707,23.7648", position.SecondaryText);
                    Tap(form, "itmOnOffUseGPS");
                }

                // With neither variable set no fix comes, so gpsTimer is shortened before the tap
                // and Pump allows up to ten seconds for the switch to turn itself off.
                Environment.SetEnvironmentVariable("MWUNDERGROUND_TOWER", null);
                using (MainForm form = FirstStart())
                {
                    SensePanelOnOffItem position = Support.Get<SensePanelOnOffItem>(form, "itmOnOffUseGPS");
                    Settings(form).gpsTimer = 3;
                    Tap(form, "itmOnOffUseGPS");
                    Support.Pump(() => position.Status == ItemStatus.Off, 10000);
                    Assert.Equal("Could not find Tower or GPS location.", position.SecondaryText);
                    Assert.True(Support.Get<SensePanelTextboxItem>(form, "itmLoc").Enabled);
                }
                // Only the first case saved, so its single page is still the only dialog seen.
                Assert.Single(dialogs.Seen);
            }
        }

        [Fact]
        public void SaveStoresTheSettingsThatTheNextStartReads()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                using (MainForm form = FirstStart())
                {
                    // A zip code is enough to find the place; after the save, the settings hold
                    // the radar and coordinates for it and the current panel is shown.
                    FindLocation(form, "94101");
                    Tap(form, "itmOnOffShowAlerts");
                    Save(form);
                    Assert.True(Support.Get<Panel>(form, "currentPanel").Visible);
                    Assert.Equal("MUX", Settings(form).radarID);
                    Assert.Equal("37.77500916,-122.41825867", Settings(form).gpsLocation);
                }
                // The save leaves stored settings, so the next start is no longer treated as the
                // first.
                Assert.False(SettingsData.CheckFirstTimeRun());
                using (MainForm form = Support.Start())
                {
                    Assert.True(Support.Get<Panel>(form, "currentPanel").Visible);
                    Assert.Equal("San Francisco, CA", Support.Text(form, "currentLocationLabel"));
                    // Alerts, turned off before saving, are still off after the new start, so no
                    // page is seen.
                    Assert.False(Settings(form).showAlerts);
                }
                Assert.Empty(dialogs.Seen);
            }
        }
    }
}
