using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;

namespace DaldaZa
{
    /// <summary>
    /// Picks a country, some of its regions and some of their cities from CountriesRegionsAndCities.sdf.
    /// GetSearchString gives one location line per chosen city ("City, Region"), or per chosen region
    /// without a chosen city; citiesListDistinct gives each chosen city name once.
    /// </summary>
    public partial class dlgLocationSelection : DevExpress.XtraEditors.XtraForm
    {
        private DataTable countries = new DataTable();
        private DataTable regions = new DataTable();

        /// <summary>The chosen city names, each once, one per line; set on OK.</summary>
        public string citiesListDistinct { get; private set; }

        public dlgLocationSelection()
        {
            InitializeComponent();
            Fill(countries, "SELECT CountryId, CountryName FROM Countries ORDER BY CountryName", null);
            comboBoxEditCountry.Properties.Items.AddRange(countries.Rows.Cast<DataRow>().Select(row => row["CountryName"]).ToArray());
        }

        private static void Fill(DataTable table, string sql, object id)
        {
            using (SqlCeConnection connection = new SqlCeConnection(DaldaZa.Properties.Settings.Default.CountryRegionAndCitiesConnectionString))
            using (SqlCeCommand command = new SqlCeCommand(sql, connection))
            {
                if (id != null)
                {
                    command.Parameters.Add("@id", id);
                }
                connection.Open();
                new SqlCeDataAdapter(command).Fill(table);
            }
        }

        private void comboBoxEditCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            regions = new DataTable();
            checkedListBoxRegions.Items.Clear();
            checkedListBoxCities.Items.Clear();
            if (comboBoxEditCountry.SelectedIndex < 0)
            {
                return;
            }
            Fill(regions, "SELECT RegionId, RegionName FROM Regions WHERE CountryId = @id ORDER BY RegionName", countries.Rows[comboBoxEditCountry.SelectedIndex]["CountryId"]);
            foreach (DataRow row in regions.Rows)
            {
                checkedListBoxRegions.Items.Add(row["RegionName"]);
            }
        }

        /// <summary>Lists the cities of the checked regions, keeping the cities already checked.</summary>
        private void checkedListBoxRegions_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            List<string> checkedCities = checkedListBoxCities.CheckedItems.Cast<string>().ToList();
            checkedListBoxCities.Items.Clear();
            for (int i = 0; i < regions.Rows.Count; i++)
            {
                bool regionChecked = i == e.Index ? e.NewValue == CheckState.Checked : checkedListBoxRegions.GetItemChecked(i);
                if (regionChecked)
                {
                    DataTable cities = new DataTable();
                    Fill(cities, "SELECT CityName FROM Cities WHERE RegionId = @id ORDER BY CityName", regions.Rows[i]["RegionId"]);
                    foreach (DataRow row in cities.Rows)
                    {
                        string city = row["CityName"] + ", " + regions.Rows[i]["RegionName"];
                        checkedListBoxCities.Items.Add(city, checkedCities.Contains(city));
                    }
                }
            }
        }

        /// <summary>
        /// One line per checked city ("City, Region") and per checked region without a checked
        /// city; the country alone when nothing is checked.
        /// </summary>
        public string GetSearchString()
        {
            List<string> lines = checkedListBoxCities.CheckedItems.Cast<string>().ToList();
            foreach (string region in checkedListBoxRegions.CheckedItems)
            {
                if (!lines.Any(line => line.EndsWith(", " + region)))
                {
                    lines.Add(region);
                }
            }
            if (lines.Count == 0)
            {
                lines.Add(comboBoxEditCountry.Text);
            }
            return string.Join(Environment.NewLine, lines);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            citiesListDistinct = string.Join(Environment.NewLine, checkedListBoxCities.CheckedItems.Cast<string>().Select(city => city.Substring(0, city.LastIndexOf(", "))).Distinct());
        }
    }
}
