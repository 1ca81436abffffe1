using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DrasaFen;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>
    /// The search jobs, each run from the main window against the map services stand-in on a free port.
    /// </summary>
    public class SearchJobTests
    {
        [Fact]
        public void GoogleSearchGivesRowsForEachKeywordAndLocationAndRefusesTheSameContactsAgain()
        {
            WithSearch(form =>
            {
                Type(form, "dentist\r\nplumber", "Chicago\r\nNew York");
                StartAndWait(form);
                DataTable rows = Rows(form);
                Assert.Equal(8, rows.Rows.Count);
                Assert.Equal(2, rows.Select("SearchKeywordUsed = 'plumber' AND City = 'New York'").Length);
                DataRow row = rows.Select("Company = 'Lakeshore Dental Studio'").Single();
                Assert.Equal("233 S Wacker Dr", row["Address"]);
                Assert.Equal("Illinois", row["State"]);
                Assert.Equal("(312) 555-0101", row["Telephone1"]);
                Assert.EndsWith("/sites/lakeshoredental.example/", (string)row["URL"]);
                Assert.Contains("/maps/place?cid=MS09CHIDEN", (string)row["Map"]);
                Assert.StartsWith("41.", (string)row["Latitude"]);
                Assert.Contains("dentist", (string)row["Group"]);
                Assert.Equal("Chicago United States", row["SearchLocation"]);

                StartAndWait(form);
                Assert.Equal(8, rows.Rows.Count);
                Assert.Equal(8, Log(form).Count(line => line.Contains("Duplicates Telephone:")));
            });
        }

        [Fact]
        public void StopEndsARunningSearch()
        {
            WithSearch(form =>
            {
                Type(form, "dentist\r\nplumber", "Chicago\r\nNew York");
                using (var dialogs = MainWindow.AnswerDialogs(DialogResult.OK))
                {
                    MainWindow.Call(form, "btnstart_ItemClick", null, null);
                    Until(() => Rows(form).Rows.Count > 0);
                    MainWindow.Call(form, "btnstop_ItemClick", null, null);
                    Until(() => !MainWindow.Field<bool>(form, "jobInProgress"));
                    MainWindow.Pump(700);
                    Assert.NotEmpty(dialogs.Seen);
                }
                Assert.InRange(Rows(form).Rows.Count, 1, 7);
                Assert.False(MainWindow.Field<bool>(form, "jobInProgress"));
                Assert.Contains("Ended", Log(form).Last());
            });
        }

        [Fact]
        public void EmailsComeFromTheBusinessesWebSites()
        {
            WithSearch(form =>
            {
                MainWindow.Field<CheckEdit>(form, "checkEditGetEmailAddressFromWebSite").Checked = true;
                Type(form, "dentist", "New York");
                StartAndWait(form);
                Assert.Equal(new[] { "info@brightsmilenyc.example.com", "info@hudsonfamilydental.example.com" },
                    Rows(form).Rows.Cast<DataRow>().Select(row => (string)row["EmailAddress"]).OrderBy(email => email).ToArray());
            });
        }

        [Fact]
        public void CategorySearchUsesTheCustomListAndItsButtons()
        {
            WithSearch(form =>
            {
                ChangeSettings(form, dialog => MainWindow.Field<MemoEdit>(dialog, "memoEditCategories").Text = "dentist\r\nlawyer\r\nplumber");
                Type(form, "", "Chicago");
                MainWindow.Field<RadioGroup>(form, "radioGroupSearchByOption").SelectedIndex = 2;
                ComboBoxEdit categories = MainWindow.Field<ComboBoxEdit>(form, "cbSearchCategoryList");
                Assert.Equal(3, categories.Properties.Items.Count);
                categories.SelectedIndex = 0;
                MainWindow.Call(form, "cbSearchCategoryList_ButtonClick", categories, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Down)));
                Assert.Equal("lawyer", categories.Text);
                StartAndWait(form);
                Assert.Equal(new[] { "Grant & Hale Law Offices", "Monroe Street Attorneys" },
                    Rows(form).Rows.Cast<DataRow>().Select(row => (string)row["Company"]).OrderBy(name => name).ToArray());
                Assert.All(Rows(form).Rows.Cast<DataRow>(), row => Assert.Equal("lawyer", row["SearchKeywordUsed"]));
            });
        }

        [Fact]
        public void BingSearchReadsTheResultPageOfTheKeywordAndLocation()
        {
            WithSearch(form =>
            {
                Setting(form).GetSearchResultsDelay = 1;
                MainWindow.Field<RadioGroup>(form, "radioGroupSearchengineChoice").SelectedIndex = 1;
                MainWindow.Field<CheckEdit>(form, "checkEditGetFullAddress").Checked = true;
                Type(form, "plumber", "New York");
                StartAndWait(form);
                DataRow row = Rows(form).Select("Company = 'Empire Pipe & Drain'").Single();
                Assert.Equal(2, Rows(form).Rows.Count);
                Assert.Equal("(212) 555-0103", row["Telephone1"]);
                Assert.EndsWith("/sites/empirepipe.example/", (string)row["URL"]);
                Assert.Contains("10014", (string)row["Address2"]);

                // A USA address of four parts with a suite in its second part.
                Type(form, "restaurant", "Chicago");
                StartAndWait(form);
                row = Rows(form).Select("Company = 'Deep Dish Corner'").Single();
                Assert.Equal("Chicago", row["City"]);
                Assert.Equal("IL", row["State"]);
            });
        }

        [Fact]
        public void AddLocationDialogAppendsItsSearchString()
        {
            WithSearch(form =>
            {
                Type(form, "", "Chicago");
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    dlgLocationSelection dialog = Application.OpenForms.OfType<dlgLocationSelection>().FirstOrDefault();
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    MainWindow.Field<ComboBoxEdit>(dialog, "comboBoxEditCountry").SelectedIndex = 3;
                    CheckedListBox regions = MainWindow.Field<CheckedListBox>(dialog, "checkedListBoxRegions");
                    regions.SetItemChecked(regions.Items.IndexOf("New York"), true);
                    regions.SetItemChecked(regions.Items.IndexOf("Texas"), true);
                    CheckedListBox cities = MainWindow.Field<CheckedListBox>(dialog, "checkedListBoxCities");
                    cities.SetItemChecked(cities.Items.IndexOf("Buffalo, New York"), true);
                    MainWindow.Field<SimpleButton>(dialog, "btnOK").PerformClick();
                };
                timer.Start();
                MainWindow.Call(form, "btnAddLocation_Click", null, EventArgs.Empty);
                timer.Dispose();
                Assert.Equal("Chicago" + Environment.NewLine + "Buffalo, New York" + Environment.NewLine + "Texas", MainWindow.Field<MemoEdit>(form, "txtLocation").Text);
            });
        }

        [Fact]
        public void DefaultLocationLinkSavesTheLocationThatStartUpReadsBack()
        {
            WithSearch(form =>
            {
                Type(form, "", "Chicago");
                MainWindow.Call(form, "linkLabelDefaultLocation_LinkClicked", null, null);
                using (frmMain next = MainWindow.Open())
                {
                    Assert.Equal("Chicago", MainWindow.Field<MemoEdit>(next, "txtLocation").Text);
                }
            });
        }

        [Fact]
        public void SettingChangedInTheSettingsDialogIsSavedAndUsedByTheNextSearch()
        {
            WithSearch(form =>
            {
                ChangeSettings(form, dialog =>
                {
                    AppSettings changed = MainWindow.Field<AppSettings>(dialog, "settings");
                    changed.enableMaximunSearchPerKeyword = true;
                    changed.MaximumSearchPerKeyword = 1;
                });
                Assert.Equal(1, Setting(form).MaximumSearchPerKeyword);
                Assert.True(Setting(form).enableMaximunSearchPerKeyword);

                // Lines split into fields: a line of one field leaves the keyword field of the next line as set.
                Setting(form).KeywordLIneSplitIsEnable = true;
                Setting(form).KeywordSplitter = ";";
                Setting(form).KeywordSearchIndex = 1;
                Type(form, "lawyer\r\n9;dentist", "Chicago");
                StartAndWait(form);
                Assert.Equal(new[] { "dentist", "lawyer" }, Rows(form).Rows.Cast<DataRow>().Select(row => (string)row["SearchKeywordUsed"]).OrderBy(k => k).ToArray());
                Assert.Equal(1, Setting(form).KeywordSearchIndex);
                Setting(form).KeywordLIneSplitIsEnable = false;
                Rows(form).Clear();

                Setting(form).GoogleMapsAPIKey = "user-key";
                Type(form, "dentist\r\nplumber", "Sydney");
                StartAndWait(form);
                Assert.Equal(2, Rows(form).Rows.Count);
            });
        }

        [Fact]
        public void DemoCapsTheMaximumContactsAndTheList()
        {
            WithSearch(form =>
            {
                using (var dialogs = MainWindow.AnswerDialogs(DialogResult.No))
                {
                    MainWindow.Field<SpinEdit>(form, "txtSearchTotalContactToGet").Value = 300;
                    MainWindow.Pump(200);
                    Assert.Contains(dialogs.Seen, seen => seen.Contains("250"));

                    DataTable rows = Rows(form);
                    for (int i = 0; i < 249; i++)
                    {
                        DataRow filler = rows.NewRow();
                        filler["Company"] = "Filler " + i;
                        rows.Rows.Add(filler);
                    }
                    Type(form, "lawyer", "Toronto");
                    dialogs.Seen.Clear();
                    StartAndWait(form);
                    Assert.Equal(250, rows.Rows.Count);
                    Assert.Single(dialogs.Seen);
                }
            });
        }

        [Fact]
        public void StartWithAnEmptyKeywordBoxSearchesNothing()
        {
            WithSearch(form =>
            {
                Type(form, "", "Chicago");
                StartAndWait(form);
                Assert.Contains(Log(form), line => line.Contains("The keyword field cannot be empty"));
                Assert.Equal(0, Rows(form).Rows.Count);

                // An empty location, and Cancel in the dialog that asks for one.
                Setting(form).ShowRequiredLocationAgain = true;
                Type(form, "dentist", "");
                using (MainWindow.AnswerDialogs(DialogResult.Cancel))
                {
                    StartAndWait(form);
                }
                Assert.DoesNotContain(Log(form), line => line.Contains("Searching for longitude and latitude"));
            });
        }

        /// <summary>
        /// Opens the settings dialog from the "extraction speed" link, lets the change be made in it, and presses OK.
        /// </summary>
        private static void ChangeSettings(frmMain form, Action<dlgSettings> change)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                dlgSettings dialog = Application.OpenForms.OfType<dlgSettings>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    change(dialog);
                    MainWindow.Field<SimpleButton>(dialog, "btnOK").PerformClick();
                }
            };
            timer.Start();
            MainWindow.Call(form, "linkChangeExtractionSpeed_LinkClicked", null, null);
            timer.Dispose();
        }

        /// <summary>
        /// Starts the stand-in on a free port, points the settings at it, opens the main window with an API key set
        /// in its settings and no delays, runs the job, and puts the user's settings file back afterwards.
        /// </summary>
        private static void WithSearch(Action<frmMain> job)
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            using (MapsServer.Program.Start(port))
            {
                var settings = (ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("DaldaZa.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["GoogleMapsApiBaseUrl"] = "http://127.0.0.1:" + port;
                settings["BingMapsBaseUrl"] = "http://127.0.0.1:" + port;
                MainWindow.Run(() =>
                {
                    string settingFile = null;
                    byte[] saved = null;
                    try
                    {
                        using (frmMain form = MainWindow.Open())
                        {
                            settingFile = MainWindow.Field<string>(form, "settingFileName");
                            saved = File.ReadAllBytes(settingFile);
                            settings["CountryRegionAndCitiesConnectionString"] = ((string)settings["CountryRegionAndCitiesConnectionString"]).Replace(Application.StartupPath, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
                            AppSettings setting = Setting(form);
                            setting.GoogleMapsAPIKey = "user-key";
                            setting.TodayGoogleAPIUsed = 0;
                            setting.GetSearchResultsDelay = 0;
                            setting.CheckForDuplicates = true;
                            MainWindow.Call(form, "CreateTempDB");
                            job(form);
                        }
                        MainWindow.Pump(100);
                    }
                    finally
                    {
                        if (saved != null)
                        {
                            File.WriteAllBytes(settingFile, saved);
                        }
                    }
                });
            }
        }

        private static AppSettings Setting(frmMain form)
        {
            return MainWindow.Field<AppSettings>(form, "mySetting");
        }

        private static void Type(frmMain form, string keywords, string locations)
        {
            MainWindow.Field<MemoEdit>(form, "memoKeywordList").Text = keywords;
            MainWindow.Field<MemoEdit>(form, "txtLocation").Text = locations;
        }

        private static void StartAndWait(frmMain form)
        {
            MainWindow.Call(form, "btnstart_ItemClick", null, null);
            Until(() => !MainWindow.Field<bool>(form, "jobInProgress"));
            MainWindow.Pump(300);
        }

        private static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                MainWindow.Pump(20);
            }
        }

        private static DataTable Rows(frmMain form)
        {
            return MainWindow.Field<DataSet>(form, "dataSetEmailList").Tables[0];
        }

        private static string[] Log(frmMain form)
        {
            return MainWindow.Field<ImageListBoxControl>(form, "imageListBoxControlLog").Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }
    }
}
