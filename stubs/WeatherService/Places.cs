using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace WeatherService
{
    /// <summary>
    /// A station of a place: an airport (Icao set) or a personal station (Neighborhood set).
    /// Readings holds the standard readings as written in places.xml.
    /// </summary>
    class Station
    {
        public string Id;
        public bool IsPws;
        public string Neighborhood, City, State, Country, Lat, Lon;
        public int AgeMinutes;
        public Dictionary<string, string> Readings = new Dictionary<string, string>();
        public Place Place;
    }

    class Day
    {
        public int HighF, LowF, Pop;
        public string Conditions, Icon, SkyIcon;
    }

    class Alert
    {
        public string Type, Description, Phenomena, Significance, Message;
        public double StartHours, ExpiresHours;
    }

    class Place
    {
        public string Name, City, State, Country, Zip, Lat, Lon, TzShort, Radar, Type;
        public double UtcOffset;
        public List<Station> Airports = new List<Station>();
        public List<Station> Pws = new List<Station>();
        public List<Day> Days = new List<Day>();
        public List<Alert> Alerts = new List<Alert>();

        public double LatValue { get { return Places.Number(Lat); } }
        public double LonValue { get { return Places.Number(Lon); } }
    }

    /// <summary>
    /// What a query found: the places (none, one or several) and, when the query named a
    /// station, that station.
    /// </summary>
    class Match
    {
        public List<Place> Places = new List<Place>();
        public Station Station;
        public Place First { get { return Places.Count > 0 ? Places[0] : null; } }
    }

    /// <summary>
    /// The places of places.xml and the resolution of a query to them.
    /// </summary>
    class Places
    {
        private readonly List<Place> places = new List<Place>();

        public Places(string path)
        {
            foreach (XElement p in XDocument.Load(path).Root.Elements("place"))
            {
                Place place = new Place
                {
                    Name = Attr(p, "name"), City = Attr(p, "city"), State = Attr(p, "state"),
                    Country = Attr(p, "country"), Zip = Attr(p, "zip"), Lat = Attr(p, "lat"),
                    Lon = Attr(p, "lon"), UtcOffset = Number(Attr(p, "utc_offset")),
                    TzShort = Attr(p, "tz_short"), Radar = Attr(p, "radar"), Type = Attr(p, "type")
                };
                foreach (XElement s in p.Elements("airport"))
                    place.Airports.Add(ReadStation(s, place, Attr(s, "icao"), false));
                foreach (XElement s in p.Elements("pws"))
                    place.Pws.Add(ReadStation(s, place, Attr(s, "id"), true));
                foreach (XElement d in p.Elements("day"))
                    place.Days.Add(new Day
                    {
                        HighF = (int)Number(Attr(d, "high_f")), LowF = (int)Number(Attr(d, "low_f")),
                        Pop = (int)Number(Attr(d, "pop")), Conditions = Attr(d, "conditions"),
                        Icon = Attr(d, "icon"), SkyIcon = Attr(d, "skyicon")
                    });
                foreach (XElement a in p.Elements("alert"))
                    place.Alerts.Add(new Alert
                    {
                        Type = Attr(a, "type"), Description = Attr(a, "description"),
                        Phenomena = Attr(a, "phenomena"), Significance = Attr(a, "significance"),
                        StartHours = Number(Attr(a, "start_hours")),
                        ExpiresHours = Number(Attr(a, "expires_hours")),
                        Message = Dedent((string)a.Element("message") ?? "")
                    });
                places.Add(place);
            }
        }

        public int Count { get { return places.Count; } }

        public IEnumerable<Station> Stations
        {
            get { return places.SelectMany(p => p.Airports.Concat(p.Pws)); }
        }

        /// <summary>
        /// In this order: a place's name, a station id (ICAO or PWS), a zip, "lat,lon" (the
        /// nearest place), then a bare city name (every place of that city). Case is ignored.
        /// </summary>
        public Match Resolve(string query)
        {
            Match match = new Match();
            string q = (query ?? "").Trim();
            if (q == "")
                return match;

            Place named = places.FirstOrDefault(p => Same(p.Name, q));
            if (named != null)
            {
                match.Places.Add(named);
                return match;
            }

            match.Station = FindStation(q);
            if (match.Station != null)
            {
                match.Places.Add(match.Station.Place);
                return match;
            }

            if (q != "00000")
                match.Places.AddRange(places.Where(p => p.Zip == q));
            if (match.Places.Count > 0)
                return match;

            double lat, lon;
            string[] parts = q.Split(',');
            if (parts.Length == 2 && places.Count > 0
                && double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
            {
                match.Places.Add(places.OrderBy(p => DistanceKm(lat, lon, p.LatValue, p.LonValue)).First());
                return match;
            }

            match.Places.AddRange(places.Where(p => Same(p.City, q)));
            return match;
        }

        public Station FindStation(string id)
        {
            return Stations.FirstOrDefault(s => Same(s.Id, (id ?? "").Trim()));
        }

        /// <summary>
        /// Great-circle distance by the haversine formula, on a sphere of radius 6371 km.
        /// </summary>
        public static double DistanceKm(double lat1, double lon1, double lat2, double lon2)
        {
            double rad = Math.PI / 180;
            double dLat = (lat2 - lat1) * rad, dLon = (lon2 - lon1) * rad;
            double a = Math.Pow(Math.Sin(dLat / 2), 2)
                + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        public static double Number(string value)
        {
            double number;
            double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return number;
        }

        private static Station ReadStation(XElement s, Place place, string id, bool isPws)
        {
            Station station = new Station
            {
                Id = id, IsPws = isPws, Neighborhood = Attr(s, "neighborhood"), City = Attr(s, "city"),
                State = Attr(s, "state"), Country = Attr(s, "country"), Lat = Attr(s, "lat"),
                Lon = Attr(s, "lon"), AgeMinutes = (int)Number(Attr(s, "age_min")), Place = place
            };
            XElement readings = s.Element("readings");
            if (readings != null)
                foreach (XAttribute a in readings.Attributes())
                    station.Readings[a.Name.LocalName] = a.Value.Trim();
            return station;
        }

        private static string Attr(XElement e, string name)
        {
            return ((string)e.Attribute(name) ?? "").Trim();
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Drops the blank lines around a message and the indentation its lines share.
        /// </summary>
        private static string Dedent(string text)
        {
            List<string> lines = text.Replace("\r", "").Split('\n').Select(l => l.TrimEnd()).ToList();
            while (lines.Count > 0 && lines[0] == "")
                lines.RemoveAt(0);
            while (lines.Count > 0 && lines[lines.Count - 1] == "")
                lines.RemoveAt(lines.Count - 1);
            int indent = lines.Where(l => l != "").Select(l => l.Length - l.TrimStart().Length)
                .DefaultIfEmpty(0).Min();
            return string.Join("\n", lines.Select(l => l.Length >= indent ? l.Substring(indent) : l));
        }
    }
}
