#region Namespaces

using System;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QUARITIX.HttpLibrary;
using System.Net;
using CefSharp;
using DevExpress.XtraEditors.Controls;
using DrasaFen;
using DevExpress.XtraPrinting;
#endregion

namespace DaldaZa
{
    partial class frmMain
    {

        #region Auto save

        /// <summary>
        /// Saves only for editions 1, 3 and 5, and only when auto-save is on and the count has
        /// reached AutoSaveEvery. It then waits up to 120000 ms (2 minutes) in 250 ms steps, at
        /// most 480 checks, for saveIsInProgress to clear. The wait stops early on CancelJob, and
        /// "autosave done!" is logged even after a timeout.
        /// </summary>
        private void AutoSave(ref int totalExtractItemForAutoSave)
        {
            if (APP_CURRENT_EDITION == 5 || APP_CURRENT_EDITION == 3 || APP_CURRENT_EDITION == 1)
            {
                if (mySetting.EnableAutoSave && totalExtractItemForAutoSave >= mySetting.AutoSaveEvery)
                {
                    WriteLogLine("Please standby...while we autosave");
                    SaveFile(false);
                    int Tout = 120000;
                    while (saveIsInProgress)
                    {
                        Thread.Sleep(250);
                        Tout -= 250;
                        // Pending window messages are processed between checks, keeping the window
                        // responsive during the wait.
                        Application.DoEvents();
                        if (Tout <= 0 || CancelJob)
                        {
                            break;
                        }
                    }
                    WriteLogLine("autosave done!");
                }
            }
            // This runs on every call, whether or not a save happened, so the caller's count
            // always starts again from zero.
            totalExtractItemForAutoSave = 0;
        }

        #endregion

        #region Google maps search

        /// <summary>
        /// search for contact on google maps by giving it a string query
        /// </summary>
        /// <param name="cookies">cookie container</param>
        /// <param name="useragent">for browser  simulation</param>
        /// <param name="url">url of google maps</param>
        /// <param name="MaxContactToExtract">maximun contact to extract</param>
        /// <param name="useSearchEngine">if you wnat to serach matching email from web site</param>
        /// <param name="proxy">your proxy server settings</param>
        /// <param name="timeOut">internet timeout</param>
        /// <param name="extractEmailFromContactWebSite">do we search email from found contact</param>
        /// <param name="firstPageToNavigate">first page to navigate</param>
        /// <param name="googleMapULR">generate google maps search link</param>
        /// <returns>TRUE/FALSE</returns>
        bool SearchGoogleMapPagesOld(CookieContainer cookies,
                                  string useragent,
                                  string url,
                                  int MaxContactToExtract,
                                  bool useSearchEngine,
                                  Proxy proxy,
                                  int timeOut,
                                  bool extractEmailFromContactWebSite,
                                  int firstPageToNavigate,
                                  bool getDetailsInfo,
                                  bool searchForEmailOnWebSite,
                                  string googleMapULR)
        {
            // The url argument is ';'-separated. Part 0 is the first page to fetch, and part 1 is
            // a format string whose {0} receives the result offset for later pages. Part 2 is the
            // keyword, part 3 the location, and the optional part 4 the record id.
            string recordID = "";
            //choose a random user agent
            useragent = useragents[rand.Next(0, useragents.Count)];
            //set local variables
            string[] t = url.Split(new char[] { ';' });
            string sureParam = "";
            if (t.Length > 1)
            {
                sureParam = t[1];
            }
            url = t[0];
            if (t.Length > 4)
            {
                recordID = t[4].Trim();
            }
            // Parts 2 and 3 are required. A url with fewer than four parts throws
            // IndexOutOfRangeException here, outside any try, so the exception reaches the caller.
            string keyword = t[2].Trim();
            string location = t[3].Trim();

            // The lazy group captures from "latlng:{" to the first marker after it, giving one
            // match per block.
            string pattern_4 = "latlng:{(.*?)rapenabled:true,mmenabled:true"; // here we search for contact on google map by using patterns
            string pattern_5 = "lat:(.*?),";
            string pattern_6 = ",lng:(.*?)}";
            string pattern_7 = "name:'(.*?)'";
            string pattern_8 = "addressLines:\\['(.*?)\\]";
            string pattern_9 = "sxpo:'(.*?)'";
            string pattern_10 = "sxct:'(.*?)'";
            string pattern_11 = "sxpr:'(.*?)'";
            // Six consecutive digits; only the first such run is used.
            string pattern_12 = @"(\d{6})";
            string pattern_13 = "number:'(.*?)'";

            // Singleline lets '.' cross line breaks, so a block spanning several lines is still
            // captured. Multiline changes nothing here, since no pattern uses ^ or $.
            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline;
            Regex regex_4 = new Regex(pattern_4, options);
            Regex regex_5 = new Regex(pattern_5, options);
            Regex regex_6 = new Regex(pattern_6, options);
            Regex regex_7 = new Regex(pattern_7, options);
            Regex regex_8 = new Regex(pattern_8, options);
            Regex regex_9 = new Regex(pattern_9, options);
            Regex regex_10 = new Regex(pattern_10, options);
            Regex regex_11 = new Regex(pattern_11, options);
            Regex regex_13 = new Regex(pattern_13, options);

            string xpExpression1 = "//div[@class='cards-categorical-list-item']";
            string xpExpression2 = "//span[@class='pp-place-title']/span[1]";
            string xpExpression3 = "//span[@class='pp-headline-item pp-headline-address']/span[1]";
            string xpExpression5 = "//span[@class='telephone']/nobr[1]";
            string xpExpression7 = "//span[@class='cats-teaser']";
            string xpExpression8 = "//div[@class='pp-story pp-description']/div[1]/span[1]";
            string xpExpression9 = "//span[@class='pp-headline-item pp-headline-authority-page']/span[1]";
            string xpExpression10 = "//span[@class='i']";
            string xpExpression11 = "//span[@class='num_results']/b[1]";
            string html = "";
            try
            {
                // init http headers and get the iniial code...
                string fake = GetHTMLCode(url, cookies, useragent, timeOut, null);
                // Only this second response is parsed. The first is discarded, though both
                // requests go through the same cookie container.
                html = GetHTMLCode(url, cookies, useragent, timeOut, null);
                totalPagesVisited++;
            }
            catch
            {
                // A failure in either fetch leaves html empty, so any exception here ends the
                // search with false.
                if (string.IsNullOrEmpty(html))
                {
                    WriteLogLine("We could not search for contacts on Google maps web site. Please check your proxy server if activated and your Internet connection. Task Aborded...");
                    return false;
                }
            }

            xpExpression1 = "//div[@class='cards-categorical-list-item']";
            try
            {
                //create new document objet model document to parse the html i have extracted.
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                //get the current web page index
                int PageIndex = 0;
                // PageIndex stays 0 when the page shows no number in span.i.
                int.TryParse(GetContactInfoByXPath(ref doc, ref xpExpression10, false), out PageIndex);
                //get the endPage index
                int EndPageIndex = 0;
                int.TryParse(txtEndPage.Text, out EndPageIndex);

                int TotalPage = 1;
                int TotalResults = 0;
                string tres = GetContactInfoByXPath(ref doc, ref xpExpression11, false);
                if (!string.IsNullOrEmpty(tres))
                {
                    // Thousands separators, spaces and non-breaking spaces (U+00A0) are removed,
                    // so "1,234" and "1 234" both parse as 1234. TotalResults stays 0 when parsing
                    // fails.
                    tres = tres.ToString().Replace(",", "").Replace(" ", "").Replace("\u00A0", "");
                }
                int.TryParse(tres, out TotalResults);
                // new number of pages

                if (TotalResults > 200)
                {
                    TotalPage = (20);
                }
                else
                {
                    // Ten results per page, plus one page. For example, 45 results give 45 / 10 +
                    // 1 = 5 pages and 0 results give 1. Exactly 200 results give 21, while
                    // anything above 200 is capped at 20.
                    TotalPage = ((TotalResults / 10) + 1);
                }

                int ItemContactTotal = 0;
                // keep the current url
                String curUrl = url;

                // j only counts passes; the page actually requested follows PageIndex. No pass
                // runs when firstPageToNavigate is at least TotalPage.
                for (int j = firstPageToNavigate; j < TotalPage; j++)
                {
                    if (checkEditUseEndPage.Checked)
                    {
                        // The whole search stops with false once the page index passes the end
                        // page. An empty or non-numeric end page reads as 0, so any positive index
                        // stops at once.
                        if (EndPageIndex < PageIndex)
                        {
                            LogEndPageReach();
                            EndPageReach = true;
                            return false;
                        }
                    }

                    if (CancelJob)
                    {
                        return false;
                    }

                    if (JobIsPaused)
                    {
                        LogMessagePause();
                    }

                    // Waits in slices of up to 2 seconds on the wait handle, processing window
                    // messages between them. Cancelling while paused ends the search with false.
                    while (JobIsPaused)
                    {
                        are.WaitOne(2000, false);
                        Application.DoEvents();
                        if (CancelJob)
                        {
                            return false;
                        }
                    }
                    if (mySetting.MakeApauseAfterVisited)
                    {
                        // Blocks this thread for the whole delay, then restarts the page count.
                        // The same check runs again after every card below.
                        if (totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                        {
                            LogTotalVisitedPageReachBeforeDelay();
                            System.Threading.Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                            totalPagesVisited = 0;
                            Application.DoEvents();
                        }
                    }

                    LogCurrentPageWithKeywordAndLocation(PageIndex, TotalPage, keyword, location);

                    // Offset of the first result on the current page. PageIndex 1 gives 0 and
                    // PageIndex 3 gives 20, while PageIndex 0 (no page number found) gives -10.
                    int startIndex = (PageIndex - 1) * 10;
                    // sureParam is the format string from part 1 of the url, and its {0} receives
                    // the offset.
                    string newUrl = String.Format(sureParam, startIndex);

                    HtmlAgilityPack.HtmlNodeCollection root;
                    HtmlAgilityPack.HtmlDocument newDoc;

                    try
                    {
                        // When the offset equals firstPageToNavigate, the html already loaded
                        // above is reused instead of fetching again. For example, PageIndex 1
                        // gives offset 0, which matches a firstPageToNavigate of 0. Every other
                        // pass pauses and downloads newUrl.
                        if (startIndex != (firstPageToNavigate))
                        {
                            //Pause for random seconds to simulate human behavior before visiting the next page
                            RandomPause();

                            html = GetHTMLCode(newUrl, cookies, useragent, timeOut, null);
                            totalPagesVisited++;
                        }
                        Application.DoEvents();
                    }
                    catch (Exception e)
                    {
                        WriteLogLine(e.Message);
                    }
                    // A failed fetch above is only logged. In that case html still holds the last
                    // page loaded, and that page is what gets parsed here.
                    if (!string.IsNullOrEmpty(html))
                    {
                        // PageIndex moves on before parsing, so the next pass logs and requests
                        // the following page.
                        PageIndex += 1;
                        doc = new HtmlAgilityPack.HtmlDocument();
                        doc.LoadHtml(html);
                        root = doc.DocumentNode.SelectNodes(xpExpression1);
                        // A page without result cards ends the whole search with false, not just
                        // this page.
                        if (root == null)
                            return false;

                        int ItemContactIndex = 0;
                        foreach (HtmlAgilityPack.HtmlNode htmlPart in root)
                        {
                            // Each card is loaded as its own document, so the '//' XPath
                            // expressions below only match inside that card.
                            newDoc = new HtmlAgilityPack.HtmlDocument();
                            newDoc.LoadHtml(htmlPart.InnerHtml);
                            ResultItemEventArgs ri = new ResultItemEventArgs();
                            ri.SearchKeyword = keyword;
                            ri.SearchLocation = location;
                            ri.RecordId = recordID;
                            try
                            {
                                ri.Company = GetContactInfoByXPath(ref newDoc, ref xpExpression2, false);
                                ri.Address1 = GetContactInfoByXPath(ref newDoc, ref xpExpression3, false);
                                if (!string.IsNullOrEmpty(ri.Address1))
                                {
                                    // The test ignores case, but Replace only removes "Australia"
                                    // and "Canada" with that capitalisation. For example, "12 Main
                                    // St, Toronto, ON, Canada" becomes "12 Main St, Toronto, ON".
                                    if (ri.Address1.ToLower().Contains("canada") || ri.Address1.ToLower().Contains("australia"))
                                    {
                                        ri.Address1 = ri.Address1.Replace("Australia", "").Replace("Canada", "").Trim();
                                        if (ri.Address1.EndsWith(","))
                                        {
                                            ri.Address1 = ri.Address1.Substring(0, ri.Address1.Length - 1);
                                        }
                                    }
                                }

                                // Address2 re-reads the same node, so it keeps the address as it
                                // was before the country was stripped.
                                ri.Address2 = GetContactInfoByXPath(ref newDoc, ref xpExpression3, false);
                                ri.Tel = GetContactInfoByXPath(ref newDoc, ref xpExpression5, false);

                                MatchCollection mc23423;
                                // On .co.in pages, the first run of six digits in the address is
                                // taken as the zip. It is kept only if the address ends with it.
                                if (curUrl.ToLower().Contains(".co.in") && !string.IsNullOrEmpty(ri.Address1))
                                {
                                    Regex regex_zip_inde = new Regex(pattern_12, options);
                                    string tempStringZip = ri.Address1;
                                    ri.ZipCode = GetContactItem(regex_zip_inde, ref tempStringZip, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    if (!tempStringZip.EndsWith(ri.ZipCode))
                                    {
                                        ri.ZipCode = "";
                                    }
                                }
                                ri.Website = GetContactInfoByXPath(ref newDoc, ref xpExpression9, false);

                                if (!string.IsNullOrEmpty(ri.Website))
                                {
                                    if (!ri.Website.Contains("www"))
                                    {
                                        ri.Website = "www." + ri.Website;
                                    }

                                    if (!ri.Website.Contains("http://"))
                                    {
                                        ri.Website = "http://" + ri.Website;
                                    }
                                }

                                if (!string.IsNullOrEmpty(ri.Tel))
                                {
                                    // Removes every '+', so "+44 20 7946" becomes "44 20 7946".
                                    ri.Tel = ri.Tel.Trim().Replace("+", "");
                                }


                                // A null Address1 throws here. Like any failure inside this try,
                                // that drops the card without adding it, though it still counts
                                // toward ItemContactTotal.
                                if (ri.Address1.ToLower().Contains("canada") ||
                                  ri.Address1.ToLower().Contains("united states") ||
                                  ri.Address1.ToLower().Contains("canada") ||
                                  SearchEngineList.Text.ToLower().Contains("canada") ||
                                  SearchEngineList.Text.ToLower().Contains("usa") ||
                                  SearchEngineList.Text.ToLower().Contains("france") || curUrl.Contains(".au") || curUrl.Contains(".co.uk"))
                                {
                                    // The number of comma-separated parts picks the layout. For
                                    // example, "1 Main St, Springfield, IL" has three parts,
                                    // giving City "Springfield" and, for a USA search, State "IL".
                                    // Addresses with more than five parts get no field split.
                                    string[] adsSplited = ri.Address1.Split(new char[] { ',' });
                                    string tmpCountry = "";

                                    if (adsSplited.Length == 1)
                                    {
                                        if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 0, ref ri);
                                        }
                                    }

                                    if (adsSplited.Length == 2)
                                    {
                                        if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 1, ref ri);
                                        }
                                        else if (curUrl.Contains(".fr"))
                                        {
                                            ApplyFranceddressFilter(ref ri);
                                        }
                                        else if (curUrl.Contains(".co.uk"))
                                        {
                                            ri.Address1 = adsSplited[0].Trim();
                                            ri.City = adsSplited[1].Trim();
                                        }
                                    }

                                    if (adsSplited.Length == 3)
                                    {
                                        ri.City = adsSplited[1].Trim();
                                        if (SearchEngineList.Text.ToLower().Contains("usa"))
                                        {
                                            ri.State = adsSplited[2].Trim();
                                            ri.Country = "United States";
                                            ApplyUSAAddressFilter(ref ri);

                                        }
                                        else if (SearchEngineList.Text.ToLower().Contains("canada"))
                                        {
                                            // The first two characters are the province and the
                                            // rest, untrimmed, is the postal code: "ON M5V 1A1"
                                            // gives "ON" and " M5V 1A1". A part shorter than two
                                            // characters throws and drops the card.
                                            ri.State = adsSplited[2].Trim().Substring(0, 2);
                                            ri.ZipCode = adsSplited[2].Trim().Substring(2);
                                            ApplyUSAAddressFilter(ref ri);
                                            ri.Country = "Canada";
                                        }
                                        else if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 2, ref ri);
                                        }
                                        else if (curUrl.Contains(".co.uk"))
                                        {
                                            // On .co.uk pages, the first two parts form the street
                                            // address and the third is the city, replacing the
                                            // City set above.
                                            ri.Address1 = adsSplited[0].Trim() + ", " + adsSplited[1].Trim();
                                            ri.City = adsSplited[2].Trim();
                                        }

                                        tmpCountry = ri.Country;
                                    }

                                    if (adsSplited.Length == 4)
                                    {
                                        ri.City = adsSplited[2].Trim();
                                        if (SearchEngineList.Text.ToLower().Contains("usa"))
                                        {
                                            ri.State = adsSplited[3].Trim();
                                            ri.Country = "United States";
                                            ApplyUSAAddressFilter(ref ri);

                                        }
                                        else if (SearchEngineList.Text.ToLower().Contains("canada"))
                                        {
                                            ri.State = adsSplited[3].Trim().Substring(0, 2);
                                            ri.ZipCode = adsSplited[3].Trim().Substring(2);
                                            ApplyUSAAddressFilter(ref ri);
                                            ri.Country = "Canada";
                                        }
                                        else if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 3, ref ri);
                                        }
                                        else if (curUrl.Contains(".co.uk"))
                                        {
                                            // On .co.uk pages, the last part is removed from
                                            // Address1 and used as the city.
                                            ri.Address1 = ri.Address1.Replace(adsSplited[3].Trim(), "").Trim();
                                            if (ri.Address1.EndsWith(","))
                                            {
                                                ri.Address1 = ri.Address1.Substring(0, ri.Address1.Length - 1);
                                            }
                                            ri.City = adsSplited[3].Trim();
                                        }

                                        tmpCountry = ri.Country;
                                    }

                                    if (adsSplited.Length == 5)
                                    {
                                        if (curUrl.Contains(".co.uk"))
                                        {
                                            ri.Address1 = adsSplited[0].Trim() + ", " + adsSplited[1].Trim();
                                            ri.City = adsSplited[4].Trim();
                                        }
                                        else
                                        {
                                            // Outside .co.uk, the street stays in Address1 and the
                                            // fourth part splits into a two-letter state and a
                                            // zip. A fourth part shorter than two characters
                                            // throws and drops the card.
                                            ri.Address2 = adsSplited[1].Trim();
                                            ri.City = adsSplited[2].Trim();
                                            ri.State = adsSplited[3].Trim().Substring(0, 2);
                                            ri.ZipCode = adsSplited[3].Trim().Substring(2);
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(tmpCountry))
                                    {
                                        ri.Country = tmpCountry;
                                    }
                                }

                                // The n-th "latlng" block found in the whole page is paired with
                                // the n-th card through ItemContactIndex, so this relies on both
                                // appearing in the same order. ItemContactIndex only advances
                                // after a card finishes without an exception.
                                mc23423 = regex_4.Matches(html);
                                // The zip from this block only fills an empty ZipCode, while
                                // latitude and longitude always come from it.
                                if (mc23423 != null && mc23423.Count > ItemContactIndex)
                                {
                                    string tempString2 = mc23423[ItemContactIndex].Value;
                                    string ZipCode = GetContactItem(regex_9, ref tempString2, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    if (string.IsNullOrEmpty(ri.ZipCode))
                                    {
                                        ri.ZipCode = ZipCode;
                                    }
                                    ri.Latitude = GetContactItem(regex_5, ref tempString2, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();
                                    ri.Longitude = GetContactItem(regex_6, ref tempString2, 1, true).Replace("'", "").Replace("&amp;", "&").Trim();


                                    if (curUrl.Contains(".co.uk"))
                                    {
                                        if (!string.IsNullOrEmpty(ri.City))
                                        {
                                            // String.Contains("") is true, so an empty ZipCode
                                            // keeps the city. Otherwise, a UK city that does not
                                            // contain the zip is cleared.
                                            if (!ri.City.Contains(ri.ZipCode))
                                            {
                                                ri.City = "";
                                            }
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(ri.City))
                                    {
                                        if (!string.IsNullOrEmpty(ZipCode))
                                        {
                                            // For example, City "London SW1A 1AA" with zip "SW1A
                                            // 1AA" becomes "London".
                                            ri.City = ri.City.Replace(ZipCode, "").Trim();
                                        }
                                    }
                                }

                                // With the second option selected and non-blank group text, that
                                // text replaces the scraped category.
                                if (radioGroupOverWriteFoundGroups.SelectedIndex == 1 && txtGroup.Text.Trim() != string.Empty)
                                {
                                    ri.Category = txtGroup.Text;
                                }
                                else
                                {
                                    ri.Category = GetContactInfoByXPath(ref newDoc, ref xpExpression7, false);
                                }

                                if (!string.IsNullOrEmpty(ri.Category))
                                {
                                    // Keeps only the text between the first ':' and any second
                                    // one, so "Category: Bakery" becomes "Bakery". This also
                                    // applies to group text entered above.
                                    string[] atr = ri.Category.Split(new char[] { ':' });
                                    if (atr.Length > 1)
                                    {
                                        ri.Category = atr[1].Trim();
                                    }
                                }
                                ri.Services = GetContactInfoByXPath(ref newDoc, ref xpExpression8, false);

                                // Website, company, phone and address found above are passed to
                                // the email lookup, so it has to run after them.
                                if (searchForEmailOnWebSite && string.IsNullOrEmpty(ri.Email))
                                {
                                    ri.Email = getEmailFromWeb(ri.Website, ri.Company, ri.Tel, ri.Address1, cookies, useragent, proxy, timeOut, "http://www.google.com");
                                }

                                if (!string.IsNullOrEmpty(ri.Address1))
                                {
                                    string tempMapAddress = ri.Address1;
                                    // Pairs of spaces are collapsed once, then spaces become '+',
                                    // so "12  Main St" becomes "12+Main+St". googleMapULR needs a
                                    // {0} placeholder for the address.
                                    tempMapAddress = tempMapAddress.Replace("  ", " ").Replace(" ", "+");
                                    ri.Map = String.Format(googleMapULR, tempMapAddress);

                                }

                                // This runs after ZipCode may have been filled from the map block,
                                // so a zip copied into City there is removed too.
                                if (!string.IsNullOrEmpty(ri.City))
                                {
                                    if (!string.IsNullOrEmpty(ri.ZipCode))
                                    {
                                        ri.City = ri.City.Replace(ri.ZipCode, "").Trim();
                                    }
                                }

                                WriteLogLine("Found " + ri);
                                // Control.Invoke runs AddNewContact on the grid's thread and waits
                                // for it to return before the next card is read.
                                gridControlEmailList.Invoke(new AddNewContactDelegate(this.AddNewContact), new Object[] { ri });
                                ItemContactIndex++;
                                // Leaves the card loop. The page loop then sees CancelJob and
                                // returns false.
                                if (CancelJob)
                                    break;
                            }
                            catch (Exception ex)
                            {
                                WriteLogLine("Error= " + ex.Message + "Will continue the extraction...please inform Northwind Labs about that issue.");
                            }

                            // Every card is counted here, including cards whose parsing threw
                            // above.
                            ItemContactTotal += 1;

                            // CALCULATE NB CONTACT EXTRACTED
                            if (mySetting.enableMaximunSearchPerKeyword)
                            {
                                // Reaching the per-keyword cap returns true, so the caller moves
                                // on to the next keyword and location.
                                if (ItemContactTotal >= mySetting.MaximumSearchPerKeyword)
                                {
                                    WriteLogLine("Maximum contact per search reached...Will continue with the next keyword and location.");
                                    return true;
                                }
                            }

                            // totalExtractedContact is never changed in this method. Reaching the
                            // overall cap sets CancelJob and returns false, which stops the whole
                            // job.
                            if (totalExtractedContact >= MaxContactToExtract)
                            {
                                maximunContactToExtractReach = true;
                                CancelJob = true;
                                return false;
                            }

                            if (mySetting.MakeApauseAfterVisited)
                            {
                                if (totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                                {
                                    LogTotalVisitedPageReachBeforeDelay();
                                    System.Threading.Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                                    totalPagesVisited = 0;
                                    Application.DoEvents();
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }

                // This is checked only when the page loop finishes, so early returns skip it.
                // Running past MaximunMinutes since start cancels the job, yet this call still
                // returns true.
                TimeSpan interval = DateTime.Now - start;

                if (interval.TotalMinutes >= mySetting.MaximunMinutes)
                {
                    CancelJob = true;
                    jobTimeOut = true;
                    LogJobTimeOut();
                }
            }
            catch (Exception ex)
            {
                // An exception while parsing ends this search, but the method still returns true.
                WriteLogLine("Error= " + ex.Message + "Job aborded......please inform Northwind Labs about that issue.");
            }
            return true;
        }


        /// <summary>
        /// Uses the same url layout and the same paging, pause, limit and return rules as
        /// SearchGoogleMapPagesOld. Coordinates come from GetLatitude, and only when
        /// GetAddressLatidudeAndLongitudeInfo is set.
        /// </summary>
        bool SearchGoogleMapPagesRegex(CookieContainer cookies,
                                    string useragent,
                                    string url,
                                    int MaxContactToExtract,
                                    bool useSearchEngine,
                                    Proxy proxy,
                                    int timeOut,
                                    bool extractEmailFromContactWebSite,
                                    int firstPageToNavigate,
                                    bool getDetailsInfo,
                                    bool searchForEmailOnWebSite,
                                    string googleMapULR)
        {
            string recordID = "";
            //choose a random user agent
            useragent = useragents[rand.Next(0, useragents.Count)];
            //set local variables
            string[] t = url.Split(new char[] { ';' });
            string sureParam = "";
            if (t.Length > 1)
            {
                sureParam = t[1];
            }
            url = t[0];
            if (t.Length > 4)
            {
                recordID = t[4].Trim();
            }
            // Parts 2 and 3 are required. A url with fewer than four parts throws here, outside
            // any try.
            string keyword = t[2].Trim();
            string location = t[3].Trim();

            string pattern_3 = "latlng:{(.*?)client_can_make_calls:false"; // here we search for contact on google map by using patterns
            string pattern_7 = "name:'(.*?)'";
            string pattern_8 = "addressLines:\\['(.*?)\\]";
            string pattern_13 = "number:'(.*?)'";

            string xpExpression7 = "//span[@class='cats-teaser']";
            string xpExpression8 = "//div[@class='pp-story pp-description']/div[1]/span[1]";
            string xpExpression9 = "//span[@class='pp-headline-item pp-headline-authority-page']/span[1]";
            string xpExpression10 = "//span[@class='i']";
            string xpExpression11 = "//span[@class='num_results']/b[1]";
            string html = "";
            try
            {
                // init http headers and get the iniial code...
                string fake = GetHTMLCode(url, cookies, useragent, timeOut, null);
                html = GetHTMLCode(url, cookies, useragent, timeOut, null);
                totalPagesVisited++;
            }
            catch
            {
                if (string.IsNullOrEmpty(html))
                {
                    WriteLogLine("We could not search for contacts on Google maps web site. Please check your proxy server if activated and your Internet connection. Task Aborded...");
                    return false;
                }
            }

            try
            {
                //create new document objet model document to parse the html i have extracted.
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(html);
                //get the current web page index
                int PageIndex = 0;
                int.TryParse(GetContactInfoByXPath(ref doc, ref xpExpression10, false), out PageIndex);
                //get the endPage index
                int EndPageIndex = 0;
                int.TryParse(txtEndPage.Text, out EndPageIndex);

                int TotalPage = 1;
                int TotalResults = 0;
                string tres = GetContactInfoByXPath(ref doc, ref xpExpression11, false);
                if (!string.IsNullOrEmpty(tres))
                {
                    tres = tres.ToString().Replace(",", "").Replace(" ", "").Replace("\u00A0", "");
                }
                int.TryParse(tres, out TotalResults);
                // new number of pages

                if (TotalResults > 200)
                {
                    TotalPage = (20);
                }
                else
                {
                    // 45 results give 5 pages, 0 give 1, exactly 200 give 21, and more than 200
                    // are capped at 20.
                    TotalPage = ((TotalResults / 10) + 1);
                }

                int ItemContactTotal = 0;
                // keep the current url
                String curUrl = url;

                for (int j = firstPageToNavigate; j < TotalPage; j++)
                {
                    if (checkEditUseEndPage.Checked)
                    {
                        if (EndPageIndex < PageIndex)
                        {
                            LogEndPageReach();
                            EndPageReach = true;
                            return false;
                        }
                    }

                    if (CancelJob)
                    {
                        return false;
                    }

                    if (JobIsPaused)
                    {
                        LogMessagePause();
                    }

                    while (JobIsPaused)
                    {
                        are.WaitOne(2000, false);
                        Application.DoEvents();
                        if (CancelJob)
                        {
                            return false;
                        }
                    }
                    if (mySetting.MakeApauseAfterVisited)
                    {
                        if (totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                        {
                            LogTotalVisitedPageReachBeforeDelay();
                            System.Threading.Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                            totalPagesVisited = 0;
                            Application.DoEvents();
                        }
                    }

                    LogCurrentPageWithKeywordAndLocation(PageIndex, TotalPage, keyword, location);

                    int startIndex = (PageIndex - 1) * 10;
                    string newUrl = String.Format(sureParam, startIndex);

                    HtmlAgilityPack.HtmlNodeCollection root;
                    HtmlAgilityPack.HtmlDocument newDoc;

                    try
                    {
                        // Reuses the html loaded above when the offset equals firstPageToNavigate,
                        // so the first page is not downloaded twice.
                        if (startIndex != (firstPageToNavigate))
                        {
                            //Pause for random seconds to simulate human behavior before visiting the next page
                            RandomPause();

                            html = GetHTMLCode(newUrl, cookies, useragent, timeOut, null);
                            totalPagesVisited++;
                        }
                        Application.DoEvents();
                    }
                    catch (Exception e)
                    {
                        WriteLogLine(e.Message);
                    }
                    if (!string.IsNullOrEmpty(html))
                    {
                        PageIndex += 1;
                        doc = new HtmlAgilityPack.HtmlDocument();
                        doc.LoadHtml(html);
                        root = doc.DocumentNode.SelectNodes(pattern_3);
                        // A page with no matching nodes ends the whole search with false.
                        if (root == null)
                            return false;

                        foreach (HtmlAgilityPack.HtmlNode htmlPart in root)
                        {
                            newDoc = new HtmlAgilityPack.HtmlDocument();
                            newDoc.LoadHtml(htmlPart.InnerHtml);
                            ResultItemEventArgs ri = new ResultItemEventArgs();
                            ri.SearchKeyword = keyword;
                            ri.SearchLocation = location;
                            ri.RecordId = recordID;

                            try
                            {
                                ri.Company = GetContactInfoByXPath(ref newDoc, ref pattern_7, false);
                                ri.Address1 = GetContactInfoByXPath(ref newDoc, ref pattern_8, false);
                                if (!string.IsNullOrEmpty(ri.Address1))
                                {
                                    if (ri.Address1.ToLower().Contains("canada") || ri.Address1.ToLower().Contains("australia"))
                                    {
                                        ri.Address1 = ri.Address1.Replace("Australia", "").Replace("Canada", "").Trim();
                                        if (ri.Address1.EndsWith(","))
                                        {
                                            ri.Address1 = ri.Address1.Substring(0, ri.Address1.Length - 1);
                                        }
                                    }
                                }

                                ri.Address2 = GetContactInfoByXPath(ref newDoc, ref pattern_8, false);
                                ri.Tel = GetContactInfoByXPath(ref newDoc, ref pattern_13, false);
                                ri.Website = GetContactInfoByXPath(ref newDoc, ref xpExpression9, false);

                                if (!string.IsNullOrEmpty(ri.Website))
                                {
                                    if (!ri.Website.Contains("www"))
                                    {
                                        ri.Website = "www." + ri.Website;
                                    }

                                    if (!ri.Website.Contains("http://"))
                                    {
                                        ri.Website = "http://" + ri.Website;
                                    }
                                }

                                if (!string.IsNullOrEmpty(ri.Tel))
                                {
                                    ri.Tel = ri.Tel.Trim().Replace("+", "");
                                }


                                // Unlike SearchGoogleMapPagesOld, .co.uk pages only enter this
                                // block when another condition holds.
                                if (ri.Address1.ToLower().Contains("canada") ||
                                  ri.Address1.ToLower().Contains("united states") ||
                                  ri.Address1.ToLower().Contains("canada") ||
                                  SearchEngineList.Text.ToLower().Contains("canada") ||
                                  SearchEngineList.Text.ToLower().Contains("usa") ||
                                  SearchEngineList.Text.ToLower().Contains("france") || curUrl.Contains(".au"))
                                {
                                    string[] adsSplited = ri.Address1.Split(new char[] { ',' });
                                    string tmpCountry = "";

                                    if (adsSplited.Length == 1)
                                    {
                                        if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 0, ref ri);
                                        }
                                    }

                                    if (adsSplited.Length == 2)
                                    {
                                        if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 1, ref ri);
                                        }
                                        else if (curUrl.Contains(".fr"))
                                        {
                                            ApplyFranceddressFilter(ref ri);
                                        }
                                    }

                                    if (adsSplited.Length == 3)
                                    {
                                        ri.City = adsSplited[1].Trim();
                                        if (SearchEngineList.Text.ToLower().Contains("usa"))
                                        {
                                            ri.State = adsSplited[2].Trim();
                                            ri.Country = "United States";
                                            ApplyUSAAddressFilter(ref ri);

                                        }
                                        else if (SearchEngineList.Text.ToLower().Contains("canada"))
                                        {
                                            ri.State = adsSplited[2].Trim().Substring(0, 2);
                                            ri.ZipCode = adsSplited[2].Trim().Substring(2);
                                            ApplyUSAAddressFilter(ref ri);
                                            ri.Country = "Canada";
                                        }
                                        else if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 2, ref ri);
                                        }

                                        tmpCountry = ri.Country;
                                    }

                                    if (adsSplited.Length == 4)
                                    {
                                        ri.City = adsSplited[2].Trim();
                                        if (SearchEngineList.Text.ToLower().Contains("usa"))
                                        {
                                            ri.State = adsSplited[3].Trim();
                                            ri.Country = "United States";
                                            ApplyUSAAddressFilter(ref ri);

                                        }
                                        else if (SearchEngineList.Text.ToLower().Contains("canada"))
                                        {
                                            ri.State = adsSplited[3].Trim().Substring(0, 2);
                                            ri.ZipCode = adsSplited[3].Trim().Substring(2);
                                            ApplyUSAAddressFilter(ref ri);
                                            ri.Country = "Canada";
                                        }
                                        else if (curUrl.Contains(".au"))
                                        {
                                            GetAustraliaInfo(adsSplited, 3, ref ri);
                                        }

                                        tmpCountry = ri.Country;
                                    }

                                    // Five parts are always split like a Canadian address: a
                                    // two-letter state, then the rest as zip. A short fourth part
                                    // throws and drops the card.
                                    if (adsSplited.Length == 5)
                                    {
                                        ri.Address2 = adsSplited[1].Trim();
                                        ri.City = adsSplited[2].Trim();
                                        ri.State = adsSplited[3].Trim().Substring(0, 2);
                                        ri.ZipCode = adsSplited[3].Trim().Substring(2);
                                    }

                                    if (!string.IsNullOrEmpty(tmpCountry))
                                    {
                                        ri.Country = tmpCountry;
                                    }
                                }

                                if (radioGroupOverWriteFoundGroups.SelectedIndex == 1 && txtGroup.Text.Trim() != string.Empty)
                                {
                                    ri.Category = txtGroup.Text;
                                }
                                else
                                {
                                    ri.Category = GetContactInfoByXPath(ref newDoc, ref xpExpression7, false);
                                }

                                if (!string.IsNullOrEmpty(ri.Category))
                                {
                                    string[] atr = ri.Category.Split(new char[] { ':' });
                                    if (atr.Length > 1)
                                    {
                                        ri.Category = atr[1].Trim();
                                    }
                                }
                                ri.Services = GetContactInfoByXPath(ref newDoc, ref xpExpression8, false);

                                if (searchForEmailOnWebSite && string.IsNullOrEmpty(ri.Email))
                                {
                                    ri.Email = getEmailFromWeb(ri.Website, ri.Company, ri.Tel, ri.Address1, cookies, useragent, proxy, timeOut, "http://www.google.com");
                                }

                                // Runs after the address fields are final, since GetLatitude
                                // receives ri by reference.
                                if (mySetting.GetAddressLatidudeAndLongitudeInfo)
                                {
                                    GetLatitude(ref ri, cookies, useragent, timeOut, null);
                                }

                                if (!string.IsNullOrEmpty(ri.Address1))
                                {
                                    string tempMapAddress = ri.Address1;
                                    tempMapAddress = tempMapAddress.Replace("  ", " ").Replace(" ", "+");
                                    ri.Map = String.Format(googleMapULR, tempMapAddress);

                                }

                                WriteLogLine("Found " + ri);
                                gridControlEmailList.Invoke(new AddNewContactDelegate(this.AddNewContact), new Object[] { ri });
                                if (CancelJob)
                                    break;
                            }
                            catch (Exception ex)
                            {
                                WriteLogLine("Error= " + ex.Message + "Will continue the extraction...please inform Northwind Labs about that issue.");
                            }

                            ItemContactTotal += 1;

                            // CALCULATE NB CONTACT EXTRACTED
                            if (mySetting.enableMaximunSearchPerKeyword)
                            {
                                if (ItemContactTotal >= mySetting.MaximumSearchPerKeyword)
                                {
                                    WriteLogLine("Maximum contact per search reached...Will continue with the next keyword and location.");
                                    return true;
                                }
                            }

                            // Reaching the overall cap sets CancelJob and returns false, which
                            // stops the whole job.
                            if (totalExtractedContact >= MaxContactToExtract)
                            {
                                maximunContactToExtractReach = true;
                                CancelJob = true;
                                return false;
                            }

                            if (mySetting.MakeApauseAfterVisited)
                            {
                                if (totalPagesVisited >= mySetting.MakePauseAfterTotalPages)
                                {
                                    LogTotalVisitedPageReachBeforeDelay();
                                    System.Threading.Thread.Sleep(mySetting.MakePauseDelayInSecond * 1000);
                                    totalPagesVisited = 0;
                                    Application.DoEvents();
                                }
                            }
                            Application.DoEvents();
                        }
                    }
                }

                TimeSpan interval = DateTime.Now - start;

                if (interval.TotalMinutes >= mySetting.MaximunMinutes)
                {
                    CancelJob = true;
                    jobTimeOut = true;
                    LogJobTimeOut();
                }
            }
            catch (Exception ex)
            {
                WriteLogLine("Error= " + ex.Message + "Job aborded......please inform Northwind Labs about that issue.");
            }
            return true;
        }

        /// <summary>
        /// Expects "street, zip city" with a five-character zip. For example, "10 Rue X, 75001
        /// Paris" gives ZipCode "75001", City "Paris" and Address1 "10 Rue X". Every comma in
        /// Address1 is removed, and any other part count leaves the fields unchanged. Exceptions
        /// are swallowed, so a second part of exactly five characters sets ZipCode but not City.
        /// </summary>
        void ApplyFranceddressFilter(ref ResultItemEventArgs ri)
        {
            try
            {
                string[] adsSplited = ri.Address1.Split(new char[] { ',' });
                if (adsSplited.Length == 2)
                {
                    ri.ZipCode = adsSplited[1].Trim().Substring(0, 5);
                    ri.City = adsSplited[1].Trim().Substring(6).Trim();
                    ri.Address1 = ri.Address1.Replace(adsSplited[1], "").Replace(",", "");
                }
            }
            catch { }
        }
        /// <summary>
        /// Removes "City, State", then the zip, then the city on its own from Address1, and finally
        /// one trailing comma. It needs City, State and ZipCode set first. For example, "1 King St,
        /// Toronto, ON M5V 1A1" with City "Toronto", State "ON" and ZipCode " M5V 1A1" becomes "1
        /// King St".
        /// </summary>
        void ApplyUSAAddressFilter(ref ResultItemEventArgs ri)
        {
            try
            {
                string tmpString = ri.City + ", " + ri.State;
                if (!string.IsNullOrEmpty(tmpString))
                {
                    ri.Address1 = ri.Address1.Replace(tmpString, "").Trim();
                }

                if (!string.IsNullOrEmpty(ri.ZipCode))
                {
                    ri.Address1 = ri.Address1.Replace(ri.ZipCode, "").Trim();
                }

                if (!string.IsNullOrEmpty(ri.City))
                {
                    ri.Address1 = ri.Address1.Replace(ri.City, "").Trim();
                }
                if (ri.Address1.EndsWith(","))
                {
                    ri.Address1 = ri.Address1.Substring(0, ri.Address1.Length - 1);
                }
            }
            catch { }
        }

        /// <summary>
        /// The zip comes from the last five characters of the chosen part, and the city from what
        /// remains after the state and zip are removed. If the helper returns "NSW", the part "
        /// Sydney NSW 2000" gives ZipCode "2000" and City "Sydney".
        /// </summary>
        void GetAustraliaInfo(string[] splitedAddress, int addressIndex, ref ResultItemEventArgs ri)
        {
            try
            {
                ri.State = AustraliaUtilisiesClass.getAutraliaState(ri.Address1).Trim();
                // A part shorter than five characters throws, and the catch leaves only State
                // changed. A zip that is not an integer is cleared.
                ri.ZipCode = splitedAddress[addressIndex].Trim().Substring(splitedAddress[addressIndex].Length - 5).Trim();
                if (!isInt(ri.ZipCode))
                {
                    ri.ZipCode = "";
                }
                string s = splitedAddress[addressIndex].Replace(ri.State + " " + ri.ZipCode, "").Trim();
                ri.City = s;

                // String.Replace throws ArgumentException for an empty search string. When City,
                // State or ZipCode is empty, this line throws and the catch swallows it. Address1
                // then keeps its text, while State, ZipCode and City already hold their new
                // values.
                ri.Address1 = ri.Address1.Replace(ri.City, "").Replace(ri.State, "").Replace(ri.ZipCode, "").Trim();
                if (ri.Address1.EndsWith(","))
                {
                    ri.Address1 = ri.Address1.Substring(0, ri.Address1.Length - 1);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns true only when int.Parse accepts the text, so "2000" and " -12 " pass. "", null,
        /// "20A0" and values beyond Int32 such as "99999999999" fail.
        /// </summary>
        bool isInt(string value)
        {
            try
            {
                int.Parse(value);
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion

    }
}
