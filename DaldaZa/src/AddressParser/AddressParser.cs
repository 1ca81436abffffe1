using System.Linq;
using System.Text.RegularExpressions;

namespace DaldaZa.AddressParser
{
    /// <summary>
    /// Splits a US address line such as "1600 Main Street, Springfield, IL 62701, United States".
    /// </summary>
    public class AddressParser
    {
        private static readonly Regex stateZipRegex = new Regex(@"^([A-Za-z]{2})\s+(\d{5}(?:-\d{4})?)$", RegexOptions.CultureInvariant);

        /// <summary>
        /// The fields before the city are the street line, and the last field holds the state and
        /// the ZIP code (a trailing country is skipped). Returns null when the line has no street,
        /// city and "ST 12345" field.
        /// </summary>
        public AddressParseResult ParseAddress(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }
            var parts = address.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            if (parts.Count > 0 && Regex.IsMatch(parts[parts.Count - 1], @"^(United States( of America)?|USA|US)$", RegexOptions.IgnoreCase))
            {
                parts.RemoveAt(parts.Count - 1);
            }
            if (parts.Count < 3)
            {
                return null;
            }
            Match stateZip = stateZipRegex.Match(parts[parts.Count - 1]);
            if (!stateZip.Success)
            {
                return null;
            }
            return new AddressParseResult
            {
                StreetLine = string.Join(", ", parts.Take(parts.Count - 2)),
                State = stateZip.Groups[1].Value.ToUpperInvariant(),
                Zip = stateZip.Groups[2].Value
            };
        }
    }
}
