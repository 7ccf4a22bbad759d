/*
 * Builds and drives the main weather form's settings lists, fetches the weather data and fills the
 * screen with it. The constructor sizes the controls for the screen and then either opens the
 * settings panel on first run or calls RetrieveAndFillData, which loads settings, current,
 * forecast and alert data and fills the panels. The Sense list handlers fill the "more" items with
 * start-screen, location and station choices on demand. They encode each choice in the item's
 * Name, and the click handlers decode it back into settingsData before calling UpdateSettings.
 * FillForecastData sets the isNight field, which GetS2U2IconNumber later reads when SaveS2U2Data
 * writes the formatted weather string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using Microsoft.WindowsCE.Forms;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;
using Mwunderground.Properties;
using OpenNETCF;

namespace Mwunderground
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copied into ButtonAnimation on every start-screen, location and station item this form
		/// creates.
		/// </summary>
		private bool useAnimation = true;
		private bool processEntireButton = true;

		public MainForm()
		{
			InitializeComponent();

			// Every gradient button and label is set to fill top to bottom.
			settingsButton.FillDirection = GradientFill.FillDirection.TopToBottom;
			exitButton.FillDirection = GradientFill.FillDirection.TopToBottom;
			currentButton.FillDirection = GradientFill.FillDirection.TopToBottom;
			forecastButton.FillDirection = GradientFill.FillDirection.TopToBottom;
			radarButton.FillDirection = GradientFill.FillDirection.TopToBottom;
			currentLocationLabel.FillDirection = GradientFill.FillDirection.TopToBottom;
			currentTime.FillDirection = GradientFill.FillDirection.TopToBottom;

			originalScreenOrientation = SystemSettings.ScreenOrientation;

			// On a non-VGA screen the chance-of-rain label font is made half a point smaller and
			// the logo is scaled to half its width and height. On VGA the full logo is used.
			if (!Resolution.ScreenIsVGA)
			{
				this.currentCORLabel.Font = new Font(this.currentCORLabel.Font.Name, this.currentCORLabel.Font.Size - 0.5f, this.currentCORLabel.Font.Style);
				this.logoImage.Image = ResizeBitmap(Resources.logo, Resources.logo.Width / 2, Resources.logo.Height / 2);
			}
			else
			{
				// Screens taller than 640 pixels get 40 extra pixels on both button panels and on
				// each of the five buttons.
				if (Resolution.ScreenHeight > 640)
				{
					this.bottomButtonPanel.Height += 40;
					this.topButtonPanel.Height += 40;
					this.settingsButton.Height += 40;
					this.exitButton.Height += 40;
					this.radarButton.Height += 40;
					this.currentButton.Height += 40;
					this.forecastButton.Height += 40;
				}

				this.logoImage.Image = Resources.logo;
			}

			lstLocations = new List<StedySoft.SenseSDK.SensePanelItem>();
			// Divider created once here; the location search results that follow it are tracked in
			// lstLocations so they can be removed without touching other children.
			locationsFoundDivider = new StedySoft.SenseSDK.SensePanelDividerItem("DividerItemTopLabel", "Found Locations:");

			// On first run no weather is fetched; the user lands on the settings panel to choose a
			// location. On later runs the form closes at once if there is no connection.
			if (SettingsData.CheckFirstTimeRun())
			{
				isFirstTimeRun = true;  
				settingsData = RetrieveSettingsData();
				FillSettingsData(settingsData);
				LoadPanel(StartPanel.Settings);
			}
			else
			{
				if (!CheckIsConnected())
				{
					this.Close();
					return;
				}
				// If settingsData is still null at this point, RetrieveAndFillData loads it and
				// then opens the stored start panel instead of the Settings argument.
				RetrieveAndFillData(StartPanel.Settings);				
			}
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The form is shown and pending messages are pumped so it is painted before any alert
			// dialog opens over it.
			this.Visible = true;			
			Application.DoEvents();

			// RetrieveAndFillData fetches alerts but does not show them when it had to load the
			// settings itself, so they are shown here once the form is visible. On first run no
			// alerts exist yet.
			if (!isFirstTimeRun)
			{
				if (settingsData != null && settingsData.showAlerts)
				{
					ShowAlertData();
				}
			}
		}

		/// <summary>
		/// Runs after a "more" item has opened its children. It uses itmMore as set by
		/// OnBeforeShowItemChildren, and goes straight back to the parent list when a location or
		/// station search produced nothing to show.
		/// </summary>
		private void senseListCtrl_OnShowItemChildren(SenseListControl.ISenseListItem Sender)
		{
			switch (itmMore.Name)
			{
				case "MoreItemLocation":
					if (itmMoreLocation.Children.Count == 0)
					{
						senseListCtrl.ShowParent();
					}
					break;

				case "MoreItemStation":
					if (itmMoreStation.Children.Count == 0)
					{
						senseListCtrl.ShowParent();
					}
					break;
			}
		}

		/// <summary>
		/// Runs before a "more" item opens and records it in itmMore for the handler above. The
		/// start-screen list is rebuilt from the StartPanel enum on every opening. Location and
		/// station items run a fresh online search.
		/// </summary>
		private void OnBeforeShowItemChildren(StedySoft.SenseSDK.SenseListControl.ISenseListItem Sender, ref bool Cancel)
		{
			itmMore = Sender as StedySoft.SenseSDK.SensePanelMoreItem;

			switch (itmMore.Name)
			{
				case "MoreItemStartScreen":
					if (itmMore.Children.Count != 0)
					{
						itmMore.Children.Clear();
					}

					foreach (StartPanel item in OpenNETCF.Enum2.GetValues(typeof(StartPanel)))
					{
						StedySoft.SenseSDK.SensePanelItem itmStart = new SensePanelItem();
						itmStart.ButtonAnimation = useAnimation;
						
						// Each item's Name is "itmMore" plus the enum name, for example
						// "itmMoreForecast"; OnStartScreenItemClick matches these exact strings.
						switch (item)
						{
							case StartPanel.Current:
								itmStart.Name = "itmMore" + StartPanel.Current.ToString();
								itmStart.PrimaryText = "Current weather screen";
								break;

							case StartPanel.Forecast:
								itmStart.Name = "itmMore" + StartPanel.Forecast.ToString();
								itmStart.PrimaryText = "Forecast weather screen";
								break;

							case StartPanel.Radar:
								itmStart.Name = "itmMore" + StartPanel.Radar.ToString();
								itmStart.PrimaryText = "Radar screen";
								break;

							case StartPanel.Settings:
								itmStart.Name = "itmMore" + StartPanel.Settings.ToString();
								itmStart.PrimaryText = "Settings screen";
								break;
						}

						itmStart.OnClick += OnStartScreenItemClick;

						// The radar choice is offered only when settingsData.radarID is non-empty;
						// the other three are always added.
						if (item == StartPanel.Radar)
						{
							if (settingsData.radarID != "")
							{
								itmMore.Children.Add(itmStart);
							}
						}
						else
						{
							itmMore.Children.Add(itmStart);
						}
					}
					break;

				case "MoreItemLocation":
					itmMoreLocation_OnClick(Sender);
					break;

				case "MoreItemStation":
					itmMoreStation_OnClick(Sender);
					break;
			}
		}

		/// <summary>
		/// Looks up the weather stations for the current location. The item is disabled and shows
		/// "Searching..." while working. Every exit path puts back the "Find Weather Station" title
		/// and re-enables the item.
		/// </summary>
		private void itmMoreStation_OnClick(Object Sender)
		{
			StedySoft.SenseSDK.SensePanelMoreItem itmMoreStationsFound = (Sender as StedySoft.SenseSDK.SensePanelMoreItem);
			itmMoreStationsFound.PrimaryText = "Searching...";
			itmMoreStationsFound.SecondaryText = "";
			itmMoreStationsFound.Enabled = false;
			this.senseListCtrl.Update();

			if (!CheckIsConnected())
			{
				itmMoreStationsFound.PrimaryText = "Find Weather Station";
				itmMoreStationsFound.SecondaryText = "Current Station: " + settingsData.station;
				itmMoreStationsFound.Enabled = true;
				this.senseListCtrl.Update();
				this.settingsPanel.Update();
				return;
			}

			itmMoreStationsFound.Children.Clear();

			// The station list is taken from the first location of the lookup, so a lookup that
			// returns several locations is refused below.
			locationData = new LocationData(settingsData.urlLocation);

			if (locationData == null)
			{
				itmMoreStationsFound.PrimaryText = "Find Weather Station";
				itmMoreStationsFound.SecondaryText = "Current Station: " + settingsData.station; 
				itmMoreStationsFound.Enabled = true;
				this.senseListCtrl.Update();
				this.settingsPanel.Update();
				return;
			}

			if (locationData.isInitialized)
			{
				if (locationData.locations != null)
				{
					if (locationData.locations.Count > 1)
					{
						itmMoreStationsFound.PrimaryText = "Find Weather Station";
						itmMoreStationsFound.SecondaryText = "Cannot load stations. Multiple locations found.";
						itmMoreStationsFound.Enabled = true;
						this.senseListCtrl.Update();
						this.settingsPanel.Update();
						return;
					}
				}
			}

			if (itmMoreStationsFound.Children.Count != 0)
			{
				itmMoreStationsFound.Children.Clear();
			}			

			if (locationData.locations.Count == 0)
			{
				itmMoreStationsFound.SecondaryText = "Location not found";
				itmMoreStationsFound.Enabled = true;
				itmMoreStationsFound.PrimaryText = "Find Weather Station";
				this.senseListCtrl.Update();
				this.settingsPanel.Update();
				return;
			}
			else
			{
				// A search also fills in a missing radar ID from the first location, except for
				// international cities. Its latitude and longitude become gpsLocation, for example
				// "40.7,-74.0", only when neither a GPS nor a tower location is set.
				if (settingsData.radarID == "" && locationData.locations[0].type != LocationType.INTLCITY)
				{
					settingsData.radarID = locationData.locations[0].radarID;
					if (!settingsData.hasGPSLocation && !settingsData.hasTowerLocation)
					{
						settingsData.gpsLocation = locationData.locations[0].lat + "," + locationData.locations[0].lon;
					}
				}
			}

			foreach (Station station in locationData.locations[0].stations)
			{
				StedySoft.SenseSDK.SensePanelItem itmStation = new SensePanelItem();
				itmStation.ButtonAnimation = useAnimation;

				itmStation.PrimaryTextLineHeight = SenseFont.PanelTextLineHeight.NewLine;
				itmStation.SecondaryTextAlignment = StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseFont.PanelTextAlignment.Default;
				String secondaryText = "";

				// Name is a 15-character prefix ending in the type letter plus the station ID. For
				// example, an airport with ICAO "KJFK" becomes "itmMoreStationAKJFK".
				// OnStationItemClick reads index 14 for the type and Substring(15) for the ID.
				switch (station.type)
				{
					case StationType.AIRPORT:
						itmStation.Name = "itmMoreStationA" + station.icao;
						if (DataUtils.CheckValueString(station.icao))
						{
							secondaryText += "ID: " + station.icao;
						}												
						break;

					case StationType.PWS:
						itmStation.Name = "itmMoreStationP" + station.id;
						if (DataUtils.CheckValueString(station.id))
						{
							secondaryText += "ID: " + station.id;
						}
						if (DataUtils.CheckValueString(station.neighborhood))
						{
							secondaryText += ", Neighborhood: " + station.neighborhood;
						}
						// For personal stations the distance is shown in kilometres or miles
						// according to useMetric.
						if (settingsData.useMetric)
						{
							if (DataUtils.CheckValueString(station.distance_km.ToString()))
							{							
								secondaryText += ", Distance: " + station.distance_km;						
							}	
						}
						else
						{
							if (DataUtils.CheckValueString(station.distance_mi.ToString()))
							{							
								secondaryText += ", Distance: " + station.distance_mi;						
							}	
						}							
						break;
				}

				// City, state, country and coordinates are appended for both station types
				// whenever CheckValueString accepts them.
				if (DataUtils.CheckValueString(station.city))
				{
					secondaryText += ", City: " + station.city;
				}		
				if (DataUtils.CheckValueString(station.state))
				{
					secondaryText += ", State: " + station.state;
				}
				if (DataUtils.CheckValueString(station.country))
				{
					secondaryText += ", Country: " + station.country;
				}
				if (DataUtils.CheckValueString(station.lat))
				{
					secondaryText += ", Latitude: " + station.lat;
				}
				if (DataUtils.CheckValueString(station.lon))
				{
					secondaryText += ", Longitude: " + station.lon;
				}

				itmStation.SecondaryText = secondaryText;

				itmStation.OnClick += OnStationItemClick;

				itmMoreStationsFound.Children.Add(itmStation);
			}

			// The count shown is the number of station items just added, because the children were
			// cleared before the loop.
			itmMoreStationsFound.SecondaryText = "Stations found: " + itmMoreStationsFound.Children.Count;
			itmMoreStationsFound.PrimaryText = "Find Weather Station";
			itmMoreStationsFound.Enabled = true;
			this.senseListCtrl.Update();
			this.settingsPanel.Update();
		}

		/// <summary>
		/// Searches for the text typed in itmLoc and lists the matching locations. Without a
		/// connection it returns before touching the item.
		/// </summary>
		private void itmMoreLocation_OnClick(Object Sender)
		{
			if (!CheckIsConnected())
			{
				return;
			}

			StedySoft.SenseSDK.SensePanelMoreItem itmMoreLocationsFound = (Sender as StedySoft.SenseSDK.SensePanelMoreItem);

				itmMoreLocationsFound.PrimaryText = "Searching...";
				itmMoreLocationsFound.SecondaryText = "";
				itmMoreLocationsFound.Enabled = false;			
				this.senseListCtrl.Update();

				// The typed text is stored in typedLocation before settingsData.urlLocation is
				// read below.
				settingsData.typedLocation = itmLoc.Text;

				// Only the items from the previous search, tracked in lstLocations, are removed,
				// so other children of the item stay in place.
				if (lstLocations.Count != 0)
				{
					foreach (StedySoft.SenseSDK.SensePanelItem itmPanelLocation in lstLocations)
					{
						itmMoreLocationsFound.Children.Remove(itmPanelLocation);
					}
					lstLocations.Clear();
				}

				locationData = new LocationData(settingsData.urlLocation);

				if (locationData != null)
				{
					if (locationData.isInitialized)
					{
						foreach (Location location in locationData.locations)
						{
							StedySoft.SenseSDK.SensePanelItem itmLocation = new SensePanelItem();
							itmLocation.ButtonAnimation = useAnimation;
							itmLocation.PrimaryTextLineHeight = SenseFont.PanelTextLineHeight.NewLine;
							// Name is "itmMoreLocation" (15 characters) plus the location name.
							// OnLocationItemClick strips the first 15 characters to recover the
							// name.
							itmLocation.Name = "itmMoreLocation" + location.name;
							String secondaryText = "";

							// A single match gets full details. Several matches show only the
							// name, prefixed with "International " for international cities, so
							// the user can tell them apart.
							if (locationData.locations.Count == 1)
							{
								if (DataUtils.CheckValueString(location.city))
								{
									secondaryText += "City: " + location.city;
								}
								if (DataUtils.CheckValueString(location.state))
								{
									secondaryText += ", State: " + location.state;
								}
								if (DataUtils.CheckValueString(location.zip))
								{
									// A zip of "00000" is left out of the details.
									if (location.zip != "00000")
									{
										secondaryText += ", Zip: " + location.zip;
									}
								}
								if (DataUtils.CheckValueString(location.country))
								{
									secondaryText += ", Country: " + location.country;
								}
								if (DataUtils.CheckValueString(location.lat))
								{
									secondaryText += ", Latitude: " + location.lat;
								}
								if (DataUtils.CheckValueString(location.lon))
								{
									secondaryText += ", Longitude: " + location.lon;
								}
							}
							else if (locationData.locations.Count > 1)
							{
								if (location.type == LocationType.INTLCITY)
								{
									secondaryText += "International ";
								}

								if (DataUtils.CheckValueString(location.name))
								{
									secondaryText += "City: " + location.name;
								}
							}

							itmLocation.SecondaryText = secondaryText;
							itmLocation.SecondaryTextAlignment = SenseFont.PanelTextAlignment.Default;

							itmLocation.OnClick += OnLocationItemClick;

							// Each item goes both into lstLocations and into the children, so the
							// next search can remove exactly these items.
							lstLocations.Add(itmLocation);
							itmMoreLocationsFound.Children.Add(itmLocation);
						}

						itmMoreLocationsFound.SecondaryText = "Locations found: " + itmMoreLocationsFound.Children.Count;
						itmMoreLocationsFound.PrimaryText = "Search Location";
						itmMoreLocationsFound.Enabled = true;
						this.senseListCtrl.Update();
						this.settingsPanel.Update();

						return;
					}
				}
				
				// Reached when the lookup is not initialized. An initialized lookup with no
				// matches returns above with "Locations found: 0".
				itmMoreLocationsFound.PrimaryText = "Search Location";
				itmMoreLocationsFound.SecondaryText = "No locations were found.";
				itmMoreLocationsFound.Enabled = true;
				this.senseListCtrl.Update();
				this.settingsPanel.Update();
		}

		/// <summary>
		/// Maps the clicked item's Name back to a StartPanel value; a name matching none of the
		/// four leaves startPanel unchanged. The settings are then saved and the list returns to
		/// its parent.
		/// </summary>
		private void OnStartScreenItemClick(Object Sender)
		{
			StedySoft.SenseSDK.SensePanelItem itmStart = (Sender as StedySoft.SenseSDK.SensePanelItem);

			if (itmStart.Name == "itmMore" + StartPanel.Current.ToString())
			{
				settingsData.startPanel = StartPanel.Current;
			}
			else if (itmStart.Name == "itmMore" + StartPanel.Forecast.ToString())
			{
				settingsData.startPanel = StartPanel.Forecast;
			}
			else if (itmStart.Name == "itmMore" + StartPanel.Radar.ToString())
			{
				settingsData.startPanel = StartPanel.Radar;
			}
			else if (itmStart.Name == "itmMore" + StartPanel.Settings.ToString())
			{
				settingsData.startPanel = StartPanel.Settings;
			}

			UpdateSettings();

			senseListCtrl.ShowParent();
			senseListCtrl.Refresh();
		}

		/// <summary>
		/// For example, "itmMoreLocationParis" becomes "Paris". When the last search returned
		/// several matches, the chosen name also replaces typedLocation.
		/// </summary>
		private void OnLocationItemClick(Object Sender)
		{
			StedySoft.SenseSDK.SensePanelItem itmLocation = (Sender as StedySoft.SenseSDK.SensePanelItem);
			settingsData.location = itmLocation.Name.Substring(15);

			if (lstLocations.Count > 1)
			{
				settingsData.typedLocation = settingsData.location;
			}

			senseListCtrl.ShowParent();
			UpdateSettings();
		}

		/// <summary>
		/// For example, "itmMoreStationPABC12" has 'P' at index 14, giving a personal station with
		/// ID "ABC12". Any other letter keeps the previous stationType but still takes the ID.
		/// </summary>
		private void OnStationItemClick(Object Sender)
		{
			StedySoft.SenseSDK.SensePanelItem itmStation = (Sender as StedySoft.SenseSDK.SensePanelItem);

			if (itmStation.Name[14] == 'A')
			{
				settingsData.stationType = StationType.AIRPORT;
			}
			else if (itmStation.Name[14] == 'P')
			{
				settingsData.stationType = StationType.PWS;
			}
			settingsData.station = itmStation.Name.Substring(15);
			
			senseListCtrl.ShowParent();
			UpdateSettings();
		}

		private bool isVGA()
		{
			return Resolution.ScreenIsVGA;
		}

		/// <summary>
		/// Fetches all data and fills every panel. Settings are loaded only if none are held yet,
		/// and that case also makes the stored start panel win over panelToLoad. Current and
		/// forecast data are both required: if either is missing, one combined error message is
		/// shown and nothing is filled.
		/// </summary>
		private void RetrieveAndFillData(StartPanel panelToLoad)
		{
			currentData = null;
			forecastData = null;
			alertData = null;

			bool usedFirstTime = false;
			
			if (settingsData == null)
			{
				usedFirstTime = true;
				settingsData = RetrieveSettingsData();
			}

			currentData = RetrieveCurrentData(settingsData);
			forecastData = RetrieveForecastData(settingsData);

			if (forecastData == null || currentData == null || settingsData == null)
			{
				string message = "";
				if (settingsData == null)
				{
					message += "Could not retrieve Settings Data. ";
				}

				if (currentData == null)
				{
					message += "Could not retrieve Current Data. ";
				}
				
				if (forecastData == null)
				{
					message += "Could not retrieve Forecast Data. ";
				}
				
				message += "Please check connection to the internet.";
				StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show(message, "Error", StedySoft.SenseSDK.SenseMessageBoxButtons.OK);
				
				return;
			}
			
			// FillForecastData must run before SaveS2U2Data because it sets isNight, which
			// GetS2U2IconNumber reads.
			FillSettingsData(settingsData);
			FillCurrentData(currentData, forecastData, settingsData);
			FillForecastData(forecastData, currentData, settingsData);

			// The radar is refreshed here only when it is the start panel.
			if (settingsData.startPanel == StartPanel.Radar)
			{
				UpdateRadar();
			}

			if (usedFirstTime)
			{
				LoadPanel(settingsData.startPanel);
			}
			else
			{
				LoadPanel(panelToLoad);
			}

			// Alert data is fetched whenever alerts are enabled. It is shown right away only when
			// settings were already loaded; otherwise MainForm_Load shows it.
			if (settingsData.showAlerts)
			{
				alertData = RetrieveAlertData();
				if (!usedFirstTime)
				{
					ShowAlertData();
				}
			}

			if (SettingsData.CheckIsS2U2Installed())
			{
				SaveS2U2Data();
			}
		}

		/// <summary>
		/// Builds a pipe-separated string from settingsData.s2u2Format and passes it to
		/// SettingsData.SaveS2U2UserWeather. The format must split into three or four fields, and
		/// current and forecast data must both be initialized; otherwise an error box is shown and
		/// nothing is saved.
		/// </summary>
		private void SaveS2U2Data()
		{
			#region Data Retrieval & Validation

			String s2u2FormatUnparsed = settingsData.s2u2Format;
			bool isCurrentFormat = false;
			String userWeather = "";

			String[] s2u2Format = s2u2FormatUnparsed.Split('|');

			if (s2u2Format.Length != 3 && s2u2Format.Length != 4)
			{
				StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show("Cannot save S2U2 UserWeather data. Check your format.", "Error", StedySoft.SenseSDK.SenseMessageBoxButtons.OK);
				return;
			}

			if (settingsData == null)
			{
				StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show("Cannot save S2U2 UserWeather data. Cannot load settings.", "Error", StedySoft.SenseSDK.SenseMessageBoxButtons.OK);
				return;
			}

			if (currentData == null || !currentData.isInitialized)
			{
				StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show("Cannot save S2U2 UserWeather data. Cannot load Current Data.", "Error", StedySoft.SenseSDK.SenseMessageBoxButtons.OK);
				return ;
			}

			if (forecastData == null || !forecastData.isInitialized)
			{
				StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show("Cannot save S2U2 UserWeather data. Cannot load Forecast Data.", "Error", StedySoft.SenseSDK.SenseMessageBoxButtons.OK);
				return;
			}

			#endregion

			#region Data Substitution

			// A first field of exactly "C" selects the current-conditions format; the first field
			// is always copied to the output unchanged.
			if (s2u2Format[0] == "C")
			{
				isCurrentFormat = true;
			}

			userWeather += s2u2Format[0];

			// In the second field *NUMBER* becomes the code from GetS2U2IconNumber. For example,
			// "*NUMBER*" on a clear day yields "32".
			s2u2Format[1] = s2u2Format[1].Replace("*NUMBER*", GetS2U2IconNumber());
			userWeather += "|" + s2u2Format[1];

			// With four fields outside the current format, the third and fourth fields of the
			// format are not read. Today's high and low are appended instead, in Celsius or
			// Fahrenheit according to useMetric. Three fields outside the current format output
			// just the first two fields.
			if (s2u2Format.Length == 4 && !isCurrentFormat)
			{
				//High 
				//Low 
				if (settingsData.useMetric)
				{
					userWeather += "|" + forecastData.forecastDays[0].high_c;
					userWeather += "|" + forecastData.forecastDays[0].low_c;
				}
				else
				{
					userWeather += "|" + forecastData.forecastDays[0].high_f;
					userWeather += "|" + forecastData.forecastDays[0].low_f;
				}
			}
			else if (s2u2Format.Length == 3)
			{
				if (isCurrentFormat)
				{
					#region Current Format Replacements
					///*DAY_[X]_HIGH_C* "Day [X] High (Celcius)
					for (int i = 0; i < forecastData.forecastDays.Count; i++)
					{
						// Per-day tokens use the forecast index, so *DAY_1_LOW_F* takes
						// forecastDays[1].low_f. The unit-less *DAY_i_HIGH* and *DAY_i_LOW* add a
						// degree sign (char 176) and C or F.
						s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_HIGH_C*", forecastData.forecastDays[i].high_c.ToString());
						s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_LOW_C*", forecastData.forecastDays[i].low_c.ToString());
						s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_HIGH_F*", forecastData.forecastDays[i].high_f.ToString());
						s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_LOW_F*", forecastData.forecastDays[i].low_f.ToString());

						if (settingsData.useMetric)
						{
							s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_HIGH*", forecastData.forecastDays[i].high_c.ToString() + (char)176 + "C");
							s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_LOW*", forecastData.forecastDays[i].low_c.ToString() + (char)176 + "C");
						}
						else
						{
							s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_HIGH*", forecastData.forecastDays[i].high_f.ToString() + (char)176 + "F");
							s2u2Format[2] = s2u2Format[2].Replace("*DAY_" + i + "_LOW*", forecastData.forecastDays[i].low_f.ToString() + (char)176 + "F");
						}
					}
					#region *HIGH_C*

					// The tokens without a day index always use forecastDays[0] for high, low and
					// conditions.
					s2u2Format[2] = s2u2Format[2].Replace("*HIGH_C*", forecastData.forecastDays[0].high_c.ToString());
					#endregion

					#region *LOW_C*
					s2u2Format[2] = s2u2Format[2].Replace("*LOW_C*", forecastData.forecastDays[0].low_c.ToString());
					#endregion

					#region *HIGH_F*
					s2u2Format[2] = s2u2Format[2].Replace("*HIGH_F*", forecastData.forecastDays[0].high_f.ToString());
		  #endregion

					#region *LOW_F*
					s2u2Format[2] = s2u2Format[2].Replace("*LOW_F*", forecastData.forecastDays[0].low_f.ToString());
					#endregion

					#region *WEATHER*
					s2u2Format[2] = s2u2Format[2].Replace("*WEATHER*", forecastData.forecastDays[0].conditions);
					#endregion

					#region *WEATHER_ICON*
					// The first letter of the icon name is upper-cased, so "rain" becomes "Rain".
					s2u2Format[2] = s2u2Format[2].Replace("*WEATHER_ICON*", char.ToUpper(forecastData.forecastDays[0].icon[0]) + forecastData.forecastDays[0].icon.Substring(1));
					#endregion

					#region *TEMP_C*
					s2u2Format[2] = s2u2Format[2].Replace("*TEMP_C*", currentData.temp_c.ToString());
					#endregion

					#region *TEMP_F*
					s2u2Format[2] = s2u2Format[2].Replace("*TEMP_F*", currentData.temp_f.ToString());
					#endregion

					#region *HIGH*, *LOW*, *TEMP*
					// For example, "Now *TEMP*" with useMetric off and temp_f 72 becomes "Now
					// 72°F".
					if (settingsData.useMetric)
					{
						s2u2Format[2] = s2u2Format[2].Replace("*HIGH*", forecastData.forecastDays[0].high_c.ToString() + (char)176 + "C");
						s2u2Format[2] = s2u2Format[2].Replace("*LOW*", forecastData.forecastDays[0].low_c.ToString() + (char)176 + "C");
						s2u2Format[2] = s2u2Format[2].Replace("*TEMP*", currentData.temp_c.ToString() + (char)176 + "C");
					}
					else
					{
						s2u2Format[2] = s2u2Format[2].Replace("*HIGH*", forecastData.forecastDays[0].high_f.ToString() + (char)176 + "F");
						s2u2Format[2] = s2u2Format[2].Replace("*LOW*", forecastData.forecastDays[0].low_f.ToString() + (char)176 + "F");
						s2u2Format[2] = s2u2Format[2].Replace("*TEMP*", currentData.temp_f.ToString() + (char)176 + "F");
					}					
					#endregion
					#endregion

					userWeather += "|" + s2u2Format[2];
				}
			}

			SettingsData.SaveS2U2UserWeather(userWeather);
			#endregion
		}

		/// <summary>
		/// Maps currentData.icon to the number returned as text. Clear, sunny, cloudy, the
		/// partly/mostly pairs, rain, snow and thunderstorms use a different number when isNight is
		/// set. Flurries, fog, haze and sleet have one number each. Unknown and unlisted icons give
		/// 0.
		/// </summary>
		private string GetS2U2IconNumber()
		{
			int number = 0;

			switch (currentData.icon)
			{
				case "clear":
					if (isNight)
					{
						number = 31;
					}
					else
					{
						number = 32;
					}
					break;

				case "cloudy":
					if (isNight)
					{
						number = 27;
					}
					else
					{
						number = 26;
					}
					break;

				case "flurries":
					number = 13;
					break;

				case "fog":
					number = 20;
					break;

				case "hazy":
					number = 21;
					break;

				case "mostlycloudy":
				case "partlysunny":
					if (isNight)
					{
						number = 27;
					}
					else
					{
						number = 28;
					}
					break;

				case "mostlysunny":
				case "partlycloudy":
					if (isNight)
					{
						number = 29;
					}
					else
					{
						number = 30;
					}
					break;

				case "rain":
					if (isNight)
					{
						number = 45;
					}
					else
					{
						number = 12;
					}
					break;

				case "sleet":
					number = 7;
					break;

				case "snow":
					if (isNight)
					{
						number = 46;
					}
					else
					{
						number = 16;
					}
					break;

				case "sunny":
					if (isNight)
					{
						number = 31;
					}
					else
					{
						number = 32;
					}
					break;

				case "tstorms":
					if (isNight)
					{
						number = 47;
					}
					else
					{
						number = 3;
					}
					break;

				case "unknown":
					number = 0;
					break;

				default:
					number = 0;
					break;
			}

			return number.ToString();
		}
		
		/// <summary>
		/// A missing alert object shows an error. A present but empty or null alert list shows
		/// nothing.
		/// </summary>
		private void ShowAlertData()
		{
			if (alertData == null)
			{
				StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show("Could not retrieve Alert Data. ", "Error", StedySoft.SenseSDK.SenseMessageBoxButtons.OK);
				return;
			}

			if (alertData.alerts != null)
			{
				if (alertData.alerts.Count > 0)
				{
					alertBox = new SenseAlertBox(alertData);
					
					alertBox.Show();
				}
			}
		}

		private void FillForecastData(ForecastData forecastData, CurrentData currentData, SettingsData settingsData)
		{
			// The moon image and phase text are set only from initialized forecast data; otherwise
			// both are cleared.
			if (forecastData.isInitialized)
			{
				String sMoonPhase = null;
				Bitmap bitmap = GetProperMoonBitmapAndPhase(forecastData.ageOfMoon, forecastData.percentIlluminated, ref sMoonPhase);
				moonImage.Image = bitmap;
				moonImage.Refresh();
				moonPhase.Text = sMoonPhase;
			}
			else
			{
				moonImage.Image = null;
				moonPhase.Text = null;
			}

			sunrise.Text = forecastData.sunriseTime;
			sunset.Text = forecastData.sunsetTime;

			// GetS2U2IconNumber reads isNight, so this method must run before SaveS2U2Data.
			// RetrieveAndFillData keeps that order.
			isNight = false;
			// Times are compared as minutes since midnight. For example, at 19:30 (1170) with
			// sunset at 19:05 (1145), or at 05:00 (300) before a 06:10 sunrise (370), it counts as
			// night. The weather image is replaced with the night version only in these two cases.
			int nowMinutes = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
			if (nowMinutes >= forecastData.sunsetTimeHour * 60 + forecastData.sunsetTimeMinute)
			{
				isNight = true;
				weatherImage.Image = GetProperWeatherBitmap(currentData.icon, isNight);
			}
			else if (nowMinutes < forecastData.sunriseTimeHour * 60 + forecastData.sunriseTimeMinute)
			{
				isNight = true;
				weatherImage.Image = GetProperWeatherBitmap(currentData.icon, isNight);
			}

			if (forecastData.forecastDays != null)
			{
				for (int i = 0; i < forecastData.forecastDays.Count; i++)
				{
					// Day 0 is skipped when it falls in the current month and its day is not after
					// today. Its controls keep their previous values.
					if (DateTime.Now.Month == forecastData.forecastDays[i].month)
					{
						if (DateTime.Now.Day >= forecastData.forecastDays[i].day && i == 0)
						{
							continue;
						}
					}

					// Each day's controls are found by field name through reflection, for example
					// forecastDay2High as "forecastDay" + 2 + "H". The form therefore needs
					// private fields with these names for every index in forecastDays. The date
					// label joins the first three letters of the month name and the day number,
					// such as "Mar 5".
					System.Type type = typeof(MainForm);					
					((Label)type.GetField("forecastDay" + i + "Day", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].weekday;
					((Label)type.GetField("forecastDay" + i + "Date", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].monthname.Substring(0, 3) + " " + forecastData.forecastDays[i].day;
					((PictureBox)type.GetField("forecastDay" + i + "SkyImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Image = GetProperWeatherBitmap(forecastData.forecastDays[i].skyicon, false);
					((PictureBox)type.GetField("forecastDay" + i + "Image", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Image = GetProperWeatherBitmap(forecastData.forecastDays[i].icon, false);
					((Label)type.GetField("forecastDay" + i + "Weather", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].conditions;
					((Label)type.GetField("forecastDay" + i + "COR", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].pop + "%";

					// The high and low labels use Celsius or Fahrenheit according to useMetric.
					// The sky and condition images always use the day icons, whatever the time.
					if (settingsData.useMetric)
					{
						((Label)type.GetField("forecastDay" + i + "H", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].high_c + "°C";
						((Label)type.GetField("forecastDay" + i + "L", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].low_c + "°C";
					}
					else
					{
						((Label)type.GetField("forecastDay" + i + "H", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].high_f + "°F";
						((Label)type.GetField("forecastDay" + i + "L", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).Text = forecastData.forecastDays[i].low_f + "°F";
					}
				}
			}
		}
	}
}
