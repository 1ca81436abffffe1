/*
 * Runs a map-listing search job. It reads keywords, locations, language and engine choice from the
 * form. It turns each keyword, with the locations, into request URLs stored in a dictionary
 * numbered from zero, then visits those URLs one after another. DoWork hands each URL to the
 * form's thread through Invoke for a page search of Google Maps or Bing Maps. DoWorkWithAPI builds
 * a Google geocoding API template, checks the daily API quota before each URL and runs each URL on
 * its own BackgroundWorkerEx, whose handler bkExtract_DoWork unpacks the arguments and calls the
 * search back through Invoke. Both job methods share form fields such as CancelJob, proxy and
 * browserIsRunning, and end in a finally block that logs and calls either jobIsDone or StopJobs.
 */
using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Net;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DaldaZa.Properties;
using System.Management;
using QUARITIX.HttpLibrary;
using DrasaFen;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using DaldaZa.Utils;
// Start of VB project level imports
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
// End of VB project level imports

namespace DaldaZa
{
	public partial class frmMain : DevExpress.XtraEditors.XtraForm
	{

		/// <summary>
		/// Builds the URL list from the form and runs a page search for each URL in turn. Every
		/// exit path, including the early returns and caught exceptions, passes through the finally
		/// block that reports the end of the job.
		/// </summary>
		private void DoWork()
		{
			
			WriteLogLine(Properties.Resources.Started);
			


            // res keeps the result of the most recent page search and decides in finally between
            // jobIsDone and StopJobs. haveError set to true makes finally skip its StopJobs call.
            bool res = false;
			bool haveError = false;
            bool searchEmail = false;
			waittingForProxyServer = false;
			string keyword = "";
            try
            {


                #region INIT VARIABLE SETTING

                // Returning here still runs finally: CancelJob is true, so the else branch calls
                // StopJobs(false, true, false) because haveError is still false.
                if (CancelJob)
                {
                    return ;
                }

                
                LoadScripts();
           
				totalPagesVisited = 0;

				// One user agent is picked for the whole run. Next(0, Count) returns an index from
				// 0 to Count-1; with an empty list it returns 0, the indexer throws, and the outer
				// catch logs the error.
				string UserAgent = useragents[rand.Next(0,useragents.Count)];
				// A single cookie container is created per run and passed to the search of every
				// URL, so cookies set by one page are sent with the later ones.
				CookieContainer CC = new CookieContainer();
				proxy = null;
				// Default pause of 20000 ms, or the custom setting converted from seconds: a
				// setting of 5 gives 5000 ms.
				int delayTime = 20000;
                
                if (mySetting.EnableWebPageVisitCustomDelayInSec)
                {
                    delayTime = mySetting.WebPageVisitCustomDelayInSec * 1000;
                }
                

				
                jobTimeOut = false;
				int TotalNumberOfContactToBeGet = 0;
                // Turns off the WinForms cross-thread access check for all controls, so the
                // following reads of text boxes, check boxes and radio groups do not throw when
                // made from a thread other than the one that created them.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

                Dictionary<int, string> DictionaryURL = new Dictionary<int, string>();
                bool searchWithProximity = false;

                searchEmail = checkEditGetEmailAddressFromWebSite.Checked;
                string keywordList = null;
                               

                // Always true by this point, whatever the value it was declared with.
                searchWithProximity = true;

                string location = txtLocation.Text;
                // Index 0 of radioGroupSearchByOption means searching by the typed keyword list;
                // any other index uses the selected category text as the single search term.
                if (radioGroupSearchByOption.SelectedIndex == 0)
                {
                    keywordList = memoKeywordList.Text;
                }
                else 
                {
                    keywordList = cbSearchCategoryList.Text;
                }
                string[] keywords = new string[1];
                // The keyword lines always come from the memo text split on '\n', whichever search
                // mode is chosen; they are only iterated in keyword mode.
                keywords = memoKeywordList.Text.Split('\n');

                // A non-numeric contact target makes int.Parse throw; the outer catch logs it and
                // finally stops the job.
                TotalNumberOfContactToBeGet=int .Parse (txtSearchTotalContactToGet .Text );

                #endregion


                #region "Build URL"
                // One entry per location line. An empty location field gives an array holding one
                // empty string, not an empty array.
                string[] loc = location.Split('\n');

                //validate region if txtcity is empty
                if (location == "")
                {
                    // The dialog appears only while the setting allows it. In both branches, "do
                    // not show again" is saved. Only Cancel asks the UI to stop the jobs, and the
                    // search ends there.
                    if (mySetting.ShowRequiredLocationAgain)
                    {
                        var ff = new dlgLocationMSG();
                        ff.ShowDialog(this);
                        if (ff.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                        {
                            txtLocation.Focus();

                            if (ff.checkEditDONotShowMSG.Checked)
                            {
                                mySetting.ShowRequiredLocationAgain = false;
                                SaveSettings();
                            }

                            this.Invoke(new StopJobsDelegate(StopJobs), false, true,false);
                            return;
                        }
                        else
                        {
                            if (ff.checkEditDONotShowMSG.Checked)
                            {
                                mySetting.ShowRequiredLocationAgain = false;
                                SaveSettings();
                            }
                        }
                    }
                    
                }

                #region get location extensions (us,fr,uk,ca etc

                // The returned language code drives both the Google hl parameter and the Bing
                // market and language below.
                string searchLanguage = GetSearchLanguage();


                // The selector text is expected to look like "Name (host)": for "USA
                // (maps.example.com)", code[0] trimmed is "USA" and code[1] is
                // "maps.example.com)". Text without '(' leaves code with one element, and reading
                // code[1] then throws into the outer catch.
                string[] code = this.SearchEngineList.Text.Split('(');
                string searchCountry = code[0].Trim();

                if (searchCountry=="USA")
                {
                    searchCountry = "United States";
                }
                #endregion
                // URL-encoding turns "United States" into "United+States" before it is passed on
                // with the URLs.
                searchCountry=HttpUtility.UrlEncode(searchCountry);

                // The host is taken from the selector text with the closing parenthesis removed.
                // {0} is left for the query and {1} for the result offset, to be filled per page.
                string GoogleMapsURL = "http://" + code[1].Replace(")", "").Trim() + "/maps?f=q&source=s_q&hl=" + searchLanguage + "&geocode=&q={0}&vps=3&jsv=280a&ie=UTF8&start={1}";
                string regionCode = "us";
                // Maps the language to a region for the Bing market: "en" gives "us", "fr" gives
                // "fr", and any other code is lower-cased, so "de" gives "de".
                if (searchLanguage=="en")
                {
                    regionCode = "us";
                }
                else if (searchLanguage=="fr")
                {
                    regionCode = "fr";
                }
                else
                {
                    regionCode = searchLanguage.ToLower(); ;
                }
                // With searchLanguage "de", the query becomes setmkt=de-de&setlang=de on the
                // configured Bing base URL.
                string BingMapsURL = string.Format(DaldaZa.Properties.Settings.Default.BingMapsBaseUrl + "/maps/default.aspx?wlsso=0&setmkt={0}-{1}&setlang={2}",searchLanguage,regionCode,searchLanguage);

                int endpage = 0;
                // endpage stays 0 when the box is unchecked. When checked, the typed page number
                // is made zero-based: "3" gives 2, and unparseable text gives 0 from TryParse and
                // then -1.
                if (checkEditUseEndPage.Checked)
                {
                    int.TryParse(txtEndPage.Text, out endpage);
                    endpage--;
                }

                // getURLWithLocation appends to this dictionary through the ref argument, once per
                // keyword line or once for the category.
                DictionaryURL.Clear();
                string KeywordRecordId = "";
                if (radioGroupSearchByOption.SelectedIndex == 0)
                {
                    // Blank or whitespace-only lines are skipped, and KeywordRecordId is reset per
                    // line so an id from one line is never reused for the next.
                    foreach (string line in keywords)
                    {

                        KeywordRecordId = "";
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            if (mySetting.KeywordLIneSplitIsEnable) //split the line and get keyword
                            {
                                try
                                {
                                    // Normalises the splitter to exactly one character and writes
                                    // the result back into mySetting: ";;" becomes ";", and an
                                    // empty splitter becomes ";".
                                    if (!string.IsNullOrEmpty(mySetting.KeywordSplitter))
                                    {
                                        if (mySetting.KeywordSplitter.Length > 1)
                                        {
                                            mySetting.KeywordSplitter = mySetting.KeywordSplitter.Substring(0, 1);
                                        }
                                    }
                                    else
                                    {
                                        mySetting.KeywordSplitter = ";";
                                    }

                                    // char.Parse accepts only a one-character string, which the
                                    // normalisation above guarantees.
                                    char split = char.Parse(mySetting.KeywordSplitter);
                                    string[] linesplited = line.Trim().Split(split);
                                    string keywo="";
                                    // An index past the last field gives 0 for this line only;
                                    // the setting keeps its value for later lines. For example,
                                    // index 2 on "a;b" gives 0.
                                    int keywordIndex = mySetting.KeywordSearchIndex;
                                    if ((keywordIndex + 1) > linesplited.Length)
                                    {
                                        keywordIndex = 0;
                                    }
                                    if (keywordIndex > linesplited.Length)
                                    {
                                        keywordIndex = 1;
                                    }
                                    // A line without the splitter yields one field, which is used
                                    // as the keyword, and no record id is read.
                                    if (linesplited.Length == 1)
                                    {
                                        keywo = linesplited[0];
                                    }
                                    else
                                    {
                                        keywo = linesplited[keywordIndex];
                                        // For "pizza;42" with KeywordSearchIndex 0 and
                                        // KeywordRecordId 1, keywo is "pizza" and the record id is
                                        // "42". A record index past the last field throws and
                                        // falls into the catch below.
                                        KeywordRecordId = linesplited[mySetting.KeywordRecordId];
                                    }

                                    
                                    // Index 0 of radioGroupSearchengineChoice selects the Google
                                    // Maps template; any other index selects Bing Maps.
                                    if (radioGroupSearchengineChoice.SelectedIndex == 0)
                                    {
                                        getURLWithLocation(GoogleMapsURL, GoogleMapsURL, keywo, ref loc, ref DictionaryURL,endpage ,KeywordRecordId,searchCountry);
                                    }
                                    else
                                    {
                                        getURLWithLocation(BingMapsURL, BingMapsURL, keywo, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                                    }
                                }
                                catch
                                {
                                    // Any failure in the split path falls back to searching the
                                    // whole untrimmed line, and this fallback always uses the
                                    // Google Maps template whatever engine is chosen.
                                    getURLWithLocation(GoogleMapsURL, GoogleMapsURL, line, ref loc, ref DictionaryURL,endpage ,KeywordRecordId,searchCountry);
                                }
                            }
                            else
                            {
                                if (radioGroupSearchengineChoice.SelectedIndex == 0)
                                {
                                    getURLWithLocation(GoogleMapsURL, GoogleMapsURL, line, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                                }
                                else
                                {
                                    getURLWithLocation(BingMapsURL, BingMapsURL, line, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Spaces become '+': category "Pizza Shop" with location "New York" gives
                    // "Pizza+Shop,+New+York".
                    string keywordCombinedWith = keywordList.Replace(" ", "+") + ",+" + location.Trim().Replace(" ", "+");

                    //validate location
                    if (location == "")
                    {
                        if (radioGroupSearchengineChoice.SelectedIndex == 0)
                        {
                            // In category mode the second argument is keyword, still "", and the
                            // category text is the search term. The location lines in loc are
                            // passed the same way in both branches.
                            getURLWithLocation(GoogleMapsURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                        }
                        else
                        {
                            getURLWithLocation(BingMapsURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                        }
                    }
                    else
                    {
                        if (radioGroupSearchengineChoice.SelectedIndex == 0)
                        {
                            getURLWithLocation(GoogleMapsURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                        }
                        else
                        {
                            getURLWithLocation(BingMapsURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId,searchCountry);
                        }
                    }
                }
                #endregion

                string URL = "";
                // Run-wide counters, the found flag and the start time are reset before the first
                // URL so the new run starts from zero.
                totalExtractedContact = 0;

                ContactFound = true;
                start = DateAndTime.Now;
                int NotSupportedWebSite = 0;
                StringBuilder notsupported = new StringBuilder();

                res = false;
                bool IsStandardWithGoogleMaps = false;
                bool IsStandardWithGoogleMaps2 = checkEditGetEmailAddressFromWebSite.Checked;

                jobInProgress = true;

              TaskInProgressCount=0;
            // Keys are read from 0 to Count-1, so the entries must be numbered without gaps. A
            // missing key makes TryGetValue set URL to null.
            for (int i = 0; i < DictionaryURL.Count; i++)
            {
                DictionaryURL.TryGetValue(i,out URL);

                browserIsRunning = true;
                // Each URL gets its own browser name, such as "Bro0" or "Bro1".
                string browserName = "Bro" + i.ToString();
                 // Invoke runs SearchGoogleMapPages on the form's thread and blocks until it
                 // returns. res is overwritten each time, so only the last URL's result reaches
                 // finally.
                 res = (bool)this.Invoke(new SearchGoogleMapPagesDelegate(SearchGoogleMapPages),CC,UserAgent, URL, TotalNumberOfContactToBeGet, searchWithProximity, proxy, delayTime, searchEmail, endpage,IsStandardWithGoogleMaps,IsStandardWithGoogleMaps2,keyword,browserName);

                 // Checked only after a page search returns, so cancelling takes effect between
                 // URLs, not during one.
                 if (CancelJob)
                 {
                     break;
                 }
            }

            // When the message path runs, it calls StopJobs with a true last flag and sets
            // haveError, so finally does not call StopJobs again.
            if (NotSupportedWebSite > 0)
            {
                haveError = true;
                ShowMessage("The following websites are not supported." + Environment.NewLine + notsupported.ToString() + Environment.NewLine + "Total:" + NotSupportedWebSite.ToString(), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this.Invoke(new StopJobsDelegate(StopJobs), false, true,true );
            }

            return ;
            }
            catch (Exception ex)
            {
                // Only the message is logged. Execution continues into finally, which stops the
                // job because res is false.
                WriteLogLine("Exception in DoWork: " + ex.Message);
            }
			finally
			{
				WriteLogLine("Ended");
				// The non-short-circuit & evaluates both flags, and jobIsDone is reached only when
				// the run was not cancelled and the last search returned true.
				if (!CancelJob & res)
				{
					this.Invoke(new jobIsDoneDelegate(jobIsDone));
				}
				else
				{
					
					if (!haveError)
					{
						this.Invoke(new StopJobsDelegate(StopJobs),false, true,false);
					}
				}
				
				// Cleared on every exit path, including early returns and exceptions.
				browserIsRunning = false;
			}
		}

        /// <summary>
        /// Same setup as DoWork, but Google searches go through a geocoding API URL. Each URL runs
        /// on a BackgroundWorkerEx, and a daily quota counter can end the loop early.
        /// </summary>
        private void DoWorkWithAPI()
        {

            WriteLogLine(Properties.Resources.Started);



            bool res = false;
            bool haveError = false;
            bool searchEmail = false;
            waittingForProxyServer = false;
            string keyword = "";
            try
            {


                #region INIT VARIABLE SETTING

                if (CancelJob)
                {
                    return;
                }


                LoadScripts();

                totalPagesVisited = 0;

                string UserAgent = useragents[rand.Next(0, useragents.Count)];
                CookieContainer CC = new CookieContainer();
                proxy = null;
                int delayTime = 20000;

                if (mySetting.EnableWebPageVisitCustomDelayInSec)
                {
                    delayTime = mySetting.WebPageVisitCustomDelayInSec * 1000;
                }



                jobTimeOut = false;
                int TotalNumberOfContactToBeGet = 0;
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

                Dictionary<int, string> DictionaryURL = new Dictionary<int, string>();
                bool searchWithProximity = false;

                searchEmail = checkEditGetEmailAddressFromWebSite.Checked;
                string keywordList = null;


                searchWithProximity = true;

                string location = txtLocation.Text;
                if (radioGroupSearchByOption.SelectedIndex == 0)
                {
                    keywordList = memoKeywordList.Text;
                }
                else
                {
                    keywordList = cbSearchCategoryList.Text;
                }
                string[] keywords = new string[1];
                // The memo text is trimmed before splitting, so leading and trailing blank lines
                // do not become entries.
                keywords = memoKeywordList.Text.Trim().Split('\n');
                
                // In keyword mode an empty memo ends the job with a log line. finally still runs
                // and calls StopJobs.
                if (string.IsNullOrEmpty (memoKeywordList.Text) && (radioGroupSearchByOption.SelectedIndex==0))
                {
                    WriteLogLine("The keyword field cannot be empty. Task aborded.");
                    return;
                }

                TotalNumberOfContactToBeGet = int.Parse(txtSearchTotalContactToGet.Text);

                #endregion


                #region "Build URL"
                string[] loc = location.Split('\n');

                //validate region if txtcity is empty
                if (location == "")
                {
                    if (mySetting.ShowRequiredLocationAgain)
                    {
                        var ff = new dlgLocationMSG();
                        ff.ShowDialog(this);
                        if (ff.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                        {
                            txtLocation.Focus();

                            if (ff.checkEditDONotShowMSG.Checked)
                            {
                                mySetting.ShowRequiredLocationAgain = false;
                                SaveSettings();
                            }

                            this.Invoke(new StopJobsDelegate(StopJobs), false, true,false);
                            return;
                        }
                        else
                        {
                            if (ff.checkEditDONotShowMSG.Checked)
                            {
                                mySetting.ShowRequiredLocationAgain = false;
                                SaveSettings();
                            }
                        }
                    }

                }

                #region get location extensions (us,fr,uk,ca etc

                string searchLanguage = GetSearchLanguage();


                string[] code = this.SearchEngineList.Text.Split('(');
                string searchCountry = code[0].Trim();

                if (searchCountry == "USA")
                {
                    searchCountry = "United States";
                }
                #endregion
                searchCountry = HttpUtility.UrlEncode(searchCountry);

                //verify if we need to get an API key
                if (!String.IsNullOrEmpty(mySetting.GoogleMapsAPIKey))
                {
                    string API = mySetting.GoogleMapsAPIKey;
                }
                else
                {

		if (APP_CURRENT_EDITION == 2 | APP_CURRENT_EDITION == 4 || APP_CURRENT_EDITION==0 )
						{

                        DaldaZa.Utils.GoogleMapsAPIList ttt = new DaldaZa.Utils.GoogleMapsAPIList();

                        string API = ttt.GetGoogleMapsAPIToUseOnline(mySetting, false);
                        if (String.IsNullOrEmpty(API))
                        {
                            API = AppGoogleMapAPIKey;
                        }
	}
                }

                // Geocoding JSON endpoint template; {0} receives the address text when the URL is
                // completed.
                string GoogleMapsAPIURL = DaldaZa.Properties.Settings.Default.GoogleMapsApiBaseUrl + "/maps/api/geocode/json?address={0}&sensor=false";

                string regionCode = "us";
                if (searchLanguage == "en")
                {
                    regionCode = "us";
                }
                else if (searchLanguage == "fr")
                {
                    regionCode = "fr";
                }
                else
                {
                    regionCode = searchLanguage.ToLower(); ;
                }
                string BingMapsURL = string.Format(DaldaZa.Properties.Settings.Default.BingMapsBaseUrl + "/maps/default.aspx?wlsso=0&setmkt={0}-{1}&setlang={2}", searchLanguage, regionCode, searchLanguage);

                int endpage = 0;
                if (checkEditUseEndPage.Checked)
                {
                    int.TryParse(txtEndPage.Text, out endpage);
                    endpage--;
                }

                DictionaryURL.Clear();
                string KeywordRecordId = "";
                if (radioGroupSearchByOption.SelectedIndex == 0)
                {
                    foreach (string line in keywords)
                    {

                        KeywordRecordId = "";
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            if (mySetting.KeywordLIneSplitIsEnable) //split the line and get keyword
                            {
                                try
                                {
                                    if (!string.IsNullOrEmpty(mySetting.KeywordSplitter))
                                    {
                                        if (mySetting.KeywordSplitter.Length > 1)
                                        {
                                            mySetting.KeywordSplitter = mySetting.KeywordSplitter.Substring(0, 1);
                                        }
                                    }
                                    else
                                    {
                                        mySetting.KeywordSplitter = ";";
                                    }

                                    char split = char.Parse(mySetting.KeywordSplitter);
                                    string[] linesplited = line.Trim().Split(split);
                                    string keywo = "";
                                    int keywordIndex = mySetting.KeywordSearchIndex;
                                    if ((keywordIndex + 1) > linesplited.Length)
                                    {
                                        keywordIndex = 0;
                                    }
                                    if (keywordIndex > linesplited.Length)
                                    {
                                        keywordIndex = 1;
                                    }
                                    if (linesplited.Length == 1)
                                    {
                                        keywo = linesplited[0];
                                    }
                                    else
                                    {
                                        keywo = linesplited[keywordIndex];
                                        KeywordRecordId = linesplited[mySetting.KeywordRecordId];
                                    }


                                    if (radioGroupSearchengineChoice.SelectedIndex == 0)
                                    {
                                        // Keyword lines pass null where DoWork passes endpage. The
                                        // category branch below still passes endpage.
                                        getURLWithLocation(GoogleMapsAPIURL, GoogleMapsAPIURL, keywo, ref loc, ref DictionaryURL, null, KeywordRecordId, searchCountry);
                                    }
                                    else
                                    {
                                        getURLWithLocation(BingMapsURL, BingMapsURL, keywo, ref loc, ref DictionaryURL, null, KeywordRecordId, searchCountry);
                                    }
                                }
                                catch
                                {
                                    getURLWithLocation(GoogleMapsAPIURL, GoogleMapsAPIURL, line, ref loc, ref DictionaryURL,null, KeywordRecordId, searchCountry);
                                }
                            }
                            else
                            {
                                if (radioGroupSearchengineChoice.SelectedIndex == 0)
                                {
                                    getURLWithLocation(GoogleMapsAPIURL, GoogleMapsAPIURL, line, ref loc, ref DictionaryURL, null, KeywordRecordId, searchCountry);
                                }
                                else
                                {
                                    getURLWithLocation(BingMapsURL, BingMapsURL, line, ref loc, ref DictionaryURL, null, KeywordRecordId, searchCountry);
                                }
                            }
                        }
                    }
                }
                else
                {
                    string keywordCombinedWith = keywordList.Replace(" ", "+") + ",+" + location.Trim().Replace(" ", "+");

                    //validate location
                    if (location == "")
                    {
                        if (radioGroupSearchengineChoice.SelectedIndex == 0)
                        {
                            getURLWithLocation(GoogleMapsAPIURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId, searchCountry);
                        }
                        else
                        {
                            getURLWithLocation(BingMapsURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId, searchCountry);
                        }
                    }
                    else
                    {
                        if (radioGroupSearchengineChoice.SelectedIndex == 0)
                        {
                            getURLWithLocation(GoogleMapsAPIURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId, searchCountry);
                        }
                        else
                        {
                            getURLWithLocation(BingMapsURL, keyword, keywordList, ref loc, ref DictionaryURL, endpage, KeywordRecordId, searchCountry);
                        }
                    }
                }
                #endregion

                string URL = "";
                totalExtractedContact = 0;

                ContactFound = true;
                start = DateAndTime.Now;
                int NotSupportedWebSite = 0;
                StringBuilder notsupported = new StringBuilder();

                res = false;
                bool IsStandardWithGoogleMaps = false;
                bool IsStandardWithGoogleMaps2 = checkEditGetEmailAddressFromWebSite.Checked;

                jobInProgress = true;

                TaskInProgressCount = 0;
                for (int i = 0; i < DictionaryURL.Count; i++)
                {
                    // Checked before each URL. Once TodayGoogleAPIUsed reaches DailyQuota, no
                    // further URLs are started in this run.
                    if (mySetting.TodayGoogleAPIUsed >= mySetting.DailyQuota)
                    {
                        WriteLogLine("WARNING: you reach your daily quota. Task aborded. If you think this a mistake, please connect to your Google developper account to check your quota and change our software settings to continue. Don't forget that the google Website doen't show the used requests live...https://console.developers.google.com ");
                        break;
                    }

                    DictionaryURL.TryGetValue(i, out URL);

                    browserIsRunning = true;
                    string browserName = "Bro" + i.ToString();

                    // A new worker per URL. TaskInProgressCount is raised before RunWorkerAsync,
                    // so the wait loop below sees the task as running from the start.
                    BackgroundWorkerEx b_initialize_simulation = new BackgroundWorkerEx();
                    b_initialize_simulation.DoWork += new DoWorkEventHandler(bkExtract_DoWork);
                    TaskInProgressCount++;

                    // The slot order, 0 through 12, must match the casts in bkExtract_DoWork. Slot
                    // 5 is the proxy, set to null at the start of the run, and slot 11 carries
                    // keyword.
                    System.Collections.ArrayList param = new ArrayList();
                    param.Add(CC);
                    param.Add(UserAgent);
                    param.Add(URL);
                    param.Add(TotalNumberOfContactToBeGet);
                    param.Add(searchWithProximity);
                    param.Add(proxy);
                    param.Add(delayTime);
                    param.Add(searchEmail);
                    param.Add(endpage);
                    param.Add(IsStandardWithGoogleMaps);
                    param.Add(IsStandardWithGoogleMaps2);
                    param.Add(keyword);
                    param.Add(browserName);
                    b_initialize_simulation.RunWorkerAsync(param);
                    

                   // Waits in 250 ms steps, pumping messages with DoEvents, so only one worker
                   // runs at a time. The wait ends only when TaskInProgressCount drops below 1 or
                   // CancelJob is set; nothing in this method lowers the count.
                   while(TaskInProgressCount>=1)
                   {
                       System.Threading.Thread.Sleep(250);
                       Application.DoEvents();
                       if (CancelJob)
                       {
                           break;
                       }
                   }

                    // Breaks the outer loop too, so no further workers are started after a cancel.
                    if (CancelJob)
                    {
                        break;

                    }
                }

                if (NotSupportedWebSite > 0)
                {
                    haveError = true;
                    ShowMessage("The following websites are not supported." + Environment.NewLine + notsupported.ToString() + Environment.NewLine + "Total:" + NotSupportedWebSite.ToString(), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    this.Invoke(new StopJobsDelegate(StopJobs), false, true,true);
                }

                return;
            }
            catch (Exception ex)
            {
                WriteLogLine("Exception in DoWork: " + ex.Message);
            }
            finally
            {
                WriteLogLine("Ended");
                if (!CancelJob & res)
                {
                    this.Invoke(new jobIsDoneDelegate(jobIsDone));
                }
                else
                {

                    if (!haveError)
                    {
                        this.Invoke(new StopJobsDelegate(StopJobs), false, true,false);
                    }
                }

                browserIsRunning = false;
            }

        }

        /// <summary>
        /// Runs on the BackgroundWorkerEx thread. It unpacks the ArrayList built in DoWorkWithAPI
        /// and hands the real search to the form's thread through a blocking Invoke.
        /// </summary>
        private void bkExtract_DoWork(object sender, DoWorkEventArgs e)
        {
            // The casts assume the 13-slot layout built in DoWorkWithAPI. A different order or a
            // missing slot throws an invalid-cast or out-of-range exception on this worker thread.
            ArrayList args = e.Argument as ArrayList;

            CookieContainer CC = (CookieContainer)args[0];
            string UserAgent = (string)args[1];
            string URL = (string)args[2];
            int TotalNumberOfContactToBeGet = (int)args[3];
            bool searchWithProximity = (bool)args[4];
            QUARITIX.HttpLibrary.Proxy proxy = (QUARITIX.HttpLibrary.Proxy)args[5];
            int delayTime = (int)args[6];
            bool searchEmail = (bool)args[7];
            int endpage = (int)args[8];
            bool IsStandardWithGoogleMaps = (bool)args[9];
            bool IsStandardWithGoogleMaps2 = (bool)args[10];
            // Slot 11 holds the keyword value packed by DoWorkWithAPI and is read back here under
            // the name searchLanguage.
            string searchLanguage = (string)args[11];
            string browserName = (string)args[12];

            // The engine choice is read from the radio group at the time the worker runs, not from
            // a value packed with the arguments.
            if (radioGroupSearchengineChoice.SelectedIndex == 0)
            { 
                // The Google path passes 11 arguments and leaves out the language and browser-name
                // slots.
                this.Invoke(new SearchGooglePlaceAPIMapPagesDelegate(SearchGooglePlaceAPIMapPages), CC, UserAgent, URL, TotalNumberOfContactToBeGet, searchWithProximity, proxy, delayTime, searchEmail, endpage, IsStandardWithGoogleMaps, IsStandardWithGoogleMaps2);
            }
            else
            {
                // The Bing search is called through the SearchGoogleMapPagesDelegate type with all
                // 13 arguments, including the browser name.
                this.Invoke(new SearchGoogleMapPagesDelegate(SearchBinMapPages), CC, UserAgent, URL, TotalNumberOfContactToBeGet, searchWithProximity, proxy, delayTime, searchEmail, endpage, IsStandardWithGoogleMaps, IsStandardWithGoogleMaps2, searchLanguage, browserName);
            }
        }

    }
}
