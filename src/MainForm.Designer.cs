namespace Mwunderground
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel currentPanel;
        private System.Windows.Forms.Panel radarPanel;
        private System.Windows.Forms.Panel forecastPanel;
        private System.Windows.Forms.Panel settingsPanel;
        private GradientFilledButton currentLocationLabel;
        private System.Windows.Forms.Panel currentMainWeatherPanel;
        private System.Windows.Forms.Label currentTemp;
        private System.Windows.Forms.Label currentHighLabel;
        private System.Windows.Forms.Label currentLowLabel;
        private System.Windows.Forms.PictureBox weatherImage;
        private System.Windows.Forms.Panel currentTopLeftPanel;
        private System.Windows.Forms.Panel currentTopMiddlePanel;
        private System.Windows.Forms.Panel currentTopRightPanel;
        private System.Windows.Forms.Label windSpeed;
        private System.Windows.Forms.Label windDir;
        private System.Windows.Forms.Panel currentMiddleFillPanel;
        private GradientFilledButton currentButton;
        private System.Windows.Forms.Panel topButtonPanel;
        private System.Windows.Forms.Panel bottomButtonPanel;
        private GradientFilledButton settingsButton;
        private GradientFilledButton radarButton;
        private GradientFilledButton exitButton;
        private GradientFilledButton forecastButton;
        private System.Windows.Forms.PictureBox windImage;
        private System.Windows.Forms.Label currentWeather;
        private System.Windows.Forms.Panel currentBottomMoonPanel;
        private System.Windows.Forms.Label moonPhase;
        private System.Windows.Forms.PictureBox moonImage;
        private System.Windows.Forms.Label currentLow;
        private System.Windows.Forms.Label currentHigh;
        private System.Windows.Forms.Panel currentMiddlePanel;
        private System.Windows.Forms.Label currentHumidity;
        private System.Windows.Forms.Label currentDewPoint;
        private System.Windows.Forms.Label currentPressure;
        private System.Windows.Forms.Label currentDewPointLabel;
        private System.Windows.Forms.Label currentPressureLabel;
        private System.Windows.Forms.Label currentHeatIndex;
        private System.Windows.Forms.Label currentHeatIndexLabel;
        private System.Windows.Forms.Label currentVisibility;
        private System.Windows.Forms.Label currentVisibilityLabel;
        private System.Windows.Forms.Label currentWindChill;
        private System.Windows.Forms.Label currentWindChillLabel;
        private System.Windows.Forms.Label currentUV;
        private System.Windows.Forms.Label currentUVLabel;
        private System.Windows.Forms.Label currentPrecip;
        private System.Windows.Forms.Label currentPrecipLabel;
        private System.Windows.Forms.Label currentHumidityLabel;
        private System.Windows.Forms.Label currentCORLabel;
        private System.Windows.Forms.Label currentCOR;
        private System.Windows.Forms.Label currentWindGustsLabel;
        private System.Windows.Forms.Label currentWindGusts;
        private System.Windows.Forms.PictureBox logoImage;
        private GradientFilledButton currentTime;
        private System.Windows.Forms.Label sunset;
        private System.Windows.Forms.Label sunsetLabel;
        private System.Windows.Forms.Label sunrise;
        private System.Windows.Forms.Label sunriseLabel;
        private System.Windows.Forms.Panel forecastMiddlePanel;
        private System.Windows.Forms.Panel forecastDay1Panel;
        private System.Windows.Forms.Label forecastDay1Day;
        private System.Windows.Forms.PictureBox forecastDay1SkyImage;
        private System.Windows.Forms.Label forecastDay1Weather;
        private System.Windows.Forms.Label forecastDay1Date;
        private System.Windows.Forms.Label forecastDay1H;
        private System.Windows.Forms.Label forecastDay1HLabel;
        private System.Windows.Forms.Label forecastDay1CORLabel;
        private System.Windows.Forms.Label forecastDay1COR;
        private System.Windows.Forms.PictureBox forecastDay1Image;
        private System.Windows.Forms.Label forecastDay1L;
        private System.Windows.Forms.Label forecastDay1LLabel;
        private System.Windows.Forms.Panel forecastDay2Panel;
        private System.Windows.Forms.Label forecastDay2COR;
        private System.Windows.Forms.Label forecastDay2CORLabel;
        private System.Windows.Forms.PictureBox forecastDay2Image;
        private System.Windows.Forms.Label forecastDay2L;
        private System.Windows.Forms.Label forecastDay2LLabel;
        private System.Windows.Forms.Label forecastDay2H;
        private System.Windows.Forms.Label forecastDay2HLabel;
        private System.Windows.Forms.Label forecastDay2Weather;
        private System.Windows.Forms.Label forecastDay2Date;
        private System.Windows.Forms.Label forecastDay2Day;
        private System.Windows.Forms.PictureBox forecastDay2SkyImage;
        private System.Windows.Forms.Panel forecastDay5Panel;
        private System.Windows.Forms.Label forecastDay5COR;
        private System.Windows.Forms.Label forecastDay5CORLabel;
        private System.Windows.Forms.PictureBox forecastDay5Image;
        private System.Windows.Forms.Label forecastDay5L;
        private System.Windows.Forms.Label forecastDay5LLabel;
        private System.Windows.Forms.Label forecastDay5H;
        private System.Windows.Forms.Label forecastDay5HLabel;
        private System.Windows.Forms.Label forecastDay5Weather;
        private System.Windows.Forms.Label forecastDay5Date;
        private System.Windows.Forms.Label forecastDay5Day;
        private System.Windows.Forms.PictureBox forecastDay5SkyImage;
        private System.Windows.Forms.Panel forecastDay4Panel;
        private System.Windows.Forms.Label forecastDay4COR;
        private System.Windows.Forms.Label forecastDay4CORLabel;
        private System.Windows.Forms.PictureBox forecastDay4Image;
        private System.Windows.Forms.Label forecastDay4L;
        private System.Windows.Forms.Label forecastDay4LLabel;
        private System.Windows.Forms.Label forecastDay4H;
        private System.Windows.Forms.Label forecastDay4HLabel;
        private System.Windows.Forms.Label forecastDay4Weather;
        private System.Windows.Forms.Label forecastDay4Date;
        private System.Windows.Forms.Label forecastDay4Day;
        private System.Windows.Forms.PictureBox forecastDay4SkyImage;
        private System.Windows.Forms.Panel forecastDay3Panel;
        private System.Windows.Forms.Label forecastDay3COR;
        private System.Windows.Forms.Label forecastDay3CORLabel;
        private System.Windows.Forms.PictureBox forecastDay3Image;
        private System.Windows.Forms.Label forecastDay3L;
        private System.Windows.Forms.Label forecastDay3LLabel;
        private System.Windows.Forms.Label forecastDay3H;
        private System.Windows.Forms.Label forecastDay3HLabel;
        private System.Windows.Forms.Label forecastDay3Weather;
        private System.Windows.Forms.Label forecastDay3Date;
        private System.Windows.Forms.Label forecastDay3Day;
        private System.Windows.Forms.PictureBox forecastDay3SkyImage;
        private StedySoft.SenseSDK.SenseListControl senseListCtrl;
        private Microsoft.WindowsCE.Forms.InputPanel sip;
        private System.Windows.Forms.WebBrowser radarBrowser;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
