using System.Collections.Generic;

namespace DaldaZa.API.JS
{
    /// <summary>
    /// The place list the local Maps JavaScript page writes into its "data" div.
    /// </summary>
    public class GooglePlaceEntryPoint
    {
        public List<GoogleMapsJSAPIResults> results { get; set; }
    }

    /// <summary>
    /// One place of the list.
    /// </summary>
    public class GoogleMapsJSAPIResults
    {
        public string place_id { get; set; }
    }
}
