using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

namespace Mwunderground
{
    /// <summary>
    /// Holds the places of one geo lookup, fetched and parsed in the constructor. locations is
    /// never null; isInitialized is true only when the reply was read and held a location.
    /// </summary>
    class LocationData
    {
        public bool isInitialized;
        public List<Location> locations = new List<Location>();

        public LocationData(string xmlLocation)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(xmlLocation);
            // In milliseconds: 60000 is 60 seconds.
            request.Timeout = 60000;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
                {
                    // One place comes as a location root; several come as locations holding a
                    // location each with only its name.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "location")
                            locations.Add(GetLocationData(reader.GetAttribute("type"), reader.ReadSubtree()));
                    }
                }
                isInitialized = locations.Count > 0;
            }
            catch { SenseMessageBox.Show("Cannot retrieve Location Data. Please check connection to the internet.", "Error", SenseMessageBoxButtons.OK); }
        }

        private Location GetLocationData(string type, XmlReader node)
        {
            Location location = new Location();
            if (type == "INTLCITY")
                location.type = LocationType.INTLCITY;

            // ReadElementContentAsString leaves the reader on the node after the element, which
            // may be the next element, so the reader only moves on from a node that is not an
            // element or that no case reads.
            while (node.NodeType == XmlNodeType.Element || node.Read())
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                switch (node.Name)
                {
                    case "name":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.name);
                        break;
                    case "country":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.country);
                        break;
                    case "state":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.state);
                        break;
                    case "city":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.city);
                        break;
                    case "zip":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.zip);
                        break;
                    case "lat":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.lat);
                        break;
                    case "lon":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref location.lon);
                        break;
                    case "radar":
                        XmlReader radar = node.ReadSubtree();
                        while (radar.Read())
                        {
                            if (radar.NodeType == XmlNodeType.Element && radar.Name == "id")
                                DataUtils.CheckValueStringAndSave(radar.ReadElementContentAsString(), ref location.radarID);
                        }
                        break;
                    case "airport":
                        GetStations(node.ReadSubtree(), StationType.AIRPORT, location.stations);
                        break;
                    case "pws":
                        GetStations(node.ReadSubtree(), StationType.PWS, location.stations);
                        break;
                    default:
                        node.Read();
                        break;
                }
            }
            return location;
        }

        private void GetStations(XmlReader node, StationType type, List<Station> stations)
        {
            Station station = null;
            while (node.NodeType == XmlNodeType.Element || node.Read())
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                switch (node.Name)
                {
                    case "station":
                        station = new Station();
                        station.type = type;
                        stations.Add(station);
                        node.Read();
                        break;
                    case "icao":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.icao);
                        break;
                    case "id":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.id);
                        break;
                    case "neighborhood":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.neighborhood);
                        break;
                    case "city":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.city);
                        break;
                    case "state":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.state);
                        break;
                    case "country":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.country);
                        break;
                    case "lat":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.lat);
                        break;
                    case "lon":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref station.lon);
                        break;
                    case "distance_km":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref station.distance_km);
                        break;
                    case "distance_mi":
                        DataUtils.CheckValueIntAndSave(node.ReadElementContentAsString(), ref station.distance_mi);
                        break;
                    default:
                        node.Read();
                        break;
                }
            }
        }
    }

    class Location
    {
        public string name;
        public string city;
        public string state;
        public string zip;
        public string country;
        public string lat;
        public string lon;
        public LocationType type;
        public string radarID = "";
        public List<Station> stations = new List<Station>();
    }

    class Station
    {
        public StationType type;
        public string icao;
        public string id;
        public string neighborhood;
        public string city;
        public string state;
        public string country;
        public string lat;
        public string lon;
        public int distance_km;
        public int distance_mi;
    }

    enum LocationType
    {
        CITY,
        INTLCITY
    }

    enum StationType
    {
        AIRPORT,
        PWS
    }
}
