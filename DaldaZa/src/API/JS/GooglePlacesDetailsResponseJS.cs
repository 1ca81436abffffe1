/*
 * Classes that hold the place details the local page writes, in their own namespace. Geometry,
 * Location, AddressComponent and OpeningHours here are separate types from the like-named ones in
 * DaldaZa.API, so code that imports both namespaces must qualify them and cannot pass one where
 * the other is expected.
 */
using System.Collections.Generic;

namespace DaldaZa.API.JS
{
    /// <summary>
    /// The place details the local Maps JavaScript page writes into its "dataDetail" div.
    /// </summary>
    public class GooglePlacesDetailsResponseJS
    {
        public Result result { get; set; }
    }

    /// <summary>
    /// A place's details. Only the number of reviews is read.
    /// </summary>
    public class Result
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
        /// Numeric here, unlike PlaceDetails where price_level and rating are strings; a value that
        /// is never set stays 0.
        /// </summary>
        public int price_level { get; set; }
        /// <summary>
        /// Elements are plain objects, so no review field is bound; the list stays null if it is
        /// never set.
        /// </summary>
        public List<object> reviews { get; set; }
        public double rating { get; set; }
        public List<string> types { get; set; }
        public OpeningHours opening_hours { get; set; }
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
