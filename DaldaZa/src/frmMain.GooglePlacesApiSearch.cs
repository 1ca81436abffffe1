/*
 * Searches Google Places for one keyword and location, turns each place found into a contact row,
 * and adds it to the grid on the UI thread. The request string is split into a geocoding URL, a
 * keyword, a location and an optional record id. The geocoding reply gives the latitude and
 * longitude for a radar search, and then each place id is sent to the details endpoint. Shared
 * form state controls the loop: cancel and pause flags, page and contact counters, the daily
 * API-usage counters in mySetting, and the job start time. TaskInProgressCount is decremented once
 * on every return after the initial split check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using QUARITIX.HttpLibrary;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Services;
using System.Linq;
using System.Web;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DrasaFen;
using DaldaZa.Utils;

namespace DaldaZa
{
    public partial class frmMain
    {
        /// <summary>
        /// Returns false when the search cannot start, is denied, hits a "limit" details status, or
        /// reaches MaxContactToExtract. It also returns false on cancellation inside the loop or on
        /// an unexpected error. It returns true when all places are processed, or when the daily
        /// quota, a cancellation after a contact is added, or the per-keyword maximum ends the run.
        /// </summary>
        private bool SearchGooglePlaceAPIMapPages(CookieContainer cookies, string useragent, string url,
            int MaxContactToExtract, bool useSearchEngine, Proxy proxy,
            int timeOut, bool extractEmailFromContactWebSite, int firstPageToNavigate, bool getDetailsInfo, bool searchForEmailOnWebSite)
        {
            var recordId = "";
            // Captures the text between the street-address span's closing quote-bracket and the
            // next tag, e.g. `street-address">12 Main St<` yields "12 Main St"; Singleline lets
            // the lazy match span line breaks.
            Regex objRegexAddress = new Regex("street-address\">(.*?)<",
                                        RegexOptions.IgnoreCase
                                        | RegexOptions.Singleline);
            // Local zone captured once so the current time can be converted to UTC and then to
            // Pacific time for the daily quota reset.
            TimeZoneInfo timeZonetemp = TimeZoneInfo.Local;
            // A random entry from useragents replaces the useragent argument, so the passed value
            // is never used for the requests below.
            useragent = useragents[rand.Next(0, useragents.Count)];

            // Semicolon-separated parts: index 0 is the geocoding URL, 2 the keyword, 3 the
            // location and 4 an optional record id. For example, "geoUrl;x;pizza;Paris;42" gives
            // keyword "pizza", location "Paris" and recordId "42".
            var urls = url.Split(';');
            // A string with no ';' returns before any request and without touching
            // TaskInProgressCount.
            if (urls.Length == 1)
                return false;
            if (urls.Length > 1)
            {
                var tmp = urls[1];
            }
            url = urls[0];
            // The record id is only read when at least five parts exist; otherwise it stays empty.
            if (urls.Length >= 5)
            {
                recordId = urls[4].Trim();
            }
            var searchKeyword = urls[2].Trim();
            var SearchLocation = urls[3].Trim();

            // Counts every place that reaches the end of the loop body, added to the grid or not,
            // and is compared with MaximumSearchPerKeyword.
            int totalGatheredOnCurrent = 0;

            //init some var
            var apiContent = "";


            // Key precedence: the user's own key from settings; otherwise, for the Gold, Platinium
            // and TRIAL editions, a key fetched online or AppGoogleMapAPIKey when none is
            // returned. Other editions without a user key keep an empty key.
            var key = "";

            if (!string.IsNullOrEmpty(mySetting.GoogleMapsAPIKey))
            {
                key = mySetting.GoogleMapsAPIKey;
            }
            else
            {
                if (APP_CURRENT_EDITION == (int)QUARITIXEditions.Gold | APP_CURRENT_EDITION == (int)QUARITIXEditions.Platinium | APP_CURRENT_EDITION == (int)QUARITIXEditions.TRIAL)
                {
                    var googlemaps = new GoogleMapsAPIList();
                    var GoogleAPIToUse = googlemaps.GetGoogleMapsAPIToUseOnline(this.mySetting, false);
                    if (!string.IsNullOrEmpty(GoogleAPIToUse))
                    {
                        key = GoogleAPIToUse;
                    }
                    else
                    {
                        key = AppGoogleMapAPIKey;
                    }
                }
            }

            try
            {
                WriteLogLine("Searching for longitude and latitude...");
                // The geocoding reply supplies the centre point of the radar search; a null
                // deserialization counts as failure.
                var deserializedResult = Newtonsoft.Json.JsonConvert.DeserializeObject<API.GooglePlaceEntryPoint>(QUARITIX.HttpLibrary.HttpClient.Get(url, proxy, cookies, null, useragent, timeOut));
                if (deserializedResult != null)
                {
                    WriteLogLine("Search result status: " + deserializedResult.status);
                    if (deserializedResult.status == "OK")
                    {
                        WriteLogLine("Searching for contacts...");
                        // Only the first geocoding result is used. The comma is swapped for a dot
                        // because ToString follows the current culture, e.g. "48,8566" becomes
                        // "48.8566" for the query string.
                        var latitude = deserializedResult.results[0].geometry.location.lat.ToString().Trim().Replace(",", ".");
                        var longitude = deserializedResult.results[0].geometry.location.lng.ToString().Trim().Replace(",", ".");

                        // The radius is taken as typed in the spin editor and placed in the URL
                        // unchanged.
                        var radius = spinEditRadius.Text;
                        //search for the place
                        apiContent = QUARITIX.HttpLibrary.HttpClient.Get(string.Format(DaldaZa.Properties.Settings.Default.GoogleMapsApiBaseUrl + "/maps/api/place/radarsearch/json?location={0},{1}&radius={4}&keyword={2}&key={3}", latitude, longitude, searchKeyword + "+" + SearchLocation, key, radius), proxy, cookies, null, useragent, timeOut);

                    }
                    else
                    {
                        // Any non-OK status ends the search; only ZERO_RESULTS gets an explanatory
                        // log line.
                        if (deserializedResult.status == "ZERO_RESULTS")
                        {
                            WriteLogLine("If you receive the error message \"ZERO RESULTS\" it means two  things, either you need to revise your keywords and locations, or there is an issue with the Google Maps API. If the issue is with the API, you must wait a moment before further search. Sorry!");
                        }

                        TaskInProgressCount--;
                        return false;
                    }
                }
                else
                {
                    TaskInProgressCount--;
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception during geocoding or the radar request ends up here, including a
                // failed HTTP call, bad JSON, or an empty results array at index 0.
                WriteLogLine("Sothing is wrong please contact Contoso Labs.");
                TaskInProgressCount--;
                return false;
            }


            try
            {
                // Counts only contacts the grid accepted; AutoSave receives it by reference once
                // it reaches AutoSaveEvery.
                int totalPlaceGatheredOnCurrentKeyword = 0;
                var searchLanguage = GetSearchLanguageForGoogleMapsAPI();
                // Language and key are fixed into the template once; only {0}, the place id, is
                // filled per place.
                var apiDetailUrl = DaldaZa.Properties.Settings.Default.GoogleMapsApiBaseUrl + "/maps/api/place/details/json?placeid={0}&language=" + searchLanguage + "&key=" + key + "";
                var deserializedProduct = Newtonsoft.Json.JsonConvert.DeserializeObject<API.GooglePlacesResponse>(apiContent);
                if (deserializedProduct == null)
                {
                    return false;
                }
                WriteLogLine("Search status: " + deserializedProduct.status);
                // A non-OK radar status logs the API error message and stops before any place is
                // processed, so usage counters are not changed.
                if (deserializedProduct.status != "OK")
                {
                    WriteLogLine("Error message: " + deserializedProduct.error_message);
                    if (deserializedProduct.status == "REQUEST_DENIED")
                    {
                        WriteLogLine("Please make sure you enable the Google Places API Web Service. ");

                    }
                    if (deserializedProduct.status == "ZERO_RESULTS")
                    {
                        WriteLogLine("There is no results for your search. Try to change the radius or keywords or locations. Make sure you select the right country also. ");

                    }
                    return false;
                }
                // The quota day follows Pacific time, using the IANA zone id on Unix and the
                // Windows id elsewhere. When the stored date differs, the usage counter restarts
                // at zero and settings are saved.
                var timeZonePacific = TimeZoneInfo.ConvertTimeFromUtc(TimeZoneInfo.ConvertTimeToUtc(DateTime.Now, timeZonetemp), TimeZoneInfo.FindSystemTimeZoneById(Environment.OSVersion.Platform == PlatformID.Unix ? "America/Los_Angeles" : "Pacific Standard Time"));
                if (mySetting.TodayDate.Date != timeZonePacific.Date)
                {
                    mySetting.TodayDate = timeZonePacific.Date;
                    mySetting.TodayGoogleAPIUsed = 0;
                    SaveSettings();
                }
                // Each radar search adds 10 to the daily usage count, and each successful details
                // call below adds 1.
                mySetting.TodayGoogleAPIUsed = mySetting.TodayGoogleAPIUsed + 10;
                WriteLogLine("Total results for the keyword: " + deserializedProduct.results.Count());
                foreach (var place in deserializedProduct.results)
                {
                    if (CancelJob == true)
                    {
                        return false;
                    }
                    // The pause notice is logged once; the loop below then waits up to two seconds
                    // at a time on are, pumps UI messages and checks for cancellation on each
                    // wake.
                    if (JobIsPaused)
                    {
                        LogMessagePause();
                    }
                    while (JobIsPaused)
                    {
                        are.WaitOne(2000, false);
                        System.Windows.Forms.Application.DoEvents();
                        if (CancelJob == true)
                        {
                            return false;
                        }
                    }
                    // Once totalPagesVisited reaches the threshold, this thread sleeps for the
                    // configured seconds and the counter restarts at zero.
                    if (mySetting.MakeApauseAfterVisited && totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                    {
                        LogTotalVisitedPageReachBeforeDelay();
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                        totalPagesVisited = 0;
                        System.Windows.Forms.Application.DoEvents();
                        if (CancelJob == true)
                        {
                            return false;
                        }
                    }
                    System.Windows.Forms.Application.DoEvents();
                    ResultItemEventArgs newcontact = new ResultItemEventArgs();
                    newcontact.SearchKeyword = searchKeyword;
                    newcontact.SearchLocation = SearchLocation;
                    newcontact.RecordId = recordId;
                    try
                    {
                        // One details request per place; the result fills the contact, and any
                        // exception in this block is swallowed so the contact continues with
                        // whatever fields were already set.
                        var deserializedDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<API.GooglePlacesDetailsResponse>(QUARITIX.HttpLibrary.HttpClient.Get(string.Format(apiDetailUrl, place.place_id), proxy, cookies, null, useragent, timeOut));
                        if (deserializedDetails != null)
                        {
                            WriteLogLine("Search status of details: " + deserializedDetails.status);
                            if (deserializedDetails.status == "OK")
                            {
                                // Repeats the Pacific-date reset so a run that crosses midnight
                                // Pacific time restarts the usage count mid-loop.
                                var timeZonePacific2 = TimeZoneInfo.ConvertTimeFromUtc(TimeZoneInfo.ConvertTimeToUtc(DateTime.Now, timeZonetemp), TimeZoneInfo.FindSystemTimeZoneById(Environment.OSVersion.Platform == PlatformID.Unix ? "America/Los_Angeles" : "Pacific Standard Time"));
                                if (mySetting.TodayDate.Date != timeZonePacific2.Date)
                                {
                                    mySetting.TodayDate = timeZonePacific2.Date;
                                    mySetting.TodayGoogleAPIUsed = 0;
                                    SaveSettings();
                                }
                                mySetting.TodayGoogleAPIUsed = mySetting.TodayGoogleAPIUsed + 1;
                                var detailsPlace = deserializedDetails.result;

                                newcontact.Map = detailsPlace.url;
                                newcontact.Company = detailsPlace.name;
                                // Coordinates use a dot as decimal separator regardless of
                                // culture, as for the search centre.
                                newcontact.Longitude = detailsPlace.geometry.location.lng.ToString().Replace(",", ".");
                                newcontact.Latitude = detailsPlace.geometry.location.lat.ToString().Replace(",", ".");
                                newcontact.MapId = detailsPlace.id;
                                newcontact.PlaceId = detailsPlace.place_id;

                                //iterate each components to get values
                                string street = "";
                                string subpremise = "";
                                string streetnumber = "";

                                // For each address component only its first two types are
                                // examined, because searchLimiter breaks at 2. With
                                // ["locality","political","x"], "x" is never checked. Both
                                // locality and postal_town write City, so the later component in
                                // the list wins.
                                foreach (var comp in detailsPlace.address_components)
                                {
                                    int searchLimiter = 0;
                                    foreach (var type in comp.types)
                                    {
                                        switch (type)
                                        {
                                            case "premise":
                                                newcontact.BuildingName = comp.long_name;
                                                break;
                                            case "sublocality":
                                                newcontact.Department = comp.long_name;
                                                break;
                                            case "subpremise":
                                                subpremise = comp.short_name;
                                                break;
                                            case "street_number":
                                                streetnumber = comp.short_name;
                                                break;
                                            case "route":
                                                street = comp.short_name;
                                                break;
                                            case "postal_town":
                                                newcontact.City = comp.long_name;
                                                break;
                                            case "locality":
                                                newcontact.City = comp.long_name;
                                                break;
                                            case "administrative_area_level_1":
                                                newcontact.State = comp.long_name;
                                                break;
                                            case "country":
                                                newcontact.Country = comp.long_name;
                                                break;
                                            case "postal_code":
                                                newcontact.ZipCode = comp.long_name;
                                                break;
                                            // Suffixes and neighborhoods are recognized but stored
                                            // nowhere.
                                            case "postal_code_suffix":

                                                break;
                                            case "neighborhood":

                                                break;

                                        }
                                        searchLimiter++;
                                        if (searchLimiter == 2)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // A subpremise without '#' gets a prefix, e.g. "3B" becomes "#
                                // 3B"; one already containing '#' is kept as is.
                                if (!string.IsNullOrEmpty(subpremise) && !subpremise.Contains("#"))
                                {
                                    subpremise = "# " + subpremise;
                                }
                                //remove country from address
                                if (!string.IsNullOrEmpty(newcontact.Country))
                                {
                                    // Double spaces are removed entirely, then the country name
                                    // with and without a leading space. For example, "1 Main St,
                                    // Springfield, USA" with Country "USA" becomes "1 Main St,
                                    // Springfield,", and the step below drops the trailing comma.
                                    newcontact.Address2 = detailsPlace.formatted_address.Replace("  ", "").Replace(" " + newcontact.Country, "").Replace(newcontact.Country, "");
                                    if (!string.IsNullOrEmpty(newcontact.Address2) && newcontact.Address2.Trim().EndsWith(","))
                                    {
                                        newcontact.Address2 = newcontact.Address2.Substring(0, newcontact.Address2.Length - 1);
                                    }
                                }
                                else
                                {
                                    newcontact.Address2 = detailsPlace.formatted_address;
                                }

                                string formattedAddress = "";

                                //address in regex format if not return other natural text
                                var m2 = objRegexAddress.Match(detailsPlace.adr_address);
                                if (m2.Success)
                                {
                                    formattedAddress = m2.Groups[1].Value;
                                    newcontact.Address1 = formattedAddress;
                                }
                                else
                                {

                                    newcontact.Address1 = (streetnumber + " " + street + " " + subpremise).Trim();
                                }


                                newcontact.Website = detailsPlace.website;
                                newcontact.Tel = detailsPlace.formatted_phone_number;
                                newcontact.Tel2 = detailsPlace.international_phone_number;
                                // Missing price level or rating total becomes 0; a value int.Parse
                                // rejects throws into the details catch, leaving the remaining
                                // fields unset.
                                if (detailsPlace.price_level == null)
                                {
                                    newcontact.PriceLevel = 0;
                                }
                                else
                                {
                                    newcontact.PriceLevel = int.Parse(detailsPlace.price_level);
                                }
                                if (detailsPlace.user_ratings_total == null)
                                {
                                    newcontact.TotalRating = 0;
                                }
                                else
                                {
                                    newcontact.TotalRating = int.Parse(detailsPlace.user_ratings_total);
                                }

                                newcontact.Rating = detailsPlace.rating;



                                // Types other than point_of_interest and establishment are joined
                                // with ", " and underscores become spaces. For example,
                                // ["night_club","bar","establishment"] gives ", night club, bar",
                                // and the leading comma is then stripped to "night club, bar".
                                if (detailsPlace.types != null)
                                {
                                    string category = "";
                                    foreach (var cat in detailsPlace.types)
                                    {
                                        if (!(cat == "point_of_interest" || cat == "establishment"))
                                        {
                                            category = category + ", " + cat;
                                        }
                                    }
                                    category = category.Replace("_", " ");
                                    newcontact.Category = category.Trim();
                                    if (!string.IsNullOrEmpty(newcontact.Category) && newcontact.Category.StartsWith(","))
                                    {
                                        newcontact.Category = newcontact.Category.Substring(1).Trim();
                                    }
                                }
                                // Each weekday line is preceded by a newline, and the final Trim
                                // removes the first one, so hours appear one day per line.
                                if (detailsPlace.opening_hours != null && detailsPlace.opening_hours.weekday_text != null)
                                {
                                    string businessHour = "";
                                    foreach (var ho in detailsPlace.opening_hours.weekday_text)
                                    {
                                        businessHour = businessHour + Environment.NewLine + ho;
                                    }
                                    newcontact.BusinessHours = businessHour.Replace("_", " ").Trim();
                                }
                            }
                            else
                            {
                                // A status containing "limit" ends the whole search with false.
                                // REQUEST_DENIED and other statuses only skip this place, so later
                                // places are still requested.
                                WriteLogLine("Error message of details search: " + deserializedDetails.error_message);
                                if (deserializedDetails.status == "REQUEST_DENIED")
                                {
                                    WriteLogLine("Please make sure you enable the Google Places API Web Service. ");
                                }
                                else if (deserializedDetails.status.ToLower().Contains("limit"))
                                {
                                    WriteLogLine("Please check your google maps API dailly quota. If you reached your quota, try tomorrow. Quota gets reset at midnight, pacific time.");
                                    return false;
                                }
                                else
                                {
                                    WriteLogLine("Please make sure you didn't reach your daily quota. ");
                                }
                                continue;
                            }

                        }
                        else
                        {
                            // A null details reply skips the place without adding a contact or
                            // updating any counter.
                            continue;
                        }
                    }
                    catch (Exception detailEx)
                    {

                    }



                    // With the overwrite option at index 1 and a non-empty group text, the typed
                    // group replaces the category from Google.
                    if (radioGroupOverWriteFoundGroups.SelectedIndex == 1 && txtGroup.Text.Trim() != string.Empty)
                    {
                        newcontact.Category = txtGroup.Text;
                    }

                    if (!string.IsNullOrEmpty(newcontact.Category))
                    {
                        // When the category holds a colon, only the second segment is kept, e.g.
                        // "Group:Food" becomes "Food" and "a:b:c" becomes "b".
                        var splitedTag = newcontact.Category.Split(':');
                        if (splitedTag.Length > 1)
                        {
                            newcontact.Category = splitedTag[1].Trim();
                        }
                    }
                    // The e-mail lookup runs only when the option is set and the contact has no
                    // e-mail yet; it receives website, company, phone and street address.
                    if (extractEmailFromContactWebSite && string.IsNullOrEmpty(newcontact.Email))
                    {

                        newcontact.Email = getEmailFromWeb(newcontact.Website, newcontact.Company, newcontact.Tel, newcontact.Address1, cookies, useragent, proxy, timeOut, "http://www.google.com");
                    }
                    WriteLogLine("Found " + newcontact);
                    // AddNewContact runs on the grid's UI thread through Invoke, and its bool
                    // result says whether the contact was accepted.
                    bool added = (bool)this.gridControlEmailList.Invoke(new AddNewContactDelegate(AddNewContact), newcontact);

                    System.Windows.Forms.Application.DoEvents();
                    if (added == true)
                    {
                        totalPlaceGatheredOnCurrentKeyword++;
                    }
                    if (mySetting.EnableAutoSave && totalPlaceGatheredOnCurrentKeyword >= mySetting.AutoSaveEvery)
                    {
                        AutoSave(ref totalPlaceGatheredOnCurrentKeyword);
                    }
                    // The quota check happens after the contact is added, so the place that
                    // crosses DailyQuota is still kept; reaching it returns true.
                    if (mySetting.TodayGoogleAPIUsed >= mySetting.DailyQuota)
                    {
                        WriteLogLine("WARNING: you reach your daily quota. Task aborded. If you think this a mistake, please connect to your Google developper account to check your quota and change our software settings to continue. Don't forget that the google Website doen't show the used requests live...https://console.developers.google.com ");
                        return true;
                    }
                    if (CancelJob == true)
                    {
                        return true;
                    }

                    totalGatheredOnCurrent++;

                    if (mySetting.enableMaximunSearchPerKeyword)
                    {
                        if (totalGatheredOnCurrent >= mySetting.MaximumSearchPerKeyword)
                        {
                            WriteLogLine("Maximum contact per search reached...Will continue with the next keyword and location.");
                            return true;
                        }
                    }
                    // totalExtractedContact is only read here. Reaching the limit sets
                    // maximunContactToExtractReach and CancelJob, so callers see both the flag and
                    // the false result.
                    if (totalExtractedContact >= MaxContactToExtract)
                    {

                        maximunContactToExtractReach = true;
                        CancelJob = true;
                        return false;

                    }
                    // Second pause check after the contact is stored, using the same threshold and
                    // sleep as the one at the top of the loop.
                    if (mySetting.MakeApauseAfterVisited && totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                    {
                        LogTotalVisitedPageReachBeforeDelay();
                        Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                        totalPagesVisited = 0;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    System.Windows.Forms.Application.DoEvents();

                    //increment the pauses
                    totalPagesVisited++;

                    var diff = DateTime.Now - start;

                    // Exceeding the job's total minutes only sets flags here. The next iteration
                    // then returns false at its cancel check, or the loop ends and returns true if
                    // this was the last place.
                    if (diff.TotalMinutes >= mySetting.MaximunMinutes)
                    {
                        CancelJob = true;
                        jobTimeOut = true;
                        LogJobTimeOut();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteLogLine("Error= " + ex.Message + "Job aborded......please inform Contoso Labs about that issue.");
            }
            finally
            {
                // Runs for every exit of the second block, including the early returns inside the
                // loop, so the task count drops exactly once there.
                TaskInProgressCount--;
                // Sets the minimum working set on each CefSharp.BrowserSubprocess process; an
                // exception for any one process is ignored so the others are still handled.
                foreach (var proc in Process.GetProcessesByName("CefSharp.BrowserSubprocess")) 
                {
                    try 
                    {
                        proc.MinWorkingSet = new IntPtr(300000);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Reached only after an exception in the place-processing block has been logged.
            return false;
        }
    }
}
