/*
 * Downloads a forecast XML document from the given location and fills public fields with six days
 * of forecast plus moon, sunrise and sunset data, all inside the constructor. The constructor
 * reads the stream once with a forward-only XmlReader. It skips to the forecast element, then
 * gives the simpleforecast and moon_phase subtrees to switch loops that copy element text through
 * DataUtils into fields. GetDate, GetTemp and GetTime each drain a nested subtree in the same way,
 * writing into the ForecastDay or ref fields they are given. Any failure during download or
 * parsing is caught, shows a message box and leaves isInitialized false.
 */
using System.Net;
using System.Xml;
using System.Collections.Generic;

using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;

namespace Mwunderground
{
    /// <summary>
    /// Every field is filled by the constructor, and the private helpers are called only from it.
    /// </summary>
    internal class ForecastData
    {
        /// <summary>
        /// Set true only after the whole stream is read without an exception. When it is false,
        /// forecastDays may be null, if the failure came before the list was built, or only partly
        /// filled, so readers should check this first.
        /// </summary>
        public bool isInitialized = false;

        /// <summary>
        /// Both stay 0 unless a moon_phase element supplies them.
        /// </summary>
        public int ageOfMoon = 0;
        public int percentIlluminated = 0;

        /// <summary>
        /// Set through ref by GetTime. If the sunset element has no hour or minute child, that part
        /// stays 0.
        /// </summary>
        public int sunsetTimeHour = 0;
        public int sunsetTimeMinute = 0;
        /// <summary>
        /// Null until a sunset element is read, then 12-hour text with an AM or PM suffix.
        /// </summary>
        public string sunsetTime;

        public int sunriseTimeHour = 0;
        public int sunriseTimeMinute = 0;
        public string sunriseTime;

        /// <summary>
        /// Only one time zone is kept for all days.
        /// </summary>
        public string timeZone;
        /// <summary>
        /// Index 0 holds period 1. Entries are created before parsing so that the switch cases can
        /// write into them by index.
        /// </summary>
        public List<ForecastDay> forecastDays;

        /// <summary>
        /// Blocks the calling thread until the response has been parsed or the request or parse
        /// fails.
        /// </summary>
        public ForecastData(string xmlLocation)
        {
            // Create is outside the try, so an xmlLocation that is malformed or not an HTTP
            // address throws out of the constructor instead of showing the message box.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(xmlLocation);
            request.Timeout = 60000;   //60 seconds, 60,000 milliseconds

            try
            {
                // Both usings dispose the reader and the response even when parsing throws, before
                // control reaches the catch.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
                {
                    // Six empty days are added, so valid period values are 1 to 6. Any other
                    // period gives an index outside the list, which throws into the catch.
                    forecastDays = new List<ForecastDay>(7);
                    for (int i = 0; i < 6; i++)
                    {
                        forecastDays.Add(new ForecastDay());
                    }

                    // Skips every node up to the forecast start tag. If there is none, the reader
                    // reaches the end and the next loop ends at once, leaving the days empty but
                    // isInitialized true.
                    while ((reader.Read()))
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "forecast")
                        {
                            break;
                        }
                    }

                    // From here every element in the rest of the document is checked by name, not
                    // only those inside forecast.
                    while ((reader.Read()))
                    {
                        // These reset on every outer Read. The whole simpleforecast subtree is
                        // consumed within one iteration, though, so the period state carries
                        // across all its days.
                        ForecastDay currentForecastDay = null;
                        int dayIndex = 0;
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "simpleforecast")
                        {
                            // ReadElementContentAsString leaves the reader on the node after the
                            // element, which may be the next element, so here and in the helpers
                            // below the reader only moves on from a node that is not an element or
                            // that no case reads.
                            XmlReader subtree = reader.ReadSubtree();
                            // The subtree reader starts before its root, so the first pass calls
                            // Read to reach simpleforecast itself, whose name falls to default.
                            // The loop ends when Read returns false at the end of the subtree.
                            while (subtree.NodeType == XmlNodeType.Element || subtree.Read())
                            {
                                switch (subtree.Name)
                                {
                                    case "period":
                                        DataUtils.CheckValueIntAndSave(subtree.ReadElementContentAsString(), ref dayIndex);
                                        // The feed's period is 1-based. For example, period 3
                                        // becomes index 2.
                                        dayIndex--;
                                        currentForecastDay = forecastDays[dayIndex];
                                        break;
                                    case "conditions":
                                        // conditions, icon, skyicon and pop go through
                                        // currentForecastDay, so each day's period must come before
                                        // them. Until then it is null, and the resulting exception
                                        // ends in the catch.
                                        DataUtils.CheckValueStringAndSave(subtree.ReadElementContentAsString(), ref currentForecastDay.conditions);
                                        break;
                                    case "icon":
                                        DataUtils.CheckValueStringAndSave(subtree.ReadElementContentAsString(), ref currentForecastDay.icon);
                                        break;
                                    case "skyicon":
                                        DataUtils.CheckValueStringAndSave(subtree.ReadElementContentAsString(), ref currentForecastDay.skyicon);
                                        break;
                                    case "pop":
                                        DataUtils.CheckValueIntAndSave(subtree.ReadElementContentAsString(), ref currentForecastDay.pop);
                                        break;
                                    case "date":
                                        // date, high and low index the list by dayIndex directly.
                                        // Before the first period, dayIndex is still 0, so they
                                        // would land on the first day.
                                        GetDate(subtree.ReadSubtree(), forecastDays[dayIndex]);
                                        break;
                                    case "high":
                                        // The ref arguments are fields of the day object held in
                                        // the list, so GetTemp writes straight into that day.
                                        GetTemp(subtree.ReadSubtree(), ref forecastDays[dayIndex].high_c, ref forecastDays[dayIndex].high_f);
                                        break;
                                    case "low":
                                        GetTemp(subtree.ReadSubtree(), ref forecastDays[dayIndex].low_c, ref forecastDays[dayIndex].low_f);
                                        break;
                                    default:
                                        // Any other node, including end tags, text and unlisted
                                        // elements, is stepped past so the loop always makes
                                        // progress.
                                        subtree.Read();
                                        break;
                                }
                            }
                        }
                        else if (reader.NodeType == XmlNodeType.Element && reader.Name == "moon_phase")
                        {
                            // Same loop shape as simpleforecast, but the values go into this
                            // object's own fields rather than into a day.
                            XmlReader subtree = reader.ReadSubtree();
                            while (subtree.NodeType == XmlNodeType.Element || subtree.Read())
                            {
                                switch (subtree.Name)
                                {
                                    case "percentIlluminated":
                                        DataUtils.CheckValueIntAndSave(subtree.ReadElementContentAsString(), ref percentIlluminated);
                                        break;
                                    case "ageOfMoon":
                                        DataUtils.CheckValueIntAndSave(subtree.ReadElementContentAsString(), ref ageOfMoon);
                                        break;
                                    case "sunset":
                                        // GetTime returns the display text and also fills the hour
                                        // and minute fields through ref.
                                        sunsetTime = GetTime(subtree.ReadSubtree(), ref sunsetTimeHour, ref sunsetTimeMinute);
                                        break;
                                    case "sunrise":
                                        sunriseTime = GetTime(subtree.ReadSubtree(), ref sunriseTimeHour, ref sunriseTimeMinute);
                                        break;
                                    default:
                                        subtree.Read();
                                        break;
                                }
                            }
                        }
                    }
                }
                // Reached only when the download and the whole parse finished. Any exception skips
                // it and goes to the catch, which shows the message box and lets the caller
                // continue with a partly filled object.
                isInitialized = true;
            }
            catch
            {
                //display message and let program continue;
                StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox.Show("Cannot retrieve Forecast Data. Please check connection to the internet.", "Error", SenseMessageBoxButtons.OK);
            }
        }

        //private nodes
        /// <summary>
        /// gathers the data for the date
        /// </summary>
        /// <param name="node"></param>
        /// <param name="forecastDay"></param>
        private void GetDate(XmlReader node, ForecastDay forecastDay)
        {
            // The loop runs until the date subtree reader reports its end, so only children of
            // this date element are matched, even if later elements share these names.
            while (node.NodeType == XmlNodeType.Element || node.Read())
            {
                switch (node.Name)
                {
                    case "pretty":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref forecastDay.prettyDate);
                        break;
                    case "day":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref forecastDay.day);
                        break;
                    case "month":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref forecastDay.month);
                        break;
                    case "year":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref forecastDay.year);
                        break;
                    case "hour":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref forecastDay.hour);
                        break;
                    case "min":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref forecastDay.min);
                        break;
                    case "monthname":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref forecastDay.monthname);
                        break;
                    case "ampm":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref forecastDay.ampm);
                        break;
                    case "weekday":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref forecastDay.weekday);
                        break;
                    case "tz_short":
                        // Each day's date overwrites this shared field, so the last date read sets
                        // the final value.
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref timeZone);
                        break;
                    default:
                        node.Read();
                        break;
                }
            }
        }

        /// <summary>
        /// gathers the data of the temperatures
        /// </summary>
        /// <param name="node"></param>
        /// <param name="c"></param>
        /// <param name="f"></param>
        private void GetTemp(XmlReader node,  ref int c, ref int f)
        {
            // c and f point at one day's high or low pair. A missing celsius or fahrenheit child
            // leaves that field as it was.
            while (node.NodeType == XmlNodeType.Element || node.Read())
            {
                switch (node.Name)
                {
                    case "fahrenheit":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref f);
                        break;
                    case "celsius":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref c);
                        break;
                    default:
                        node.Read();
                        break;
                }
            }
        }

        /// <summary>
        /// gets the time from the hour and minute elements
        /// </summary>
        /// <param name="node"></param>
        /// <param name="timeHour"></param>
        /// <param name="timeMinute"></param>
        /// <returns></returns>
        private string GetTime(XmlReader node, ref int timeHour, ref int timeMinute)
        {
            string s;
            bool isAM = true;
            // Hour and minute are matched only inside this sunrise or sunset subtree. A value
            // missing there keeps what the ref field held, 0 at first.
            while (node.NodeType == XmlNodeType.Element || node.Read())
            {
                switch (node.Name)
                {
                    case "hour":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref timeHour);
                        break;
                    case "minute":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref timeMinute);
                        break;
                    default:
                        node.Read();
                        break;
                }
            }
            // Hours 12 through 23 are PM, and 24 is treated as midnight and stays AM. For example,
            // hour 12 and minute 5 give 12 / 12 = 1, so PM, with clockHour 12, giving 12:05 PM.
            if (timeHour / 12 > 0 && timeHour != 24)
                isAM = false;
            // Single-digit minutes get a leading zero, and hours 0, 12 and 24 show as 12. For
            // example, hour 19 and minute 7 give "7:07 PM", and hour 24 with minute 30 gives
            // "12:30 AM".
            int clockHour = timeHour % 12 == 0 ? 12 : timeHour % 12;
            if (timeMinute < 10)
                s = clockHour + ":0" + timeMinute;
            else
                s = clockHour + ":" + timeMinute;

            if (isAM)
                s += " AM";
            else
                s += " PM";
            return s;
        }
    }
}
