/*
 * Checks two address helpers: the parser splits a comma-separated US address line into its street,
 * two-letter state and ZIP, and the Australian helper picks the state abbreviation out of a
 * one-line address.
 */
using DaldaZa;
using Xunit;

namespace DaldaZa.Tests
{
    public class AddressParserTests
    {
        [Fact]
        public void AUsAddressLineSplitsIntoStreetStateAndZip()
        {
            var result = new DaldaZa.AddressParser.AddressParser().ParseAddress("1600 Main Street, Springfield, IL 62701, United States");
            Assert.Equal("1600 Main Street", result.StreetLine);
            Assert.Equal("IL", result.State);
            Assert.Equal("62701", result.Zip);
        }

        [Fact]
        public void TheAustralianStateIsFoundInTheAddress()
        {
            Assert.Equal("NSW", AustraliaUtilisiesClass.getAutraliaState("1 George St, Sydney NSW 2000"));
        }
    }
}
