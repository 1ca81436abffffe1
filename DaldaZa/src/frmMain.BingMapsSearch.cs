/*
 * Runs one keyword-and-location search against a maps listing page and turns each result on it
 * into a contact record. The job string is split to build the query URL, and the page is loaded in
 * an embedded browser form placed in panel1. Its HTML is cut into result blocks by regex, and each
 * block fills a ResultItemEventArgs. That record's address, website, phone, category and email are
 * then cleaned up according to countrySelected. Each record is passed to AddNewContact through the
 * grid control's Invoke. Form fields shared with the rest of frmMain steer and stop the run, among
 * them CancelJob, JobIsPaused, duplicateCount, totalPagesVisited and TaskInProgressCount.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using System.Text.RegularExpressions;
using QUARITIX.HttpLibrary;
using System.Net;
using CefSharp.WinForms.Example.Minimal;
using DaldaZa.Properties;

namespace DaldaZa
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns false on a malformed job string, a failed first page load, cancellation at most
        /// check points, or when the overall contact limit is hit. It returns true when duplicates,
        /// repeated pages, the per-keyword limit or the end of the loop stop the run. The url
        /// argument is a semicolon-separated job string, not a plain address, and the useragent
        /// argument is replaced before use.
        /// </summary>
        private bool SearchBinMapPages(CookieContainer cookies, string useragent, string url, int MaxContactToExtract, bool useSearchEngine, Proxy proxy, int timeOut, bool extractEmailFromContactWebSite, int firstPageToNavigate, bool getDetailsInfo, bool searchForEmailOnWebSite, string googleMapULR, string browserInstanceName)
        {
            TimeSpan span;
            string copyPageContent = "";
            // Picks a user agent at random from this.useragents. It is then used for the detail
            // page fetches and the email lookup.
            useragent = this.useragents[this.rand.Next(0, this.useragents.Count)];
            // Fields by position: 0 is the base URL, 2 the keyword, 3 the location and 4 an
            // optional record id. Field 1 is not read here. A job with two or three fields fails
            // at the indexing on the next line, which is outside any try block.
            string[] urlParts = url.Split(new char[] { ';' });
            if (urlParts.Length == 1)
            {
                return false;
            }
            // Example: "base?x=1;p;plumber;New+York;ID7" gives "base?x=1&q=" plus the encoding of
            // "plumber New York", with the plus sign in the location turned back into a space
            // before encoding. copyPageContent then becomes "ID7".
            url = urlParts[0] + "&q=" + System.Web.HttpUtility.UrlEncode(urlParts[2].Trim() + " " + urlParts[3].Trim().Replace("+", " "));
            if (urlParts.Length > 4)
            {
                copyPageContent = urlParts[4].Trim();
            }
            string contactToSearch = urlParts[2].Trim();
            string locationToSearch = urlParts[3].Trim();
            // Clears any earlier browser from the panel. Resetting duplicateCount makes the stop
            // after 11 duplicates count only this search.
            this.panel1.Controls.Clear();
            this.duplicateCount = 0;
            // The using block disposes the browser form when the method leaves, including through
            // any of the early returns below.
            using (SimpleBrowserForm form = new SimpleBrowserForm(url, ref this.mySetting))
            {
                // Singleline lets "." match newlines, so each lazy "(.*?)" can span a multi-line
                // block. IgnoreCase makes the class-name markers case-insensitive.
                RegexOptions options = RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline;
                Regex addressRegex = new Regex("class=\"business_address\">(.*?)<", options);
                Regex listingIdRegex = new Regex("</li><li><a id=\"(.*?)_", options);
                // Each match runs from a bullet_text div to the next floatClear div and is treated
                // as one result. The field regexes below are run only inside that block's text.
                Regex resultRegex = new Regex("<div class=\"bullet_text\">(.*?)<div class=\"floatClear\">", options);
                Regex telRegex = new Regex("class=\"entitySubTitle inlineTitle\">(.*?)<", options);
                Regex websiteRegex = new Regex("class=\"website\" target=\"_blank\" href=\"(.*?)\"", options);
                Regex companyRegex = new Regex("class=\"entityTitle\" href=\"#\">(.*?)<", options);
                Regex subTitleRegex = new Regex("<h5 class=\"entitySubTitle\">(.*?)<", options);
                string pageSource = "";
                try
                {
                    this.browserIsRunning = true;
                    // The form must be in the panel before its HTML is read. DoEvents before and
                    // after the sleep lets the UI thread process messages during the
                    // GetSearchResultsDelay wait, which is set in seconds.
                    this.panel1.Controls.Add(form);
                    Application.DoEvents();
                    Thread.Sleep(this.mySetting.GetSearchResultsDelay * 1000);
                    Application.DoEvents();
                    // pageSource is assigned only here. The loop below never reads the page again,
                    // so every later pass sees this same HTML.
                    pageSource = form.GetHtmlSource();
                    this.totalPagesVisited++;
                }
                catch (Exception)
                {
                    // GetHtmlSource is the last step that can leave pageSource empty. So an
                    // exception before or during it ends the search with false after logging.
                    if (string.IsNullOrEmpty(pageSource))
                    {
                        this.WriteLogLine("We could not search for contacts on Google maps web site. Please check your proxy server if activated and your Internet connection. Task Aborded...");
                        return false;
                    }
                }
                try
                {
                    int pageCount = 0;
                    // pageNumber only bounds the loop, from firstPageToNavigate up to 1000. The
                    // page number shown in the log comes from pageCount.
                    int maxPages = 1000;
                    int recordCount = 0;
                    bool isfirstpass = true;
                    string previousPageSource = "";
                    int timeOutCount = 0;
                    int contactCount = 0;
                    for (int pageNumber = firstPageToNavigate; pageNumber < maxPages; pageNumber++)
                    {
                        // An 11th duplicate counts as reaching the last page. duplicateCount is
                        // not changed anywhere in this method.
                        if (this.duplicateCount >= 11)
                        {
                            this.LogEndPageReach();
                            return true;
                        }
                        if (this.CancelJob)
                        {
                            return false;
                        }
                        if (this.JobIsPaused)
                        {
                            this.LogMessagePause();
                        }
                        // Polls the pause flag with WaitOne(2000), so a resume or a cancel is
                        // noticed within about two seconds. DoEvents keeps the form responsive in
                        // between.
                        while (this.JobIsPaused)
                        {
                            this.are.WaitOne(2000, false);
                            Application.DoEvents();
                            if (this.CancelJob)
                            {
                                return false;
                            }
                        }
                        // After MakePauseAfterTotalPages pages, the run sleeps
                        // MakePauseDelayInSecond seconds and restarts the count. The same check is
                        // repeated after each result further down.
                        if (this.mySetting.MakeApauseAfterVisited && (this.totalPagesVisited >= this.mySetting.MakePauseAfterTotalPages))
                        {
                            this.LogTotalVisitedPageReachBeforeDelay();
                            Thread.Sleep(this.mySetting.MakePauseDelayInSecond * 1000);
                            this.totalPagesVisited = 0;
                            Application.DoEvents();
                        }
                        // The second format argument is the literal "Unknown". The keyword and
                        // location come from the job string.
                        this.WriteLogLine(string.Format(Resources.ScrapingLogWithKeywordAndLocation, new object[] { pageCount + 1, "Unknown", contactToSearch, locationToSearch }));
                        MatchCollection mcoll;
                        try
                        {
                            // The first pass skips the repeat test and handles the page at once.
                            if (!isfirstpass)
                            {
                                this.browserIsRunning = true;
                                // Sets the minimum working set of each browser subprocess. An
                                // error on one process is swallowed so the others are still set.
                                foreach (Process process in Process.GetProcessesByName("CefSharp.BrowserSubprocess"))
                                {
                                    try
                                    {
                                        process.MinWorkingSet = new IntPtr(0x493e0);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                Application.DoEvents();
                                // Because pageSource is never refreshed, the second pass differs
                                // from the empty previousPageSource and parses the page again.
                                // Passes three to six match it, raising timeOutCount from 1 to 4,
                                // and the sixth pass returns true.
                                if (previousPageSource == pageSource)
                                {
                                    timeOutCount++;
                                    if (timeOutCount >= 4)
                                    {
                                        return true;
                                    }
                                    pageCount++;
                                    this.totalPagesVisited++;
                                    continue;
                                }
                                previousPageSource = pageSource;
                                this.totalPagesVisited++;
                            }
                            isfirstpass = false;
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            this.WriteLogLine(ex.Message);
                        }
                        // Matches never returns null, so an empty collection simply runs no
                        // iterations. pageCount is raised here as well as on skipped repeat
                        // passes.
                        if (!string.IsNullOrEmpty(pageSource))
                        {
                            pageCount++;
                            mcoll = resultRegex.Matches(pageSource);
                            if (mcoll == null)
                            {
                                return false;
                            }
                            foreach (Match resultHtmlCode in mcoll)
                            {
                                if (this.CancelJob)
                                {
                                    return false;
                                }
                                // This check is repeated per result, so a run of duplicates stops
                                // the search in the middle of a page.
                                if (this.duplicateCount >= 11)
                                {
                                    this.LogEndPageReach();
                                    return true;
                                }
                                string resultHtml = resultHtmlCode.Value;
                                this.browserIsRunning = true;
                                // RecordId carries job field 4 when it is present, otherwise an
                                // empty string. Keyword and location are copied into every record
                                // from this search.
                                ResultItemEventArgs e = new ResultItemEventArgs
                                {
                                    SearchKeyword = contactToSearch,
                                    SearchLocation = locationToSearch,
                                    RecordId = copyPageContent
                                };
                                // The detail fetch sits outside the per-result try. An exception
                                // here goes to the outer catch, which logs it and ends the whole
                                // loop rather than skipping one result.
                                if (this.getFullAddress)
                                {
                                    string listingId = this.GetContactItem(listingIdRegex, ref resultHtml, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    string detailsHtml = null;
                                    // The listing id comes from the text before the first
                                    // underscore in an anchor id, with apostrophes stripped and
                                    // &amp; decoded. It is appended to BingMapsBaseUrl as the lid
                                    // query parameter.
                                    detailsHtml = string.Format(DaldaZa.Properties.Settings.Default.BingMapsBaseUrl + "/local/details.aspx?lid={0}", listingId);
                                    detailsHtml = this.GetHTMLCode(detailsHtml, cookies, useragent, timeOut, null);
                                    // Address2 is set only on this path. Later steps that test or
                                    // split Address2 depend on it.
                                    e.Address2 = this.GetContactItem(addressRegex, ref detailsHtml, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                }
                                try
                                {
                                    // Each field is the first capture group with apostrophes
                                    // removed and &amp; decoded. Other entities are left as they
                                    // are.
                                    e.Company = this.GetContactItem(companyRegex, ref resultHtml, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    e.Address1 = this.GetContactItem(subTitleRegex, ref resultHtml, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    e.Tel = this.GetContactItem(telRegex, ref resultHtml, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    e.Website = this.GetContactItem(websiteRegex, ref resultHtml, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    // The test is case-insensitive, but Replace only removes the
                                    // exact spellings "Australia" and "Canada". Any
                                    // countrySelected containing "au" also qualifies. Example: "12
                                    // King St, Toronto, ON M5H, Canada" becomes "12 King St,
                                    // Toronto, ON M5H", with one trailing comma cut.
                                    if (!string.IsNullOrEmpty(e.Address2) && ((e.Address2.ToLower().Contains("canada") || e.Address2.ToLower().Contains("australia")) || (this.countrySelected.ToLower().Contains("canada") || this.countrySelected.ToLower().Contains("au"))))
                                    {
                                        e.Address2 = e.Address2.Replace("Australia", "").Replace("Canada", "").Trim();
                                        if (e.Address2.EndsWith(","))
                                        {
                                            e.Address2 = e.Address2.Substring(0, e.Address2.Length - 1);
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(e.Address2) && this.countrySelected.ToLower().Contains("usa"))
                                    {
                                        // For USA, a non-null parse result overwrites Address1,
                                        // ZipCode and State. This replaces the subtitle text taken
                                        // from the result block.
                                        AddressParser.AddressParser parser = new AddressParser.AddressParser();
                                        AddressParser.AddressParseResult nowResult = parser.ParseAddress(e.Address2);
                                        if (nowResult != null)
                                        {
                                            e.Address1 = nowResult.StreetLine;
                                            e.ZipCode = nowResult.Zip;
                                            e.State = nowResult.State;
                                        }
                                    }
                                    // Fallback when Address1 is still empty: use the first comma
                                    // part of Address2. With exactly five parts, the first two
                                    // parts joined by a comma are used instead, keeping the space
                                    // that followed the comma.
                                    if (string.IsNullOrEmpty(e.Address1))
                                    {
                                        if (!string.IsNullOrEmpty(e.Address2))
                                        {
                                            string[] addressParts = e.Address2.Split(new char[] { ',' });
                                            if (addressParts.Length > 1)
                                            {
                                                e.Address1 = addressParts[0];
                                                if (addressParts.Length == 5)
                                                {
                                                    e.Address1 = addressParts[0] + "," + addressParts[1];
                                                }
                                            }
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(e.Website))
                                    {
                                        if (!e.Website.Contains("www"))
                                        {
                                            e.Website = "www." + e.Website;
                                        }
                                        if (!e.Website.Contains("http"))
                                        {
                                            e.Website = "http://" + e.Website;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(e.Tel))
                                    {
                                        // Only the plus sign is removed, so "+1 555 0100" becomes
                                        // "1 555 0100". Spaces and other separators stay.
                                        e.Tel = e.Tel.Trim().Replace("+", "");
                                    }
                                    // Entered when Address2 mentions Canada or United States, or
                                    // countrySelected names Canada, USA, France, ".au" or
                                    // ".co.uk". The field count after splitting on commas picks
                                    // the branch, and six or more fields match no branch.
                                    if ((e.Address2.ToLower().Contains("canada") || e.Address2.ToLower().Contains("united states")) || ((e.Address2.ToLower().Contains("canada") || this.countrySelected.ToLower().Contains("canada")) || this.countrySelected.ToLower().Contains("usa") || this.countrySelected.ToLower().Contains("france") || this.countrySelected.Contains(".au") || this.countrySelected.Contains(".co.uk")))
                                    {
                                        string[] addressFields = e.Address2.Split(new char[] { ',' });
                                        string countryFound = "";
                                        // A one-field address is handled only for ".au". The chain
                                        // from two fields on is a separate if/else.
                                        if ((addressFields.Length == 1) && this.countrySelected.Contains(".au"))
                                        {
                                            this.GetAustraliaInfo(addressFields, 0, ref e);
                                        }
                                        if (addressFields.Length == 2)
                                        {
                                            if (this.countrySelected.Contains(".au"))
                                            {
                                                this.GetAustraliaInfo(addressFields, 1, ref e);
                                            }
                                            else if (this.countrySelected.Contains("france"))
                                            {
                                                // For France with two fields, the address is handed
                                                // to ApplyFranceddressFilter as a whole, and the
                                                // split parts are not used.
                                                this.ApplyFranceddressFilter(ref e);
                                            }
                                            else if (this.countrySelected.Contains(".co.uk"))
                                            {
                                                e.Address1 = addressFields[0].Trim();
                                                e.City = addressFields[1].Trim();
                                            }
                                            else if (this.countrySelected.ToLower().Contains("usa"))
                                            {
                                                // A two-field USA address is read as city then
                                                // state, with no zip code.
                                                e.City = addressFields[0].Trim();
                                                e.State = addressFields[1].Trim();
                                            }
                                        }
                                        else if (addressFields.Length == 3)
                                        {
                                            e.City = addressFields[1].Trim();
                                            if (this.countrySelected.ToLower().Contains("usa"))
                                            {
                                                // Example: "100 Main St, Springfield, IL 62701"
                                                // gives City "Springfield", State "IL" and ZipCode "
                                                // 62701". Substring(2) keeps the space after the
                                                // state. A third field shorter than two characters
                                                // throws, and the per-result catch logs it.
                                                e.State = addressFields[2].Trim().Substring(0, 2);
                                                if (string.IsNullOrEmpty(e.Country))
                                                {
                                                    e.Country = "United States";
                                                }
                                                e.ZipCode = addressFields[2].Trim().Substring(2);
                                            }
                                            else if (this.countrySelected.ToLower().Contains("canada"))
                                            {
                                                e.State = addressFields[2].Trim().Substring(0, 2);
                                                e.ZipCode = addressFields[2].Trim().Substring(2);
                                                // ApplyUSAAddressFilter runs on the Canadian record.
                                                // Country is set afterwards so it ends as "Canada"
                                                // whatever the filter leaves.
                                                this.ApplyUSAAddressFilter(ref e);
                                                e.Country = "Canada";
                                            }
                                            else if (this.countrySelected.Contains(".au"))
                                            {
                                                // The last argument to GetAustraliaInfo is the index
                                                // of the final comma field: 0, 1, 2 or 3 for one to
                                                // four fields.
                                                this.GetAustraliaInfo(addressFields, 2, ref e);
                                            }
                                            else if (this.countrySelected.Contains(".co.uk"))
                                            {
                                                e.Address1 = addressFields[0].Trim() + ", " + addressFields[1].Trim();
                                                e.City = addressFields[2].Trim();
                                            }
                                            countryFound = e.Country;
                                        }
                                        else if (addressFields.Length == 4)
                                        {
                                            e.City = addressFields[1].Trim();
                                            if (this.countrySelected.ToLower().Contains("usa"))
                                            {
                                                // A digit in the second field is taken to mean a
                                                // street or suite part, which moves City, State,
                                                // Country and ZipCode one field right.
                                                if (addressFields[1].Contains("0") || addressFields[1].Contains("1") || addressFields[1].Contains("2") || addressFields[1].Contains("3") || addressFields[1].Contains("4") || addressFields[1].Contains("5") || addressFields[1].Contains("6") || addressFields[1].Contains("7") || addressFields[1].Contains("8") || addressFields[1].Contains("9"))
                                                {
                                                    // Example: "1 Main St, Suite 200, Springfield, IL
                                                    // 62701" has a digit in " Suite 200", so City is
                                                    // "Springfield", State "IL" and ZipCode " 62701".
                                                    e.City = addressFields[2].Trim();
                                                    e.State = addressFields[3].Trim().Substring(0, 2);
                                                    e.Country = "United States";
                                                    e.ZipCode = addressFields[3].Trim().Substring(2);
                                                }
                                                else
                                                {
                                                    e.State = addressFields[2].Trim().Substring(0, 2);
                                                    e.Country = "United States";
                                                    e.ZipCode = addressFields[2].Trim().Substring(2);
                                                }
                                            }
                                            else if (this.countrySelected.ToLower().Contains("canada"))
                                            {
                                                // The digit test moves City, State and ZipCode one
                                                // field right, as for USA.
                                                if (addressFields[1].Contains("0") || addressFields[1].Contains("1") || addressFields[1].Contains("2") || addressFields[1].Contains("3") || addressFields[1].Contains("4") || addressFields[1].Contains("5") || addressFields[1].Contains("6") || addressFields[1].Contains("7") || addressFields[1].Contains("8") || addressFields[1].Contains("9"))
                                                {
                                                    e.City = addressFields[2].Trim();
                                                    e.State = addressFields[3].Trim().Substring(0, 2);
                                                    e.Country = "Canada";
                                                    e.ZipCode = addressFields[3].Trim().Substring(2);
                                                }
                                                else
                                                {
                                                    e.State = addressFields[2].Trim().Substring(0, 2);
                                                    e.Country = "Canada";
                                                    e.ZipCode = addressFields[2].Trim().Substring(2);
                                                }
                                                this.ApplyUSAAddressFilter(ref e);
                                                e.Country = "Canada";
                                            }
                                            else if (this.countrySelected.Contains(".au"))
                                            {
                                                this.GetAustraliaInfo(addressFields, 3, ref e);
                                            }
                                            else if (this.countrySelected.Contains(".co.uk"))
                                            {
                                                // For UK four-field addresses, the last field is
                                                // taken as the city and cut out of Address1. One
                                                // trailing comma left behind is then removed.
                                                e.Address1 = e.Address1.Replace(addressFields[3].Trim(), "").Trim();
                                                if (e.Address1.EndsWith(","))
                                                {
                                                    e.Address1 = e.Address1.Substring(0, e.Address1.Length - 1);
                                                }
                                                e.City = addressFields[3].Trim();
                                            }
                                            countryFound = e.Country;
                                        }
                                        else if (addressFields.Length == 5)
                                        {
                                            if (this.countrySelected.Contains(".co.uk"))
                                            {
                                                // For UK five-field addresses, the first two parts
                                                // form Address1 and the fifth is the city. The
                                                // middle parts are not stored.
                                                e.Address1 = addressFields[0].Trim() + ", " + addressFields[1].Trim();
                                                e.City = addressFields[4].Trim();
                                            }
                                            else
                                            {
                                                // Outside the UK, a five-field address overwrites
                                                // Address2 with only the second part. State and zip
                                                // code are split from the fourth part as in the
                                                // three-field case.
                                                e.Address2 = addressFields[1].Trim();
                                                e.Address1 = addressFields[0] + "," + addressFields[1];
                                                e.City = addressFields[2].Trim();
                                                e.State = addressFields[3].Trim().Substring(0, 2);
                                                e.ZipCode = addressFields[3].Trim().Substring(2);
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(countryFound))
                                        {
                                            e.Country = countryFound;
                                        }
                                    }
                                    // Drops the reference to this result's HTML. Every field has
                                    // already been read from it by this point.
                                    resultHtml = null;
                                    // Index 1 of the radio group means "use the typed group", and
                                    // only when the text box is not blank. Category is not
                                    // otherwise set in this method.
                                    if ((this.radioGroupOverWriteFoundGroups.SelectedIndex == 1) && this.txtGroup.Text.Trim() != string.Empty)
                                    {
                                        e.Category = this.txtGroup.Text;
                                    }
                                    if (!string.IsNullOrEmpty(e.Category))
                                    {
                                        // Keeps the text after the first colon, so "Group:
                                        // Plumbers" becomes "Plumbers". The text after any second
                                        // colon is dropped.
                                        string[] categoryParts = e.Category.Split(new char[] { ':' });
                                        if (categoryParts.Length > 1)
                                        {
                                            e.Category = categoryParts[1].Trim();
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(e.Website))
                                    {
                                        // Websites pointing at a ".google" domain or at a
                                        // javascript: link are cleared. The two Replace calls undo
                                        // the prefixes added above when the value already had a
                                        // scheme.
                                        if (e.Website.ToLower().Contains(".google"))
                                        {
                                            e.Website = "";
                                        }
                                        if (e.Website.Contains("www.http"))
                                        {
                                            e.Website = e.Website.Replace("www.http", "http");
                                        }
                                        if (e.Website.Contains("http://https"))
                                        {
                                            e.Website = e.Website.Replace("http://https", "https");
                                        }
                                        if (e.Website.Contains("javascript:"))
                                        {
                                            e.Website = "";
                                        }
                                    }
                                    if (extractEmailFromContactWebSite && string.IsNullOrEmpty(e.Email))
                                    {
                                        // Looks for an email only when extraction is enabled and
                                        // none is set. It passes the cleaned website, company,
                                        // phone and street line, plus the random user agent, the
                                        // proxy and the timeout.
                                        e.Email = this.getEmailFromWeb(e.Website, e.Company, e.Tel, e.Address1, cookies, useragent, proxy, timeOut, "http://www.google.com");
                                    }
                                    if (!string.IsNullOrEmpty(e.Company))
                                    {
                                        // The first pattern is a verbatim string, so it removes
                                        // the six literal characters backslash, u, 0, 0, 2, 6 and
                                        // not an ampersand.
                                        e.Company = e.Company.Replace(@"\u0026", "").Replace(@" \ ", @"\");
                                    }
                                    this.WriteLogLine("Found " + e.ToString());
                                    // Clears an email that is the placeholder address or ends in
                                    // an image extension, checked without regard to case. This
                                    // runs after the record was already written to the log.
                                    if (!string.IsNullOrEmpty(e.Email) && (e.Email.ToLower().Contains("name@gmail.com") || e.Email.ToLower().EndsWith(".png") || e.Email.ToLower().EndsWith(".gif") || e.Email.ToLower().EndsWith(".jpg")))
                                    {
                                        e.Email = "";
                                    }
                                    // Invoke runs AddNewContact on the grid's UI thread and
                                    // unboxes its bool result. Only a true result counts toward
                                    // the autosave total.
                                    if ((bool)this.gridControlEmailList.Invoke(new AddNewContactDelegate(this.AddNewContact), new object[] { e }))
                                    {
                                        recordCount++;
                                    }
                                    if (this.mySetting.EnableAutoSave && (recordCount >= this.mySetting.AutoSaveEvery))
                                    {
                                        // recordCount is passed by ref, so AutoSave can change the
                                        // running count used for the next threshold.
                                        this.AutoSave(ref recordCount);
                                    }
                                    if (this.duplicateCount >= 11)
                                    {
                                        this.WriteLogLine(string.Format("End page reached for this keyword: [{0}] and the location [{1}]...", contactToSearch, locationToSearch));
                                        return true;
                                    }
                                    if (this.CancelJob)
                                    {
                                        // A cancel seen here returns true, while the cancel check
                                        // at the top of the loop returns false.
                                        return true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one result is logged and the loop moves on to
                                    // the next block. contactCount below still counts the failed
                                    // result.
                                    this.WriteLogLine("Error= " + ex.Message + "Will continue the extraction...please inform Blue Harbor Software about that issue.");
                                }
                                contactCount++;
                                // The per-keyword cap counts results handled in this call,
                                // including failed ones. It ends only this keyword and location
                                // and returns true.
                                if (this.mySetting.enableMaximunSearchPerKeyword && (contactCount >= this.mySetting.MaximumSearchPerKeyword))
                                {
                                    this.WriteLogLine("Maximum contact per search reached...Will continue with the next keyword and location.");
                                    return true;
                                }
                                // totalExtractedContact is not changed in this method. Reaching
                                // MaxContactToExtract sets CancelJob so the wider job stops too,
                                // and returns false.
                                if (this.totalExtractedContact >= MaxContactToExtract)
                                {
                                    this.maximunContactToExtractReach = true;
                                    this.CancelJob = true;
                                    return false;
                                }
                                if (this.mySetting.MakeApauseAfterVisited && (this.totalPagesVisited >= this.mySetting.MakePauseAfterTotalPages))
                                {
                                    this.LogTotalVisitedPageReachBeforeDelay();
                                    Thread.Sleep(this.mySetting.MakePauseDelayInSecond * 1000);
                                    this.totalPagesVisited = 0;
                                    Application.DoEvents();
                                }
                                Application.DoEvents();
                            }
                        }
                    }
                    // Runs only when the for loop finishes without returning. The run time is
                    // measured from this.start in whole minutes against MaximunMinutes, and
                    // hitting it marks the job as cancelled and timed out.
                    span = DateTime.Now - this.start;
                    if ((int)span.TotalMinutes >= this.mySetting.MaximunMinutes)
                    {
                        this.CancelJob = true;
                        this.jobTimeOut = true;
                        this.LogJobTimeOut();
                    }
                }
                catch (Exception ex)
                {
                    // Logs the error and falls through to the final return true, after the finally
                    // block has run.
                    this.WriteLogLine("Error= " + ex.Message + "Job aborded......please inform Blue Harbor Software about that issue.");
                }
                finally
                {
                    // The finally block runs on every return inside this try. It disposes only the
                    // first panel control whose Name equals browserInstanceName, and the using
                    // block still disposes form afterwards.
                    if (form != null)
                    {
                        this.browserIsRunning = true;
                        int index = 0;
                        while (index < this.panel1.Controls.Count)
                        {
                            if (this.panel1.Controls[index].Name == browserInstanceName)
                            {
                                this.panel1.Controls[index].Dispose();
                                break;
                            }
                            index++;
                        }
                        Application.DoEvents();
                        this.browserIsRunning = true;
                    }
                    // The count is lowered on every exit through this try, whether by normal end,
                    // early return or exception. A return during the first page load leaves before
                    // this try and skips it.
                    this.TaskInProgressCount--;
                    Process currentProcess = Process.GetCurrentProcess();
                    try
                    {
                        // The same minimum working set value is applied to this process and then
                        // to each browser subprocess. An error on any single process is ignored.
                        currentProcess.MinWorkingSet = new IntPtr(0x493e0);
                    }
                    catch (Exception)
                    {
                    }
                    foreach (Process process in Process.GetProcessesByName("CefSharp.BrowserSubprocess"))
                    {
                        try
                        {
                            process.MinWorkingSet = new IntPtr(0x493e0);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return true;
        }
    }
}
