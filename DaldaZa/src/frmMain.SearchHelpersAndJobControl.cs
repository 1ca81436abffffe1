/*
 * Holds the fetching, parsing and job-state helpers used by frmMain while it gathers business
 * contacts. Search URLs are built into a numbered dictionary of semicolon-joined entries. Pages
 * are fetched through QUARITIX HttpClient or HttpWebRequest, and XPath lookups, a regex and the
 * geocode XML fill fields of a ResultItemEventArgs. Code running off the UI thread reaches the
 * form through ShowMessage and SetGridviewRowCellValue, which re-invoke themselves on the UI
 * thread. The form fields CancelJob, JobIsPaused, jobInProgress and the stop-reason flags are
 * shared between the running job and StopJobs, jobIsDone and PauseJob, which reset the controls
 * and clear each reason flag once reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Web;
using HtmlAgilityPack;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading;
using QUARITIX.Crypto;
using QUARITIX.HttpLibrary;
using System.Xml;

namespace DaldaZa
{
    public partial class frmMain
    {

        #region Full Chrome Rendering
        /// <summary>
        /// Sleeps the calling thread for a random whole number of seconds below
        /// mySetting.DelayBetweenRequest and logs that number first. It is used between retries so
        /// that repeated requests are spaced out.
        /// </summary>
        private void RandomPause()
        {
            // Random.Next excludes the upper bound, so a setting of 5 gives 0 to 4 seconds. A
            // setting of 0 always gives 0, and a negative setting throws
            // ArgumentOutOfRangeException.
            int pauseTime = rand.Next(0, mySetting.DelayBetweenRequest);
            WriteLogLine(string.Format(Properties.Resources.RandomPause, pauseTime));
            // The logged value is in seconds; Thread.Sleep takes milliseconds, so 3 becomes 3000.
            pauseTime = pauseTime * 1000;
            Thread.Sleep(pauseTime);
        }
        /// <summary>
        /// Fills ri.Latitude and ri.Longitude from the first result of a geocode XML request built
        /// from the address and city. Any failure, including a network error or a response without
        /// a result node, is swallowed and leaves both fields as they were.
        /// </summary>
        void GetLatitude(ref ResultItemEventArgs ri, CookieContainer cookies, string useragent, int timeOut, string encoding)
        {
            try
            {
                string Address1 = ri.Address1;

                // Collapses a double space once and then turns every space into a plus, so "12
                // Main St" becomes "12+Main+St" for the query string.
                if (!string.IsNullOrEmpty(Address1)) Address1 = Address1.Replace("  ", " ").Replace(" ", "+");
                string City = ri.City;
                if (!string.IsNullOrEmpty(Address1))
                {
                    City = City.Replace("  ", " ").Replace(" ", "+");
                }
                // When the plus-joined address already contains the city, the city is left out of
                // the query so it is not sent twice. Otherwise the original ri.City is appended
                // after a plus. For example, "1+Main+St" with "Salt Lake" gives "+Salt Lake" as
                // the city part.
                if (Address1.Contains(City))
                {
                    City = "";
                }
                else City = "+" + ri.City;

                var xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                // Address1 and City fill {0} and {1} after the configured base URL, giving an
                // address parameter such as "1+Main+St+Springfield".
                xdoc.Load(string.Format(DaldaZa.Properties.Settings.Default.GoogleMapsApiBaseUrl + "/maps/api/geocode/xml?address={0}{1}&sensor=false", Address1, City));

                // SelectSingleNode returns null when the response has no result, and reading
                // InnerText then throws into the empty catch.
                var result = xdoc.SelectSingleNode("/GeocodeResponse/result/geometry/location/lat").InnerText;
                var resu2t = xdoc.SelectSingleNode("/GeocodeResponse/result/geometry/location/lng").InnerText;
                // Both values are read before either is assigned, so a response missing one of
                // them leaves both fields unchanged.
                ri.Latitude = result;
                ri.Longitude = resu2t;

            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Downloads url as text through HttpClient.Get with the form's proxy, using the given
        /// encoding when one is supplied. When the form has a proxy, an empty or "ERROR:"-prefixed
        /// reply is logged and the same url is requested again until a usable reply arrives or
        /// CancelJob is set, which returns an empty string. Without a proxy, a single attempt is
        /// made and its result is returned as is.
        /// </summary>
        string GetHTMLCode(string url, CookieContainer cookies, string useragent, int timeOut, string encoding)
        {
            string htmlCode = "";
            try
            {
                do
                {
                    if (string.IsNullOrEmpty(encoding)) htmlCode = HttpClient.Get(url, proxy, cookies, null, useragent, timeOut);
                    else htmlCode = HttpClient.Get(url, proxy, cookies, null, useragent, timeOut, encoding);
                    // A reply counts as failed when it is empty or starts with "ERROR:", the
                    // prefix HttpClient.Get results are checked for in this code.
                    if ((htmlCode.StartsWith("ERROR:") || string.IsNullOrEmpty(htmlCode)) && proxy != null)
                    {
                        if (!string.IsNullOrEmpty(htmlCode)) WriteLogLine(htmlCode);
                        if (proxy == null)
                        {
                            WriteLogLine(Properties.Resources.NopProxyServerAvailable);
                            break;
                        }
                        // The cancel flag is checked on each failed pass, so a stop request ends
                        // the retry loop after the current request.
                        if (CancelJob == true) return "";
                    }
                    else break;
                } while (true);
            }
            catch (Exception ex)
            {
                // On an exception, the message is logged and its text is returned in place of page
                // content.
                WriteLogLine(ex.Message);
                return ex.Message;
            }
            return htmlCode;
        }
        /// <summary>
        /// Looks up a postal code for ri on an external page and appends it to both address lines.
        /// urlUSPS is a format string taking the street, city and state, and zipUSPS is the XPath
        /// whose text holds the code. The page is fetched up to six times, with a random pause
        /// between attempts, until the XPath yields a non-empty value. Any exception, such as an
        /// Address1 shorter than two characters, is swallowed and ri keeps its earlier values.
        /// </summary>
        void GetZIpCodeFromExternalWebSite(ref ResultItemEventArgs ri, ref string urlUSPS, ref string zipUSPS, ref string AddressFromBiz,
           Proxy proxy, int timeOut, string useragent, CookieContainer cookies)
        {

            try
            {
                string PhoneForSearch = ri.Tel;
                if (!string.IsNullOrEmpty(ri.Tel))
                {
                    PhoneForSearch = ri.Tel.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "");
                }
                // Drops the last two characters of Address1, removes the city name, trims and
                // strips commas before URL-encoding. For example, "10 Main St Springfield IL"
                // becomes "10 Main St Springfield " after the cut, then "10 Main St" after the
                // city is removed and the result trimmed, and finally "10+Main+St".
                string street = HttpUtility.UrlEncode(ri.Address1.Substring(0, ri.Address1.Length - 2).Replace(ri.City, "").Trim().Replace(",", ""));
                string urlSearchForZip =
                    string.Format(urlUSPS, street, ri.City, ri.State);  //for USPS
                string htmlCode;
                int counter = 0;
                while (true)
                {
                    htmlCode = HttpClient.Get(urlSearchForZip, proxy, cookies, null, useragent, timeOut);

                    // counter counts fetches already made; the check below stops after the sixth
                    // one if no code has been found.
                    counter++;
                    var doc2 = new HtmlAgilityPack.HtmlDocument();
                    doc2.LoadHtml(htmlCode);
                    // GetContactInfoByXPath returns null when the XPath matches nothing, so
                    // ri.ZipCode can be null here and the loop goes on.
                    string zip = GetContactInfoByXPath(ref doc2, ref zipUSPS, false);
                    ri.ZipCode = zip;
                    if (!string.IsNullOrEmpty(ri.ZipCode)) break;
                    if (counter > 5) break;
                    RandomPause();
                }
                // The code is appended even when none was found, which then adds only a trailing
                // space.
                ri.Address1 += " " + ri.ZipCode;
                ri.Address2 += " " + ri.ZipCode;
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Reads the text of the nodes matched by xPathValue, or the href of the anchor elements
        /// among them when isLink is set. Each match overwrites the previous one, so the value of
        /// the last qualifying node is returned. The method returns null when nothing matches, and
        /// an empty string when nodes match but none qualifies.
        /// </summary>
        string GetContactInfoByXPath(ref HtmlAgilityPack.HtmlDocument doc, ref string xPathValue, bool isLink)
        {
            HtmlNodeCollection rooms = doc.DocumentNode.SelectNodes(xPathValue);
            if (rooms == null) return null;
            string resValue = "";
            try
            {
                foreach (var room in rooms)
                {
                    if (!isLink)
                    {
                        // InnerText keeps HTML entities, so they are decoded here; for example
                        // "&amp;" becomes "&".
                        resValue = HttpUtility.HtmlDecode(room.InnerText);
                    }
                    else if (room.Name == "a")
                    {
                        // An anchor without an href makes Attributes["href"] null. The resulting
                        // exception ends the loop and the value gathered so far is returned.
                        resValue = HttpUtility.HtmlDecode(room.Attributes["href"].Value);
                    }
                }
            }
            catch
            {
            }

            return resValue;
        }
        /// <summary>
        /// Adds one entry to urlList for each location line, or a single entry when locationList is
        /// null. Semicolons and carriage returns are stripped from the keyword and each location
        /// because the entries are semicolon-joined. A non-empty country is appended to each
        /// location after a plus, so location "Austin" with country "USA" gives "Austin+USA".
        /// </summary>
        void getURLWithLocation(string googleMAPURL, string googleMapURLForDynamic, string keyword, ref string[] locationList, ref Dictionary<int, string> urlList,
        int? startPage, string recordId, string country)
        {
            keyword = keyword.Replace(";", "").Replace("\r", "");
            if (locationList != null)
            {
                foreach (var location in locationList)
                {
                    string Location = location.Replace(";", "").Replace("\r", "");
                    if (!string.IsNullOrEmpty(country)) Location += "+" + country;
                    // Builds a "keyword,+location" query with spaces turned into plus signs; for
                    // example "pizza shop" and "Austin+USA" give "pizza+shop,+Austin+USA".
                    var searchFor = keyword.Replace(" ", "+").Replace("\r", "") + ",+" + Location.Trim().Replace(" ", "+");
                    AddURLTOLIst(googleMAPURL, googleMapURLForDynamic, keyword, Location, searchFor, ref urlList, startPage, recordId);
                }
            }
            else
            {
                string SearchFor = keyword.Replace(" ", "+").Replace("\r", "");
                if (!string.IsNullOrEmpty(country)) SearchFor += "+" + country;
                AddURLTOLIst(googleMAPURL, googleMapURLForDynamic, keyword, null, SearchFor, ref urlList, startPage, recordId);
            }
        }
        /// <summary>
        /// Formats googleMAPURL with location as {0} and, when startPage is given, the page as {1}.
        /// It then stores a five-field entry "url;url;keyword;location;recordId" under the next
        /// integer key. A null location formats as an empty string.
        /// </summary>
        void AddURLTOLIst(string googleMAPURL, string googleMapURLForDynamic, string keyword, string location, string searchFor,
            ref Dictionary<int, string> urlList, int? startPage, string recordId)
        {
            try
            {
                string url = "";
                if (startPage == null)
                    url = string.Format(googleMAPURL, location);
                else
                    url = string.Format(googleMAPURL, location, startPage);
                string entry = url + ";" + url + ";" + keyword + ";" + location + ";" + recordId;
                // Duplicate entries are skipped. Keys are taken from the current count, so they
                // stay 0, 1, 2 and so on as long as entries are only added here. A format error in
                // the template is swallowed and adds nothing.
                if (!urlList.ContainsValue(entry))
                    urlList.Add(urlList.Keys.Count, entry);
            }
            catch
            { }
        }
        /// <summary>
        /// Maps the upper-case language label shown in comboBoxEditLanguageList to a language code.
        /// The comparison is exact and case-sensitive, and any label not listed falls back to "en".
        /// </summary>
        string GetSearchLanguage()
        {
            switch (comboBoxEditLanguageList.Text)
            {
                case "ARABIC":
                    return "ar";
                case "BASQUE":
                    return "eu";
                case "BULGARIAN":
                    return "bg";
                case "BENGALI":
                    return "bn";
                case "CATALAN":
                    return "ca";
                case "CZECH":
                    return "cs";
                case "DANISH":
                    return "da";
                case "GERMAN":
                    return "de";
                case "GREEK":
                    return "el";
                case "ENGLISH":
                    return "en";
                case "ENGLISH (AUSTRALIAN)":
                    return "en-AU";
                case "ENGLISH (GREAT BRITAIN)":
                    return "en-GB";
                case "SPANISH":
                    return "es";
                case "FARSI":
                    return "fa";
                case "FINNISH":
                    return "fi";
                case "FILIPINO":
                    return "fil";
                case "FRENCH":
                    return "fr";
                case "GALICIAN":
                    return "gl";
                case "GUJARATI":
                    return "gu";
                case "HINDI":
                    return "hi";
                case "CROATIAN":
                    return "hr";
                case "HUNGARIAN":
                    return "hu";
                case "Indonesian":
                    return "id";
                case "ITALIAN":
                    return "it";
                case "HEBREW":
                    return "iw";
                case "JAPANESE":
                    return "ja";
                case "KANNADA":
                    return "kn";
                case "KOREAN":
                    return "ko";
                case "LITHUANIAN":
                    return "lt";
                case "LATVIAN":
                    return "lv";
                case "MALAYALAM":
                    return "ml";
                case "MARATHI":
                    return "mr";
                case "DUTCH":
                    return "nl";
                case "NORWEGIAN NYNORSK":
                    return "nn";
                case "NORWEGIAN":
                    return "no";
                case "ORIYA":
                    return "or";
                case "POLISH":
                    return "pl";
                case "PORTUGUESE":
                    return "pt";
                case "PORTUGUESE (BRAZIL)":
                    return "pt-BR";
                case "PORTUGUESE (PORTUGAL)":
                    return "pt-PT";
                case "ROMANSCH":
                    return "rm";
                case "ROMANIAN":
                    return "ro";
                case "RUSSIAN":
                    return "ru";
                case "SLOVAK":
                    return "sk";
                case "SLOVENIAN":
                    return "sl";
                case "SERBIAN":
                    return "sr";
                case "SWEDISH":
                    return "sv";
                case "TAGALOG":
                    return "tl";
                case "TAMIL":
                    return "ta";
                case "TELUGU":
                    return "te";
                case "THAI":
                    return "th";
                case "TURKISH":
                    return "tr";
                case "UKRAINIAN":
                    return "uk";
                case "VIETNAMESE":
                    return "vi";
                case "CHINESE (SIMPLIFIED)":
                    return "zh-CN";
                case "CHINESE (TRADITIONAL)":
                    return "zh-TW";
            }
            return "en";
        }
        /// <summary>
        /// Same mapping as GetSearchLanguage but keyed on mixed-case labels, with a few upper-case
        /// ones. The exact, case-sensitive match means a label must be spelled as written here to
        /// get its code, and anything else yields "en".
        /// </summary>
        string GetSearchLanguageForGoogleMapsAPI()
        {
            switch (comboBoxEditLanguageList.Text)
            {
                case "Arabic":
                    return "ar";
                case "Basque":
                    return "eu";
                case "BULGARIAN":
                    return "bg";
                case "Bengali":
                    return "bn";
                case "Catalan":
                    return "ca";
                case "Czech":
                    return "cs";
                case "Danish":
                    return "da";
                case "Dutch":
                    return "nl";
                case "German":
                    return "de";
                case "Greek":
                    return "el";
                case "English":
                    return "en";
                case "English (Australian) ":
                    return "en-AU";
                case "English (Great Britain)":
                    return "en-GB";
                case "Spanish":
                    return "es";
                case "Farsi":
                    return "fa";
                case "Finnish":
                    return "fi";
                case "Filipino":
                    return "fil";
                case "French":
                    return "fr";
                case "Galician":
                    return "gl";
                case "Gujarati":
                    return "gu";
                case "Hindi":
                    return "hi";
                case "Croatian":
                    return "hr";
                case "Hungarian":
                    return "hu";
                case "Indonesian":
                    return "id";
                case "Italian":
                    return "it";
                case "Hebrew":
                    return "iw";
                case "Japanese":
                    return "ja";
                case "Kannada":
                    return "kn";
                case "Korean":
                    return "ko";
                case "Lithuanian":
                    return "lt";
                case "Latvian":
                    return "lv";
                case "Malayalan":
                    return "ml";
                case "Marathi":
                    return "mr";
                case "NORWEGIAN NYNORSK":
                    return "nn";
                case "Norwegian":
                    return "no";
                case "ORIYA":
                    return "or";
                case "Polish":
                    return "pl";
                case "Portuguese":
                    return "pt";
                case "Portuguese (Brazil)":
                    return "pt-BR";
                case "Portuguese (Portugal)":
                    return "pt-PT";
                case "ROMANSCH":
                    return "rm";
                case "Romanian":
                    return "ro";
                case "Russian":
                    return "ru";
                case "Slovak":
                    return "sk";
                case "Slovenian":
                    return "sl";
                case "Serbian":
                    return "sr";
                case "Swedish":
                    return "sv";
                case "Tagalog":
                    return "tl";
                case "Tamil":
                    return "ta";
                case "Telugu":
                    return "te";
                case "Thai":
                    return "th";
                case "Turkish":
                    return "tr";
                case "Ukrainian":
                    return "uk";
                case "Vietnamese":
                    return "vi";
                case "Chinese (Simplified)":
                    return "zh-CN";
                case "Chinese (Traditional)":
                    return "zh-TW";

            }
            return "en";
        }
        /// <summary>
        /// Pumps pending window messages and then redraws txtGroup inside a BeginInit/EndInit pair.
        /// Any exception from the redraw is ignored.
        /// </summary>
        void RefreshField()
        {
            try
            {
                Application.DoEvents();
                txtGroup.Properties.BeginInit();
                txtGroup.Refresh();
                txtGroup.Properties.EndInit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a local dictionary of search URLs for the engine picked in SearchEngineList and
        /// then restores the default cursor. SearchEngineName starts as null and becomes " contact"
        /// after the concatenation. With pageValue fixed at 1, most branches make a single pass.
        /// </summary>
        public void operation()
        {
            // This switches off cross-thread checking for every control in the process, not only
            // for this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            string SearchEngineName = null;
            string url = null;

            SearchEngineName += " contact";
            Dictionary<int, string> urlList = new Dictionary<int, string>();
            int limit = int.Parse(txtSearchTotalContactToGet.Text);
            int pageValue = 1;
            int newStart = 0;
            int startResult = 0;
            string location_z = "";

            int APIchoice = SearchEngineList.SelectedIndex;

            switch (APIchoice)
            {
                case 0:
                    int j = 0;
                    for (int i = 0; i < pageValue; i++)
                    {
                        // The page offset is formed by writing "00" after the page index, so page
                        // 3 would start at 300. With pageValue 1, only index 0 runs and the offset
                        // stays 0.
                        if (i > 0) newStart = int.Parse(i.ToString() + "00");

                        // One URL is added per line of the keyword memo, with the line's CR and LF
                        // removed and " contact" appended. The key j keeps increasing across pages
                        // so keys never collide.
                        string[] keywordList = memoKeywordList.Text.Split('\n');
                        foreach (var item in keywordList)
                        {
                            url = null;
                            url = string.Format("{0}search?q=", location_z);
                            url = string.Format("{0}{1} contact", url, item.Replace("\r", "").Replace("\n", ""));
                            urlList.Add(j, url);
                            j++;
                        }
                    }
                    break;
                case 1:
                    for (int i = 0; i < pageValue; i++)
                    {
                        // Here the suffix is "01", so page 2 starts at result 201.
                        if (i > 0) newStart = int.Parse(i.ToString() + "01");
                        url = null;
                        url = "http://search.yahoo.com/search/msie?p=";
                        url += SearchEngineName;
                        url += "&n=100&b=" + newStart;
                        urlList.Add(i, url);
                    }
                    break;
                case 2:
                    for (int i = 0; i < pageValue + 1; i++)
                    {
                        // The eleventh page is given the offset 1001 directly. The loop allows
                        // pageValue + 1 passes, but the break below ends it after the first pass
                        // when pageValue is 1.
                        if (i + 1 == 11) newStart = 1001;
                        else if (i > 0) newStart = int.Parse(i.ToString() + "01");
                        url = null;
                        url = "http://search.msn.com/results.aspx?q=";
                        url += SearchEngineName;
                        url += "&FORM=QBRE&count=100&first=" + newStart;
                        urlList.Add(i, url);
                        if (pageValue == 1) break;
                    }
                    break;
                case 3:
                    for (int i = 0; i < pageValue + 1; i++)
                    {
                        // As in the branch above, but with offsets ending in "00" and 1000 for the
                        // eleventh page.
                        if (i + 1 == 11) newStart = 1000;
                        else if (i > 0) newStart = int.Parse(i.ToString() + "00");
                        url = null;
                        url = "http://www.altavista.com/web/results?itag=ody&q=";
                        url += SearchEngineName;
                        url += "&kgs=0&kls=0&nbq=100&stq=" + newStart;
                        urlList.Add(i, url);
                        if (pageValue == 1) break;
                    }

                    break;
                case 4:
                    // Here pageValue is the page count itself: 10 pages when it was 1 or less,
                    // otherwise 20, numbered from 1.
                    if (pageValue <= 1) pageValue = 10; else pageValue = 20;
                    for (int i = 0; i < pageValue; i++)
                    {
                        startResult = i + 1;
                        url = null;
                        url = "http://www.ask.com/web?q=";
                        url += SearchEngineName;
                        url += "&qsrc=0&o=0&l=dir&page=" + startResult + "&jss=1";
                        urlList.Add(i, url);
                    }

                    break;
                default:

                    // An unknown selection is reset to the first engine. A single URL is built
                    // into url but is not added to urlList.
                    SearchEngineList.SelectedIndex = 0;
                    url = "http://www.google.com/search?q=";
                    url += SearchEngineName;
                    url += "&hl=en&num=100&start=0";
                    break;

            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Puts the form back into its idle state after a job finishes and then reports completion.
        /// It commits the pending row changes, clears jobInProgress and JobIsPaused, hides the
        /// progress indicators and re-enables the inputs. Only the start button is left enabled.
        /// </summary>
        void jobIsDone()
        {

            radioGroupSearchengineChoice.Enabled = true;
            dataSetEmailList.AcceptChanges();
            EnableAllMenuItemsBridge();
            jobInProgress = false;
            btnstop.Enabled = false;
            btnstart.Enabled = true;
            btnPause.Enabled = false;
            // Only the input that matches the search-by choice is enabled: the keyword memo for
            // index 0, the category list for index 1.
            memoKeywordList.Enabled = (radioGroupSearchByOption.SelectedIndex == 0);
            cbSearchCategoryList.Enabled = (radioGroupSearchByOption.SelectedIndex == 1);
            lblScanning.Visible = false;
            pictureBox1.Visible = false;
            JobIsPaused = false;
            pbar.Visibility = BarItemVisibility.Never;
            gridControlEmailList.EmbeddedNavigator.Buttons.Append.Enabled = true;
            gridControlEmailList.EmbeddedNavigator.Buttons.Remove.Enabled = true;
            this.Cursor = Cursors.Default;
            btnstart.Caption = Properties.Resources.Start;
            EnableFormItems();
            // ShowMessage marshals to the UI thread itself, so this works whichever thread calls
            // jobIsDone.
            ShowMessage(Properties.Resources.JobCompletedMSG, Properties.Resources.Success, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        #region UI Updater

        /// <summary>
        /// Shows a message box owned by the form and returns the user's choice. When called off the
        /// UI thread, the method re-invokes itself there through Invoke, which blocks the caller
        /// until the box is closed.
        /// </summary>
        System.Windows.Forms.DialogResult ShowMessage(string theMessage, string theMessageTitle, MessageBoxButtons messageBoxButtons,
            MessageBoxIcon messageBoxIcon, MessageBoxDefaultButton defaultButton)
        {
            if (this.InvokeRequired)
            {
                return (System.Windows.Forms.DialogResult)this.Invoke(new ShowMessageDelegate(this.ShowMessage),
                    new object[] { theMessage, theMessageTitle, messageBoxButtons, messageBoxIcon, defaultButton });
            }
            return MessageBox.Show(this, theMessage, theMessageTitle, messageBoxButtons, messageBoxIcon, defaultButton);
        }
        /// <summary>
        /// Same as the overload above, without a default-button argument.
        /// </summary>
        System.Windows.Forms.DialogResult ShowMessage(string theMessage, string theMessageTitle, MessageBoxButtons messageBoxButtons,
           MessageBoxIcon messageBoxIcon)
        {
            if (this.InvokeRequired)
            {
                return (System.Windows.Forms.DialogResult)this.Invoke(new ShowMessageDelegate2(this.ShowMessage),
                    new object[] { theMessage, theMessageTitle, messageBoxButtons, messageBoxIcon });
            }
            return MessageBox.Show(this, theMessage, theMessageTitle, messageBoxButtons, messageBoxIcon);
        }
        /// <summary>
        /// Sets a grid cell by column object, re-running on the grid's UI thread when needed. Any
        /// exception from SetRowCellValue, for example for a row that does not exist, is ignored.
        /// </summary>
        void SetGridviewRowCellValue(GridControl theGridControl, GridView theGridview, GridColumn columnName, int row, object columnValue)
        {
            if (theGridControl.InvokeRequired)
            {
                theGridControl.Invoke(new SetGridviewRowCellValueDelegate(this.SetGridviewRowCellValue),
                    new object[] { theGridControl, theGridview, columnName, row, columnValue });
                return;
            }
            try
            {
                theGridview.SetRowCellValue(row, columnName, columnValue);
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Same as the overload above, but the column is given by field name.
        /// </summary>
        void SetGridviewRowCellValue(GridControl theGridControl, GridView theGridview, string fieldName, int row, object columnValue)
        {
            if (theGridControl.InvokeRequired)
            {
                theGridControl.Invoke(new SetGridviewRowCellValueDelegate1(SetGridviewRowCellValue),
                    new object[] { theGridControl, theGridview, fieldName, row, columnValue });
                return;
            }
            try
            {
                theGridview.SetRowCellValue(row, fieldName, columnValue);
            }
            catch (Exception ex) { }
        }
        #endregion

        /// <summary>
        /// Fetches ul with HttpWebRequest and returns the body when the status is OK, or "Error:"
        /// followed by the status name otherwise. On an exception, an empty string is returned. The
        /// timeout comes from the custom delay setting in seconds when it is enabled; otherwise it
        /// is 45 seconds.
        /// </summary>
        public string getsource(string ul)
        {

            string b = "";
            bool newProxy = false;
            HttpWebResponse res = null;
            HttpWebRequest req = null;
            try
            {

                req = (HttpWebRequest)WebRequest.Create(ul);
                if (mySetting.EnableWebPageVisitCustomDelayInSec)
                {
                    // The setting is in seconds while Timeout takes milliseconds, so 30 becomes
                    // 30000.
                    req.Timeout = mySetting.WebPageVisitCustomDelayInSec * 1000;
                }
                else
                    req.Timeout = 45000;
                if (mySetting.UseProxyServer)
                {
                    // The proxy's credentials are set only when user name and password are
                    // non-empty and auth is required. The stored password is decrypted here.
                    req.Proxy = new WebProxy(mySetting.ProxyServerName, mySetting.ProxyServerPort);
                    if (mySetting.ProxyServerPassword != string.Empty && mySetting.ProxyServerUserName != string.Empty && mySetting.ProxyServerRequiredAuth)
                    {
                        // newProxy is true only while the credentials are being built. The catch
                        // below therefore shows the proxy error message only when decryption or
                        // credential setup throws.
                        newProxy = true;
                        string thePassword = QUARITIXStringAndFileCrypto.Decrypt(mySetting.ProxyServerPassword, "YOUR_PROXY_PASSWORD_KEY");
                        req.Proxy.Credentials = new System.Net.NetworkCredential(mySetting.ProxyServerUserName, thePassword);
                        newProxy = false;
                    }
                    else req.Credentials = CredentialCache.DefaultCredentials;
                }
                req.KeepAlive = true;
                // GetResponse throws a WebException for error status codes, so those end in the
                // catch and return an empty string rather than the "Error:" text.
                res = (HttpWebResponse)req.GetResponse();
                string statuslist = res.StatusCode.ToString();
                using (Stream sstream = res.GetResponseStream())
                {
                    if (statuslist == "OK")
                    {
                        StreamReader sreader = new StreamReader(sstream);
                        b = sreader.ReadToEnd();
                        sreader.Close();
                    }
                    else
                    {
                        b = "Error:" + statuslist;
                    }
                    res.Close();
                }

                return b;
            }
            catch (Exception ex)
            {
                if (newProxy)
                {
                    ShowMessage(Properties.Resources.ProxyServerErrorMSG, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                return b;
            }
            finally
            {
                res = null;
                req = null;
            }

        }

        /// <summary>
        /// Blocks the calling thread, polling every two seconds, until JobIsPaused is cleared. The
        /// flag must be cleared by another thread, such as StopJobs resetting it, or the call never
        /// returns.
        /// </summary>
        private void PauseJob()
        {
            while (JobIsPaused)
            {
                System.Threading.Thread.Sleep(2000);
            }
        }
        public string exractmails(ref string htmlCode)
        {
            MatchCollection av;
            string strMatchPattern = @"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
                  @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
            @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})";
            av = Regex.Matches(htmlCode, strMatchPattern,
                         RegexOptions.IgnoreCase |
                         RegexOptions.CultureInvariant |
                         RegexOptions.IgnorePatternWhitespace |
                         RegexOptions.Compiled
                         );
            int u = av.Count;

            string mail = "";
            if (u > 0)
            {
                mail = av[0].Value;
            }
            return mail;
        }

        /// <summary>
        /// Returns the first e-mail address on the business's web site that no ignore phrase
        /// excludes, or an empty string.
        /// </summary>
        private string getEmailFromWeb(string website, string company, string tel, string address1, CookieContainer cookies, string useragent, QUARITIX.HttpLibrary.Proxy proxy, int timeOut, string searchEngineUrl)
        {
            // A missing website or a cancelled job returns an empty string before any request is
            // made.
            if (string.IsNullOrEmpty(website) || CancelJob)
            {
                return "";
            }
            if (!website.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                website = "http://" + website;
            }
            string webSource = QUARITIX.HttpLibrary.HttpClient.Get(website, proxy, cookies, null, useragent, timeOut);
            if (string.IsNullOrEmpty(webSource) || webSource.StartsWith("ERROR:"))
            {
                return "";
            }
            // The match is lower-cased and trimmed before the ignore check, so that check sees the
            // normalized address.
            string email = exractmails(ref webSource).ToLower().Trim();
            return IgnoreEmailThatContain(email) ? "" : email;
        }

        /// <summary>
        /// Returns the given group of the first match of re in input, or an empty string when
        /// input is null or does not match.
        /// </summary>
        private string GetContactItem(Regex re, ref string input, int group, bool firstMatch)
        {
            if (input == null)
            {
                return "";
            }
            // An out-of-range group number yields a failed group whose Value is empty, so it also
            // returns an empty string rather than throwing.
            return re.Match(input).Groups[group].Value;
        }

        /// <summary>
        /// Re-enables the job settings inputs. The end-page box follows its check box, and the
        /// keyword memo and category list follow the search-by choice, as in jobIsDone.
        /// </summary>
        void EnableFormItems()
        {
            radioGroupOverWriteFoundGroups.Enabled = true;
            txtGroup.Enabled = true;
            txtSearchTotalContactToGet.Enabled = true;
            checkEditGetDetailInfo.Enabled = true;
            checkEditGetEmailAddressFromWebSite.Enabled = true;
            txtLocation.Enabled = true;
            txtStartPage.Enabled = true;
            SearchEngineList.Enabled = true;
            txtEndPage.Enabled = checkEditUseEndPage.Checked;
            radioGroupSearchByOption.Enabled = true;
            memoKeywordList.Enabled = (radioGroupSearchByOption.SelectedIndex == 0);
            cbSearchCategoryList.Enabled = (radioGroupSearchByOption.SelectedIndex == 1);
        }
        /// <summary>
        /// Ends or pauses the running job and restores the idle UI. It sets CancelJob and clears
        /// jobInProgress and JobIsPaused. With Stop set, the first matching reason is reported in
        /// this order: timeout, no contact found, start page past the last page, end page reached,
        /// contact limit reached, then a generic cancel message if showMessage is true. Stop takes
        /// precedence over Paused when both are true.
        /// </summary>
        void StopJobs(bool Paused, bool Stop, bool showMessage)
        {
            try
            {
                dataSetEmailList.AcceptChanges();
                // CancelJob is set before the UI work, so loops that check it stop even if the
                // rest fails. It also means an exception raised after this line is swallowed by
                // the catch below without a message.
                CancelJob = true;
                radioGroupSearchengineChoice.Enabled = true;
                EnableAllMenuItemsBridge();
                this.Cursor = Cursors.Default;
                gridControlEmailList.EmbeddedNavigator.Buttons.Append.Enabled = true;
                gridControlEmailList.EmbeddedNavigator.Buttons.Remove.Enabled = true;

                pbar.Visibility = BarItemVisibility.Never;
                btnstart.Enabled = true;
                lblScanning.Visible = false;
                pictureBox1.Visible = false;
                jobInProgress = false;
                JobIsPaused = false;
                EnableFormItems();
                btnstart.Caption = "Start";
                if (Stop)
                {
                    btnstop.Enabled = false;
                    btnPause.Enabled = false;
                    // Each reason flag is reset once it has been reported, so the same message is
                    // not shown on the next stop. ContactFound goes back to true, its default for
                    // "nothing to report".
                    if (jobTimeOut)
                    {
                        ShowMessage(Properties.Resources.JobCancelledTimeOut, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        jobTimeOut = false;
                    }
                    else if (!ContactFound)
                    {
                        ShowMessage(Properties.Resources.NoContactFound, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        ContactFound = true;
                    }
                    else if (CurrentSetPageIsBigerThanTotalPagesFound)
                    {
                        ShowMessage(Properties.Resources.TotalPageIsBigerThanSetPage, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        CurrentSetPageIsBigerThanTotalPagesFound = false;
                    }
                    else if (EndPageReach)
                    {
                        ShowMessage(Properties.Resources.EndPageTotalReachMSG, Properties.Resources.JobAborded, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        EndPageReach = false;
                    }
                    else if (maximunContactToExtractReach)
                    {
                        ShowMessage(Properties.Resources.JobAbordedTotalContactReach, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        maximunContactToExtractReach = false;
                        WriteLogLine(Properties.Resources.JobAbordedTotalContactReach);
                    }
                    else if (showMessage && jobTimeOut == false)
                    {
                        ShowMessage(Properties.Resources.JobCancelled, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else if (showMessage && jobTimeOut == true)
                    {
                        ShowMessage(Properties.Resources.JobCancelledTimeOut, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else if (Paused)
                {
                    // When pausing, Stop stays enabled so a paused job can still be ended; only
                    // Pause is disabled.
                    btnstop.Enabled = true;
                    btnPause.Enabled = false;
                    if (showMessage && jobTimeOut == false)
                    {
                        ShowMessage(Properties.Resources.JobPaused, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {

                if (CancelJob == false)
                    MessageBox.Show(ex.Message);

            }
        }
        /// <summary>
        /// Offers the all-editions page when the contact limit is hit, with No as the default
        /// button. Yes opens the resource link through Process.Start, ignoring failures. The job is
        /// then stopped on the UI thread without StopJobs' own message, and the event is logged.
        /// </summary>
        void ShowMaxContactMessage()
        {
            if (ShowMessage(Properties.Resources.MaximunContactPerList, Properties.Resources.MaximunContactPerListTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process.Start(Properties.Resources.ApplicationWebSiteEditionsAll);
                }
                catch (Exception ex) { }
            }
            this.Invoke(new StopJobsDelegate(StopJobs), new object[] { false, true, false });
            WriteLogLine(Properties.Resources.LogReachMaximunContactPerList);
        }
        /// <summary>
        /// Only for the 50-contact, 500-contact and evaluation editions: returns true once the
        /// first table of dataSetEmailList holds at least editionTotal rows. For example, with
        /// editionTotal 50, the fiftieth row triggers it. The limit message is shown only while the
        /// job has not already been cancelled, and other editions always return false.
        /// </summary>
        bool CheckMaximunContactPerListIsReached()
        {
            if (APP_CURRENT_EDITION == (int)AppEditionChoice.UpTo500Contacts
                || APP_CURRENT_EDITION == (int)AppEditionChoice.UpTo50Contacts || APP_CURRENT_EDITION == (int)AppEditionChoice.EvaluationPack)
            {
                if (dataSetEmailList.Tables[0].Rows.Count >= editionTotal)
                {
                    if (CancelJob == false)
                        ShowMaxContactMessage();
                    return true;

                }

            }
            return false;

        }
        /// <summary>
        /// Returns true when a row has column 17 equal to phone and column 8 equal to companyName.
        /// Both comparisons are exact, case-sensitive string matches of the cell text, and every
        /// row of the first table is checked.
        /// </summary>
        bool ContactExist(string phone, string companyName)
        {
            DataRow[] foundRows = (from e in dataSetEmailList.Tables[0].Select()
                                   where e.ItemArray[17].ToString() == phone && e.ItemArray[8].ToString() == companyName
                                   select e).ToArray<DataRow>();
            if (foundRows.Any())
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
