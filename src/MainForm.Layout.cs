/*
 * Builds the form's controls: current, forecast, radar and settings panels docked between top and
 * bottom button bars.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using OpenNETCF.Drawing;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Samples.Location;
using StedySoft.SenseSDK;

namespace Mwunderground
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout on all panels is suspended while properties are set, then resumed together at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.currentPanel = new System.Windows.Forms.Panel();
            this.currentMiddleFillPanel = new System.Windows.Forms.Panel();
            this.currentMiddlePanel = new System.Windows.Forms.Panel();
            this.logoImage = new System.Windows.Forms.PictureBox();
            this.currentPrecip = new System.Windows.Forms.Label();
            this.currentPrecipLabel = new System.Windows.Forms.Label();
            this.currentUV = new System.Windows.Forms.Label();
            this.currentUVLabel = new System.Windows.Forms.Label();
            this.currentVisibility = new System.Windows.Forms.Label();
            this.currentVisibilityLabel = new System.Windows.Forms.Label();
            this.currentWindChill = new System.Windows.Forms.Label();
            this.currentWindChillLabel = new System.Windows.Forms.Label();
            this.currentHeatIndex = new System.Windows.Forms.Label();
            this.currentHeatIndexLabel = new System.Windows.Forms.Label();
            this.currentDewPoint = new System.Windows.Forms.Label();
            this.currentPressure = new System.Windows.Forms.Label();
            this.currentDewPointLabel = new System.Windows.Forms.Label();
            this.currentPressureLabel = new System.Windows.Forms.Label();
            this.currentBottomMoonPanel = new System.Windows.Forms.Panel();
            this.sunset = new System.Windows.Forms.Label();
            this.sunsetLabel = new System.Windows.Forms.Label();
            this.sunrise = new System.Windows.Forms.Label();
            this.sunriseLabel = new System.Windows.Forms.Label();
            this.currentTime = new GradientFilledButton();
            this.moonPhase = new System.Windows.Forms.Label();
            this.moonImage = new System.Windows.Forms.PictureBox();
            this.currentMainWeatherPanel = new System.Windows.Forms.Panel();
            this.currentTopMiddlePanel = new System.Windows.Forms.Panel();
            this.currentCORLabel = new System.Windows.Forms.Label();
            this.currentWeather = new System.Windows.Forms.Label();
            this.weatherImage = new System.Windows.Forms.PictureBox();
            this.currentCOR = new System.Windows.Forms.Label();
            this.currentTopRightPanel = new System.Windows.Forms.Panel();
            this.currentWindGustsLabel = new System.Windows.Forms.Label();
            this.currentWindGusts = new System.Windows.Forms.Label();
            this.windDir = new System.Windows.Forms.Label();
            this.windSpeed = new System.Windows.Forms.Label();
            this.windImage = new System.Windows.Forms.PictureBox();
            this.currentTopLeftPanel = new System.Windows.Forms.Panel();
            this.currentHumidityLabel = new System.Windows.Forms.Label();
            this.currentHumidity = new System.Windows.Forms.Label();
            this.currentLow = new System.Windows.Forms.Label();
            this.currentHigh = new System.Windows.Forms.Label();
            this.currentTemp = new System.Windows.Forms.Label();
            this.currentHighLabel = new System.Windows.Forms.Label();
            this.currentLowLabel = new System.Windows.Forms.Label();
            this.currentLocationLabel = new GradientFilledButton();
            this.radarPanel = new System.Windows.Forms.Panel();
            this.radarBrowser = new System.Windows.Forms.WebBrowser();
            this.forecastPanel = new System.Windows.Forms.Panel();
            this.forecastMiddlePanel = new System.Windows.Forms.Panel();
            this.forecastDay5Panel = new System.Windows.Forms.Panel();
            this.forecastDay5COR = new System.Windows.Forms.Label();
            this.forecastDay5CORLabel = new System.Windows.Forms.Label();
            this.forecastDay5Image = new System.Windows.Forms.PictureBox();
            this.forecastDay5L = new System.Windows.Forms.Label();
            this.forecastDay5LLabel = new System.Windows.Forms.Label();
            this.forecastDay5H = new System.Windows.Forms.Label();
            this.forecastDay5HLabel = new System.Windows.Forms.Label();
            this.forecastDay5Weather = new System.Windows.Forms.Label();
            this.forecastDay5Date = new System.Windows.Forms.Label();
            this.forecastDay5Day = new System.Windows.Forms.Label();
            this.forecastDay5SkyImage = new System.Windows.Forms.PictureBox();
            this.forecastDay4Panel = new System.Windows.Forms.Panel();
            this.forecastDay4COR = new System.Windows.Forms.Label();
            this.forecastDay4CORLabel = new System.Windows.Forms.Label();
            this.forecastDay4Image = new System.Windows.Forms.PictureBox();
            this.forecastDay4L = new System.Windows.Forms.Label();
            this.forecastDay4LLabel = new System.Windows.Forms.Label();
            this.forecastDay4H = new System.Windows.Forms.Label();
            this.forecastDay4HLabel = new System.Windows.Forms.Label();
            this.forecastDay4Weather = new System.Windows.Forms.Label();
            this.forecastDay4Date = new System.Windows.Forms.Label();
            this.forecastDay4Day = new System.Windows.Forms.Label();
            this.forecastDay4SkyImage = new System.Windows.Forms.PictureBox();
            this.forecastDay3Panel = new System.Windows.Forms.Panel();
            this.forecastDay3COR = new System.Windows.Forms.Label();
            this.forecastDay3CORLabel = new System.Windows.Forms.Label();
            this.forecastDay3Image = new System.Windows.Forms.PictureBox();
            this.forecastDay3L = new System.Windows.Forms.Label();
            this.forecastDay3LLabel = new System.Windows.Forms.Label();
            this.forecastDay3H = new System.Windows.Forms.Label();
            this.forecastDay3HLabel = new System.Windows.Forms.Label();
            this.forecastDay3Weather = new System.Windows.Forms.Label();
            this.forecastDay3Date = new System.Windows.Forms.Label();
            this.forecastDay3Day = new System.Windows.Forms.Label();
            this.forecastDay3SkyImage = new System.Windows.Forms.PictureBox();
            this.forecastDay2Panel = new System.Windows.Forms.Panel();
            this.forecastDay2COR = new System.Windows.Forms.Label();
            this.forecastDay2CORLabel = new System.Windows.Forms.Label();
            this.forecastDay2Image = new System.Windows.Forms.PictureBox();
            this.forecastDay2L = new System.Windows.Forms.Label();
            this.forecastDay2LLabel = new System.Windows.Forms.Label();
            this.forecastDay2H = new System.Windows.Forms.Label();
            this.forecastDay2HLabel = new System.Windows.Forms.Label();
            this.forecastDay2Weather = new System.Windows.Forms.Label();
            this.forecastDay2Date = new System.Windows.Forms.Label();
            this.forecastDay2Day = new System.Windows.Forms.Label();
            this.forecastDay2SkyImage = new System.Windows.Forms.PictureBox();
            this.forecastDay1Panel = new System.Windows.Forms.Panel();
            this.forecastDay1COR = new System.Windows.Forms.Label();
            this.forecastDay1CORLabel = new System.Windows.Forms.Label();
            this.forecastDay1Image = new System.Windows.Forms.PictureBox();
            this.forecastDay1L = new System.Windows.Forms.Label();
            this.forecastDay1LLabel = new System.Windows.Forms.Label();
            this.forecastDay1H = new System.Windows.Forms.Label();
            this.forecastDay1HLabel = new System.Windows.Forms.Label();
            this.forecastDay1Weather = new System.Windows.Forms.Label();
            this.forecastDay1Date = new System.Windows.Forms.Label();
            this.forecastDay1Day = new System.Windows.Forms.Label();
            this.forecastDay1SkyImage = new System.Windows.Forms.PictureBox();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.senseListCtrl = new StedySoft.SenseSDK.SenseListControl();
            this.topButtonPanel = new System.Windows.Forms.Panel();
            this.exitButton = new GradientFilledButton();
            this.settingsButton = new GradientFilledButton();
            this.bottomButtonPanel = new System.Windows.Forms.Panel();
            this.radarButton = new GradientFilledButton();
            this.forecastButton = new GradientFilledButton();
            this.currentButton = new GradientFilledButton();
            this.sip = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.currentPanel.SuspendLayout();
            this.currentMiddleFillPanel.SuspendLayout();
            this.currentMiddlePanel.SuspendLayout();
            this.currentBottomMoonPanel.SuspendLayout();
            this.currentMainWeatherPanel.SuspendLayout();
            this.currentTopMiddlePanel.SuspendLayout();
            this.currentTopRightPanel.SuspendLayout();
            this.currentTopLeftPanel.SuspendLayout();
            this.radarPanel.SuspendLayout();
            this.forecastPanel.SuspendLayout();
            this.forecastMiddlePanel.SuspendLayout();
            this.forecastDay5Panel.SuspendLayout();
            this.forecastDay4Panel.SuspendLayout();
            this.forecastDay3Panel.SuspendLayout();
            this.forecastDay2Panel.SuspendLayout();
            this.forecastDay1Panel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.topButtonPanel.SuspendLayout();
            this.bottomButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // currentPanel
            // 
            this.currentPanel.BackColor = System.Drawing.Color.Black;
            this.currentPanel.Controls.Add(this.currentMiddleFillPanel);
            this.currentPanel.Controls.Add(this.currentMainWeatherPanel);
            this.currentPanel.Controls.Add(this.currentLocationLabel);
            this.currentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentPanel.Location = new System.Drawing.Point(0, 41);
            this.currentPanel.Name = "currentPanel";
            this.currentPanel.Size = new System.Drawing.Size(480, 506);
            // 
            // currentMiddleFillPanel
            // 
            this.currentMiddleFillPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.currentMiddleFillPanel.Controls.Add(this.currentMiddlePanel);
            this.currentMiddleFillPanel.Controls.Add(this.currentBottomMoonPanel);
            this.currentMiddleFillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentMiddleFillPanel.Location = new System.Drawing.Point(0, 182);
            this.currentMiddleFillPanel.Name = "currentMiddleFillPanel";
            this.currentMiddleFillPanel.Size = new System.Drawing.Size(480, 324);
            // 
            // currentMiddlePanel
            // 
            this.currentMiddlePanel.BackColor = System.Drawing.Color.Black;
            this.currentMiddlePanel.Controls.Add(this.logoImage);
            this.currentMiddlePanel.Controls.Add(this.currentPrecip);
            this.currentMiddlePanel.Controls.Add(this.currentPrecipLabel);
            this.currentMiddlePanel.Controls.Add(this.currentUV);
            this.currentMiddlePanel.Controls.Add(this.currentUVLabel);
            this.currentMiddlePanel.Controls.Add(this.currentVisibility);
            this.currentMiddlePanel.Controls.Add(this.currentVisibilityLabel);
            this.currentMiddlePanel.Controls.Add(this.currentWindChill);
            this.currentMiddlePanel.Controls.Add(this.currentWindChillLabel);
            this.currentMiddlePanel.Controls.Add(this.currentHeatIndex);
            this.currentMiddlePanel.Controls.Add(this.currentHeatIndexLabel);
            this.currentMiddlePanel.Controls.Add(this.currentDewPoint);
            this.currentMiddlePanel.Controls.Add(this.currentPressure);
            this.currentMiddlePanel.Controls.Add(this.currentDewPointLabel);
            this.currentMiddlePanel.Controls.Add(this.currentPressureLabel);
            this.currentMiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentMiddlePanel.Location = new System.Drawing.Point(0, 0);
            this.currentMiddlePanel.Name = "currentMiddlePanel";
            this.currentMiddlePanel.Size = new System.Drawing.Size(480, 213);
            // 
            // logoImage
            // 
            this.logoImage.Location = new System.Drawing.Point(305, 58);
            this.logoImage.Name = "logoImage";
            this.logoImage.Size = new System.Drawing.Size(150, 96);
            this.logoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoImage.Click += new System.EventHandler(this.logoImage_Click);
            // 
            // currentPrecip
            // 
            this.currentPrecip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentPrecip.ForeColor = System.Drawing.Color.White;
            this.currentPrecip.Location = new System.Drawing.Point(142, 185);
            this.currentPrecip.Name = "currentPrecip";
            this.currentPrecip.Size = new System.Drawing.Size(96, 25);
            this.currentPrecip.Text = "?";
            // 
            // currentPrecipLabel
            // 
            this.currentPrecipLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentPrecipLabel.ForeColor = System.Drawing.Color.White;
            this.currentPrecipLabel.Location = new System.Drawing.Point(0, 185);
            this.currentPrecipLabel.Name = "currentPrecipLabel";
            this.currentPrecipLabel.Size = new System.Drawing.Size(136, 25);
            this.currentPrecipLabel.Text = "Precipitation:";
            // 
            // currentUV
            // 
            this.currentUV.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentUV.ForeColor = System.Drawing.Color.White;
            this.currentUV.Location = new System.Drawing.Point(142, 155);
            this.currentUV.Name = "currentUV";
            this.currentUV.Size = new System.Drawing.Size(96, 25);
            this.currentUV.Text = "?";
            // 
            // currentUVLabel
            // 
            this.currentUVLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentUVLabel.ForeColor = System.Drawing.Color.White;
            this.currentUVLabel.Location = new System.Drawing.Point(0, 155);
            this.currentUVLabel.Name = "currentUVLabel";
            this.currentUVLabel.Size = new System.Drawing.Size(136, 25);
            this.currentUVLabel.Text = "UV:";
            // 
            // currentVisibility
            // 
            this.currentVisibility.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentVisibility.ForeColor = System.Drawing.Color.White;
            this.currentVisibility.Location = new System.Drawing.Point(142, 125);
            this.currentVisibility.Name = "currentVisibility";
            this.currentVisibility.Size = new System.Drawing.Size(96, 25);
            this.currentVisibility.Text = "?";
            // 
            // currentVisibilityLabel
            // 
            this.currentVisibilityLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentVisibilityLabel.ForeColor = System.Drawing.Color.White;
            this.currentVisibilityLabel.Location = new System.Drawing.Point(0, 125);
            this.currentVisibilityLabel.Name = "currentVisibilityLabel";
            this.currentVisibilityLabel.Size = new System.Drawing.Size(136, 25);
            this.currentVisibilityLabel.Text = "Visibility:";
            // 
            // currentWindChill
            // 
            this.currentWindChill.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentWindChill.ForeColor = System.Drawing.Color.White;
            this.currentWindChill.Location = new System.Drawing.Point(142, 95);
            this.currentWindChill.Name = "currentWindChill";
            this.currentWindChill.Size = new System.Drawing.Size(96, 25);
            this.currentWindChill.Text = "?";
            // 
            // currentWindChillLabel
            // 
            this.currentWindChillLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentWindChillLabel.ForeColor = System.Drawing.Color.White;
            this.currentWindChillLabel.Location = new System.Drawing.Point(0, 95);
            this.currentWindChillLabel.Name = "currentWindChillLabel";
            this.currentWindChillLabel.Size = new System.Drawing.Size(136, 25);
            this.currentWindChillLabel.Text = "Wind Chill:";
            // 
            // currentHeatIndex
            // 
            this.currentHeatIndex.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentHeatIndex.ForeColor = System.Drawing.Color.White;
            this.currentHeatIndex.Location = new System.Drawing.Point(142, 65);
            this.currentHeatIndex.Name = "currentHeatIndex";
            this.currentHeatIndex.Size = new System.Drawing.Size(96, 25);
            this.currentHeatIndex.Text = "?";
            // 
            // currentHeatIndexLabel
            // 
            this.currentHeatIndexLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentHeatIndexLabel.ForeColor = System.Drawing.Color.White;
            this.currentHeatIndexLabel.Location = new System.Drawing.Point(0, 65);
            this.currentHeatIndexLabel.Name = "currentHeatIndexLabel";
            this.currentHeatIndexLabel.Size = new System.Drawing.Size(136, 25);
            this.currentHeatIndexLabel.Text = "Heat Index:";
            // 
            // currentDewPoint
            // 
            this.currentDewPoint.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentDewPoint.ForeColor = System.Drawing.Color.White;
            this.currentDewPoint.Location = new System.Drawing.Point(142, 35);
            this.currentDewPoint.Name = "currentDewPoint";
            this.currentDewPoint.Size = new System.Drawing.Size(96, 25);
            this.currentDewPoint.Text = "?";
            // 
            // currentPressure
            // 
            this.currentPressure.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentPressure.ForeColor = System.Drawing.Color.White;
            this.currentPressure.Location = new System.Drawing.Point(142, 5);
            this.currentPressure.Name = "currentPressure";
            this.currentPressure.Size = new System.Drawing.Size(180, 25);
            this.currentPressure.Text = "?";
            // 
            // currentDewPointLabel
            // 
            this.currentDewPointLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentDewPointLabel.ForeColor = System.Drawing.Color.White;
            this.currentDewPointLabel.Location = new System.Drawing.Point(0, 35);
            this.currentDewPointLabel.Name = "currentDewPointLabel";
            this.currentDewPointLabel.Size = new System.Drawing.Size(136, 25);
            this.currentDewPointLabel.Text = "Dew Point:";
            // 
            // currentPressureLabel
            // 
            this.currentPressureLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentPressureLabel.ForeColor = System.Drawing.Color.White;
            this.currentPressureLabel.Location = new System.Drawing.Point(0, 5);
            this.currentPressureLabel.Name = "currentPressureLabel";
            this.currentPressureLabel.Size = new System.Drawing.Size(136, 25);
            this.currentPressureLabel.Text = "Presure:";
            // 
            // currentBottomMoonPanel
            // 
            this.currentBottomMoonPanel.BackColor = System.Drawing.Color.Black;
            this.currentBottomMoonPanel.Controls.Add(this.moonImage);
            this.currentBottomMoonPanel.Controls.Add(this.sunset);
            this.currentBottomMoonPanel.Controls.Add(this.sunsetLabel);
            this.currentBottomMoonPanel.Controls.Add(this.sunrise);
            this.currentBottomMoonPanel.Controls.Add(this.sunriseLabel);
            this.currentBottomMoonPanel.Controls.Add(this.currentTime);
            this.currentBottomMoonPanel.Controls.Add(this.moonPhase);
            this.currentBottomMoonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.currentBottomMoonPanel.Location = new System.Drawing.Point(0, 213);
            this.currentBottomMoonPanel.Name = "currentBottomMoonPanel";
            this.currentBottomMoonPanel.Size = new System.Drawing.Size(480, 111);
            // 
            // sunset
            // 
            this.sunset.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.sunset.ForeColor = System.Drawing.Color.White;
            this.sunset.Location = new System.Drawing.Point(142, 66);
            this.sunset.Name = "sunset";
            this.sunset.Size = new System.Drawing.Size(96, 32);
            this.sunset.Text = "?";
            // 
            // sunsetLabel
            // 
            this.sunsetLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.sunsetLabel.ForeColor = System.Drawing.Color.White;
            this.sunsetLabel.Location = new System.Drawing.Point(0, 66);
            this.sunsetLabel.Name = "sunsetLabel";
            this.sunsetLabel.Size = new System.Drawing.Size(136, 32);
            this.sunsetLabel.Text = "Sunset:";
            // 
            // sunrise
            // 
            this.sunrise.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.sunrise.ForeColor = System.Drawing.Color.White;
            this.sunrise.Location = new System.Drawing.Point(142, 34);
            this.sunrise.Name = "sunrise";
            this.sunrise.Size = new System.Drawing.Size(96, 32);
            this.sunrise.Text = "?";
            // 
            // sunriseLabel
            // 
            this.sunriseLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.sunriseLabel.ForeColor = System.Drawing.Color.White;
            this.sunriseLabel.Location = new System.Drawing.Point(0, 34);
            this.sunriseLabel.Name = "sunriseLabel";
            this.sunriseLabel.Size = new System.Drawing.Size(136, 32);
            this.sunriseLabel.Text = "Sunrise:";
            // 
            // currentTime
            // 
            this.currentTime.BackColor = System.Drawing.Color.Black;
            this.currentTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentTime.Enabled = false;
            this.currentTime.EndColor = System.Drawing.Color.DarkGreen;
            this.currentTime.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.currentTime.ForeColor = System.Drawing.Color.White;
            this.currentTime.Location = new System.Drawing.Point(0, 0);
            this.currentTime.Name = "currentTime";
            this.currentTime.Size = new System.Drawing.Size(480, 18);
            this.currentTime.StartColor = System.Drawing.Color.Black;
            this.currentTime.TabIndex = 3;
            this.currentTime.Text = "?";
            // 
            // moonPhase
            // 
            this.moonPhase.BackColor = System.Drawing.Color.Black;
            this.moonPhase.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.moonPhase.ForeColor = System.Drawing.Color.White;
            this.moonPhase.Location = new System.Drawing.Point(396, 70);
            this.moonPhase.Name = "moonPhase";
            this.moonPhase.Size = new System.Drawing.Size(86, 44);
            this.moonPhase.Text = "?";
            this.moonPhase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // moonImage
            // 
            this.moonImage.BackColor = System.Drawing.Color.Black;
            this.moonImage.Image = ((System.Drawing.Image)(resources.GetObject("moonImage.Image")));
            this.moonImage.Location = new System.Drawing.Point(413, 21);
            this.moonImage.Name = "moonImage";
            this.moonImage.Size = new System.Drawing.Size(48, 48);
            this.moonImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // currentMainWeatherPanel
            // 
            this.currentMainWeatherPanel.BackColor = System.Drawing.Color.Black;
            this.currentMainWeatherPanel.Controls.Add(this.currentTopMiddlePanel);
            this.currentMainWeatherPanel.Controls.Add(this.currentTopRightPanel);
            this.currentMainWeatherPanel.Controls.Add(this.currentTopLeftPanel);
            this.currentMainWeatherPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentMainWeatherPanel.Location = new System.Drawing.Point(0, 32);
            this.currentMainWeatherPanel.Name = "currentMainWeatherPanel";
            this.currentMainWeatherPanel.Size = new System.Drawing.Size(480, 150);
            // 
            // currentTopMiddlePanel
            // 
            this.currentTopMiddlePanel.BackColor = System.Drawing.Color.Black;
            this.currentTopMiddlePanel.Controls.Add(this.currentCORLabel);
            this.currentTopMiddlePanel.Controls.Add(this.currentWeather);
            this.currentTopMiddlePanel.Controls.Add(this.weatherImage);
            this.currentTopMiddlePanel.Controls.Add(this.currentCOR);
            this.currentTopMiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentTopMiddlePanel.Location = new System.Drawing.Point(170, 0);
            this.currentTopMiddlePanel.Name = "currentTopMiddlePanel";
            this.currentTopMiddlePanel.Size = new System.Drawing.Size(146, 150);
            // 
            // currentCORLabel
            // 
            this.currentCORLabel.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.currentCORLabel.ForeColor = System.Drawing.Color.White;
            this.currentCORLabel.Location = new System.Drawing.Point(3, 113);
            this.currentCORLabel.Name = "currentCORLabel";
            this.currentCORLabel.Size = new System.Drawing.Size(150, 19);
            this.currentCORLabel.Text = "Chance of Precipitation:";
            currentCORLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // currentWeather
            // 
            this.currentWeather.BackColor = System.Drawing.Color.Black;
            this.currentWeather.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.currentWeather.ForeColor = System.Drawing.Color.White;
            this.currentWeather.Location = new System.Drawing.Point(15, 54);
            this.currentWeather.Name = "currentWeather";
            this.currentWeather.Size = new System.Drawing.Size(116, 51);
            this.currentWeather.Text = "?";
            currentWeather.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // weatherImage
            // 
            this.weatherImage.BackColor = System.Drawing.Color.Black;
            this.weatherImage.Image = ((System.Drawing.Image)(resources.GetObject("weatherImage.Image")));
            this.weatherImage.Location = new System.Drawing.Point(48, 2);
            this.weatherImage.Name = "weatherImage";
            this.weatherImage.Size = new System.Drawing.Size(50, 50);
            this.weatherImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // currentCOR
            // 
            this.currentCOR.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.currentCOR.ForeColor = System.Drawing.Color.White;
            this.currentCOR.Location = new System.Drawing.Point(19, 131);
            this.currentCOR.Name = "currentCOR";
            this.currentCOR.Size = new System.Drawing.Size(116, 19);
            this.currentCOR.Text = "?%";
            currentCOR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // currentTopRightPanel
            // 
            this.currentTopRightPanel.BackColor = System.Drawing.Color.Black;
            this.currentTopRightPanel.Controls.Add(this.currentWindGustsLabel);
            this.currentTopRightPanel.Controls.Add(this.currentWindGusts);
            this.currentTopRightPanel.Controls.Add(this.windDir);
            this.currentTopRightPanel.Controls.Add(this.windSpeed);
            this.currentTopRightPanel.Controls.Add(this.windImage);
            this.currentTopRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.currentTopRightPanel.Location = new System.Drawing.Point(316, 0);
            this.currentTopRightPanel.Name = "currentTopRightPanel";
            this.currentTopRightPanel.Size = new System.Drawing.Size(164, 150);
            // 
            // currentWindGustsLabel
            // 
            this.currentWindGustsLabel.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.currentWindGustsLabel.ForeColor = System.Drawing.Color.White;
            this.currentWindGustsLabel.Location = new System.Drawing.Point(70, 106);
            this.currentWindGustsLabel.Name = "currentWindGustsLabel";
            this.currentWindGustsLabel.Size = new System.Drawing.Size(94, 19);
            this.currentWindGustsLabel.Text = "Wind Gusts:";
            currentWindGustsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // currentWindGusts
            // 
            this.currentWindGusts.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.currentWindGusts.ForeColor = System.Drawing.Color.White;
            this.currentWindGusts.Location = new System.Drawing.Point(76, 125);
            this.currentWindGusts.Name = "currentWindGusts";
            this.currentWindGusts.Size = new System.Drawing.Size(86, 19);
            this.currentWindGusts.Text = "? km/h";
            currentWindGusts.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // windDir
            // 
            this.windDir.BackColor = System.Drawing.Color.Black;
            this.windDir.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.windDir.ForeColor = System.Drawing.Color.White;
            this.windDir.Location = new System.Drawing.Point(67, 0);
            this.windDir.Name = "windDir";
            this.windDir.Size = new System.Drawing.Size(100, 19);
            this.windDir.Text = "?";
            windDir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // windSpeed
            // 
            this.windSpeed.BackColor = System.Drawing.Color.Black;
            this.windSpeed.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.windSpeed.ForeColor = System.Drawing.Color.White;
            this.windSpeed.Location = new System.Drawing.Point(67, 81);
            this.windSpeed.Name = "windSpeed";
            this.windSpeed.Size = new System.Drawing.Size(100, 19);
            this.windSpeed.Text = "? km/h";
            windSpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // windImage
            // 
            this.windImage.BackColor = System.Drawing.Color.Black;
            this.windImage.Location = new System.Drawing.Point(68, 0);
            this.windImage.Name = "windImage";
            this.windImage.Size = new System.Drawing.Size(100, 100);
            this.windImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // currentTopLeftPanel
            // 
            this.currentTopLeftPanel.BackColor = System.Drawing.Color.Black;
            this.currentTopLeftPanel.Controls.Add(this.currentHumidityLabel);
            this.currentTopLeftPanel.Controls.Add(this.currentHumidity);
            this.currentTopLeftPanel.Controls.Add(this.currentLow);
            this.currentTopLeftPanel.Controls.Add(this.currentHigh);
            this.currentTopLeftPanel.Controls.Add(this.currentTemp);
            this.currentTopLeftPanel.Controls.Add(this.currentHighLabel);
            this.currentTopLeftPanel.Controls.Add(this.currentLowLabel);
            this.currentTopLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.currentTopLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.currentTopLeftPanel.Name = "currentTopLeftPanel";
            this.currentTopLeftPanel.Size = new System.Drawing.Size(170, 150);
            // 
            // currentHumidityLabel
            // 
            this.currentHumidityLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.currentHumidityLabel.ForeColor = System.Drawing.Color.White;
            this.currentHumidityLabel.Location = new System.Drawing.Point(0, 109);
            this.currentHumidityLabel.Name = "currentHumidityLabel";
            this.currentHumidityLabel.Size = new System.Drawing.Size(102, 34);
            this.currentHumidityLabel.Text = "Humidity:";
            // 
            // currentHumidity
            // 
            this.currentHumidity.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.currentHumidity.ForeColor = System.Drawing.Color.White;
            this.currentHumidity.Location = new System.Drawing.Point(102, 109);
            this.currentHumidity.Name = "currentHumidity";
            this.currentHumidity.Size = new System.Drawing.Size(67, 34);
            this.currentHumidity.Text = "?%";
            // 
            // currentLow
            // 
            this.currentLow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentLow.ForeColor = System.Drawing.Color.White;
            this.currentLow.Location = new System.Drawing.Point(77, 74);
            this.currentLow.Name = "currentLow";
            this.currentLow.Size = new System.Drawing.Size(83, 32);
            this.currentLow.Text = "?";
            // 
            // currentHigh
            // 
            this.currentHigh.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentHigh.ForeColor = System.Drawing.Color.White;
            this.currentHigh.Location = new System.Drawing.Point(77, 42);
            this.currentHigh.Name = "currentHigh";
            this.currentHigh.Size = new System.Drawing.Size(83, 32);
            this.currentHigh.Text = "?";
            // 
            // currentTemp
            // 
            this.currentTemp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.currentTemp.ForeColor = System.Drawing.Color.White;
            this.currentTemp.Location = new System.Drawing.Point(0, 2);
            this.currentTemp.Name = "currentTemp";
            this.currentTemp.Size = new System.Drawing.Size(182, 40);
            this.currentTemp.Text = "?°";
            // 
            // currentHighLabel
            // 
            this.currentHighLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentHighLabel.ForeColor = System.Drawing.Color.White;
            this.currentHighLabel.Location = new System.Drawing.Point(0, 42);
            this.currentHighLabel.Name = "currentHighLabel";
            this.currentHighLabel.Size = new System.Drawing.Size(71, 32);
            this.currentHighLabel.Text = "Highs:";
            // 
            // currentLowLabel
            // 
            this.currentLowLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.currentLowLabel.ForeColor = System.Drawing.Color.White;
            this.currentLowLabel.Location = new System.Drawing.Point(0, 74);
            this.currentLowLabel.Name = "currentLowLabel";
            this.currentLowLabel.Size = new System.Drawing.Size(70, 32);
            this.currentLowLabel.Text = "Lows:";
            // 
            // currentLocationLabel
            // 
            this.currentLocationLabel.BackColor = System.Drawing.Color.Black;
            this.currentLocationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.currentLocationLabel.Enabled = false;
            this.currentLocationLabel.EndColor = System.Drawing.Color.Black;
            this.currentLocationLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.currentLocationLabel.ForeColor = System.Drawing.Color.White;
            this.currentLocationLabel.Location = new System.Drawing.Point(0, 0);
            this.currentLocationLabel.Name = "currentLocationLabel";
            this.currentLocationLabel.Size = new System.Drawing.Size(480, 32);
            this.currentLocationLabel.StartColor = System.Drawing.Color.DarkGreen;
            this.currentLocationLabel.TabIndex = 2;
            this.currentLocationLabel.Text = "Current Location";
            // 
            // radarPanel
            // 
            this.radarPanel.BackColor = System.Drawing.Color.Black;
            this.radarPanel.Controls.Add(this.radarBrowser);
            this.radarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radarPanel.Location = new System.Drawing.Point(0, 0);
            this.radarPanel.Name = "radarPanel";
            this.radarPanel.Size = new System.Drawing.Size(480, 547);
            // 
            // radarBrowser
            // 
            this.radarBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radarBrowser.Location = new System.Drawing.Point(0, 0);
            this.radarBrowser.Name = "radarBrowser";
            this.radarBrowser.Size = new System.Drawing.Size(480, 547);
            // 
            // forecastPanel
            // 
            this.forecastPanel.BackColor = System.Drawing.Color.Black;
            this.forecastPanel.Controls.Add(this.forecastMiddlePanel);
            this.forecastPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forecastPanel.Location = new System.Drawing.Point(0, 41);
            this.forecastPanel.Name = "forecastPanel";
            this.forecastPanel.Size = new System.Drawing.Size(480, 506);
            this.forecastPanel.Visible = false;
            // 
            // forecastMiddlePanel
            // 
            this.forecastMiddlePanel.BackColor = System.Drawing.Color.Black;
            this.forecastMiddlePanel.Controls.Add(this.forecastDay5Panel);
            this.forecastMiddlePanel.Controls.Add(this.forecastDay4Panel);
            this.forecastMiddlePanel.Controls.Add(this.forecastDay3Panel);
            this.forecastMiddlePanel.Controls.Add(this.forecastDay2Panel);
            this.forecastMiddlePanel.Controls.Add(this.forecastDay1Panel);
            this.forecastMiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forecastMiddlePanel.Location = new System.Drawing.Point(0, 0);
            this.forecastMiddlePanel.Name = "forecastMiddlePanel";
            this.forecastMiddlePanel.Size = new System.Drawing.Size(480, 506);
            // 
            // forecastDay5Panel
            // 
            this.forecastDay5Panel.BackColor = System.Drawing.Color.Black;
            this.forecastDay5Panel.Controls.Add(this.forecastDay5COR);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5CORLabel);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5Image);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5L);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5LLabel);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5H);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5HLabel);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5Weather);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5Date);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5Day);
            this.forecastDay5Panel.Controls.Add(this.forecastDay5SkyImage);
            this.forecastDay5Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forecastDay5Panel.Location = new System.Drawing.Point(384, 0);
            this.forecastDay5Panel.Name = "forecastDay5Panel";
            this.forecastDay5Panel.Size = new System.Drawing.Size(96, 506);
            this.forecastDay5Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.forecastDayPanel_Paint);
            // 
            // forecastDay5COR
            // 
            this.forecastDay5COR.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.forecastDay5COR.ForeColor = System.Drawing.Color.White;
            this.forecastDay5COR.Location = new System.Drawing.Point(4, 300);
            this.forecastDay5COR.Name = "forecastDay5COR";
            this.forecastDay5COR.Size = new System.Drawing.Size(89, 19);
            this.forecastDay5COR.Text = "?%";
            forecastDay5COR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay5CORLabel
            // 
            this.forecastDay5CORLabel.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay5CORLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay5CORLabel.Location = new System.Drawing.Point(4, 265);
            this.forecastDay5CORLabel.Name = "forecastDay5CORLabel";
            this.forecastDay5CORLabel.Size = new System.Drawing.Size(89, 34);
            this.forecastDay5CORLabel.Text = "Chance of Precipitation:";
            forecastDay5CORLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay5Image
            // 
            this.forecastDay5Image.BackColor = System.Drawing.Color.Black;
            this.forecastDay5Image.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay5Image.Image")));
            this.forecastDay5Image.Location = new System.Drawing.Point(22, 206);
            this.forecastDay5Image.Name = "forecastDay5Image";
            this.forecastDay5Image.Size = new System.Drawing.Size(50, 50);
            this.forecastDay5Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay5L
            // 
            this.forecastDay5L.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay5L.ForeColor = System.Drawing.Color.White;
            this.forecastDay5L.Location = new System.Drawing.Point(30, 174);
            this.forecastDay5L.Name = "forecastDay5L";
            this.forecastDay5L.Size = new System.Drawing.Size(63, 19);
            this.forecastDay5L.Text = "?°";
            // 
            // forecastDay5LLabel
            // 
            this.forecastDay5LLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay5LLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay5LLabel.Location = new System.Drawing.Point(4, 174);
            this.forecastDay5LLabel.Name = "forecastDay5LLabel";
            this.forecastDay5LLabel.Size = new System.Drawing.Size(23, 19);
            this.forecastDay5LLabel.Text = "L:";
            // 
            // forecastDay5H
            // 
            this.forecastDay5H.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay5H.ForeColor = System.Drawing.Color.White;
            this.forecastDay5H.Location = new System.Drawing.Point(30, 150);
            this.forecastDay5H.Name = "forecastDay5H";
            this.forecastDay5H.Size = new System.Drawing.Size(60, 19);
            this.forecastDay5H.Text = "?°";
            // 
            // forecastDay5HLabel
            // 
            this.forecastDay5HLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay5HLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay5HLabel.Location = new System.Drawing.Point(4, 150);
            this.forecastDay5HLabel.Name = "forecastDay5HLabel";
            this.forecastDay5HLabel.Size = new System.Drawing.Size(26, 19);
            this.forecastDay5HLabel.Text = "H:";
            // 
            // forecastDay5Weather
            // 
            this.forecastDay5Weather.BackColor = System.Drawing.Color.Black;
            this.forecastDay5Weather.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay5Weather.ForeColor = System.Drawing.Color.White;
            this.forecastDay5Weather.Location = new System.Drawing.Point(4, 102);
            this.forecastDay5Weather.Name = "forecastDay5Weather";
            this.forecastDay5Weather.Size = new System.Drawing.Size(89, 40);
            this.forecastDay5Weather.Text = "?";
            forecastDay5Weather.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay5Date
            // 
            this.forecastDay5Date.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay5Date.ForeColor = System.Drawing.Color.White;
            this.forecastDay5Date.Location = new System.Drawing.Point(4, 27);
            this.forecastDay5Date.Name = "forecastDay5Date";
            this.forecastDay5Date.Size = new System.Drawing.Size(89, 19);
            this.forecastDay5Date.Text = "?";
            forecastDay5Date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay5Day
            // 
            this.forecastDay5Day.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay5Day.ForeColor = System.Drawing.Color.White;
            this.forecastDay5Day.Location = new System.Drawing.Point(4, 8);
            this.forecastDay5Day.Name = "forecastDay5Day";
            this.forecastDay5Day.Size = new System.Drawing.Size(89, 19);
            this.forecastDay5Day.Text = "?";
            forecastDay5Day.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay5SkyImage
            // 
            this.forecastDay5SkyImage.BackColor = System.Drawing.Color.Black;
            this.forecastDay5SkyImage.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay5SkyImage.Image")));
            this.forecastDay5SkyImage.Location = new System.Drawing.Point(22, 48);
            this.forecastDay5SkyImage.Name = "forecastDay5SkyImage";
            this.forecastDay5SkyImage.Size = new System.Drawing.Size(50, 50);
            this.forecastDay5SkyImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay4Panel
            // 
            this.forecastDay4Panel.BackColor = System.Drawing.Color.Black;
            this.forecastDay4Panel.Controls.Add(this.forecastDay4COR);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4CORLabel);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4Image);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4L);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4LLabel);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4H);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4HLabel);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4Weather);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4Date);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4Day);
            this.forecastDay4Panel.Controls.Add(this.forecastDay4SkyImage);
            this.forecastDay4Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.forecastDay4Panel.Location = new System.Drawing.Point(288, 0);
            this.forecastDay4Panel.Name = "forecastDay4Panel";
            this.forecastDay4Panel.Size = new System.Drawing.Size(96, 506);
            this.forecastDay4Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.forecastDayPanel_Paint);
            // 
            // forecastDay4COR
            // 
            this.forecastDay4COR.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.forecastDay4COR.ForeColor = System.Drawing.Color.White;
            this.forecastDay4COR.Location = new System.Drawing.Point(4, 300);
            this.forecastDay4COR.Name = "forecastDay4COR";
            this.forecastDay4COR.Size = new System.Drawing.Size(89, 19);
            this.forecastDay4COR.Text = "?%";
            forecastDay4COR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay4CORLabel
            // 
            this.forecastDay4CORLabel.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay4CORLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay4CORLabel.Location = new System.Drawing.Point(4, 265);
            this.forecastDay4CORLabel.Name = "forecastDay4CORLabel";
            this.forecastDay4CORLabel.Size = new System.Drawing.Size(89, 34);
            this.forecastDay4CORLabel.Text = "Chance of Precipitation:";
            forecastDay4CORLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay4Image
            // 
            this.forecastDay4Image.BackColor = System.Drawing.Color.Black;
            this.forecastDay4Image.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay4Image.Image")));
            this.forecastDay4Image.Location = new System.Drawing.Point(22, 206);
            this.forecastDay4Image.Name = "forecastDay4Image";
            this.forecastDay4Image.Size = new System.Drawing.Size(50, 50);
            this.forecastDay4Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay4L
            // 
            this.forecastDay4L.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay4L.ForeColor = System.Drawing.Color.White;
            this.forecastDay4L.Location = new System.Drawing.Point(30, 174);
            this.forecastDay4L.Name = "forecastDay4L";
            this.forecastDay4L.Size = new System.Drawing.Size(63, 19);
            this.forecastDay4L.Text = "?°";
            // 
            // forecastDay4LLabel
            // 
            this.forecastDay4LLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay4LLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay4LLabel.Location = new System.Drawing.Point(4, 174);
            this.forecastDay4LLabel.Name = "forecastDay4LLabel";
            this.forecastDay4LLabel.Size = new System.Drawing.Size(23, 19);
            this.forecastDay4LLabel.Text = "L:";
            // 
            // forecastDay4H
            // 
            this.forecastDay4H.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay4H.ForeColor = System.Drawing.Color.White;
            this.forecastDay4H.Location = new System.Drawing.Point(30, 150);
            this.forecastDay4H.Name = "forecastDay4H";
            this.forecastDay4H.Size = new System.Drawing.Size(60, 19);
            this.forecastDay4H.Text = "?°";
            // 
            // forecastDay4HLabel
            // 
            this.forecastDay4HLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay4HLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay4HLabel.Location = new System.Drawing.Point(4, 150);
            this.forecastDay4HLabel.Name = "forecastDay4HLabel";
            this.forecastDay4HLabel.Size = new System.Drawing.Size(26, 19);
            this.forecastDay4HLabel.Text = "H:";
            // 
            // forecastDay4Weather
            // 
            this.forecastDay4Weather.BackColor = System.Drawing.Color.Black;
            this.forecastDay4Weather.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay4Weather.ForeColor = System.Drawing.Color.White;
            this.forecastDay4Weather.Location = new System.Drawing.Point(4, 102);
            this.forecastDay4Weather.Name = "forecastDay4Weather";
            this.forecastDay4Weather.Size = new System.Drawing.Size(89, 40);
            this.forecastDay4Weather.Text = "?";
            forecastDay4Weather.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay4Date
            // 
            this.forecastDay4Date.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay4Date.ForeColor = System.Drawing.Color.White;
            this.forecastDay4Date.Location = new System.Drawing.Point(4, 27);
            this.forecastDay4Date.Name = "forecastDay4Date";
            this.forecastDay4Date.Size = new System.Drawing.Size(89, 19);
            this.forecastDay4Date.Text = "?";
            forecastDay4Date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay4Day
            // 
            this.forecastDay4Day.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay4Day.ForeColor = System.Drawing.Color.White;
            this.forecastDay4Day.Location = new System.Drawing.Point(4, 8);
            this.forecastDay4Day.Name = "forecastDay4Day";
            this.forecastDay4Day.Size = new System.Drawing.Size(89, 19);
            this.forecastDay4Day.Text = "?";
            forecastDay4Day.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay4SkyImage
            // 
            this.forecastDay4SkyImage.BackColor = System.Drawing.Color.Black;
            this.forecastDay4SkyImage.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay4SkyImage.Image")));
            this.forecastDay4SkyImage.Location = new System.Drawing.Point(22, 48);
            this.forecastDay4SkyImage.Name = "forecastDay4SkyImage";
            this.forecastDay4SkyImage.Size = new System.Drawing.Size(50, 50);
            this.forecastDay4SkyImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay3Panel
            // 
            this.forecastDay3Panel.BackColor = System.Drawing.Color.Black;
            this.forecastDay3Panel.Controls.Add(this.forecastDay3COR);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3CORLabel);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3Image);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3L);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3LLabel);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3H);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3HLabel);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3Weather);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3Date);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3Day);
            this.forecastDay3Panel.Controls.Add(this.forecastDay3SkyImage);
            this.forecastDay3Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.forecastDay3Panel.Location = new System.Drawing.Point(192, 0);
            this.forecastDay3Panel.Name = "forecastDay3Panel";
            this.forecastDay3Panel.Size = new System.Drawing.Size(96, 506);
            this.forecastDay3Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.forecastDayPanel_Paint);
            // 
            // forecastDay3COR
            // 
            this.forecastDay3COR.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.forecastDay3COR.ForeColor = System.Drawing.Color.White;
            this.forecastDay3COR.Location = new System.Drawing.Point(4, 300);
            this.forecastDay3COR.Name = "forecastDay3COR";
            this.forecastDay3COR.Size = new System.Drawing.Size(89, 19);
            this.forecastDay3COR.Text = "?%";
            forecastDay3COR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay3CORLabel
            // 
            this.forecastDay3CORLabel.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay3CORLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay3CORLabel.Location = new System.Drawing.Point(4, 265);
            this.forecastDay3CORLabel.Name = "forecastDay3CORLabel";
            this.forecastDay3CORLabel.Size = new System.Drawing.Size(89, 34);
            this.forecastDay3CORLabel.Text = "Chance of Precipitation:";
            forecastDay3CORLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay3Image
            // 
            this.forecastDay3Image.BackColor = System.Drawing.Color.Black;
            this.forecastDay3Image.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay3Image.Image")));
            this.forecastDay3Image.Location = new System.Drawing.Point(22, 206);
            this.forecastDay3Image.Name = "forecastDay3Image";
            this.forecastDay3Image.Size = new System.Drawing.Size(50, 50);
            this.forecastDay3Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay3L
            // 
            this.forecastDay3L.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay3L.ForeColor = System.Drawing.Color.White;
            this.forecastDay3L.Location = new System.Drawing.Point(30, 174);
            this.forecastDay3L.Name = "forecastDay3L";
            this.forecastDay3L.Size = new System.Drawing.Size(63, 19);
            this.forecastDay3L.Text = "?°";
            // 
            // forecastDay3LLabel
            // 
            this.forecastDay3LLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay3LLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay3LLabel.Location = new System.Drawing.Point(4, 174);
            this.forecastDay3LLabel.Name = "forecastDay3LLabel";
            this.forecastDay3LLabel.Size = new System.Drawing.Size(23, 19);
            this.forecastDay3LLabel.Text = "L:";
            // 
            // forecastDay3H
            // 
            this.forecastDay3H.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay3H.ForeColor = System.Drawing.Color.White;
            this.forecastDay3H.Location = new System.Drawing.Point(30, 150);
            this.forecastDay3H.Name = "forecastDay3H";
            this.forecastDay3H.Size = new System.Drawing.Size(60, 19);
            this.forecastDay3H.Text = "?°";
            // 
            // forecastDay3HLabel
            // 
            this.forecastDay3HLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay3HLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay3HLabel.Location = new System.Drawing.Point(4, 150);
            this.forecastDay3HLabel.Name = "forecastDay3HLabel";
            this.forecastDay3HLabel.Size = new System.Drawing.Size(26, 19);
            this.forecastDay3HLabel.Text = "H:";
            // 
            // forecastDay3Weather
            // 
            this.forecastDay3Weather.BackColor = System.Drawing.Color.Black;
            this.forecastDay3Weather.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay3Weather.ForeColor = System.Drawing.Color.White;
            this.forecastDay3Weather.Location = new System.Drawing.Point(4, 102);
            this.forecastDay3Weather.Name = "forecastDay3Weather";
            this.forecastDay3Weather.Size = new System.Drawing.Size(89, 40);
            this.forecastDay3Weather.Text = "?";
            forecastDay3Weather.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay3Date
            // 
            this.forecastDay3Date.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay3Date.ForeColor = System.Drawing.Color.White;
            this.forecastDay3Date.Location = new System.Drawing.Point(4, 27);
            this.forecastDay3Date.Name = "forecastDay3Date";
            this.forecastDay3Date.Size = new System.Drawing.Size(89, 19);
            this.forecastDay3Date.Text = "?";
            forecastDay3Date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay3Day
            // 
            this.forecastDay3Day.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay3Day.ForeColor = System.Drawing.Color.White;
            this.forecastDay3Day.Location = new System.Drawing.Point(4, 8);
            this.forecastDay3Day.Name = "forecastDay3Day";
            this.forecastDay3Day.Size = new System.Drawing.Size(89, 19);
            this.forecastDay3Day.Text = "?";
            forecastDay3Day.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay3SkyImage
            // 
            this.forecastDay3SkyImage.BackColor = System.Drawing.Color.Black;
            this.forecastDay3SkyImage.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay3SkyImage.Image")));
            this.forecastDay3SkyImage.Location = new System.Drawing.Point(22, 48);
            this.forecastDay3SkyImage.Name = "forecastDay3SkyImage";
            this.forecastDay3SkyImage.Size = new System.Drawing.Size(50, 50);
            this.forecastDay3SkyImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay2Panel
            // 
            this.forecastDay2Panel.BackColor = System.Drawing.Color.Black;
            this.forecastDay2Panel.Controls.Add(this.forecastDay2COR);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2CORLabel);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2Image);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2L);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2LLabel);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2H);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2HLabel);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2Weather);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2Date);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2Day);
            this.forecastDay2Panel.Controls.Add(this.forecastDay2SkyImage);
            this.forecastDay2Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.forecastDay2Panel.Location = new System.Drawing.Point(96, 0);
            this.forecastDay2Panel.Name = "forecastDay2Panel";
            this.forecastDay2Panel.Size = new System.Drawing.Size(96, 506);
            this.forecastDay2Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.forecastDayPanel_Paint);
            // 
            // forecastDay2COR
            // 
            this.forecastDay2COR.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.forecastDay2COR.ForeColor = System.Drawing.Color.White;
            this.forecastDay2COR.Location = new System.Drawing.Point(4, 299);
            this.forecastDay2COR.Name = "forecastDay2COR";
            this.forecastDay2COR.Size = new System.Drawing.Size(89, 19);
            this.forecastDay2COR.Text = "?%";
            forecastDay2COR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay2CORLabel
            // 
            this.forecastDay2CORLabel.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay2CORLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay2CORLabel.Location = new System.Drawing.Point(4, 265);
            this.forecastDay2CORLabel.Name = "forecastDay2CORLabel";
            this.forecastDay2CORLabel.Size = new System.Drawing.Size(89, 34);
            this.forecastDay2CORLabel.Text = "Chance of Precipitation:";
            forecastDay2CORLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay2Image
            // 
            this.forecastDay2Image.BackColor = System.Drawing.Color.Black;
            this.forecastDay2Image.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay2Image.Image")));
            this.forecastDay2Image.Location = new System.Drawing.Point(22, 206);
            this.forecastDay2Image.Name = "forecastDay2Image";
            this.forecastDay2Image.Size = new System.Drawing.Size(50, 50);
            this.forecastDay2Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay2L
            // 
            this.forecastDay2L.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay2L.ForeColor = System.Drawing.Color.White;
            this.forecastDay2L.Location = new System.Drawing.Point(30, 174);
            this.forecastDay2L.Name = "forecastDay2L";
            this.forecastDay2L.Size = new System.Drawing.Size(63, 19);
            this.forecastDay2L.Text = "?°";
            // 
            // forecastDay2LLabel
            // 
            this.forecastDay2LLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay2LLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay2LLabel.Location = new System.Drawing.Point(4, 174);
            this.forecastDay2LLabel.Name = "forecastDay2LLabel";
            this.forecastDay2LLabel.Size = new System.Drawing.Size(23, 19);
            this.forecastDay2LLabel.Text = "L:";
            // 
            // forecastDay2H
            // 
            this.forecastDay2H.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay2H.ForeColor = System.Drawing.Color.White;
            this.forecastDay2H.Location = new System.Drawing.Point(30, 150);
            this.forecastDay2H.Name = "forecastDay2H";
            this.forecastDay2H.Size = new System.Drawing.Size(60, 19);
            this.forecastDay2H.Text = "?°";
            // 
            // forecastDay2HLabel
            // 
            this.forecastDay2HLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay2HLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay2HLabel.Location = new System.Drawing.Point(4, 150);
            this.forecastDay2HLabel.Name = "forecastDay2HLabel";
            this.forecastDay2HLabel.Size = new System.Drawing.Size(26, 19);
            this.forecastDay2HLabel.Text = "H:";
            // 
            // forecastDay2Weather
            // 
            this.forecastDay2Weather.BackColor = System.Drawing.Color.Black;
            this.forecastDay2Weather.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay2Weather.ForeColor = System.Drawing.Color.White;
            this.forecastDay2Weather.Location = new System.Drawing.Point(4, 102);
            this.forecastDay2Weather.Name = "forecastDay2Weather";
            this.forecastDay2Weather.Size = new System.Drawing.Size(89, 40);
            this.forecastDay2Weather.Text = "?";
            forecastDay2Weather.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay2Date
            // 
            this.forecastDay2Date.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay2Date.ForeColor = System.Drawing.Color.White;
            this.forecastDay2Date.Location = new System.Drawing.Point(4, 27);
            this.forecastDay2Date.Name = "forecastDay2Date";
            this.forecastDay2Date.Size = new System.Drawing.Size(89, 19);
            this.forecastDay2Date.Text = "?";
            forecastDay2Date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay2Day
            // 
            this.forecastDay2Day.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay2Day.ForeColor = System.Drawing.Color.White;
            this.forecastDay2Day.Location = new System.Drawing.Point(4, 8);
            this.forecastDay2Day.Name = "forecastDay2Day";
            this.forecastDay2Day.Size = new System.Drawing.Size(89, 19);
            this.forecastDay2Day.Text = "?";
            forecastDay2Day.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay2SkyImage
            // 
            this.forecastDay2SkyImage.BackColor = System.Drawing.Color.Black;
            this.forecastDay2SkyImage.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay2SkyImage.Image")));
            this.forecastDay2SkyImage.Location = new System.Drawing.Point(22, 48);
            this.forecastDay2SkyImage.Name = "forecastDay2SkyImage";
            this.forecastDay2SkyImage.Size = new System.Drawing.Size(50, 50);
            this.forecastDay2SkyImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay1Panel
            // 
            this.forecastDay1Panel.BackColor = System.Drawing.Color.Black;
            this.forecastDay1Panel.Controls.Add(this.forecastDay1COR);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1CORLabel);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1Image);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1L);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1LLabel);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1H);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1HLabel);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1Weather);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1Date);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1Day);
            this.forecastDay1Panel.Controls.Add(this.forecastDay1SkyImage);
            this.forecastDay1Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.forecastDay1Panel.Location = new System.Drawing.Point(0, 0);
            this.forecastDay1Panel.Name = "forecastDay1Panel";
            this.forecastDay1Panel.Size = new System.Drawing.Size(96, 506);
            this.forecastDay1Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.forecastDayPanel_Paint);
            // 
            // forecastDay1COR
            // 
            this.forecastDay1COR.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.forecastDay1COR.ForeColor = System.Drawing.Color.White;
            this.forecastDay1COR.Location = new System.Drawing.Point(4, 300);
            this.forecastDay1COR.Name = "forecastDay1COR";
            this.forecastDay1COR.Size = new System.Drawing.Size(89, 19);
            this.forecastDay1COR.Text = "?%";
            forecastDay1COR.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay1CORLabel
            // 
            this.forecastDay1CORLabel.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay1CORLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay1CORLabel.Location = new System.Drawing.Point(4, 265);
            this.forecastDay1CORLabel.Name = "forecastDay1CORLabel";
            this.forecastDay1CORLabel.Size = new System.Drawing.Size(89, 34);
            this.forecastDay1CORLabel.Text = "Chance of Precipitation:";
            forecastDay1CORLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay1Image
            // 
            this.forecastDay1Image.BackColor = System.Drawing.Color.Black;
            this.forecastDay1Image.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay1Image.Image")));
            this.forecastDay1Image.Location = new System.Drawing.Point(22, 206);
            this.forecastDay1Image.Name = "forecastDay1Image";
            this.forecastDay1Image.Size = new System.Drawing.Size(50, 50);
            this.forecastDay1Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // forecastDay1L
            // 
            this.forecastDay1L.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay1L.ForeColor = System.Drawing.Color.White;
            this.forecastDay1L.Location = new System.Drawing.Point(33, 174);
            this.forecastDay1L.Name = "forecastDay1L";
            this.forecastDay1L.Size = new System.Drawing.Size(60, 19);
            this.forecastDay1L.Text = "?°";
            // 
            // forecastDay1LLabel
            // 
            this.forecastDay1LLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay1LLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay1LLabel.Location = new System.Drawing.Point(4, 174);
            this.forecastDay1LLabel.Name = "forecastDay1LLabel";
            this.forecastDay1LLabel.Size = new System.Drawing.Size(23, 19);
            this.forecastDay1LLabel.Text = "L:";
            // 
            // forecastDay1H
            // 
            this.forecastDay1H.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay1H.ForeColor = System.Drawing.Color.White;
            this.forecastDay1H.Location = new System.Drawing.Point(33, 150);
            this.forecastDay1H.Name = "forecastDay1H";
            this.forecastDay1H.Size = new System.Drawing.Size(60, 19);
            this.forecastDay1H.Text = "?°";
            // 
            // forecastDay1HLabel
            // 
            this.forecastDay1HLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.forecastDay1HLabel.ForeColor = System.Drawing.Color.White;
            this.forecastDay1HLabel.Location = new System.Drawing.Point(4, 150);
            this.forecastDay1HLabel.Name = "forecastDay1HLabel";
            this.forecastDay1HLabel.Size = new System.Drawing.Size(26, 19);
            this.forecastDay1HLabel.Text = "H:";
            // 
            // forecastDay1Weather
            // 
            this.forecastDay1Weather.BackColor = System.Drawing.Color.Black;
            this.forecastDay1Weather.Font = new System.Drawing.Font("Tahoma", 5F, System.Drawing.FontStyle.Regular);
            this.forecastDay1Weather.ForeColor = System.Drawing.Color.White;
            this.forecastDay1Weather.Location = new System.Drawing.Point(4, 102);
            this.forecastDay1Weather.Name = "forecastDay1Weather";
            this.forecastDay1Weather.Size = new System.Drawing.Size(89, 40);
            this.forecastDay1Weather.Text = "?";
            forecastDay1Weather.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay1Date
            // 
            this.forecastDay1Date.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay1Date.ForeColor = System.Drawing.Color.White;
            this.forecastDay1Date.Location = new System.Drawing.Point(4, 27);
            this.forecastDay1Date.Name = "forecastDay1Date";
            this.forecastDay1Date.Size = new System.Drawing.Size(89, 19);
            this.forecastDay1Date.Text = "?";
            forecastDay1Date.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay1Day
            // 
            this.forecastDay1Day.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.forecastDay1Day.ForeColor = System.Drawing.Color.White;
            this.forecastDay1Day.Location = new System.Drawing.Point(4, 8);
            this.forecastDay1Day.Name = "forecastDay1Day";
            this.forecastDay1Day.Size = new System.Drawing.Size(89, 19);
            this.forecastDay1Day.Text = "?";
            forecastDay1Day.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forecastDay1SkyImage
            // 
            this.forecastDay1SkyImage.BackColor = System.Drawing.Color.Black;
            this.forecastDay1SkyImage.Image = ((System.Drawing.Image)(resources.GetObject("forecastDay1SkyImage.Image")));
            this.forecastDay1SkyImage.Location = new System.Drawing.Point(22, 48);
            this.forecastDay1SkyImage.Name = "forecastDay1SkyImage";
            this.forecastDay1SkyImage.Size = new System.Drawing.Size(50, 50);
            this.forecastDay1SkyImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // settingsPanel
            // 
            this.settingsPanel.BackColor = System.Drawing.Color.Black;
            this.settingsPanel.Controls.Add(this.senseListCtrl);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(480, 547);
            this.settingsPanel.Visible = false;
            // 
            // senseListCtrl
            // 
            this.senseListCtrl.BackColor = System.Drawing.Color.Black;
            this.senseListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.senseListCtrl.FocusedItem = null;
            this.senseListCtrl.IsSecondaryScrollType = false;
            this.senseListCtrl.Location = new System.Drawing.Point(0, 0);
            this.senseListCtrl.MinimumMovement = 15;
            this.senseListCtrl.Name = "senseListCtrl";
            this.senseListCtrl.ShowScrollIndicator = true;
            this.senseListCtrl.Size = new System.Drawing.Size(480, 547);
            this.senseListCtrl.Springback = 0.35F;
            this.senseListCtrl.TabIndex = 1;
            this.senseListCtrl.ThreadSleep = 100;
            this.senseListCtrl.TopIndex = 0;
            this.senseListCtrl.Velocity = 0.9F;
            // 
            // topButtonPanel
            // 
            this.topButtonPanel.BackColor = System.Drawing.Color.Black;
            this.topButtonPanel.Controls.Add(this.exitButton);
            this.topButtonPanel.Controls.Add(this.settingsButton);
            this.topButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.topButtonPanel.Name = "topButtonPanel";
            this.topButtonPanel.Size = new System.Drawing.Size(480, 41);
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Black;
            this.exitButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exitButton.EndColor = System.Drawing.Color.Black;
            this.exitButton.ForeColor = System.Drawing.Color.Gray;
            this.exitButton.Location = new System.Drawing.Point(240, 0);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(240, 40);
            this.exitButton.StartColor = System.Drawing.Color.DarkGreen;
            this.exitButton.TabIndex = 1;
            this.exitButton.Text = "EXIT";
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // settingsButton
            // 
            this.settingsButton.BackColor = System.Drawing.Color.Black;
            this.settingsButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.settingsButton.EndColor = System.Drawing.Color.Black;
            this.settingsButton.ForeColor = System.Drawing.Color.White;
            this.settingsButton.Location = new System.Drawing.Point(0, 0);
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Size = new System.Drawing.Size(240, 40);
            this.settingsButton.StartColor = System.Drawing.Color.DarkGreen;
            this.settingsButton.TabIndex = 0;
            this.settingsButton.Text = "SETTINGS";
            this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
            // 
            // bottomButtonPanel
            // 
            this.bottomButtonPanel.BackColor = System.Drawing.Color.Black;
            this.bottomButtonPanel.Controls.Add(this.forecastButton);
            this.bottomButtonPanel.Controls.Add(this.radarButton);
            this.bottomButtonPanel.Controls.Add(this.currentButton);
            this.bottomButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomButtonPanel.Location = new System.Drawing.Point(0, 547);
            this.bottomButtonPanel.Name = "bottomButtonPanel";
            this.bottomButtonPanel.Size = new System.Drawing.Size(480, 41);
            // 
            // radarButton
            // 
            this.radarButton.BackColor = System.Drawing.Color.Black;
            this.radarButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.radarButton.EndColor = System.Drawing.Color.Black;
            this.radarButton.ForeColor = System.Drawing.Color.White;
            this.radarButton.Location = new System.Drawing.Point(320, 0);
            this.radarButton.Name = "radarButton";
            this.radarButton.Size = new System.Drawing.Size(160, 40);
            this.radarButton.StartColor = System.Drawing.Color.DarkGreen;
            this.radarButton.TabIndex = 4;
            this.radarButton.Text = "RADAR";
            this.radarButton.Click += new System.EventHandler(this.radarButton_Click);
            // 
            // forecastButton
            // 
            this.forecastButton.BackColor = System.Drawing.Color.Black;
            this.forecastButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forecastButton.EndColor = System.Drawing.Color.Black;
            this.forecastButton.ForeColor = System.Drawing.Color.White;
            this.forecastButton.Location = new System.Drawing.Point(160, 0);
            this.forecastButton.Name = "forecastButton";
            this.forecastButton.Size = new System.Drawing.Size(160, 40);
            this.forecastButton.StartColor = System.Drawing.Color.DarkGreen;
            this.forecastButton.TabIndex = 3;
            this.forecastButton.Text = "FORECAST";
            this.forecastButton.Click += new System.EventHandler(this.forecastButton_Click);
            // 
            // currentButton
            // 
            this.currentButton.BackColor = System.Drawing.Color.Black;
            this.currentButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.currentButton.EndColor = System.Drawing.Color.Black;
            this.currentButton.ForeColor = System.Drawing.Color.White;
            this.currentButton.Location = new System.Drawing.Point(0, 0);
            this.currentButton.Name = "currentButton";
            this.currentButton.Size = new System.Drawing.Size(160, 40);
            this.currentButton.StartColor = System.Drawing.Color.DarkGreen;
            this.currentButton.TabIndex = 2;
            this.currentButton.Text = "CURRENT";
            this.currentButton.Click += new System.EventHandler(this.currentButton_Click);
            // 
            // sip
            // 
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.Controls.Add(this.currentPanel);
            this.Controls.Add(this.forecastPanel);
            this.Controls.Add(this.radarPanel);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.topButtonPanel);
            this.Controls.Add(this.bottomButtonPanel);
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(0, 52);
            this.Name = "MainForm";
            this.Text = "Mwunderground";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.currentPanel.ResumeLayout(false);
            this.currentMiddleFillPanel.ResumeLayout(false);
            this.currentMiddlePanel.ResumeLayout(false);
            this.currentBottomMoonPanel.ResumeLayout(false);
            this.currentMainWeatherPanel.ResumeLayout(false);
            this.currentTopMiddlePanel.ResumeLayout(false);
            this.currentTopRightPanel.ResumeLayout(false);
            this.currentTopLeftPanel.ResumeLayout(false);
            this.radarPanel.ResumeLayout(false);
            this.forecastPanel.ResumeLayout(false);
            this.forecastMiddlePanel.ResumeLayout(false);
            this.forecastDay5Panel.ResumeLayout(false);
            this.forecastDay4Panel.ResumeLayout(false);
            this.forecastDay3Panel.ResumeLayout(false);
            this.forecastDay2Panel.ResumeLayout(false);
            this.forecastDay1Panel.ResumeLayout(false);
            this.settingsPanel.ResumeLayout(false);
            this.topButtonPanel.ResumeLayout(false);
            this.bottomButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
