using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;

namespace WeatherService
{
    /// <summary>
    /// Builds the five replies of shared/feed.md. Every value is read from a place or station
    /// of places.xml or computed from those and the current time.
    /// </summary>
    static class Replies
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Geo lookup: one place in full, several by name only, none as an empty locations.
        public static string GeoLookup(Match match)
        {
            XmlOut x = new XmlOut();
            if (match.Places.Count == 1)
            {
                Place p = match.First;
                x.Open("location", "type", p.Type);
                x.Leaf("name", p.Name);
                x.Leaf("country", p.Country);
                x.Leaf("state", p.State);
                x.Leaf("city", p.City);
                x.Leaf("zip", p.Zip);
                x.Leaf("lat", p.Lat);
                x.Leaf("lon", p.Lon);
                x.Open("radar");
                x.Leaf("id", p.Radar);
                x.Close();
                x.Open("nearby_weather_stations");
                x.Open("airport");
                foreach (Station s in p.Airports)
                {
                    x.Open("station");
                    x.Leaf("city", s.City);
                    x.Leaf("state", s.State);
                    x.Leaf("country", s.Country);
                    x.Leaf("icao", s.Id);
                    x.Leaf("lat", s.Lat);
                    x.Leaf("lon", s.Lon);
                    x.Close();
                }
                x.Close();
                x.Open("pws");
                foreach (Station s in p.Pws)
                {
                    double km = Places.DistanceKm(p.LatValue, p.LonValue, Places.Number(s.Lat), Places.Number(s.Lon));
                    x.Open("station");
                    x.Leaf("neighborhood", s.Neighborhood);
                    x.Leaf("city", s.City);
                    x.Leaf("state", s.State);
                    x.Leaf("country", s.Country);
                    x.Leaf("id", s.Id);
                    x.Leaf("distance_km", Math.Round(km, MidpointRounding.AwayFromZero));
                    x.Leaf("distance_mi", Math.Round(km / 1.609344, MidpointRounding.AwayFromZero));
                    x.Leaf("lat", s.Lat);
                    x.Leaf("lon", s.Lon);
                    x.Close();
                }
                x.Close();
                x.Close();
                x.Close();
            }
            else
            {
                x.Open("locations");
                foreach (Place p in match.Places)
                {
                    x.Open("location", "type", p.Type);
                    x.Leaf("name", p.Name);
                    x.Close();
                }
                x.Close();
            }
            return x.ToString();
        }

        // Current conditions of one station; with no station only an empty display_location.
        public static string Current(Station s, DateTime utcNow)
        {
            XmlOut x = new XmlOut();
            x.Open("current_observation");
            x.Open("display_location");
            if (s != null)
                x.Leaf("full", s.IsPws ? s.Neighborhood + ", " + s.Place.Name : s.Place.Name);
            x.Close();
            if (s == null)
            {
                x.Close();
                return x.ToString();
            }

            Place p = s.Place;
            DateTime local = utcNow.AddHours(p.UtcOffset);
            // The observation keeps the date of local_time_rfc822 (CurrentData takes it from there).
            DateTime observed = local.AddMinutes(-s.AgeMinutes);
            if (observed.Date < local.Date)
                observed = local.Date;
            Func<string, string> r = name =>
            {
                string value;
                return s.Readings.TryGetValue(name, out value) && value != "" ? value : "NA";
            };

            x.Leaf("station_id", s.Id);
            x.Leaf("observation_time", "Last Updated on " + observed.ToString("MMMM d, h:mm tt", Inv) + " " + p.TzShort);
            x.Leaf("local_time_rfc822", local.ToString("ddd, dd MMMM yyyy HH:mm:ss", Inv) + " " + OffsetText(p.UtcOffset));
            x.Leaf("weather", r("weather"));
            x.Leaf("temp_f", r("temp_f"));
            x.Leaf("temp_c", Twin(r("temp_f"), Celsius, "0.0"));
            string humidity = r("relative_humidity");
            x.Leaf("relative_humidity", Missing(humidity) ? humidity : humidity + "%");
            x.Leaf("wind_string", WindText(r("wind_dir"), r("wind_mph"), r("wind_gust_mph")));
            x.Leaf("wind_dir", r("wind_dir"));
            x.Leaf("wind_degrees", r("wind_degrees"));
            x.Leaf("wind_mph", r("wind_mph"));
            x.Leaf("wind_gust_mph", r("wind_gust_mph"));
            string inches = r("pressure_in");
            string mb = Twin(inches, v => v * 33.8639, "0");
            x.Leaf("pressure_string", Missing(inches) ? inches : inches + " in (" + mb + " mb)");
            x.Leaf("pressure_mb", mb);
            x.Leaf("pressure_in", inches);
            foreach (string name in new[] { "dewpoint", "heat_index", "windchill" })
            {
                string f = r(name + "_f");
                x.Leaf(name + "_string", TempText(f));
                x.Leaf(name + "_f", f);
                x.Leaf(name + "_c", Twin(f, Celsius, "0.0"));
            }
            x.Leaf("visibility_mi", r("visibility_mi"));
            x.Leaf("visibility_km", Twin(r("visibility_mi"), v => v * 1.609344, "0.0"));
            x.Leaf("solar_radiation", r("solar_radiation"));
            x.Leaf("UV", r("uv"));
            foreach (string name in new[] { "precip_1hr", "precip_today" })
            {
                string value = r(name + "_in");
                string mm = Twin(value, v => v * 25.4, "0");
                x.Leaf(name + "_string", Missing(value) ? value : value + " in (" + mm + " mm)");
                x.Leaf(name + "_in", value);
                x.Leaf(name + "_metric", mm);
            }
            // A personal station reports a sky code as its weather and has no icon.
            if (!s.IsPws)
                x.Leaf("icon", r("icon"));
            x.Close();
            return x.ToString();
        }

        // Six days from the machine's today, then the moon and the sun of the place's local date.
        public static string Forecast(Place p, DateTime utcNow)
        {
            XmlOut x = new XmlOut();
            x.Open("forecast");
            x.Open("simpleforecast");
            for (int i = 0; p != null && p.Days.Count > 0 && i < 6; i++)
            {
                Day d = p.Days[i % p.Days.Count];
                DateTime at = DateTime.Today.AddDays(i).AddHours(23);
                x.Open("forecastday");
                x.Leaf("period", i + 1);
                x.Open("date");
                x.Leaf("pretty", at.ToString("h:mm tt", Inv) + " " + p.TzShort + " on " + at.ToString("MMMM d, yyyy", Inv));
                x.Leaf("day", at.Day);
                x.Leaf("month", at.Month);
                x.Leaf("year", at.Year);
                x.Leaf("hour", at.Hour);
                x.Leaf("min", at.ToString("mm", Inv));
                x.Leaf("monthname", at.ToString("MMMM", Inv));
                x.Leaf("weekday", at.ToString("dddd", Inv));
                x.Leaf("ampm", at.ToString("tt", Inv));
                x.Leaf("tz_short", p.TzShort);
                x.Close();
                foreach (var t in new[] { Tuple.Create("high", d.HighF), Tuple.Create("low", d.LowF) })
                {
                    x.Open(t.Item1);
                    x.Leaf("fahrenheit", t.Item2);
                    x.Leaf("celsius", Math.Round(Celsius(t.Item2), MidpointRounding.AwayFromZero));
                    x.Close();
                }
                x.Leaf("conditions", d.Conditions);
                x.Leaf("icon", d.Icon);
                x.Leaf("skyicon", d.SkyIcon);
                x.Leaf("pop", d.Pop);
                x.Close();
            }
            x.Close();
            if (p != null)
            {
                // Days since the new moon of 2000-01-06 18:14 UTC, within one synodic month.
                double age = (utcNow - new DateTime(2000, 1, 6, 18, 14, 0, DateTimeKind.Utc)).TotalDays % 29.530588853;
                if (age < 0)
                    age += 29.530588853;
                int rise, set;
                Sun(p.LatValue, p.LonValue, p.UtcOffset, utcNow.AddHours(p.UtcOffset).Date, out rise, out set);
                x.Open("moon_phase");
                x.Leaf("percentIlluminated", Math.Round((1 - Math.Cos(2 * Math.PI * age / 29.53)) / 2 * 100));
                x.Leaf("ageOfMoon", (int)Math.Floor(age));
                x.Open("sunset");
                x.Leaf("hour", set / 60);
                x.Leaf("minute", set % 60);
                x.Close();
                x.Open("sunrise");
                x.Leaf("hour", rise / 60);
                x.Leaf("minute", rise % 60);
                x.Close();
                x.Close();
            }
            x.Close();
            return x.ToString();
        }

        public static string Alerts(Place p, DateTime utcNow)
        {
            List<Alert> alerts = p != null ? p.Alerts : new List<Alert>();
            XmlOut x = new XmlOut();
            x.Open("alerts");
            x.Open("alert", "count", alerts.Count);
            foreach (Alert a in alerts)
            {
                // Alerts start and end on the hour of the place's local time.
                DateTime local = utcNow.AddHours(p.UtcOffset);
                DateTime hour = new DateTime(local.Year, local.Month, local.Day, local.Hour, 0, 0);
                x.Open("AlertItem");
                x.Leaf("type", a.Type);
                x.Leaf("description", a.Description);
                x.Leaf("date", AlertTime(hour.AddHours(a.StartHours), p.TzShort));
                x.Leaf("expires", AlertTime(hour.AddHours(a.ExpiresHours), p.TzShort));
                x.Leaf("message", a.Message);
                x.Leaf("phenomena", a.Phenomena);
                x.Leaf("significance", a.Significance);
                x.Close();
            }
            x.Close();
            x.Close();
            return x.ToString();
        }

        /// <summary>
        /// Sunrise and sunset as minutes after the local midnight (0 to 1439), by NOAA's solar
        /// calculation: the sun's declination and the equation of time for the Julian century of
        /// local noon, and the hour angle of the sun at 90.833 degrees from the zenith.
        /// </summary>
        public static void Sun(double lat, double lon, double utcOffset, DateTime date, out int rise, out int set)
        {
            double rad = Math.PI / 180;
            double jd = (date - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays + 2451545.0 + 0.5 - utcOffset / 24;
            double t = (jd - 2451545.0) / 36525;
            double l0 = (280.46646 + t * (36000.76983 + t * 0.0003032)) % 360;
            double m = 357.52911 + t * (35999.05029 - 0.0001537 * t);
            double e = 0.016708634 - t * (0.000042037 + 0.0000001267 * t);
            double c = Math.Sin(m * rad) * (1.914602 - t * (0.004817 + 0.000014 * t))
                + Math.Sin(2 * m * rad) * (0.019993 - 0.000101 * t) + Math.Sin(3 * m * rad) * 0.000289;
            double omega = 125.04 - 1934.136 * t;
            double lambda = l0 + c - 0.00569 - 0.00478 * Math.Sin(omega * rad);
            double obliquity = 23 + (26 + (21.448 - t * (46.815 + t * (0.00059 - t * 0.001813))) / 60) / 60
                + 0.00256 * Math.Cos(omega * rad);
            double declination = Math.Asin(Math.Sin(obliquity * rad) * Math.Sin(lambda * rad));
            double y = Math.Pow(Math.Tan(obliquity * rad / 2), 2);
            double equationOfTime = 4 / rad * (y * Math.Sin(2 * l0 * rad) - 2 * e * Math.Sin(m * rad)
                + 4 * e * y * Math.Sin(m * rad) * Math.Cos(2 * l0 * rad)
                - 0.5 * y * y * Math.Sin(4 * l0 * rad) - 1.25 * e * e * Math.Sin(2 * m * rad));
            double cosHour = Math.Cos(90.833 * rad) / (Math.Cos(lat * rad) * Math.Cos(declination))
                - Math.Tan(lat * rad) * Math.Tan(declination);
            double hourAngle = Math.Acos(Math.Max(-1, Math.Min(1, cosHour))) / rad;
            double noon = 720 - 4 * lon - equationOfTime + utcOffset * 60;
            rise = Minutes(noon - 4 * hourAngle);
            set = Minutes(noon + 4 * hourAngle);
        }

        private static int Minutes(double minutes)
        {
            int whole = (int)Math.Round(minutes) % 1440;
            return whole < 0 ? whole + 1440 : whole;
        }

        private static double Celsius(double f)
        {
            return (f - 32) * 5 / 9;
        }

        private static bool Missing(string value)
        {
            double number;
            return value == "NA" || value == "N/A" || value == ""
                || (double.TryParse(value, NumberStyles.Float, Inv, out number) && (number == -9999 || number == -999));
        }

        // The metric twin of a standard reading; a missing reading stays as its marker.
        private static string Twin(string value, Func<double, double> convert, string format)
        {
            return Missing(value) ? value : convert(Places.Number(value)).ToString(format, Inv);
        }

        private static string TempText(string f)
        {
            return Missing(f) ? f : Twin(f, v => v, "0") + " F (" + Twin(f, Celsius, "0") + " C)";
        }

        private static string WindText(string dir, string mph, string gust)
        {
            if (Missing(mph))
                return mph;
            if (Places.Number(mph) == 0)
                return "Calm";
            string text = "From the " + dir + " at " + mph + " MPH";
            return Missing(gust) || Places.Number(gust) == 0 ? text : text + " Gusting to " + gust + " MPH";
        }

        private static string OffsetText(double hours)
        {
            int minutes = (int)Math.Round(Math.Abs(hours) * 60);
            return (hours < 0 ? "-" : "+") + (minutes / 60).ToString("00", Inv) + (minutes % 60).ToString("00", Inv);
        }

        private static string AlertTime(DateTime time, string tz)
        {
            return time.ToString("h:mm tt", Inv) + " " + tz + " on " + time.ToString("MMMM d, yyyy", Inv);
        }
    }

    /// <summary>
    /// Writes XML one element to a line, indented by two spaces a level. A leaf's text stays on
    /// its line (a multi-line text keeps its own newlines).
    /// </summary>
    class XmlOut
    {
        private readonly StringBuilder text = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
        private readonly Stack<string> open = new Stack<string>();

        public void Open(string name, string attribute = null, object value = null)
        {
            Indent().Append('<').Append(name);
            if (attribute != null)
                text.Append(' ').Append(attribute).Append("=\"").Append(Escape(value)).Append('"');
            text.Append(">\n");
            open.Push(name);
        }

        public void Leaf(string name, object value)
        {
            Indent().Append('<').Append(name).Append('>').Append(Escape(value))
                .Append("</").Append(name).Append(">\n");
        }

        public void Close()
        {
            string name = open.Pop();
            Indent().Append("</").Append(name).Append(">\n");
        }

        public override string ToString()
        {
            return text.ToString();
        }

        private StringBuilder Indent()
        {
            return text.Append(' ', open.Count * 2);
        }

        private static string Escape(object value)
        {
            return SecurityElement.Escape(Convert.ToString(value, CultureInfo.InvariantCulture) ?? "");
        }
    }
}
