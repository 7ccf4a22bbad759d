/*
 * Downloads an XML alert feed and turns each AlertItem element into an Alert object. The
 * constructor does all the work synchronously: it skips to the alert element, then passes each
 * AlertItem subtree to GetAlertItemData. That method fills fields by child element name and maps
 * the type, phenomena and significance codes onto enums. Any exception is caught and shown in a
 * message box, so isInitialized tells whether the whole download and parse finished.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

namespace Mwunderground
{
    class AlertData
    {
        public bool isInitialized = false;
        /// <summary>
        /// Stays null if the request fails before a response arrives, and may hold a partial list
        /// if parsing fails midway.
        /// </summary>
        public List<Alert> alerts;

        public AlertData(string xmlLocation)
        {
            XmlReader xr = null;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(xmlLocation);
            // Timeout is in milliseconds, so GetResponse gives up after 60 seconds and the catch
            // below handles it.
            request.Timeout = 60000;

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (xr = XmlReader.Create(response.GetResponseStream()))
                    {
                        alerts = new List<Alert>();

                        // Skips everything up to the first element named alert; if none exists the
                        // reader runs to the end of the document and the loop below reads nothing.
                        while (xr.Read())
                        {
                            if (xr.NodeType == XmlNodeType.Element && xr.Name == "alert")
                            {
                                break;
                            }
                        }

                        // Convert.ToInt32 returns 0 for a null string, so a missing count
                        // attribute does not throw here.
                        int count = Convert.ToInt32(xr.GetAttribute("count"));
                        
                        while (xr.Read())
                        {

                            if (xr.NodeType == XmlNodeType.Element && xr.Name == "AlertItem")
                            {
                                // ReadSubtree gives a reader limited to this AlertItem and its
                                // descendants, starting just before the element itself, so
                                // GetAlertItemData stops at the item's end tag.
                                Alert alert = GetAlertItemData(xr.ReadSubtree());
                                alerts.Add(alert);
                            }
                        }
                    }
                }

                isInitialized = true;
            }
            catch
            {
                SenseMessageBox.Show("Cannot retrieve Alert Data. Please check connection to the internet.", "Error", SenseMessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Matches element names against the known fields; an element no case lists, such as
        /// AlertItem itself, falls to the default case, and its children are still visited.
        /// </summary>
        private Alert GetAlertItemData(XmlReader node)
        {
            Alert alertItem = new Alert();

            // ReadElementContentAsString leaves the reader on the node after the element, which
            // may be the next element, so the reader only moves on from a node that is not an
            // element or that no case reads.
            while (node.NodeType == XmlNodeType.Element || node.Read())
            {
                switch (node.Name)
                {
                    case "type":
                        string type = node.ReadElementContentAsString();

                        // When the check rejects the text, type keeps its default, which is
                        // UNKNOWN because that member is first and has the value 0.
                        if (DataUtils.CheckValueString(type))
                        {
                            try
                            {
                                // Parsing ignores case, so "tor" gives AlertType.TOR; a name that
                                // matches no member throws and becomes UNKNOWN.
                                alertItem.type = (AlertType)Enum.Parse(typeof(AlertType), type, true);
                            }
                            catch
                            {
                                alertItem.type = AlertType.UNKNOWN;
                            }
                        }
                        break;

                    case "description":
                        // The field is passed by ref so the helper can assign it; if it does not,
                        // the string stays null.
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref alertItem.description);
                        break;

                    case "date":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref alertItem.date);
                        break;

                    case "expires":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref alertItem.expires);
                        break;

                    case "message":
                        DataUtils.CheckValueStringAndSave(node.ReadElementContentAsString(), ref alertItem.message);
                        break;
                        
                    case "phenomena":
                        string phenomenaStr= node.ReadElementContentAsString();

                        if (DataUtils.CheckValueString(phenomenaStr))
                        {
                            try
                            {
                                alertItem.phenomenaType = (PhenomenaType)Enum.Parse(typeof(PhenomenaType), phenomenaStr, true);
                            }
                            catch
                            {
                                alertItem.phenomenaType = PhenomenaType.UNKNOWN;
                            }
                        }
                        break;

                    case "significance":
                        string significanceStr = node.ReadElementContentAsString();

                        if (DataUtils.CheckValueString(significanceStr))
                        {
                            try
                            {
                                alertItem.significanceType = (SignificanceType)Enum.Parse(typeof(SignificanceType), significanceStr, true);
                            }
                            catch
                            {
                                alertItem.significanceType = SignificanceType.UNKNOWN;
                            }
                        }
                        break;

                    default:
                        // Steps past nodes no case reads, such as the AlertItem tags and
                        // whitespace; at the subtree's end Read returns false and the loop ends.
                        node.Read();
                        break;
                }
            }

            return alertItem;
        }
    }

    class Alert
    {
        public AlertType type;
        public string description;
        public string date;
        public string expires;
        public string message;
        public PhenomenaType phenomenaType;
        public SignificanceType significanceType;
    }

    enum AlertType
    {
        /// <summary>
        /// Listed first so it has the value 0, which is also the value of an Alert field that was
        /// never parsed.
        /// </summary>
        UNKNOWN,
        HUR, TOR, TOW, WRN, SEW, WIN, FLO, WAT, WND, SVR, HEA, FOG, SPE, FIR, VOL, HWW, REC, REP, PUB
    }

    /// <summary>
    /// NWS VTEC phenomenon codes.
    /// </summary>
    enum PhenomenaType
    {
        UNKNOWN,
        TO, SV, FF, FA, FL, WS, BZ, WW, HT, EH, FG, WI, HW, FW, HU, TR
    }

    /// <summary>
    /// NWS VTEC significance letters.
    /// </summary>
    enum SignificanceType
    {
        UNKNOWN,
        W, A, Y, S, F, O, N
    }
}
