using System.Collections.Generic;

namespace DaldaZa.API
{
    /// <summary>
    /// The place search answer: the status, the error message and the ids of the places found.
    /// </summary>
    public class GooglePlacesResponse
    {
        public string status { get; set; }
        public string error_message { get; set; }
        public List<PlaceResult> results { get; set; }
    }

    public class PlaceResult
    {
        public string place_id { get; set; }
    }
}
