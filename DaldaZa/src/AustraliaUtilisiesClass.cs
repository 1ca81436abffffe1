using System.Text.RegularExpressions;

namespace DaldaZa
{
    /// <summary>
    /// Australian address helpers.
    /// </summary>
    public static class AustraliaUtilisiesClass
    {
        private static readonly Regex stateRegex = new Regex(@"\b(NSW|VIC|QLD|WA|SA|TAS|ACT|NT)\b", RegexOptions.CultureInvariant);

        /// <summary>
        /// The state or territory abbreviation in the address, e.g. "NSW" in
        /// "1 George St, Sydney NSW 2000"; "" when there is none. The last one found wins, since
        /// the state follows the street.
        /// </summary>
        public static string getAutraliaState(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return "";
            }
            MatchCollection matches = stateRegex.Matches(address);
            return matches.Count == 0 ? "" : matches[matches.Count - 1].Value;
        }
    }
}
