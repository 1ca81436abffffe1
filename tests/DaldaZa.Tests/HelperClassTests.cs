/*
 * Checks small lookup helpers: language codes by list index, category ids and names by index,
 * appending a proxy row to a DataSet, and search-engine addresses by country index.
 */
using System;
using System.Data;
using DaldaZa;
using Xunit;

namespace DaldaZa.Tests
{
    public class HelperClassTests
    {
        [Fact]
        public void LanguageCodeComesFromTheListIndexAndFallsBackToEnglish()
        {
            // Index 1 maps to "bg", and an index outside the list such as -1 falls back to "en".
            var codes = new getLanguageCode();
            Assert.Equal("bg", codes.getTheSelectedLanguageCode(1));
            Assert.Equal("en", codes.getTheSelectedLanguageCode(-1));
        }

        [Fact]
        public void CategoryLookupsGiveTheIdOfTheEntryAtTheIndex()
        {
            // The id at index 0 is 6, not 0, so ids come from a separate table and are not
            // positions.
            Assert.Equal(6, new ntpagesClass().GetSeletectedCategory(0));
            Assert.Equal("Ayurveda", new ntpagesClass().GetCategories()[7]);
            Assert.Equal(48, new HomeImprovementPagesClass().GetSeletectedCategory(0));
            Assert.Equal("Air Conditioning", new HomeImprovementPagesClass().GetCategories()[0]);
        }

        [Fact]
        public void AddNewProxyAppendsARowWithTheSevenColumns()
        {
            // The table is given the seven column names AddNewProxy writes to, with ColumnId as a
            // Guid, ColumnRequiredUserName as a bool and all the others as strings.
            var dataSet = new DataSet();
            var table = dataSet.Tables.Add();
            foreach (var name in new[] { "ColumnId", "ColumnProxyServer", "ColumnPassword", "ColumnProxyPort", "ColumnRequiredUserName", "ColumnTimeOut", "ColumnUserName" })
                table.Columns.Add(name, name == "ColumnId" ? typeof(Guid) : name == "ColumnRequiredUserName" ? typeof(bool) : typeof(string));
            var id = Guid.NewGuid();
            // The DataSet is passed by ref; the assertions show the argument order is server, port
            // and user name, with the flag last, and password and timeout are not checked.
            SettingsUtilitiesClass.AddNewProxy(ref dataSet, id, "proxy.local", "8080", "user", "secret", "30", true);
            var row = dataSet.Tables[0].Rows[0];
            Assert.Equal(id, row["ColumnId"]);
            Assert.Equal("proxy.local", row["ColumnProxyServer"]);
            Assert.Equal("8080", row["ColumnProxyPort"]);
            Assert.Equal(true, row["ColumnRequiredUserName"]);
            Assert.Equal("user", row["ColumnUserName"]);
        }

        [Fact]
        public void SearchEngineUrlIsGooglesCountrySiteAndEmptyForOtherEngines()
        {
            var urls = new SearchEngineAddressByCountry();
            // Index 0 gives the generic site, a country index gives that country's domain, and an
            // engine other than Google yields an empty string.
            Assert.Equal("http://www.google.com/", urls.GetSearchEngineURL(0, EnumSearchEngine.Google));
            Assert.Equal("http://www.google.com.af/", urls.GetSearchEngineURL(2, EnumSearchEngine.Google));
            Assert.Equal("", urls.GetSearchEngineURL(2, EnumSearchEngine.Yahoo));
        }
    }
}
