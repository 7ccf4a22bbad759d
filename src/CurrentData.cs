/*
 * Downloads a current-conditions XML feed from the given URL and copies the elements inside
 * current_observation into public fields, doing all the work in the constructor. A switch maps
 * each known element name to one field. Numeric and text values go through DataUtils helpers that
 * take the field by ref. Relative humidity, the RFC 822 local time and the nested display_location
 * element get their own handling. ConvertRFC822ToDate turns the local time text into day, month
 * and year, and GetDisplayLocationData reads only the display_location subtree. Any failure during
 * the request or the parse is caught, shows an error box and leaves isInitialized false.
 */
using System;
using System.Linq;
using System.Net;
using System.Xml;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

namespace Mwunderground
{
    /// <summary>
    /// An element missing from the response runs no case, so its field keeps its prior value: null
    /// for strings and 0 for numbers. isInitialized tells whether the whole response was read.
    /// </summary>
    class CurrentData
    {
        /// <summary>
        /// Set true only after the reader reaches the end of the response without an exception.
        /// When it stays false, fields read before the failure may still hold values.
        /// </summary>
        public bool isInitialized;
        public string station_id;
        public double temp_f;
        public double temp_c;
        public string weather;
        /// <summary>
        /// Whole number taken from the element's text after its last character is dropped; see the
        /// relative_humidity case.
        /// </summary>
        public int relative_humidity;
        public string wind_string;
        public string wind_dir;
        public Int32 wind_degrees;
        public double wind_mph;
        public double wind_gust_mph;
        public string pressure_string;
        public double pressure_mb;
        public double pressure_in;
        public string dewpoint_string;
        public double dewpoint_f;
        public double dewpoint_c;
        public double visibility_mi;
        public double visibility_km;
        public string icon;
        public string heat_index_string;
        public double heat_index_f;
        public double heat_index_c;
        public string windchill_string;
        public double windchill_f;
        public double windchill_c;
        public string observation_time;
        /// <summary>
        /// Stored as the raw text with no helper check, then split by ConvertRFC822ToDate into day,
        /// month and year.
        /// </summary>
        public string local_time_rfc822;
        /// <summary>
        /// Written only by ConvertRFC822ToDate, so all three stay 0 if local_time_rfc822 never
        /// arrives.
        /// </summary>
        public int day;
        public int month;
        public int year;
        public double solar_radiation;
        public double uv;
        public string precip_1hr_string;
        public double precip_1hr_in;
        public double precip_1hr_metric;
        public string precip_today_string;
        public double precip_today_in;
        public double precip_today_metric;
        /// <summary>
        /// Text of the full element nested inside display_location, read by GetDisplayLocationData.
        /// </summary>
        public string display_location_full;

        public CurrentData(string xmlLocation)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(xmlLocation);
            // Timeout is in milliseconds, so GetResponse waits up to 60 seconds. A timeout throws
            // a WebException, which the catch below turns into the error box.
            request.Timeout = 60000;
            try
            {
                // Both using blocks dispose the response and the reader before the catch runs,
                // even when parsing throws.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (XmlReader reader = XmlReader.Create(response.GetResponseStream()))
                {
                    // The outer loop only scans for the current_observation start tag. Nodes
                    // before it, such as the XML declaration, are passed over.
                    while (reader.Read())
                    {
                        // Only elements after the opening current_observation tag are parsed. The
                        // inner loop runs to the end of the document, so the outer loop ends right
                        // after it. ReadElementContentAsString leaves the reader on the node after
                        // the element, which may be the next element, so the reader only moves on
                        // from a node that is not an element or that no case reads.
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "current_observation")
                            while (reader.NodeType == XmlNodeType.Element || reader.Read())
                            {
                                // Whitespace, text and end tags fail this test. The while
                                // condition then calls Read to move on to the next node.
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (reader.Name)
                                    {
                                        // Each case reads the element's text and passes the field
                                        // by ref, so the helper decides whether the field is
                                        // written. ReadElementContentAsString leaves the reader
                                        // past the element's end tag.
                                        case "station_id":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref station_id);
                                            break;
                                        case "temp_f":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref temp_f);
                                            break;
                                        case "temp_c":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref temp_c);
                                            break;
                                        case "weather":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref weather);
                                            break;
                                        case "relative_humidity":
                                            // A local holds the raw text because the field is an
                                            // int. tempValue starts null, so the CheckValueString
                                            // guard below decides whether any conversion runs.
                                            string tempValue = null;
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref tempValue);
                                            // For example, '65%' loses its last character to give
                                            // '65', which converts to 65. If the remainder is not
                                            // a number, Convert.ToInt32 throws, and the outer
                                            // catch handles it like a failed download.
                                            if (DataUtils.CheckValueString(tempValue))
                                                relative_humidity = Convert.ToInt32(tempValue.Substring(0, tempValue.Length - 1));
                                            break;
                                        case "wind_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref wind_string);
                                            break;
                                        case "wind_dir":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref wind_dir);
                                            break;
                                        case "wind_degrees":
                                            DataUtils.CheckValueIntAndSave(reader.ReadElementContentAsString(), ref wind_degrees);
                                            break;
                                        case "wind_mph":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref wind_mph);
                                            break;
                                        case "wind_gust_mph":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref wind_gust_mph);
                                            break;
                                        case "pressure_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref pressure_string);
                                            break;
                                        case "pressure_mb":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref pressure_mb);
                                            break;
                                        case "pressure_in":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref pressure_in);
                                            break;
                                        case "dewpoint_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref dewpoint_string);
                                            break;
                                        case "dewpoint_f":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref dewpoint_f);
                                            break;
                                        case "dewpoint_c":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref dewpoint_c);
                                            break;
                                        case "heat_index_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref heat_index_string);
                                            break;
                                        case "heat_index_f":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref heat_index_f);
                                            break;
                                        case "heat_index_c":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref heat_index_c);
                                            break;
                                        case "windchill_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref windchill_string);
                                            break;
                                        case "windchill_f":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref windchill_f);
                                            break;
                                        case "windchill_c":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref windchill_c);
                                            break;
                                        case "visibility_mi":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref visibility_mi);
                                            break;
                                        case "visibility_km":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref visibility_km);
                                            break;
                                        case "icon":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref icon);
                                            break;
                                        case "observation_time":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref observation_time);
                                            break;
                                        // ConvertRFC822ToDate must run after this assignment
                                        // because it reads the field. Text that does not split
                                        // into six tokens makes it throw, which ends the parse
                                        // through the catch and leaves isInitialized false.
                                        case "local_time_rfc822":
                                            local_time_rfc822 = reader.ReadElementContentAsString();
                                            ConvertRFC822ToDate();
                                            break;
                                        case "solar_radiation":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref solar_radiation);
                                            break;
                                        // Names are compared case-sensitively, so only the
                                        // upper-case UV tag fills uv.
                                        case "UV":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref uv);
                                            break;
                                        case "precip_1hr_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref precip_1hr_string);
                                            break;
                                        case "precip_1hr_in":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref precip_1hr_in);
                                            break;
                                        case "precip_1hr_metric":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref precip_1hr_metric);
                                            break;
                                        case "precip_today_string":
                                            DataUtils.CheckValueStringAndSave(reader.ReadElementContentAsString(), ref precip_today_string);
                                            break;
                                        case "precip_today_in":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref precip_today_in);
                                            break;
                                        case "precip_today_metric":
                                            DataUtils.CheckValueDoubleAndSave(reader.ReadElementContentAsString(), ref precip_today_metric);
                                            break;
                                        // ReadSubtree hands GetDisplayLocationData a reader
                                        // bounded by display_location, so that loop cannot run
                                        // past the element. Its full child is matched there and
                                        // not in this switch.
                                        case "display_location":
                                            GetDisplayLocationData(reader.ReadSubtree());
                                            break;
                                        // Read steps into an unknown element instead of skipping
                                        // it. The children of unknown elements are therefore
                                        // visited next, and any whose name matches a case is read
                                        // like a direct child of current_observation.
                                        default:
                                            reader.Read();
                                            break;
                                    }
                                }
                            }
                    }
                }
                // Reached only when the whole response has been read without an exception.
                isInitialized = true;
            }
            catch { SenseMessageBox.Show("Cannot retrieve Current Data. Please check connection to the internet.", "Error", SenseMessageBoxButtons.OK); }
        }

        /// <summary>
        /// Token 1 is the day, token 2 the English month name, abbreviated as RFC 822 writes it
        /// or in full, and token 3 the year. Any other month text leaves month unchanged. A
        /// non-numeric day or year makes Convert.ToInt32 throw.
        /// </summary>
        private void ConvertRFC822ToDate()
        {
            // Split on single spaces, text shaped like 'Ddd, DD Mon YYYY HH:MM:SS Zone' gives six
            // tokens: weekday with its comma, day, month, year, time and zone.
            string[] parsedDate = local_time_rfc822.Split(' ');
            // Any other count throws, including the extra empty token a doubled space would add.
            // The exception reaches the constructor's catch.
            if (parsedDate.Length != 6)
                throw new Exception("Incorrent parsing of local_time_rfc822. Incorrent format returned from server.");

            // Convert.ToInt32 accepts a leading zero, so '05' becomes 5.
            day = Convert.ToInt32(parsedDate[1]);
            switch (parsedDate[2])
            {
                case "Jan":
                case "January":
                    month = 1;
                    break;
                case "Feb":
                case "February":
                    month = 2;
                    break;
                case "Mar":
                case "March":
                    month = 3;
                    break;
                case "Apr":
                case "April":
                    month = 4;
                    break;
                // May has a single case because its short and full names are the same.
                case "May":
                    month = 5;
                    break;
                case "Jun":
                case "June":
                    month = 6;
                    break;
                case "Jul":
                case "July":
                    month = 7;
                    break;
                case "Aug":
                case "August":
                    month = 8;
                    break;
                case "Sep":
                case "September":
                    month = 9;
                    break;
                case "Oct":
                case "October":
                    month = 10;
                    break;
                case "Nov":
                case "November":
                    month = 11;
                    break;
                case "Dec":
                case "December":
                    month = 12;
                    break;
            }
            // The token converts as written, so a two-digit year would be stored as that two-digit
            // number.
            year = Convert.ToInt32(parsedDate[3]);
        }

        /// <summary>
        /// Loops until the subtree reader is exhausted. Only the full element is taken; every other
        /// node falls to the default and is passed over by the next Read.
        /// </summary>
        private void GetDisplayLocationData(XmlReader node)
        {
            while (node.Read())
            {
                switch (node.Name)
                {
                    // ReadElementContentAsString moves past full's end tag, so the loop's next
                    // Read starts after it.
                    case "full":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref display_location_full);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
