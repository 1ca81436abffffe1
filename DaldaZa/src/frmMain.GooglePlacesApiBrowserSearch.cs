/*
 * Runs one keyword-and-location place search in an embedded browser and turns each result into a
 * contact row. The method splits a semicolon-separated job string, picks a Maps API key, and loads
 * the search page in a browser control hosted on panel1. It pulls a JSON result list out of that
 * page, then reloads the same browser with a details page for each place id and maps the details
 * JSON onto a ResultItemEventArgs. Each contact goes to AddNewContact on the grid's thread, while
 * shared form state (CancelJob, JobIsPaused, totalPagesVisited, the daily API counter in
 * mySetting) decides whether to pause, stop or go on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CefSharp.WinForms.Example.Minimal;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using QUARITIX.HttpLibrary;
using DrasaFen;
using DaldaZa.Utils;
using DaldaZa.API.JS;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraGrid;
using CefSharp;
using CefSharp.WinForms;
using Microsoft.VisualBasic.CompilerServices;


namespace DaldaZa
{
	public partial class frmMain : XtraForm
	{
        /// <summary>
        /// Returns false when the job string is unusable, the first page yields nothing, the job is
        /// cancelled mid-loop, the contact cap is reached or an exception escapes; returns true
        /// when the loop finishes, the daily quota or per-keyword cap is hit, or a cancel is seen
        /// right after a contact is saved. Several parameters (firstPageToNavigate, getDetailsInfo,
        /// searchForEmailOnWebSite, useSearchEngine) are not read in this method.
        /// </summary>
        private bool SearchGooglePlaceAPIMapPagesWithBrowser(CookieContainer cookies, string useragent, string url, int MaxContactToExtract, bool useSearchEngine, Proxy proxy, int timeOut, bool extractEmailFromContactWebSite, int firstPageToNavigate, bool getDetailsInfo, bool searchForEmailOnWebSite)
		{
            string data = "";
            // Captures the text of the element whose class ends in street-address inside the
            // adr_address HTML of a place; used later to fill Address1.
            Regex regex = new Regex("street-address\">(.*?)<", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;
            // The useragent argument is replaced by a random entry from the form's list, so the
            // value passed in is never used for the browser or e-mail lookup.
            useragent = this.useragents[this.rand.Next(0, this.useragents.Count)];
            // The job string is expected as url;?;keyword;location[;recordId]; the second field is
            // not read. With one field the method stops here, and with two or three fields reading
            // keyword or location throws before any browser is created.
            string[] parameters = url.Split(';');
            if (parameters.Length == 1)
            {
                return false;
            }

            url = parameters[0];
            if (parameters.Length > 4) {
                // The optional fifth field becomes RecordId on every contact found by this search.
                data = parameters[4].Trim();
            }
            string keyword = parameters[2].Trim();
            string location = parameters[3].Trim();

            int num = 0;
            string apiKey = "";
            // The search and details pages are expected to wrap their JSON payload in divs with
            // ids data and dataDetail; these patterns pull that payload out of the page source.
            string pattern_details = @"id=""data"">(.*?)</div>";
            string pattern_detailsDetails = @"id=""dataDetail"">(.*?)</div>";

            // Singleline lets the lazy group span line breaks inside the div;
            // IgnorePatternWhitespace has no effect here because the patterns contain no spaces.
            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;

            Regex regex_details = new Regex(pattern_details, options);
            Regex regex_Detailsdetails = new Regex(pattern_detailsDetails, options);

            // Key priority: the user's own key from settings first; otherwise, for editions 2, 4
            // and 0 only, a key from the local API list, falling back to the application key. Any
            // other edition without a user key keeps apiKey empty.
            if (!string.IsNullOrEmpty(this.mySetting.GoogleMapsAPIKey))
            {
                string mapApi = this.mySetting.GoogleMapsAPIKey;
                apiKey = mapApi;
            }
            else if (this.APP_CURRENT_EDITION == 2 | this.APP_CURRENT_EDITION == 4 | this.APP_CURRENT_EDITION == 0)
            {
                GoogleMapsAPIList googleMapsAPIList = new GoogleMapsAPIList();
                string apiToUseLocal = googleMapsAPIList.getAPIToUseLocal(this.mySetting);
                if (!string.IsNullOrEmpty(apiToUseLocal))
                {
                    apiKey = apiToUseLocal;
                }
                else
                {
                    apiKey = this.AppGoogleMapAPIKey;
                }
            }

            string name = "browserInstanceName";
            // The panel is emptied so the new browser is its only child; the finally block later
            // finds it again by the name set below.
            this.panel1.Controls.Clear();
            
			using (SimpleBrowserForm simpleBrowserForm = new SimpleBrowserForm(url, ref this.mySetting))
			{
				simpleBrowserForm.PageIsLoading = true;
				simpleBrowserForm.Name = name;
				this.browserIsRunning = true;
                this.panel1.Controls.Add(simpleBrowserForm);
				// Wait budget of 10000 ms reduced by 1000 before each check: 10000→9000 sleeps, …
				// 2000→1000 sleeps, 1000→0 breaks, so at most nine one-second sleeps, with the UI
				// pumped after each.
				int num2 = 10000;
				while (simpleBrowserForm.PageIsLoading)
				{
					num2 -= 1000;
					if (num2 <= 0)
					{
						break;
					}
					Thread.Sleep(1000);
					Application.DoEvents();
				}
				// Every return inside this try runs the finally block, so TaskInProgressCount is
				// decremented once per exit from here on; the early returns above it do not
				// decrement it.
				try
				{
                    int num3 = 0;

                    this.GetSearchLanguageForGoogleMapsAPI();

                    // Details address for a place; the API key is baked in now and {0} is filled
                    // with each result's place_id in the loop.
                    string URLgetDetails = "http://localhost:1958/Home/GoogleMapsDetails?apikey=" + apiKey + "&search={0}";

            
                    this.WriteLogLine("Searching for longitude and latitude...");
                    Application.DoEvents();
                    // Gives the loaded page five extra seconds, pumping the message loop before
                    // and after, before its source is read.
                    Thread.Sleep(5000);
                    Application.DoEvents();
                    
                    string htmlSource = simpleBrowserForm.GetHtmlSource();

                    // For editions 2, 4 and 0, or when CombineAPIs is set, the JSON sits inside
                    // the data div; an empty extraction ends the search. Otherwise the whole page
                    // source is treated as JSON.
                    if ((this.APP_CURRENT_EDITION == 2 | this.APP_CURRENT_EDITION == 4 | this.APP_CURRENT_EDITION == 0) | this.mySetting.CombineAPIs)
                    {
                        Match match = regex_details.Match(htmlSource);
                        if (match.Success)
                        {
                            htmlSource = match.Groups[1].Value;
                        }

                        if (String.IsNullOrEmpty(htmlSource))
                        {
                            return false;
                        }
                    }

                    GoogleMapsJSAPIResults entry = null;
                    // This first deserialization only acts as a check that the text parses to a
                    // non-null object; the list actually iterated comes from the second
                    // deserialization into GooglePlaceEntryPoint below.
                    entry = JsonConvert.DeserializeObject<GoogleMapsJSAPIResults>(htmlSource);

                    if (entry == null)
                    {
                        return false;
                    }
                        
                    // The daily counter rolls over at midnight Pacific time, not local midnight.
                    // Example: at 01:00 UTC the Pacific clock still shows the previous day, so
                    // TodayGoogleAPIUsed keeps counting until Pacific midnight passes, then is
                    // reset to 0 and saved.
                    DateTime dateTime = TimeZoneInfo.ConvertTimeFromUtc(TimeZoneInfo.ConvertTimeToUtc(DateTime.Now, timeZoneInfo), TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time"));
                    if (this.mySetting.TodayDate.Date != dateTime.Date)
                    {
                        this.mySetting.TodayDate = dateTime.Date;
                        this.mySetting.TodayGoogleAPIUsed = 0;
                        this.SaveSettings();
                    }
                    // Counts the search page itself as one API request; each details page below
                    // adds one more.
                    this.mySetting.TodayGoogleAPIUsed++;
                
                    GooglePlaceEntryPoint place = JsonConvert.DeserializeObject<GooglePlaceEntryPoint>(htmlSource);

                    this.WriteLogLine("Total results for the keyword: " + keyword + " [" + place.results.Count<GoogleMapsJSAPIResults>().ToString() + "]");

                    GooglePlacesDetailsResponseJS googlePlacesDetailsResponseJS;

                    foreach (GoogleMapsJSAPIResults result in place.results)
                    {
                        // When cancelled, the browser is closed and disposed and the panel cleared
                        // before returning; the finally block then finds no control with the
                        // browser name to dispose.
                        if (this.CancelJob)
                        {
                            if (simpleBrowserForm != null)
                            {
                                simpleBrowserForm.CloseBrowser();
                                simpleBrowserForm.Dispose();
                                this.panel1.Controls.Clear();
                            }
                            return false;
                        }

                        if (this.CancelJob)
                        {
                            return false;
                        }

                        // The pause message is logged once; the loop below then waits up to two
                        // seconds at a time on the are handle, pumping the UI, until resumed or
                        // cancelled.
                        if (JobIsPaused)
                        {
                            LogMessagePause();
                        }

                        while (JobIsPaused)
                        {
                            this.are.WaitOne(2000, false);
                            Application.DoEvents();

                            if (this.CancelJob)
                            {
                                return false;
                            }
                        }

                        // Throttle: once the configured number of pages has been visited, sleep
                        // for the configured seconds and restart the page count. The same check
                        // runs again at the end of each iteration.
                        if (mySetting.MakeApauseAfterVisited && totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                        {
                            LogTotalVisitedPageReachBeforeDelay();
                            Application.DoEvents();
                            Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                            this.totalPagesVisited = 0;
                            Application.DoEvents();

                            if (this.CancelJob)
                            {
                                return false;
                            }
                        }
                
                        Application.DoEvents();

                        
                        ResultItemEventArgs e = new ResultItemEventArgs();

                        e.SearchKeyword = keyword;
                        e.SearchLocation = location;
                        e.RecordId = data;
                
                        TimeSpan timeSpan;
                        try
                        {
                            string adrDetailsUrl = string.Format(URLgetDetails, result.place_id);

                            // The same browser instance is reused for every details page;
                            // PageIsLoading is set before navigating so the wait loop below cannot
                            // see a stale false from the previous page.
                            simpleBrowserForm.PageIsLoading = true;
                            this.browserIsRunning = true;
                            simpleBrowserForm.LoadUrl(adrDetailsUrl);
                            num2 = 10000;

                            while (simpleBrowserForm.PageIsLoading)
                            {
                                num2 -= 1000;
                                if (num2 <= 0)
                                {
                                    break;
                                }
                                Thread.Sleep(1000);
                                Application.DoEvents();
                            }
                            string htmlSourceAddressDetails = simpleBrowserForm.GetHtmlSource();
                            string html = "";
                            Match match = regex_Detailsdetails.Match(htmlSourceAddressDetails);
                            if (match.Success)
                            {
                                html = match.Groups[1].Value;
                            }

                            googlePlacesDetailsResponseJS = null;

                            // When deserialization yields null the place is skipped with continue,
                            // so no contact row is added for it and the counters at the end of the
                            // loop are not advanced.
                            googlePlacesDetailsResponseJS = JsonConvert.DeserializeObject<GooglePlacesDetailsResponseJS>(html);

                            if (googlePlacesDetailsResponseJS == null)
                            {
                                continue;
                            }

                            DateTime dateTimeAddressDetails = TimeZoneInfo.ConvertTimeFromUtc(TimeZoneInfo.ConvertTimeToUtc(DateTime.Now, timeZoneInfo), TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time"));
                            if (this.mySetting.TodayDate.Date != dateTimeAddressDetails.Date)
                            {
                                this.mySetting.TodayDate = dateTimeAddressDetails.Date;
                                this.mySetting.TodayGoogleAPIUsed = 0;
                                this.SaveSettings();
                            }
                            this.mySetting.TodayGoogleAPIUsed++;

                            DaldaZa.API.JS.Result jsResult = googlePlacesDetailsResponseJS.result;

                            e.Map = jsResult.url;
                            e.Company = jsResult.name;
                            // Coordinates are written with a dot as decimal separator whatever the
                            // current culture's separator is.
                            e.Longitude = jsResult.geometry.location.lng.ToString().Replace(",", ".");
                            e.Latitude = jsResult.geometry.location.lat.ToString().Replace(",", ".");
                            e.MapId = jsResult.id;
                            e.PlaceId = jsResult.place_id;
                
                        
                            string route = "";
                            string subpremise = "";
                            string street_number = "";

                            // Each address component can set several fields. Only the first two
                            // entries of its types list are examined, because index stops the
                            // inner loop after two. Example: types [political, sublocality,
                            // sublocality_level_1] sets Department, while a component whose
                            // sublocality type comes third is ignored.
                            foreach (AddressComponent address_component in jsResult.address_components)
                            {
                                int index = 0;
                                foreach (string type in address_component.types)
                                {
                                   
                                    switch (type)
                                    {
                                        case "premise":
                                            e.BuildingName = address_component.long_name; 
                                            break;
                                        case "sublocality":
                                            e.Department = address_component.long_name; 
                                            break;
                                        case "subpremise":
                                            subpremise = address_component.short_name;
                                            break;
                                        case "street_number":
                                            street_number = address_component.short_name; 
                                            break;
                                        case "route":
                                            route = address_component.short_name; 
                                            break;
                                        case "locality":
                                        // Either locality or postal_town fills City; if both
                                        // appear, the later component wins.
                                        case "postal_town":
                                            e.City = address_component.long_name; 
                                            break;
                                        case "administrative_area_level_1":
                                            e.State = address_component.long_name; 
                                            break;
                                        case "country":
                                            e.Country = address_component.long_name; 
                                            break;
                                        case "postal_code":
                                            e.ZipCode = address_component.long_name; 
                                            break;
                                        case "postal_code_suffix":
                                              break;
                                        case "neighborhood":
                                              break;
                                        default:
                                             break;
                                    }
                                    index++;
                                    if (index == 2)
                                    {
                                        break;
                                    }
                                }
                            }
                            // A bare unit number is prefixed so it reads as a unit: 4B becomes #
                            // 4B, while #4B is kept as is.
                            if (!string.IsNullOrEmpty(subpremise) && !subpremise.Contains("#"))
                            {
                                subpremise = "# " + subpremise;
                            }

                            if (!string.IsNullOrEmpty(e.Country))
                            {
                                // Address2 is the formatted address without the country. Example:
                                // with Country United States, 12 Main St, Springfield, United
                                // States becomes 12 Main St, Springfield, and the trailing comma
                                // is then cut. Removing double spaces deletes both characters, so
                                // words separated by two spaces end up joined.
                                e.Address2 = jsResult.formatted_address.Replace("  ", "").Replace(" " + e.Country, "").Replace(e.Country, "");
                                if (!string.IsNullOrEmpty(e.Address2) && e.Address2.Trim().EndsWith(","))
                                {
                                    e.Address2 = e.Address2.Substring(0, e.Address2.Length - 1);
                                }

                            }
                            else
                            {
                                e.Address2 = jsResult.formatted_address;
                            }
                            
                            //address detail
                            string empty8 = "";
                            // Prefers the street-address span from adr_address. Failing that,
                            // Address1 is assembled from the parts gathered above: 221, Baker St
                            // and # 2 give 221 Baker St # 2, and the Trim removes the gaps left by
                            // empty parts.
                            Match match8 = regex.Match(jsResult.adr_address);
                            if (match8.Success)
                            {
                                empty8 = match8.Groups[1].Value;
                                e.Address1 = empty8;
                            }
                            else
                            {
                                e.Address1 = street_number + " " + route + " " + subpremise + " ";
                                e.Address1 = e.Address1.Trim();
                            }

                            e.Website = jsResult.website;
                            e.Tel = jsResult.formatted_phone_number;
                            e.Tel2 = jsResult.international_phone_number;


                            // Zero price level and zero rating are treated as absent and leave the
                            // contact's fields unset.
                            if (jsResult.price_level != 0)
                            {
                                e.PriceLevel = jsResult.price_level; 
                            }

                            // TotalRating holds the number of reviews returned in the details, not
                            // a total from the place record.
                            e.TotalRating = jsResult.reviews != null ? jsResult.reviews.Count : 0; 
                
                            if (jsResult.rating != 0.0)
                            {
                                e.Rating = jsResult.rating.ToString(); 
                            }

                            if (jsResult.types != null)
                            {
                                // Each kept type is appended with a leading comma separator.
                                // Example: [restaurant, food, point_of_interest] builds ,
                                // restaurant, food; underscores become spaces and the first comma
                                // is then stripped, leaving a leading space.
                                string categories = "";
                                foreach (string value3 in jsResult.types)
                                {
                                    if (value3 != "point_of_interest" && value3 != "establishment")
                                    {
                                        categories = categories + ", " + value3;
                                    }
                                }
                                e.Category = categories.Replace("_"," ").Trim();
                                if (!string.IsNullOrEmpty(e.Category) && e.Category.StartsWith(","))
                                {
                                    e.Category = e.Category.Substring(1);
                                }
                            }

                            if (jsResult.opening_hours != null && jsResult.opening_hours.weekday_text != null)
                            {
                                string businessHours = "";
                                foreach (string weekday in jsResult.opening_hours.weekday_text)
                                {
                                    // Days are joined by newlines; the Trim drops the newline
                                    // placed before the first day.
                                    businessHours = businessHours + Environment.NewLine + weekday;
                                   
                                }
                                e.BusinessHours = businessHours.Replace("_", " ").Trim();
                            }
                         
                        }
                        catch (Exception)
                        {
                            //ignore all errors
                        }

                        // With the second overwrite option selected and a group typed in, the
                        // group text replaces the category found for the place.
                        if (this.radioGroupOverWriteFoundGroups.SelectedIndex == 1 && this.txtGroup.Text.Trim() != string.Empty)
                        {
                            e.Category = this.txtGroup.Text;
                        }

                        if (!string.IsNullOrEmpty(e.Category))
                        {
                            // Only the part after the first colon is kept when a colon is present:
                            // Group: Cafes becomes Cafes, and a:b:c becomes b.
                            string[] ss = e.Category.Split(':');
                            if (ss.Length > 1)
                            {
                                e.Category = ss[1].Trim();
                            }
                        }
         
                        // The website lookup runs only when enabled and no e-mail is present yet;
                        // it uses the randomly picked user agent and the proxy given to this
                        // method.
                        if (extractEmailFromContactWebSite && string.IsNullOrEmpty(e.Email))
                        {
                            e.Email = this.getEmailFromWeb(e.Website, e.Company, e.Tel, e.Address1, cookies, useragent, proxy, timeOut, "http://www.google.com");
                        }

                        this.WriteLogLine("Found " + e.ToString());
                
                        // AddNewContact runs synchronously on the grid's UI thread through Invoke;
                        // its boolean result says whether the contact was added, and only added
                        // contacts count toward auto-save.
                        bool flag = (bool)this.gridControlEmailList.Invoke(new AddNewContactDelegate(this.AddNewContact), e);

                        Application.DoEvents();
                        if (flag)
                        {
                            num3++;
                        }

                        if (this.mySetting.EnableAutoSave && num3 >= this.mySetting.AutoSaveEvery)
                        {
                            // num3 is passed by reference so AutoSave can change the running count
                            // after saving.
                            this.AutoSave(ref num3);
                        }

                        
                        // Checked after every contact, so the last request that reaches the quota
                        // still produces a row before the search stops with true.
                        if (this.mySetting.TodayGoogleAPIUsed >= this.mySetting.DailyQuota)
                        {
                            this.WriteLogLine("WARNING: you reach your daily quota. Task aborded. If you think this a mistake, please connect to your Google developper account to check your quota and change our software settings to continue. Don't forget that the google Website doen't show the used requests live...https://console.developers.google.com ");
                            return true;
                        }

                        if (this.CancelJob)
                        {
                            return true;
                        }

                        // num counts every processed place, added or not, for the per-keyword cap.
                        num++;
                        if (this.mySetting.enableMaximunSearchPerKeyword && num >= this.mySetting.MaximumSearchPerKeyword)
                        {
                            this.WriteLogLine("Maximum contact per search reached...Will continue with the next keyword and location.");
                            return true;
                        }
                        // totalExtractedContact is not changed in this method; when it reaches
                        // MaxContactToExtract the whole job is flagged as cancelled and this
                        // search returns false.
                        if (this.totalExtractedContact >= MaxContactToExtract)
                        {
                            this.maximunContactToExtractReach = true;
                            this.CancelJob = true;
                            return false;
                        }

                        if (this.mySetting.MakeApauseAfterVisited && this.totalPagesVisited >= this.mySetting.MakePauseAfterTotalPages)
                        {
                            LogTotalVisitedPageReachBeforeDelay();
                            Thread.Sleep(this.mySetting.MakePauseDelayInSecond * 1000);
                            this.totalPagesVisited = 0;
                            Application.DoEvents();
                        }
                        Application.DoEvents();
                        this.totalPagesVisited++;
                        // Exceeding the job's minute limit only sets the flags here; the cancel
                        // check at the top of the next iteration, or the one after the next
                        // contact, ends the search.
                        timeSpan = DateTime.Now - this.start;
                        if (timeSpan.TotalMinutes >= this.mySetting.MaximunMinutes)
                        {
                            this.CancelJob = true;
                            this.jobTimeOut = true;
                            this.LogJobTimeOut();
                        }

                    
                    }
                
                }
				catch (Exception ex)
				{
                    // Errors outside the per-place handling, such as a failed parse of the search
                    // page, end this search with false after logging the message.
                    this.WriteLogLine("Error= " + ex.Message + "Job aborded......please inform Brightline Software about that issue.");
                    return false;
				}
				finally
				{
                    this.TaskInProgressCount--;
					if (simpleBrowserForm != null)
					{
						this.browserIsRunning = true;
						// Disposes only the control carrying the browser name; if the cancel path
						// already cleared the panel, nothing is found here.
						for (int i = 0; i < this.panel1.Controls.Count; i++)
						{
							if (this.panel1.Controls[i].Name == name)
							{
                                this.panel1.Controls[i].Dispose();
								break;
							}
						}
						Application.DoEvents();
						this.browserIsRunning = false;
					}
					Process currentProcess = Process.GetCurrentProcess();
					try
					{
						// Sets a minimum working-set size of 300000 bytes on this process;
						// failures, for example from denied access, are ignored.
						currentProcess.MinWorkingSet = new IntPtr(300000);
					}
					catch (Exception)
					{
					}
					// Applies the same working-set setting to every browser subprocess found by
					// name, ignoring any process that rejects it.
					Process[] processesByName = Process.GetProcessesByName("CefSharp.BrowserSubprocess");
					foreach (Process process in processesByName)
					{
						try
						{
							process.MinWorkingSet = new IntPtr(300000);
						}
						catch
						{
						}
					}
				}

			}

			// Reached when the result loop ends without an earlier return.
			return true;
		}
	}
}
