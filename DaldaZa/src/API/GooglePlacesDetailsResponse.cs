/*
 * Classes that hold the place details answer: the status, an error text and one place with its
 * address parts, location, contact fields and opening hours. Geometry is the type shared with the
 * geocode answer in the same namespace, so both answers give lat and lng through the same classes.
 */
using System.Collections.Generic;

namespace DaldaZa.API
{
    /// <summary>
    /// The place details answer.
    /// </summary>
    public class GooglePlacesDetailsResponse
    {
        public string status { get; set; }
        public string error_message { get; set; }
        public PlaceDetails result { get; set; }
    }

    /// <summary>
    /// A place's details. price_level, user_ratings_total and rating are read as text.
    /// </summary>
    public class PlaceDetails
    {
        public string url { get; set; }
        public string name { get; set; }
        public Geometry geometry { get; set; }
        public string id { get; set; }
        public string place_id { get; set; }
        public List<AddressComponent> address_components { get; set; }
        public string formatted_address { get; set; }
        public string adr_address { get; set; }
        public string website { get; set; }
        public string formatted_phone_number { get; set; }
        public string international_phone_number { get; set; }
        /// <summary>
        /// These three are strings here, while the JS Result holds price_level as int and rating as
        /// double, so any arithmetic on them needs a parse first.
        /// </summary>
        public string price_level { get; set; }
        public string user_ratings_total { get; set; }
        public string rating { get; set; }
        public List<string> types { get; set; }
        public OpeningHours opening_hours { get; set; }
    }

    public class AddressComponent
    {
        public string long_name { get; set; }
        public string short_name { get; set; }
        public List<string> types { get; set; }
    }

    public class OpeningHours
    {
        public List<string> weekday_text { get; set; }
    }
}
