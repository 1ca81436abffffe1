// Stand-in for the maker's Google Maps key server, which can't be reached: the online calls give no key.
using DrasaFen;

namespace DaldaZa.Utils
{
    /// <summary>
    /// Chooses the Google Maps key for the editions that may use the program's keys. The
    /// maker's key server cannot be reached from this build, so the online calls give no key
    /// and the callers fall back to their own.
    /// </summary>
    public class GoogleMapsAPIList
    {
        /// <summary>
        /// The demo key the maker's server hands out: none here.
        /// </summary>
        public string GetOnlineAPI()
        {
            return "";
        }

        /// <summary>
        /// The key the maker's server chooses for this search: none here.
        /// </summary>
        public string GetGoogleMapsAPIToUseOnline(AppSettings settings, bool option)
        {
            return "";
        }

        /// <summary>
        /// The key in the settings, else the stored demo key; "" when neither is set.
        /// </summary>
        public string getAPIToUseLocal(AppSettings settings)
        {
            if (!string.IsNullOrEmpty(settings.GoogleMapsAPIKey))
            {
                return settings.GoogleMapsAPIKey;
            }
            return settings.GoogleMapDemoAPI ?? "";
        }
    }
}
