/*
 * Main-form startup and licensing. On Load, frmMain_Load restores user settings and the grid
 * layout, sets process-wide HTTP defaults, refreshes the extraction script from the copy beside
 * the executable, builds the user-agent list and can open a profile. On Shown, OnShown may run
 * edition-specific calls, rebuilds the map-host combo list and warns about license problems.
 * GetLicense decrypts the license file through ReadLicenseFile, then sets the edition number,
 * contact cap and title from the license XML. OnShown later reads APP_CURRENT_EDITION, needLicense
 * and licenseNotForApp. GetAddInLicense checks each listed add-in with ReadAddInsLicense and sets
 * the static flags in AddInsStatusStaticClass. LoadScripts and SaveScriptSettings keep
 * myRegexScript in step with the script file in the user's application-data folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Diagnostics;
using CefSharp;
using System.Management;
using CefSharp.WinForms;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using DrasaFen;
using DevExpress.XtraEditors;
using System.Security.Principal;
using DaldaZa.Properties;
using SplashScreen;
using DevExpress.Utils;
using System.Collections;
using System.Web;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Windows;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;

namespace DaldaZa
{
    /// <seealso cref="T:DevExpress.XtraEditors.XtraForm"></seealso>
    public partial class frmMain : XtraForm
    {
        #region "Code - Form Event Functions"
        /// <summary>
        /// Loads the countries maps.
        /// </summary>
        private void LoadCountriesMaps()
        {
            // Semicolon-separated "Country (host)" entries. Each whole entry, parenthesis
            // included, becomes one combo item text, so a rename here changes what the user sees
            // and selects.
            string tip = "American Samoa (maps.google.as);Bangladesh (maps.google.com.bd);Burkina Faso (maps.google.bf);" +
            "Bulgaria (maps.google.bg);Bahrain (maps.google.com.bh);Bolivia (maps.google.com.bo);Bahamas (maps.google.bs);" +
            "Cambodia (maps.google.com.kh);Switzerland (maps.google.ch);Chile (maps.google.cl);Cameroon (maps.google.cm);" +
            "China (ditu.google.cn);Costa Rica (maps.google.co.cr);Cuba (maps.google.com.cu);Djibouti (maps.google.dj);" +
            "Dominica (maps.google.dm);Dominican Republic (maps.google.com.do);Algeria (maps.google.dz);Ecuador (maps.google.com.ec);" +
            "Estonia (maps.google.ee);Egypt (maps.google.com.eg);Fiji (maps.google.com.fj);Federated States of Micronesia (maps.google.fm);" +
            "Guadeloupe (maps.google.gp);Greece (maps.google.gr);Guatemala (maps.google.com.gt);Guyana (maps.google.gy);" +
            "Hong Kong (ditu.google.cn);Honduras (maps.google.hn);Croatia (maps.google.hr);Haiti (maps.google.ht);Iraq (maps.google.iq);" +
            "Ireland (maps.google.ie);Israel (maps.google.co.il);Iceland	(maps.google.is);Jamaica (maps.google.com.jm);Jordan (maps.google.jo);" +
            "Japan (maps.google.co.jp);Kenya (maps.google.co.ke);South Korea (maps.google.co.kr);Kuwait (maps.google.com.kw);" +
            "Laos (maps.google.la);Lebanon (maps.google.com.lb);Liechtenstein (maps.google.li);Sri Lanka (maps.google.lk);" +
            "Lesotho (maps.google.co.ls);Lithuania (maps.google.lt);Luxembourg (maps.google.lu);Latvia (maps.google.lv);Libya (maps.google.com.ly);" +
            "Mali (maps.google.ml);Mongolia (maps.google.mn);Maldives (maps.google.mv);Malaysia (maps.google.com.my);Niger (maps.google.ne);" +
            "Nicaragua (maps.google.com.ni);Norway (maps.google.no);Nepal (maps.google.com.np);Oman (maps.google.com.om);Panama (maps.google.com.pa);" +
            "Peru (maps.google.com.pe);Philippines (maps.google.com.ph);Puerto Rico (maps.google.com.pr);Paraguay (maps.google.com.py);" +
            "Qatar (maps.google.com.qa);Romania (maps.google.ro);Serbia (maps.google.rs);Saudi Arabia (maps.google.com.sa);Singapore (maps.google.com.sg);" +
            "Slovenia (maps.google.si);Slovakia (maps.google.sk);Sierra Leone (maps.google.com.sl);Somalia (maps.google.so);São Tomé and Príncipe (maps.google.st);" +
            "El Salvador (maps.google.com.sv);Chad (maps.google.td);Tonga (maps.google.to);Trinidad and Tobago (maps.google.tt);Ukraine (maps.google.com.ua);" +
            "Ouganda (maps.google.co.ug);Uruguay (maps.google.com.uy);Saint Vincent and the Grenadines (maps.google.com.vc);" +
            "Venezuela (maps.google.co.ve);Vanuatu (maps.google.vu);Samoa (maps.google.ws)";

            // One array element per entry. Elements are not trimmed, so an entry matches a combo
            // description only when the text is identical.
            string[] countrieList = tip.Split(new char[] { ';' });

            // An ArrayList is used here for its IndexOf lookup and in-place Sort.
            System.Collections.ArrayList arrayListList3 = new System.Collections.ArrayList();
            arrayListList3.AddRange(countrieList);

            // These two entries are kept out of the sorted part because they are placed at the top
            // of the final list.
            string shorted = "USA (maps.google.com);Canada (maps.google.ca)";


            // Merges items already in the combo, such as designer-defined ones, into the country
            // list.
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in this.SearchEngineList.Properties.Items)
            {
                // An item is added only if it is not already in the list and its description is
                // not a substring of the two fixed entries. For example, "Canada (maps.google.ca)"
                // is skipped here because it is re-added first later. Contains is a substring
                // test, so a shorter description such as "USA" is skipped as well. The stored text
                // is trimmed, but the duplicate test uses the untrimmed description.
                if (arrayListList3.IndexOf(item.Description) == -1 && !shorted.ToString().Contains(item.Description.ToString()))
                {
                    arrayListList3.Add(item.Description.Trim());
                }
            }
            // Sorts with the default comparer, which for strings is culture-sensitive alphabetical
            // order.
            arrayListList3.Sort();

            // Final order: the two fixed entries first, then the sorted remainder.
            System.Collections.ArrayList arrayListList4 = new System.Collections.ArrayList()
                {
                "USA (maps.google.com)" ,
                "Canada (maps.google.ca)",
                };

            arrayListList4.AddRange(arrayListList3);

            // The old items are removed so that the rebuilt list does not duplicate them.
            this.SearchEngineList.Properties.Items.Clear();
            foreach (string item in arrayListList4)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem itemCombobox = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item);
                this.SearchEngineList.Properties.Items.Add(itemCombobox);
            }

            // The list always holds at least the two fixed entries, so index 0 (the first fixed
            // entry) exists.
            this.SearchEngineList.SelectedIndex = 0;
        }

        /// <summary>
        /// Repositories the item hyper link edit2_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void repositoryItemHyperLinkEdit2_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the focused row's map-column text to the shell, which opens it with the
                // default handler. Exceptions from the launch, for example on empty or malformed
                // text, are caught so the click handler returns normally.
                Process.Start(this.gridViewEmailList.GetFocusedRowCellDisplayText(colMap));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Shown"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnShown(EventArgs e)
        {
            // The base call raises the Shown event first, so Shown subscribers run before any of
            // the message boxes below.
            base.OnShown(e);
            // Editions 0, 2 and 4 are the values GetLicense assigns from ProductVersionCodeCentral
            // before any license edition code is applied. A license with a recognised code moves
            // the edition to 1, 3 or 5 and skips these two calls.
            if (APP_CURRENT_EDITION == 0 || APP_CURRENT_EDITION == 2 || APP_CURRENT_EDITION == 4)
            {
                checkforPromotion(false);
                GetGoogleMapsDemoAPI();
            }

            // Runs for every edition, after the edition-specific calls.
            LoadCountriesMaps();

            // GetLicense sets this when the license's product value matches neither
            // ProductVersionCodeCentral nor ProductVersionCodeCentralv1.
            if (licenseNotForApp)
                MessageBox.Show(this, "This license is not for this product. Please Register your software again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // GetLicense clears needLicense whenever the license file decrypts to non-empty text,
            // so this warning depends on the value the flag had before that call.
            if (needLicense)
            {
                MessageBox.Show(this, Resources.LicenseNeeded, base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region "Code - Scripts"

        /// <summary>
        /// Loads the scripts.
        /// </summary>
        private void LoadScripts()
        {
            try
            {
                // The user copy's path is a plain concatenation of UserAppDataPath and the
                // setting, so the setting's value must supply its own leading path separator.
                string scriptFileName = Properties.Settings.Default.AppScriptFileName;
                string fullFilePathScript = Application.UserAppDataPath + scriptFileName;

                // A second copy of the script ships beside the executable and serves as a seed or
                // update source.
                string fullLocalFilePathS = Application.StartupPath + Properties.Settings.Default.AppScriptFileNameLocal;

                // The user copy takes precedence. It is decrypted as a whole and then parsed as an
                // XML-serialized ExtractionRegexList.
                if (File.Exists(fullFilePathScript))
                {
                    String DecryptedScriptString = "";
                    using (StreamReader readtext = new StreamReader(fullFilePathScript))
                    {
                        DecryptedScriptString = QUARITIX.Crypto.QUARITIXStringAndFileCrypto.Decrypt(readtext.ReadToEnd(), "SCRIPT_KEY_PLACEHOLDER");
                    }

                    var stringReader = new StringReader(DecryptedScriptString);
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ExtractionRegexList));

                    // Replaces myRegexScript only when deserialization succeeds. Any exception
                    // lands in the catch and leaves the previous list in place.
                    myRegexScript = (ExtractionRegexList)serializer.Deserialize(stringReader);
                    stringReader.Close();
                }
                else if (File.Exists(fullLocalFilePathS))
                {
                    // Seeds the user copy from the shipped one, then recurses once. On the second
                    // pass the user file exists, so the first branch runs. If the copy throws, the
                    // catch ends the call and no recursion happens.
                    File.Copy(fullLocalFilePathS, fullFilePathScript, true);
                    LoadScripts();
                    return;
                }
                else
                {
                    // With neither file present, an empty list becomes current and is written to
                    // the user path. A later start then finds a user file.
                    myRegexScript = new ExtractionRegexList();
                    SaveScriptSettings();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Saves the script settings.
        /// </summary>
        public void SaveScriptSettings()
        {
            // Declared outside the try so the finally block can reach it.
            TextWriter textWriter = null;
            try
            {
                string scriptFileName = Properties.Settings.Default.AppScriptFileName;
                string fullFilePathScript = Application.UserAppDataPath + scriptFileName;

                System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(ExtractionRegexList));
                // StreamWriter creates the file or overwrites it entirely, so the file always
                // holds exactly the current myRegexScript.
                textWriter = new StreamWriter(fullFilePathScript);

                xml.Serialize(textWriter, myRegexScript);

                textWriter.Close();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Closes the writer even when serialization throws. After the close inside the
                // try, this second close has no further effect.
                if (textWriter != null)
                {
                    textWriter.Close();
                }
            }
        }

        /// <summary>
        /// Replaces the user's copy of the extraction script with the one beside the executable when
        /// that one is newer. The online script server can't be reached, so only the local copy is
        /// checked (fromLocalCopy).
        /// </summary>
        private void CheckForScripsUpdates(bool showMessage, bool fromLocalCopy)
        {
            // With fromLocalCopy false the method returns at once without any message, so
            // frmMain_Load's first call is a no-op.
            if (!fromLocalCopy)
            {
                return;
            }
            string fullFilePathScript = Application.UserAppDataPath + Properties.Settings.Default.AppScriptFileName;
            string fullLocalFilePathS = Application.StartupPath + Properties.Settings.Default.AppScriptFileNameLocal;
            bool updated = false;
            try
            {
                // Copies when the shipped copy exists and either the user copy is missing or the
                // shipped one has a later UTC write time. For example, a shipped copy written at
                // 10:00 UTC replaces a user copy from 09:00. Equal times leave the user copy
                // alone.
                if (File.Exists(fullLocalFilePathS) && (!File.Exists(fullFilePathScript) ||
                    File.GetLastWriteTimeUtc(fullLocalFilePathS) > File.GetLastWriteTimeUtc(fullFilePathScript)))
                {
                    File.Copy(fullLocalFilePathS, fullFilePathScript, true);
                    updated = true;
                    // Reloads so that myRegexScript reflects the file that was just copied.
                    LoadScripts();
                }
            }
            catch (Exception ex)
            {
                // Errors are reported only in interactive mode. The return also skips the success
                // message below.
                if (showMessage)
                {
                    ShowMessage(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            if (showMessage)
            {
                WriteLogLine(Resources.UpdateScripMSG);
                // Reports Success when a copy happened and Ready when the user copy was already
                // current.
                ShowMessage(updated ? Resources.Success : Resources.Ready, base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region "Code - Licensing Routines"

        /// <summary>
        /// Reads the license file.
        /// </summary>
        /// <returns></returns>
        private string ReadLicenseFile(bool returnEnscryptedString)
        {
            try
            {
                ReadProtectedLicense licenseReader = new ReadProtectedLicense();
                String fileNameUsed = "";
                // The backup path is preferred over MyEncryptedFileName. With neither file
                // present, the result is empty text, which callers treat as "no license".
                if (File.Exists(FullFilePathBackUpLicense))
                {
                    fileNameUsed = FullFilePathBackUpLicense;
                }
                else if (File.Exists(MyEncryptedFileName))
                {
                    fileNameUsed = MyEncryptedFileName;
                }
                else
                    return "";

                string licenseStringTemp = "";
                using (StreamReader readtext = new StreamReader(fileNameUsed))
                {
                    licenseStringTemp = readtext.ReadToEnd();

                    // The key setting starts with a <BitStrength>N</BitStrength> prefix; the 14 is
                    // the length of "</BitStrength>". For example,
                    // "<BitStrength>512</BitStrength>KEY" gives IndexOf 16, so the prefix is the
                    // first 30 characters, PrivateKey becomes "KEY" and BitStrengthValue is 512.
                    string PrivateKey = Settings.Default.SecretPrivateDescryptionKey;
                    string BitStrength = PrivateKey.Substring(0, PrivateKey.IndexOf("</BitStrength>") + 14);
                    PrivateKey = PrivateKey.Replace(BitStrength, "");
                    int BitStrengthValue = Convert.ToInt32(BitStrength.Replace("<BitStrength>", "").Replace("</BitStrength>", ""));

                    // First decryption layer, using the key material parsed above.
                    licenseStringTemp = licenseReader.DecryptString(licenseStringTemp, BitStrengthValue, PrivateKey);

                    readtext.Close();
                }

                // When true, a second decryption keyed by ComputerID is applied. When false, the
                // first-layer text is returned as is.
                if (returnEnscryptedString)
                    return LicenseFileCrypto.Decrypt(licenseStringTemp, this.ComputerID);
                else
                    return licenseStringTemp;
            }
            catch (Exception ex)
            {
                // Any failure, from file access through either decryption, yields empty text, the
                // same result as a missing file.
                return "";
            }
        }

        /// <summary>
        /// Gets the Email Scraper license.
        /// </summary>
        private void GetLicense()
        {
            // The default cap of 250 applies unless a recognised edition code raises it.
            editionTotal = 250;
            // Sets the starting edition and title from ProductVersionCodeCentral. If none of the
            // three codes match, APP_CURRENT_EDITION keeps whatever value it had.
            if (ProductVersionCodeCentral == ProductVersionCode)
            {
                mOldFormTitle = Resources.ProductEditionTrial;
                APP_CURRENT_EDITION = 0;
            }
            else if (ProductVersionCodeCentral == ProductVersionCodeBing)
            {
                mOldFormTitle = "VeltaRa Bing Maps Contact Extractor Demo";
                APP_CURRENT_EDITION = 2;
            }
            else if (ProductVersionCodeCentral == ProductVersionCodeBingAndGoogle)
            {
                mOldFormTitle = "VeltaRa Google and Bing Maps Contact Extractor Demo";
                APP_CURRENT_EDITION = 4;
            }

            // The fully decrypted text is expected to be XML. Empty text means no license, and the
            // defaults above stay in force.
            string MyEmailMarketingLicense = ReadLicenseFile(true);
            if (MyEmailMarketingLicense != "")
            {
                System.Xml.XmlDocument mydocument = new System.Xml.XmlDocument();
                mydocument.InnerXml = MyEmailMarketingLicense;

                // Positional layout of the root's children: index 0 is compared against the
                // product codes, index 1 selects the edition.
                string productPublicPath = mydocument.DocumentElement.ChildNodes[0].InnerText;
                string productEditionCode = mydocument.DocumentElement.ChildNodes[1].InnerText;

                // A three-child license turns off the serial check. Any other child count turns it
                // on and reads the serial numbers from child index 5.
                if (mydocument.DocumentElement.ChildNodes.Count == 3)
                {
                    needLicense = false;
                    checkSerialNumber = false;
                }
                else
                {
                    needLicense = false;
                    checkSerialNumber = true;
                    serialNumbers = mydocument.DocumentElement.ChildNodes[5].InnerText;
                }

                // A product mismatch only sets the warning flag and the title. The edition and cap
                // stay at the defaults chosen above.
                if (productPublicPath != ProductVersionCodeCentral && productPublicPath != ProductVersionCodeCentralv1)
                {
                    licenseNotForApp = true;
                    this.Text = mOldFormTitle;
                }
                else
                    switch (productEditionCode)
                    {
                        // Each pair of codes maps to the same …2000 code, edition number and
                        // settings. Recognised codes raise the cap to 99999999 and set the
                        // search-engine radio index.
                        case "MWSGMCE-Stand1000":
                        case "MWSGMCE-Stand2000":
                            productEditionFullCode = "MWSGMCE-Stand2000";
                            mOldFormTitle = Resources.ProductEditionStandard;
                            this.Text = mOldFormTitle;
                            APP_CURRENT_EDITION = 1;
                            this.iHelpBuyNow.Visibility = BarItemVisibility.Always;
                            editionTotal = 99999999;
                            radioGroupSearchengineChoice.SelectedIndex = 0;
                            break;
                        case "MWSBMCE-Stand1000":
                        case "MWSBMCE-Stand2000":
                            productEditionFullCode = "MWSBMCE-Stand2000";
                            mOldFormTitle = "VeltaRa Bing Maps Contact Extractor";
                            this.Text = mOldFormTitle;
                            APP_CURRENT_EDITION = 3;
                            this.iHelpBuyNow.Visibility = BarItemVisibility.Always;
                            editionTotal = 99999999;
                            radioGroupSearchengineChoice.SelectedIndex = 1;
                            break;
                        // An edition code not listed here changes nothing, so edition, title and
                        // the 250 cap remain as set before.
                        case "MWSGBMCE-Stand1000":
                        case "MWSGBMCE-Stand2000":
                            mOldFormTitle = "VeltaRa Google and Bing Maps Contact Extractor";
                            this.Text = mOldFormTitle;
                            APP_CURRENT_EDITION = 5;
                            this.iHelpBuyNow.Visibility = BarItemVisibility.Always;
                            editionTotal = 99999999;
                            productEditionFullCode = "MWSGBMCE-Stand2000";
                            radioGroupSearchengineChoice.SelectedIndex = 0;
                            break;
                    }
            }
            else
            {
                editionTotal = 250;
            }
            // Applies the cap to the contact-count editor, which limits how many contacts the user
            // can request.
            txtSearchTotalContactToGet.Properties.MaxValue = editionTotal;
        }



        /// <summary>
        /// Reads the add ins license.
        /// </summary>
        /// <param name="licenseCode">The license code.</param>
        /// <returns></returns>
        private bool ReadAddInsLicense(string licenseCode)
        {
            try
            {
                // Empty license text is rejected before any decryption is attempted.
                if (licenseCode == "")
                    return false;

                ReadProtectedLicense myReader = new ReadProtectedLicense();
                // Same key-prefix split as in ReadLicenseFile.
                string PrivateKey = Settings.Default.SecretPrivateDescryptionKey;
                string BitStrength = PrivateKey.Substring(0, PrivateKey.IndexOf("</BitStrength>") + 14);
                PrivateKey = PrivateKey.Replace(BitStrength, "");
                int BitStrengthValue = Convert.ToInt32(BitStrength.Replace("<BitStrength>", "").Replace("</BitStrength>", ""));

                // Returns true when the first layer yields non-empty text and the ComputerID-keyed
                // decryption completes without throwing. Any exception gives false.
                string licenseString = myReader.DecryptString(licenseCode, BitStrengthValue, PrivateKey);
                if (licenseString == "")
                    return false;
                else
                {
                    String DecryptString = LicenseFileCrypto.Decrypt(licenseString, ComputerID);
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region "Code - Add Ins Licensing Routines"

        /// <summary>
        /// Gets the start at specific page license.
        /// </summary>
        private void GetAddInLicense()
        {
            try
            {
                // Without the shared list file, no add-in flag is touched and each keeps its
                // earlier value.
                if (File.Exists(SharelicenseListFileName))
                {
                    ReadAndWriteLicenseClass myLicenseFile = new ReadAndWriteLicenseClass();
                    // AddInsList is replaced by the list read from the file.
                    AddInsList = myLicenseFile.AddInLicenseList(AddInsList, SharelicenseListFileName);

                    int i = 0;
                    foreach (AddInManager item in AddInsList.AddIns)
                    {
                        i++;
                        switch (item.AddInProductCode)
                        {
                            // Each known product code maps to one static flag. Add-ins with
                            // unknown codes are ignored.
                            case "MWSCLB-AddIn1001":
                                if (ReadAddInsLicense(item.AddInLicense))
                                {
                                    AddInsStatusStaticClass.StartAtSpecificPage = true;
                                }
                                else
                                {
                                    AddInsStatusStaticClass.StartAtSpecificPage = false;
                                    // When the start-page add-in is not licensed, the start page
                                    // is reset to 1 for every edition except 0.
                                    if (APP_CURRENT_EDITION != 0)
                                        this.txtStartPage.EditValue = 1;
                                }
                                break;
                            case "MWSCLB-AddIn1002":
                                if (ReadAddInsLicense(item.AddInLicense))
                                    AddInsStatusStaticClass.MultiKeywordAddIn = true;
                                else
                                    AddInsStatusStaticClass.MultiKeywordAddIn = false;
                                break;
                            case "MWSCLB-AddIn1003":
                                if (ReadAddInsLicense(item.AddInLicense))
                                    AddInsStatusStaticClass.MultiLinksAddIn = true;
                                else
                                    AddInsStatusStaticClass.MultiLinksAddIn = false;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region "Code - Repository Item Button Click"

        /// <summary>
        /// Repositories the item button edit URL email_ button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void repositoryItemButtonEditURLEmail_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads the URL column of the focused row. Empty text skips the launch entirely.
            string urlToNav = this.gridViewEmailList.GetRowCellDisplayText(this.gridViewEmailList.FocusedRowHandle, colColumnURL);
            if (urlToNav != "")
            {
                try
                {
                    // Opens the URL with the shell's default handler. Launch failures are caught.
                    Process.Start(urlToNav);
                }
                catch (Exception ex)
                {
                }
            }
        }
        #endregion

        #region "Code - Main form"

        /// <summary>
        /// defaultInstance_s the form closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the cached instance lets Default build a new form after this one closes.
            defaultInstance = null;
        }

        /// <summary>
        /// Gets the default.
        /// </summary>
        /// <value>
        /// The default.
        /// </value>
        public static frmMain Default
        {
            get
            {
                // Lazily creates the form on first access and hooks FormClosed. Until the form
                // closes, each access returns the same object.
                if (defaultInstance == null)
                {
                    defaultInstance = new frmMain(null, AppEdition);
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Loads the settings.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                ReadAndWriteSettings AppSettings = new ReadAndWriteSettings();
                // mySetting must be loaded before the controls below and before loadCategories,
                // which reads its custom category list.
                mySetting = AppSettings.LoadSettings(settingFileName);
                commitChangesAfter = mySetting.ComminChangesAfter;

                // Only "fr", "en" and "es" update the language menu checks. Any other value leaves
                // them as they were.
                if (mySetting.ProgramUILanguage == "fr")
                {
                    iToolLanguageFrench.Checked = true;
                    iToolLanguageEnglish.Checked = false;
                    iToolLanguageSpanish.Checked = false;
                }
                else if (mySetting.ProgramUILanguage == "en")
                {
                    iToolLanguageFrench.Checked = false;
                    iToolLanguageEnglish.Checked = true;
                    iToolLanguageSpanish.Checked = false;
                }
                else if (mySetting.ProgramUILanguage == "es")
                {
                    iToolLanguageFrench.Checked = false;
                    iToolLanguageEnglish.Checked = false;
                    iToolLanguageSpanish.Checked = true;
                }

                // An empty saved location keeps the text already in txtLocation.
                if (mySetting.DefaulLocation != "")
                {
                    txtLocation.Text = mySetting.DefaulLocation;
                }

                // The category list depends on the current search-by option and on mySetting, so
                // it is rebuilt after the settings load.
                loadCategories();

                checkEditUSeQUARITIXProxyServers.Checked = mySetting.UseProxyQUARITIXServerList;
            }
            catch (Exception ex)
            {
                // Any error during loading is shown to the user, and the controls after the
                // failing step are left unchanged.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the contact list layout.
        /// </summary>
        private void LoadContactListLayout()
        {
            string layoutFileName = DaldaZa.Properties.Settings.Default.AppLastContactListLayout;
            string LocalFullFilePath = Application.UserAppDataPath + layoutFileName;
            // With no saved layout file, the grid keeps its current layout.
            if (File.Exists(LocalFullFilePath))
            {
                try
                {
                    this.gridViewEmailList.RestoreLayoutFromXml(LocalFullFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves the contact list layout.
        /// </summary>
        private void SaveContactListLayout(string layoutFileName)
        {
            try
            {
                // Failures while writing the layout are caught, so a bad path does not interrupt
                // the caller.
                this.gridViewEmailList.SaveLayoutToXml(layoutFileName);
            }
            catch (Exception)
            {
            }
        }

        private void iToolsLoadLayout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "XML (*.xml)|*.xml";
                // Applies a layout file the user picks to the contact grid.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.gridViewEmailList.RestoreLayoutFromXml(openFileDialog.FileName);
                }
            }
        }

        private void iToolSaveLayout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "XML (*.xml)|*.xml";
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Writes the grid layout to the user-chosen file through
                    // SaveContactListLayout.
                    this.SaveContactListLayout(saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Loads the categories.
        /// </summary>
        private void loadCategories()
        {

            // Cleared first, so each call fully replaces the category choices.
            cbSearchCategoryList.Properties.Items.Clear();
            List<string> myCategoriesList = new List<string>();

            // Option 1 reads the built-in category file beside the executable. The first child of
            // each element holds a Base64-encoded UTF-8 name.
            if (radioGroupSearchByOption.SelectedIndex == 1)
            {
                string CategoriesFileName = Application.StartupPath + @"\CategoriesList\CategoriesList.xml";
                if (File.Exists(CategoriesFileName))
                {

                    System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                    document.Load(CategoriesFileName);

                    foreach (System.Xml.XmlElement node in document.DocumentElement.ChildNodes)
                    {
                        myCategoriesList.Add(DecodeFrom64(node.ChildNodes[0].InnerText));
                    }

                    cbSearchCategoryList.Properties.Items.AddRange(myCategoriesList);
                }
                // Empties the working list before the custom-category branch reuses it.
                myCategoriesList.Clear();
            }

            // Option 2 uses the user's custom categories from mySetting. Any other option leaves
            // the combo empty.
            if (radioGroupSearchByOption.SelectedIndex == 2)
            {
                foreach (string myCategory in mySetting.CustomCategoriesList)
                {
                    myCategoriesList.Add(myCategory);
                }
                cbSearchCategoryList.Properties.Items.AddRange(myCategoriesList);
            }

            // Only the custom mode warns when the list is empty. An empty built-in list stays
            // silent.
            if (cbSearchCategoryList.Properties.Items.Count == 0 && radioGroupSearchByOption.SelectedIndex == 2)
            {
                ShowMessage(Resources.CategoryListIsEmptyMSG,
Resources.CategoryListIsEmptyTitle,
MessageBoxButtons.OK
,
MessageBoxIcon.Warning);
            }

            myCategoriesList = null;
        }


        /// <summary>
        /// Decodes the encoded data.
        /// </summary>
        /// <param name="encodedData"></param>
        /// <returns></returns>
        ///
        public string DecodeFrom64(string encodedData)
        {

            // Example: "SGk=" decodes to the bytes 0x48 0x69, which read as "Hi" in UTF-8. Input
            // that is not valid Base64 throws FormatException.
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);

            string returnValue = System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);

            return returnValue;
        }

        /// <summary>
        /// Handles the Load event of the frmMain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Each startup stage updates the splash screen text before it runs.
            AutoSplashScreen.SetStatus(Resources.StartingProgramSettings);
            Control.CheckForIllegalCrossThreadCalls = false;
            InitMostRecentFiles(liMostRecentFiles);

            // Settings come before the layout, and both come before the script check and any
            // profile load.
            LoadSettings();
            LoadContactListLayout();
            // Requests then send their body right away instead of waiting for a 100-Continue
            // reply. This is a process-wide setting.
            ServicePointManager.Expect100Continue = false;
            // A process-wide callback that accepts a server certificate only when the SSL policy
            // reports no errors.
            ServicePointManager.ServerCertificateValidationCallback = (sendero, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            AutoSplashScreen.SetStatus(Resources.UpdateScripMSG);
            // The first call returns at once. The second compares the shipped script against the
            // user copy.
            CheckForScripsUpdates(false, false);
            CheckForScripsUpdates(false, true);
            InitUserAgents();
            AutoSplashScreen.SetStatus(Resources.StartingProgram);
            // The splash screen is closed before the main form is activated and focused.
            AutoSplashScreen.CloseForm();
            this.Activate();
            this.Focus();
            // Processes pending window messages so that activation and repaint happen before the
            // profile load.
            Application.DoEvents();

            Cursor oldcsr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // When a file was passed to open at startup, it is loaded into the form and added to
            // the most-recent list.
            if (this.OpenFileOnOpen)
            {
                LoadProfile(fileTitle);
                AddToMostRecentFiles(fileTitle, liMostRecentFiles);
                IfDirty = false;
            }
            // The form is marked unchanged after startup, so no save prompt appears for changes
            // made while loading.
            IfDirty = false;
            Cursor.Current = oldcsr;
            // Cleared last, after every startup step has run.
            appIsStarting = false;
        }

        /// <summary>
        /// Inits the user agents.
        /// </summary>
        private void InitUserAgents()
        {
            // Each call replaces the list with 27 fixed strings in a fixed order, rather than
            // appending to the old list.
            useragents = new List<string>();
            useragents = new List<string>();
            useragents.Add("Mozilla/5.0 (Windows; U; Windows NT 6.1; en-US) AppleWebKit/534.3 (KHTML, like Gecko) Chrome/6.0.472.63 Safari/534.3");
            useragents.Add("Mozilla/5.0 (Windows; U; Windows NT 6.1; en-US) AppleWebKit/533.16 (KHTML, like Gecko) Version/5.0 Safari/533.16");
            useragents.Add("Mozilla/5.0 (Windows NT 6.2; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/32.0.1667.0 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Macintosh; Intel Mac OS X 10_9_0) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/32.0.1664.3 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.16 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1623.0 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/30.0.1599.17 Safari/537.36");

            useragents.Add("Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/29.0.1547.62 Safari/537.36");

            useragents.Add("Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.93 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.93 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Windows NT 6.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.93 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Windows NT 5.1) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.93 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Macintosh; Intel Mac OS X 10_8_3) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.93 Safari/537.36");
            useragents.Add("Mozilla/5.0 (Macintosh; Intel Mac OS X 10_7_5) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/27.0.1453.93 Safari/537.36");

            useragents.Add("Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:25.0) Gecko/20100101 Firefox/25.0");
            useragents.Add("Mozilla/5.0 (Macintosh; Intel Mac OS X 10.6; rv:25.0) Gecko/20100101 Firefox/25.0");
            useragents.Add("Mozilla/5.0 (X11; Ubuntu; Linux x86_64; rv:24.0) Gecko/20100101 Firefox/24.0");
            useragents.Add("Mozilla/5.0 (Windows NT 6.0; WOW64; rv:24.0) Gecko/20100101 Firefox/24.0");
            useragents.Add("Mozilla/5.0 (Macintosh; Intel Mac OS X 10.8; rv:24.0) Gecko/20100101 Firefox/24.0");


            useragents.Add("Mozilla/5.0 (compatible; MSIE 10.6; Windows NT 6.1; Trident/5.0; InfoPath.2; SLCC1; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; .NET CLR 2.0.50727) 3gpp-gba UNTRUSTED/1.0");
            useragents.Add("Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; WOW64; Trident/6.0)");
            useragents.Add("Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/6.0)");
            useragents.Add("Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/5.0)");
            useragents.Add("Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/4.0; InfoPath.2; SV1; .NET CLR 2.0.50727; WOW64)");
            useragents.Add("Mozilla/5.0 (compatible; MSIE 10.0; Macintosh; Intel Mac OS X 10_7_3; Trident/6.0)");

            useragents.Add("Mozilla/4.0 (compatible; MSIE 10.0; Windows NT 6.1; Trident/5.0)");
            useragents.Add("Mozilla/1.22 (compatible; MSIE 10.0; Windows 3.1)");

        }

        /// <summary>
        /// News the profile.
        /// </summary>
        /// <returns></returns>
        private bool NewProfile()
        {
            // A clean profile returns true at once, so the caller may continue.
            if (IfDirty)
            {
                // Yes saves (with a save-as dialog when the profile is untitled) and returns the
                // save result. No returns true without saving. Cancel returns false.
                DialogResult dr = ShowMessage(Resources.SaveChangeToProfile, Resources.SaveChanges,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning);
                if (dr != DialogResult.Cancel)
                {
                    if (dr == DialogResult.Yes)
                    {
                        if (fileTitle == "")
                        {
                            return SaveFile(true);
                        }
                        else
                        {
                            return SaveFile(false);
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Saves the file.
        /// </summary>
        /// <param name="saveAs">if set to <c>true</c> [save as].</param>
        /// <returns></returns>
        private bool SaveFile(bool saveAs)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The non-short-circuit | gives the same result as || here, since both operands
                // are plain bools.
                if (fileTitle == "" | saveAs == true)
                {
                    this.SaveFileDialog1.FileName = "";
                    this.SaveFileDialog1.Filter = Resources.SaveAndOpenFileFilter;

                    // Cancelling the dialog returns false before anything is written, and
                    // fileTitle is left unchanged.
                    if (this.SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;
                        fileTitle = this.SaveFileDialog1.FileName;
                        AddToMostRecentFiles(SaveFileDialog1.FileName, liMostRecentFiles);
                    }
                    else
                    {
                        return false;
                    }
                }
                // The in-progress flag is raised before SaveFilePart2 writes to fileTitle.
                saveIsInProgress = true;
                SaveFilePart2(fileTitle);
            }
            catch (Exception ex)
            {
                // Any error while saving is shown to the user and reported as false, so
                // NewProfile's caller will not continue.
                ShowMessage(ex.Message, Resources.SavingMailingListErrorTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether this instance is integer.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        ///   <c>true</c> if this instance is integer; otherwise, <c>false</c>.
        /// </returns>
        private bool IsInteger(object value)
        {
            try
            {
                // Unboxing succeeds only for a boxed int. For example, a boxed long or the string
                // "5" throws InvalidCastException, and null throws NullReferenceException, so both
                // return false.
                int temp = (int)value;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
