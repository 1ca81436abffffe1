namespace DaldaZa.AddressParser
{
    /// <summary>
    /// The parts of a US address line that the search keeps.
    /// </summary>
    public class AddressParseResult
    {
        public string StreetLine { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
    }
}
