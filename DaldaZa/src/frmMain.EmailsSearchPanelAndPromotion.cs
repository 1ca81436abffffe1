/*
 * Email lookup, search-panel handlers and promotion alerts for the main form. GetEmail walks a
 * collection of link matches, skips links containing any listed substring, downloads the rest and
 * returns the first address that passes a reject list. It shares the visited count (by ref) and
 * the CancelJob, jobTimeOut, start and mySetting fields with the rest of the form. The
 * search-panel handlers toggle controls, update fields or write to mySetting and call SaveSettings
 * at once. checkforPromotion fills Coupon and productDiscount before showing the alert, and the
 * alert click handler reads them to choose between the coupon dialog and buyNow.
 */
using CefSharp;
using DrasaFen;
using DaldaZa.Properties;
using DaldaZa.Utils;
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CefSharp.WinForms.Example.Minimal;
using QUARITIXAutoUpdater;
using System.Data.SqlServerCe;
namespace DaldaZa
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Returns the first accepted address found on the visited pages, or an empty string when
        /// none passes. totalVisitedURL is shared with the caller: once it reaches 5 the method
        /// returns, so one search visits at most five pages in total across calls. It counts
        /// attempts, not successes, because it is incremented before each download.
        /// </summary>
        private string GetEmail(MatchCollection matchesHref, ref int totalVisitedURL, CookieContainer cookies, string useragent, QUARITIX.HttpLibrary.Proxy proxy, int timeOut)
        {

            RegexOptions foptions = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline;
            // Despite its name, extractemail pulls the first http or https URL out of each match
            // value. Text without such a URL yields an empty strLink.
            Regex extractemail = new Regex(@"https?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?", foptions);
            string skype = "";
            int visitCount = 0;
            int countUsefulCount = 0;
            for (int i = 0; i < matchesHref.Count; i++)
            {
                if (CancelJob)
                {
                    break;
                }

                // The sleeps and DoEvents calls keep the form painting and responsive while this
                // loop runs on the calling thread.
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                // The limit is checked before each link as well as after it, because the continue
                // statements below jump past the check at the end of the loop.
                if (totalVisitedURL == 5)
                {
                    return skype;
                }
                string strLink = extractemail.Match(matchesHref[i].Value).Value;

                // PauseJob runs through Invoke before each link is handled.
                Invoke(new SingleTaskDelegate(PauseJob));
                // Links to search engines and other listed sites, and links holding a plus sign or
                // a gif, are counted but never downloaded. The InStr calls use binary comparison,
                // so they are case-sensitive like Contains.
                if (Microsoft.VisualBasic.Strings.InStr(strLink, "google", Microsoft.VisualBasic.CompareMethod.Binary) > 0
                        || Microsoft.VisualBasic.Strings.InStr(strLink, "search", Microsoft.VisualBasic.CompareMethod.Binary) > 0
                        || strLink.Contains("search?q=cache")
                        || Microsoft.VisualBasic.Strings.InStr(strLink, "+", Microsoft.VisualBasic.CompareMethod.Binary) > 0
                        || strLink.Contains("http://search.yahoo.com")
                        || strLink.Contains(".gif")
                        || strLink.Contains("http://images.search.yahoo.")
                        || strLink.Contains("rdre1.yahoo.com")
                        || strLink.Contains("go.microsoft.com")
                        || strLink.Contains("w3.org")
                        || strLink.Contains("blogger.com")
                        || strLink.Contains("schema.org")
                        || strLink.Contains("altavista.com")
                        || strLink.Contains("wikipedia.org")
                        || strLink.Contains("youtube.com")
                        || strLink.Contains("msn.com")
                        || strLink.Contains("live.com")
                        || strLink.Contains("bing.com")
                        || strLink.Contains("ask.com")
                        )
                {
                    countUsefulCount++;
                    Application.DoEvents();
                    // After every 50 skipped links the loop sleeps for 250 ms, then the counter
                    // starts again.
                    if (countUsefulCount == 50)
                    {
                        countUsefulCount = 0;
                        System.Threading.Thread.Sleep(250);
                        Application.DoEvents();
                    }
                }
                else
                {
                    string webSource = "";
                    if (!string.IsNullOrEmpty(strLink))
                    {
                        // The "&amp" tail is removed before the slash, so a link ending in
                        // "/x/&amp" becomes "/x/" and then "/x".
                        if (strLink.EndsWith("&amp"))
                            strLink = strLink.Substring(0, strLink.Length - 4);

                        if (strLink.EndsWith("/"))
                            strLink = strLink.Substring(0, strLink.Length - 1);
                    }
                    try
                    {
                        // The visit is counted before the download, so a failed or timed-out
                        // request still uses up one of the five.
                        totalVisitedURL++;
                        webSource = QUARITIX.HttpLibrary.HttpClient.Get(strLink, proxy, cookies, null, useragent, timeOut);
                        // A response starting with "ERROR:" is counted in visitCount and the link
                        // is dropped. An exception drops it without that count.
                        if (!string.IsNullOrEmpty(webSource) && webSource.StartsWith("ERROR:"))
                        {
                            visitCount++;
                            continue;

                        }

                    }
                    catch
                    {
                        continue;
                    }

                    // The pattern matches a local part of letters, digits, underscore, dash or
                    // dot, then "@", then either a bracketed three-octet IPv4 prefix or one or
                    // more dotted domain labels, then a 2–4 letter or 1–3 digit tail.
                    MatchCollection GoogleEmailMatchCollection = Regex.Matches(webSource, "([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);
                    int GoogleEmailMatchCount = GoogleEmailMatchCollection.Count;
                    bool getExit = false;

                    if (GoogleEmailMatchCount > 0)
                    {
                        int counterEmailIndex = 0;

                        foreach (Match GoogleEmailMatch in GoogleEmailMatchCollection)
                        {
                            skype = GoogleEmailMatch.Value;
                            if (CancelJob)
                            {
                                break;
                            }

                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();

                            if (!string.IsNullOrEmpty(skype))
                            {
                                // Each address is lowercased and trimmed before filtering, so the
                                // reject list only needs lowercase entries.
                                skype = skype.ToLower().Trim();
                            }
                            if (skype.Contains("email.com")
                                    || skype.Contains("skype.net")
                                    || skype.Contains("bbbemail.org")
                                    || skype.Contains("helloworld.com")
                                    || skype.Contains("abc.com")
                                    || skype.Contains("noreply")
                                    || skype.Contains("blogger.com")
                                    || skype.EndsWith(".gif") || skype.EndsWith(".png") || skype.EndsWith(".jpg")
                                    || skype.Contains(".gif") || skype.Contains(".png") || skype.Contains(".jpg"))
                            {
                                skype = "";
                            }
                            else
                            {
                                getExit = true;
                                // The first address that passes ends the whole search at once.
                                // Later matches and remaining links are not looked at.
                                return skype;
                            }

                            counterEmailIndex++;

                        }
                    }

                    if (getExit)
                    {
                        return skype;
                    }
                }
                if (totalVisitedURL == 5)
                {
                    return skype;
                }

                if (CancelJob)
                {
                    break;
                }

                // start and mySetting.MaximunMinutes set a time limit for the whole job. Going
                // past it sets CancelJob and jobTimeOut, which stops this loop and is visible to
                // the rest of the form.
                TimeSpan ts = System.DateTime.Now - start;
                if (ts.TotalMinutes >= mySetting.MaximunMinutes)
                {
                    CancelJob = true;
                    jobTimeOut = true;
                    break;
                }
            }
            return skype;
        }

        private void radioGroupSearchByOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means search by keywords; any higher index means search by category, and the
            // category list is loaded again each time such an index is chosen.
            cbSearchCategoryList.Enabled = radioGroupSearchByOption.SelectedIndex > 0;
            memoKeywordList.Enabled = radioGroupSearchByOption.SelectedIndex == 0;
            if (radioGroupSearchByOption.SelectedIndex > 0)
                loadCategories();
        }

        private void btnAddLocation_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (dlgLocationSelection frm = new dlgLocationSelection())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    string LocationList = frm.GetSearchString();
                    // When the dialog's distinct-city option is checked, its citiesListDistinct
                    // replaces the search string it would otherwise return.
                    if (frm.checkEditUserDistinctCity.Checked)
                    {
                        LocationList = frm.citiesListDistinct;
                    }
                    if (string.IsNullOrEmpty(txtLocation.Text.Trim()))
                    {
                        txtLocation.Text = LocationList;
                    }
                    else
                    {
                        // New locations are added on a new line after the existing ones. The Trim
                        // drops any leading or trailing blank lines.
                        txtLocation.Text = (txtLocation.Text + System.Environment.NewLine + LocationList).Trim();
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void linkLabelProxy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the search-settings handler directly, passing null for both the sender and the
            // event arguments.
            iSearchSettings_ItemClick(null, null);

        }

        /// <summary>
        /// Keeps the location box as the default location that start-up and LoadProfile restore.
        /// </summary>
        private void linkLabelDefaultLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Does nothing while mySetting is null.
            if (mySetting != null)
            {
                mySetting.DefaulLocation = txtLocation.Text;
                SaveSettings();
            }
        }

        private void checkEditUSeQUARITIXProxyServers_CheckedChanged(object sender, EventArgs e)
        {

            if (mySetting != null)
            {
                // The proxy-list choice is written to mySetting and saved as soon as the box
                // changes.
                mySetting.UseProxyQUARITIXServerList = checkEditUSeQUARITIXProxyServers.Checked;
                SaveSettings();
            }


        }

        private void SearchEngineList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void linkLabelKeywordIdeas_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the keyword tool page in the default browser. If the start fails, the
                // exception is ignored.
                System.Diagnostics.Process.Start("https://adwords.google.com/select/KeywordToolExternal");
            }
            catch (Exception)
            {
                // ignore
            }
        }

        /// <summary>
        /// gets the information if there is a promotion available
        /// </summary>
        private void checkforPromotion(bool showMessageIfNoUpdate)
        {

            Application.DoEvents();
            try
            {
                // Both fields are cleared first, so a failed or empty lookup leaves no old coupon
                // for alertControl1_AlertClick to show.
                Coupon = "";
                productDiscount = "";
                AutoUpdateConfig autoUpdater = new AutoUpdateConfig();
                // LoadPromotion is passed the current edition number. When it returns false, only
                // the no-discount message can appear.
                if (autoUpdater.LoadPromotion(APP_CURRENT_EDITION.ToString(), "http://www.vendor.example/discounts/discounts.xml"))
                {
                    string storeValueSaving = autoUpdater.StoreDiscountOnAllProducts;
                    string storeEndPromoDate = autoUpdater.AllProductsEndPromoDate;
                    productDiscount = autoUpdater.GoogleMaps;
                    Coupon = autoUpdater.GoogleMapsCoupon;
                    string placetr_PromoDate = autoUpdater.GoogleMapsEndPromoDate;
                    DateTime dateStartEndPromoValue;
                    DateTime dateEndPromoValue;
                    // TryParse leaves DateTime.MinValue when a date cannot be parsed. A bad start
                    // date therefore counts as already started, and a bad end date closes the
                    // window.
                    DateTime.TryParse(storeEndPromoDate, out dateEndPromoValue);
                    DateTime.TryParse(placetr_PromoDate, out dateStartEndPromoValue);


                    string storeStartPromoDate = autoUpdater.AllProductsStartPromoDate;
                    DateTime dateStartPromoValue;
                    DateTime.TryParse(storeStartPromoDate, out dateStartPromoValue);

                    string placetrStartPromoDate = autoUpdater.GoogleMapsStartPromoDate;
                    DateTime dateStartPromoValuePlaceTracer;
                    DateTime.TryParse(placetrStartPromoDate, out dateStartPromoValuePlaceTracer);

                    // The product promotion is checked before the store-wide one and wins when
                    // both are active. Adding one day makes the end date inclusive: an end date
                    // parsed as midnight of day D keeps the offer open until the midnight that
                    // ends D.
                    if (!string.IsNullOrEmpty(productDiscount) && productDiscount != "0" && dateStartPromoValuePlaceTracer <= DateTime.Now && DateTime.Now <= dateStartEndPromoValue.AddDays(1.0))
                    {
                        // The text "null" from the feed means no discount, so it gets the
                        // no-discount message instead of an alert.
                        if (productDiscount != "0" && productDiscount != "null")
                        {
                            ShowPromotionWindow(productDiscount, placetr_PromoDate);
                        }
                        else
                        {
                            if (showMessageIfNoUpdate)
                            {
                                // The no-discount message is shown only when showMessageIfNoUpdate
                                // is true, which is how the menu check calls this method.
                                ShowNotDiscountMessage();
                            }
                        }

                    }
                    else if (!string.IsNullOrEmpty(storeValueSaving) && dateStartPromoValue <= DateTime.Now && DateTime.Now <= dateEndPromoValue.AddDays(1.0))
                    {
                        // Coupon is cleared here so that clicking a store-wide alert calls buyNow
                        // instead of opening the coupon dialog.
                        Coupon = "";
                        if (storeValueSaving != "0" && storeValueSaving != "null")
                        {
                            ShowPromotionWindow(storeValueSaving, storeEndPromoDate);
                        }
                        else
                        {
                            if (showMessageIfNoUpdate)
                            {
                                ShowNotDiscountMessage();
                            }
                        }
                    }
                    else
                    {
                        if (showMessageIfNoUpdate)
                        {
                            ShowNotDiscountMessage();
                        }
                    }
                }
                else
                {
                    if (showMessageIfNoUpdate)
                    {
                        ShowNotDiscountMessage();
                    }
                }

            }
            catch
            {
            }
        }



        void ShowNotDiscountMessage()
        {
            // The message text comes from the application resources and the caption from the
            // product name.
            MessageBox.Show(this, Resources.DicountNotAvailable, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void ShowPromotionWindow(string valueSaving, string endDate)
        {
            alertControl1.AllowHtmlText = true;
            alertControl1.AutoHeight = true;
            Image im = new Bitmap(Resources.buy_suppliers);
            string title = string.Format(Resources.DiscountTitle, valueSaving);
            // The resource text holds literal "\n" sequences, which become HTML line breaks
            // because AllowHtmlText is on. The format slots take the saving, the end date and the
            // product name, in that order.
            string content = string.Format(Resources.DiscountMessage.Replace("\\n", "<br>"), valueSaving, endDate, Application.ProductName);
            alertControl1.Show(this, title, content, im);
            Application.DoEvents();
            try
            {
                // The sound file is looked up in the start-up folder under the name kept in
                // Settings. PlaySync blocks until the sound ends, and any error, such as a missing
                // file, is ignored.
                using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(Application.StartupPath + "\\" + Settings.Default.messageSound))
                {
                    player.PlaySync();
                }
            }
            catch
            {
            }
        }

        private void iDscountCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passing true makes a manual check report when no discount is available.
            checkforPromotion(true);
        }

        private void alertControl1_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            // A coupon set by the product promotion opens the coupon dialog with the coupon and
            // its discount. Otherwise the click goes to buyNow.
            if (!string.IsNullOrEmpty(Coupon))
            {
                Cursor.Current = Cursors.WaitCursor;
                using (dlgDiscountCoupon frm = new dlgDiscountCoupon(Coupon, productDiscount))
                {

                    frm.ShowDialog(this);
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                buyNow();
            }

        }

        private void alertControl1_ButtonClick(object sender, DevExpress.XtraBars.Alerter.AlertButtonClickEventArgs e)
        {
            // The alert's button always calls buyNow, whether or not a coupon is set.
            buyNow();
        }

        private void GetGoogleMapsDemoAPI()
        {
            GoogleMapsAPIList googleMapsAPIList = new GoogleMapsAPIList();
            // The API value fetched online is saved to the settings right away.
            mySetting.GoogleMapDemoAPI = googleMapsAPIList.GetOnlineAPI();
            SaveSettings();



        }

        private void button1_Click(object sender, EventArgs e)
        {
            panel1.Controls.Clear();
            // The old contents of panel1 are removed before the browser form is added. mySetting
            // is passed by reference, so the browser form can replace the settings object.
            SimpleBrowserForm newForm = new SimpleBrowserForm("https://www.google.com/maps/search/software,+miami,fl+United+States/@25.789748,-80.2816224,12z/data=!3m1!4b1?hl=en", ref mySetting);
            // The flag is set before the form is added, so the wait loop below cannot see false
            // before the page has started loading.
            newForm.PageIsLoading = true;
            panel1.Controls.Add(newForm);
            // Waits by pumping messages until something clears PageIsLoading. If nothing clears
            // it, this loop never ends.
            while (newForm.PageIsLoading)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
            MessageBox.Show(this, "Load Completeted");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            QUARITIX.Crypto.QUARITIXStringAndFileCrypto.Encrypt("YOUR_GOOGLE_MAPS_API_KEY_1", "YOUR_ENCRYPTION_PASSWORD");
            QUARITIX.Crypto.QUARITIXStringAndFileCrypto.Encrypt("YOUR_GOOGLE_MAPS_API_KEY_2", "YOUR_ENCRYPTION_PASSWORD");
            QUARITIX.Crypto.QUARITIXStringAndFileCrypto.Encrypt("YOUR_GOOGLE_MAPS_API_KEY_3", "YOUR_ENCRYPTION_PASSWORD");
        }

        private void radioGroupSearchengineChoie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is Google Maps and shows SearchEngineList. The other index is Bing Maps and
            // shows the country list and the full-address option.
            if (radioGroupSearchengineChoice.SelectedIndex == 0)
            {
                SearchBingMaps.Visible = false;
                SearchEngineList.Visible = true;
                checkEditGetFullAddress.Visible = false;
                // This edition may not use Google Maps. After the message and the optional shop
                // link, the choice is forced back to index 1.
                if (APP_CURRENT_EDITION == (int)EditionEnum.PlaceTracerAndLocalContactTracer)
                {
                    if (MessageBox.Show(this, "Sorry but you cannot extract from Google Maps with your current license. You need the Google and Bing Maps Contact Extractor. Please contact us for a discount on your upgrade.",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            System.Diagnostics.Process.Start("http://www.vendor.example/shop/products.php?category_id=19&item_id=58");
                        }
                        catch (Exception)
                        {
                            // ignore
                        }

                    }
                    radioGroupSearchengineChoice.SelectedIndex = 1;
                }
            }
            else
            {
                SearchBingMaps.Visible = true;
                SearchEngineList.Visible = false;
                checkEditGetFullAddress.Visible = true;
                // This edition may not use Bing Maps, so the choice is forced back to index 0.
                if (APP_CURRENT_EDITION == (int)EditionEnum.PlaceTracer)
                {
                    if (MessageBox.Show(this, "Sorry but you cannot extract from Bing Maps with your current license. You need the Google and Bing Maps Contact Extractor. Please contact us for a discount on your upgrade.",
                        Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            System.Diagnostics.Process.Start("http://www.vendor.example/shop/products.php?category_id=19&item_id=58");

                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                    radioGroupSearchengineChoice.SelectedIndex = 0;
                }
            }
        }

        private void checkEditGetFullAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the box's state into getFullAddress.
            getFullAddress = checkEditGetFullAddress.Checked;
        }

        private void SearchBingMaps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 4 map to fixed country keys. Any other index, including -1 when nothing
            // is selected, gives "other".
            switch (SearchBingMaps.SelectedIndex)
            {
                case 0:
                    countrySelected = "usa";
                    break;
                case 1:
                    countrySelected = "canada";
                    break;
                case 2:
                    countrySelected = ".co.uk";
                    break;
                case 3:
                    countrySelected = ".au";
                    break;
                case 4:
                    countrySelected = "france";
                    break;
                default:
                    countrySelected = "other";
                    break;
            }
        }

        private void memoKeywordList_MouseHover(object sender, EventArgs e)
        {

        }

        private void txtLocation_MouseHover(object sender, EventArgs e)
        {
        }

        private void linkLabelGetStarted_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (dlgGetStarted frm = new dlgGetStarted())
            {

                frm.ShowDialog(this);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call. The base
            // class then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
