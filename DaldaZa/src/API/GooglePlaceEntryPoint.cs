using System.Collections.Generic;

namespace DaldaZa.API
{
    /// <summary>
    /// The geocode web service answer: the status and the places found for an address.
    /// </summary>
    public class GooglePlaceEntryPoint
    {
        public string status { get; set; }
        public List<GeocodeResult> results { get; set; }
    }

    /// <summary>
    /// One geocoded place.
    /// </summary>
    public class GeocodeResult
    {
        public Geometry geometry { get; set; }
    }

    public class Geometry
    {
        public Location location { get; set; }
    }

    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
