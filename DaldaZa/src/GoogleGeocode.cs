/*
 * Looks up latitude and longitude for a free-text address through the geocoding XML endpoint,
 * whose base address comes from application settings. The single static method sends one GET
 * request, parses the reply with XPath and returns a two-element string array, latitude first. Any
 * exception, non-OK status or missing node leaves the default "0" strings in place instead of
 * throwing.
 */
using System;
using System.Net;
using QUARITIX.HttpLibrary;
using System.Xml;
using System.Xml.XPath;


namespace DaldaZa
{
    public class GoogleGeocode
    {
        public static string[] getLatLng(string adress)
        {
            string[] result = { "0", "0" };
            // The address goes into the query string exactly as passed, followed by sensor=false.
            string url = DaldaZa.Properties.Settings.Default.GoogleMapsApiBaseUrl + "/maps/api/geocode/xml?address=" + adress + "&sensor=false";

            System.Net.WebResponse webResponse = null;
            try
            {
                HttpWebRequest httpWebRequest;

                httpWebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                httpWebRequest.Method = "GET";
                webResponse = httpWebRequest.GetResponse();
                if (webResponse != null)
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTD processing is prohibited and no resolver is set, so the reader neither
                    // expands entity declarations nor fetches external resources. A reply that
                    // contains a DTD makes the reader throw, and the catch turns that into the
                    // zero pair.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    XPathDocument theXPATH = new XPathDocument(XmlReader.Create(webResponse.GetResponseStream(), readerSettings)); // we have o string xml and want tp read it with an XPath
                    XPathNavigator nav = theXPATH.CreateNavigator();

                    XPathNodeIterator node;
                    // The first status other than OK ends the call at once with the zero pair.
                    node = nav.Select("/GeocodeResponse/status");
                    while (node.MoveNext())
                    {
                        if (node.Current.Value != "OK")
                        {
                            return result;
                        }
                    }
                    node = nav.Select("/GeocodeResponse/result");
                    // Only the first result element is read. lat and lng are filled independently,
                    // so a reply with only one of them returns that value with "0" for the other.
                    if (node.MoveNext())
                    {
                        XPathNodeIterator geometry = node.Current.Select("geometry");
                        if (geometry.MoveNext())
                        {
                            XPathNodeIterator location = geometry.Current.Select("location");
                            if (location.MoveNext())
                            {
                                XPathNodeIterator lat = location.Current.Select("lat");
                                if (lat.MoveNext())
                                {
                                    result[0] = lat.Current.Value;
                                }
                                XPathNodeIterator lng = location.Current.Select("lng");
                                if (lng.MoveNext())
                                {
                                    result[1] = lng.Current.Value;
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return result;
            }
            finally
            {
                // Runs on every exit path, including the early return inside the status loop and
                // the catch.
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
        }
    }
}
