// Stand-in for the map web services the search calls (Google Maps Platform geocode JSON/XML, place radar search and
// place details; Bing Maps result and details pages) and for the businesses' web sites. It answers on 127.0.0.1 from
// places.json beside it, searching that data by the request's keyword and location.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace MapsServer
{
    /// <summary>
    /// One business of places.json.
    /// </summary>
    public class Place
    {
        public string place_id, name, street_number, route, city, state, state_short, country, country_short, postal_code;
        public string phone, intl_phone, website, email, hours;
        public double lat, lng, rating;
        public int user_ratings_total, open_days;
        public int? price_level;
        public string[] types;
    }

    public static class Program
    {
        static readonly string[] Days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
        static List<Place> places;

        /// <summary>
        /// Usage: MapsServer.exe PORT. Serves until the process is ended.
        /// </summary>
        public static void Main(string[] args)
        {
            using (Start(int.Parse(args[0])))
            {
                Console.WriteLine("Maps stand-in listening on http://127.0.0.1:" + args[0] + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// Starts serving on http://127.0.0.1:port/; disposing the result stops it.
        /// </summary>
        public static IDisposable Start(int port)
        {
            places = JsonConvert.DeserializeObject<List<Place>>(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "places.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context)
        {
            var q = context.Request.QueryString;
            string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
            string host = "http://" + context.Request.Url.Authority;
            string type = "application/json; charset=UTF-8", body;
            int code = 200;
            if (path == "/maps/api/geocode/json" || path == "/maps/api/geocode/xml")
            {
                // Only addresses from places.json are found here: a place's street and city in the
                // text, else the middle of the first city named, else nothing, whereas Google's
                // geocoder resolves any address it knows.
                Place at = Geocode(q["address"]);
                if (path.EndsWith("json"))
                {
                    // Each result holds only formatted_address and geometry.location; Google's
                    // geocode results also carry address_components, place_id and types.
                    body = at == null ? Json(new { status = "ZERO_RESULTS", results = new object[0] })
                        : Json(new { status = "OK", results = new[] { new { formatted_address = Formatted(at), geometry = new { location = new { at.lat, at.lng } } } } });
                }
                else
                {
                    type = "application/xml; charset=UTF-8";
                    body = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<GeocodeResponse>\n <status>" + (at == null ? "ZERO_RESULTS</status>\n" : "OK</status>\n <result>\n  <formatted_address>" + Html(Formatted(at))
                        + "</formatted_address>\n  <geometry>\n   <location>\n    <lat>" + Num(at.lat) + "</lat>\n    <lng>" + Num(at.lng) + "</lng>\n   </location>\n  </geometry>\n </result>\n") + "</GeocodeResponse>\n";
                }
            }
            else if (path == "/maps/api/place/radarsearch/json")
            {
                string[] point = (q["location"] ?? "").Split(',');
                double lat, lng, radius;
                // Any non-empty key is accepted in this stub, unlike Google, which answers
                // REQUEST_DENIED to a key it does not recognise; the details branch below checks
                // the key the same way.
                if (string.IsNullOrEmpty(q["key"]))
                {
                    body = Json(new { status = "REQUEST_DENIED", error_message = "This service requires an API key.", results = new object[0] });
                }
                else if (point.Length != 2 || !double.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat) || !double.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lng)
                    || !double.TryParse(Regex.Replace(q["radius"] ?? "", "[^0-9.]", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out radius))
                {
                    body = Json(new { status = "INVALID_REQUEST", error_message = "location and radius are required.", results = new object[0] });
                }
                else
                {
                    // Places are filtered by the keyword parameter alone; the name and type
                    // parameters that Google's radar search also takes are ignored here.
                    var found = places.Where(p => Matches(p, q["keyword"]) && Distance(p, lat, lng) <= radius).OrderBy(p => Distance(p, lat, lng))
                        .Select(p => new { geometry = new { location = new { p.lat, p.lng } }, id = p.place_id, place_id = p.place_id }).ToList();
                    body = Json(new { status = found.Count == 0 ? "ZERO_RESULTS" : "OK", results = found });
                }
            }
            else if (path == "/maps/api/place/details/json")
            {
                Place p = places.FirstOrDefault(x => x.place_id == q["placeid"]);
                if (string.IsNullOrEmpty(q["key"]))
                {
                    body = Json(new { status = "REQUEST_DENIED", error_message = "This service requires an API key." });
                }
                else if (p == null)
                {
                    body = Json(new { status = "NOT_FOUND" });
                }
                else
                {
                    var components = new List<object>();
                    if (p.street_number != "") components.Add(new { long_name = p.street_number, short_name = p.street_number, types = new[] { "street_number" } });
                    components.Add(new { long_name = p.route, short_name = p.route, types = new[] { "route" } });
                    components.Add(new { long_name = p.city, short_name = p.city, types = new[] { p.country_short == "GB" ? "postal_town" : "locality", "political" } });
                    if (p.state != "") components.Add(new { long_name = p.state, short_name = p.state_short, types = new[] { "administrative_area_level_1", "political" } });
                    components.Add(new { long_name = p.country, short_name = p.country_short, types = new[] { "country", "political" } });
                    components.Add(new { long_name = p.postal_code, short_name = p.postal_code, types = new[] { "postal_code" } });
                    // url and website point back at this server (/maps/place and /sites/...), not
                    // at a Google Maps page or the business's own site as Google's answer does.
                    body = Json(new
                    {
                        status = "OK",
                        result = new
                        {
                            address_components = components,
                            adr_address = "<span class=\"street-address\">" + Html(Street(p)) + "</span>, <span class=\"locality\">" + Html(p.city) + "</span>, "
                                + (p.state_short == "" ? "" : "<span class=\"region\">" + Html(p.state_short) + "</span> ") + "<span class=\"postal-code\">" + Html(p.postal_code)
                                + "</span>, <span class=\"country-name\">" + Html(p.country) + "</span>",
                            formatted_address = Formatted(p),
                            formatted_phone_number = p.phone,
                            geometry = new { location = new { p.lat, p.lng } },
                            id = p.place_id,
                            international_phone_number = p.intl_phone,
                            name = p.name,
                            opening_hours = new { weekday_text = Days.Select((d, i) => d + ": " + (i < p.open_days ? p.hours : "Closed")) },
                            place_id = p.place_id,
                            p.price_level,
                            p.rating,
                            types = p.types,
                            url = host + "/maps/place?cid=" + p.place_id,
                            p.user_ratings_total,
                            website = p.website == "" ? null : host + "/sites/" + p.website + "/"
                        }
                    });
                }
            }
            else if (path == "/maps/default.aspx")
            {
                // What and where may come as q alone ("plumber Chicago") or as q plus where1.
                string text = q["q"] + " " + q["where1"];
                Place at = Geocode(text);
                type = "text/html; charset=utf-8";
                var sb = new StringBuilder("<html><head><title>" + Html(text.Trim()) + " - Maps</title></head><body><div id=\"results\">\n");
                foreach (Place p in places.Where(p => at != null && p.city == at.city && Matches(p, text)))
                {
                    sb.Append("<div class=\"bullet_text\"><ul><li><a class=\"entityTitle\" href=\"#\">" + Html(p.name) + "</a></li><li><a id=\"" + p.place_id
                        + "_details\" href=\"/local/details.aspx?lid=" + p.place_id + "\">Details</a></li></ul><h5 class=\"entitySubTitle\">" + Html(Street(p))
                        + "</h5><span class=\"entitySubTitle inlineTitle\">" + Html(p.phone) + "</span>"
                        + (p.website == "" ? "" : "<a class=\"website\" target=\"_blank\" href=\"" + host + "/sites/" + p.website + "/\">Website</a>")
                        + "</div><div class=\"floatClear\"></div>\n");
                }
                body = sb.Append("</div></body></html>\n").ToString();
            }
            else if (path == "/local/details.aspx" || path == "/maps/place")
            {
                Place p = places.FirstOrDefault(x => x.place_id == (q["lid"] ?? q["cid"]));
                type = "text/html; charset=utf-8";
                code = p == null ? 404 : 200;
                body = p == null ? "<html><body>Not found</body></html>\n" : "<html><head><title>" + Html(p.name) + "</title></head><body><h1>" + Html(p.name)
                    + "</h1><span class=\"business_address\">" + Html(Street(p) + ", " + Locality(p)) + "</span><p>" + Html(p.phone) + "</p><p>" + Num(p.lat) + ", " + Num(p.lng) + "</p></body></html>\n";
            }
            else
            {
                // A business's web site: /sites/{domain}/ holds its e-mail address.
                Match m = Regex.Match(path, "^/sites/([^/]+)/");
                Place p = m.Success ? places.FirstOrDefault(x => x.website != "" && x.website == m.Groups[1].Value) : null;
                type = "text/html; charset=utf-8";
                code = p == null ? 404 : 200;
                body = p == null ? "<html><body>Not found</body></html>\n" : "<html><head><title>" + Html(p.name) + "</title></head><body><h1>" + Html(p.name) + "</h1><p>"
                    + Html(Street(p) + ", " + Locality(p)) + "</p><p>Call us: " + Html(p.phone) + "</p><p>Write to us: <a href=\"mailto:" + p.email + "\">" + p.email + "</a></p></body></html>\n";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = code;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The place whose street address and city are in the text, else a point for the first city named in it
        /// (the middle of that city's places), else null.
        /// </summary>
        static Place Geocode(string text)
        {
            text = " " + Regex.Replace((text ?? "").ToLowerInvariant(), "[^\\p{L}\\p{N}]+", " ") + " ";
            Place exact = places.FirstOrDefault(p => text.Contains(" " + Regex.Replace((Street(p) + " " + p.city).ToLowerInvariant(), "[^\\p{L}\\p{N}]+", " ") + " "));
            if (exact != null) return exact;
            Place first = places.FirstOrDefault(p => text.Contains(" " + p.city.ToLowerInvariant() + " "));
            if (first == null) return null;
            var inCity = places.Where(p => p.city == first.city).ToList();
            return new Place { city = first.city, country = first.country, lat = Math.Round(inCity.Average(p => p.lat), 4), lng = Math.Round(inCity.Average(p => p.lng), 4) };
        }

        /// <summary>
        /// True when the keyword text names one of the place's types (a plural too) or its name.
        /// </summary>
        static bool Matches(Place p, string keyword)
        {
            keyword = (keyword ?? "").ToLowerInvariant();
            return keyword.Contains(p.name.ToLowerInvariant()) || p.types.Any(t => Regex.IsMatch(keyword, "\\b" + Regex.Escape(t.Replace('_', ' ')) + "s?\\b"));
        }

        /// <summary>
        /// Metres between the place and a point (haversine).
        /// </summary>
        static double Distance(Place p, double lat, double lng)
        {
            double r = Math.PI / 180, a = Math.Pow(Math.Sin((p.lat - lat) * r / 2), 2) + Math.Cos(p.lat * r) * Math.Cos(lat * r) * Math.Pow(Math.Sin((p.lng - lng) * r / 2), 2);
            return 6371000 * 2 * Math.Asin(Math.Sqrt(a));
        }

        static string Street(Place p) => (p.street_number + " " + p.route).Trim();

        static string Locality(Place p) => p.city + ", " + (p.state_short + " " + p.postal_code).Trim();

        static string Formatted(Place p) => p.route == null ? p.city + ", " + p.country : Street(p) + ", " + Locality(p) + ", " + p.country;

        static string Html(string s) => (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

        static string Num(double d) => d.ToString(CultureInfo.InvariantCulture);

        static string Json(object o) => JsonConvert.SerializeObject(o, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
    }
}
