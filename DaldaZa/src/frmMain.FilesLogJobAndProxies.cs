/*
 * Saves the contact grid and search settings to an XML file, keeps a recent-files list of at most
 * ten entries on disk, writes timestamped lines to the on-screen log, starts the background
 * scraping thread and prepares proxy servers for it. On save, contacts go from dataSetEmailList
 * row by row into a ClassFile, which XmlSerializer writes out. Log text from any thread goes
 * through WriteLogLine, which hands it to the log control's own thread. For proxies,
 * SetProxyServerIfEnable fills proxyServers, ProxyServerTester keeps only servers that accept a
 * socket connection, and GetProxyServer picks a random entry into the shared proxy field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using DevExpress.Utils;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DaldaZa.QUARITIXProxyServerService;
using QUARITIX.HttpLibrary;
using QUARITIX.Crypto;
using System.Threading;
using DaldaZa.Properties;
using DrasaFen;
using System.Xml.XPath;

namespace DaldaZa
{
    public partial class frmMain : XtraForm
    {
        #region Files

        /// <summary>
        /// Builds a ClassFile from the search controls and every grid row, serializes it as XML to
        /// the path held in fileTitle and returns true. Any parse, read or write error shows its
        /// message and returns false, leaving IfDirty as it was. The finally block restores the
        /// cursor and clears saveIsInProgress on both paths.
        /// </summary>
        private bool SaveFilePart2(string fileName)
        {
            // Starts as null so the finally block closes the writer only if it was actually
            // opened.
            TextWriter textWriter = null;
            try
            {

                var newFileSave = new ClassFile();
                newFileSave.GroupClassification = txtGroup.Text;
                newFileSave.KeuwordList = memoKeywordList.Text;
                // int.Parse throws on an empty or non-numeric editor value, and so do the page and
                // radius parses below. That lands in the catch before any file is opened, so
                // nothing is written.
                newFileSave.maxContactToExtract = int.Parse(txtSearchTotalContactToGet.EditValue.ToString());
                newFileSave.SelectedSearchWebSite = SearchEngineList.SelectedIndex;
                newFileSave.SearchByLocation = txtLocation.Text;
                newFileSave.SearchLanguage = comboBoxEditLanguageList.SelectedIndex;
                newFileSave.SearchBySelectedCategory = cbSearchCategoryList.Text;

                newFileSave.UseFoundGroupClassification = radioGroupOverWriteFoundGroups.SelectedIndex;
                newFileSave.SearchOptionByCategoryOrKeyword = radioGroupSearchByOption.SelectedIndex;

                newFileSave.SearchStartPage = int.Parse(txtStartPage.EditValue.ToString());
                newFileSave.EndPage = int.Parse(txtEndPage.Text);

                newFileSave.UseEndPage = checkEditUseEndPage.Checked;
                newFileSave.GetDetailsInformation = checkEditGetDetailInfo.Checked;
                newFileSave.GetEmailFromWebSite = checkEditGetEmailAddressFromWebSite.Checked;
                newFileSave.Radius = int.Parse(spinEditRadius.Text);

                string email = "";
                string contactName = "";
                string url = "";
                DateTime emailDateAdd;
                string source = "";
                string group = "";
                string Firstname = "";
                string Lastname = "";
                string Company = "";
                string Title = "";
                string Department = "";
                string Address = "";
                string Address2 = "";
                string City = "";
                string State = "";
                string Zip = "";
                string Country = "";
                string Telephone1 = "";
                string Telephone2 = "";
                string Fax = "";
                string FreePhone = "";
                string Mobile = "";
                string ServiceOrProductDescription = "";
                string BusinessHours = "";
                string OwnerName = "";
                string PresidentName = "";
                string VicePresidentName = "";
                string MarketingResponsableName = "";
                string OwnerEmail = "";
                string PresidentEmail = "";
                string VPEmail = "";
                string NoteAboutContact = "";
                string FoundationDate = "";
                int phoneExt;
                int foundationYear;
                string BuildingName = "";
                string County = "";
                string SearchKeywordUsed = "";
                string SearchLocation = "";
                string RecordId = "";
                string rating = "";
                string MapId = "";
                string PlaceId = "";
                int priceLevel;
                int totalRating;

                // Committing pending edits first removes rows marked Deleted from the table,
                // because reading a deleted row's values by column would throw in
                // GetDatasetRowValue.
                dataSetEmailList.AcceptChanges();
                for (int i = 0; i < dataSetEmailList.Tables[0].Rows.Count; i++)
                {
                    email  = GetDatasetRowValue(i, "EmailAddress");
                    contactName = GetDatasetRowValue(i, "ContactName");
                    url = GetDatasetRowValue(i, "URL");
                    // When the stored text is not a date, TryParse leaves emailDateAdd at
                    // DateTime.MinValue and the row is still saved.
                    DateTime.TryParse(GetDatasetRowValue(i, "DateAdd"), out emailDateAdd);
                    source = GetDatasetRowValue(i, "source");
                    group = GetDatasetRowValue(i, "group");
                    Firstname = GetDatasetRowValue(i, "FirstName");
                    Lastname = GetDatasetRowValue(i, "LastName");
                    Company = GetDatasetRowValue(i, "Company");
                    Title = GetDatasetRowValue(i, "Title");
                    Department = GetDatasetRowValue(i, "Department");
                    Address = GetDatasetRowValue(i, "Address");
                    Address2 = GetDatasetRowValue(i, "Address2");
                    City = GetDatasetRowValue(i, "City");
                    State = GetDatasetRowValue(i, "State");
                    Zip = GetDatasetRowValue(i, "Zip");
                    Country = GetDatasetRowValue(i, "Country");
                    Telephone1 = GetDatasetRowValue(i, "Telephone1");
                    Telephone2 = GetDatasetRowValue(i, "Telephone2");
                    Fax = GetDatasetRowValue(i, "Fax");
                    FreePhone = GetDatasetRowValue(i, "FreePhone");
                    Mobile = GetDatasetRowValue(i, "Mobile");
                    ServiceOrProductDescription = GetDatasetRowValue(i, "ServiceOrProductDescription");
                    BusinessHours = GetDatasetRowValue(i, "BusinessHours");
                    FoundationDate = GetDatasetRowValue(i, "FoundationDate");
                    OwnerName = GetDatasetRowValue(i, "OwnerName");
                    PresidentName = GetDatasetRowValue(i, "PresidentName");
                    VicePresidentName = GetDatasetRowValue(i, "VicePresidentName");
                    MarketingResponsableName = GetDatasetRowValue(i, "MarketingResponsableName");
                    OwnerEmail = GetDatasetRowValue(i, "OwnerEmail");
                    PresidentEmail = GetDatasetRowValue(i, "PresidentEmail");
                    VPEmail = GetDatasetRowValue(i, "VPEmail");
                    NoteAboutContact = GetDatasetRowValue(i, "NoteAboutContact");
                    // A blank or non-numeric year or extension is stored as 0.
                    int.TryParse(GetDatasetRowValue(i, "FoundationYear"), out foundationYear);
                    int.TryParse(GetDatasetRowValue(i, "PhoneExt"), out phoneExt);
                    BuildingName = GetDatasetRowValue(i, "BuildingName");
                    County = GetDatasetRowValue(i, "County");
                    SearchKeywordUsed = GetDatasetRowValue(i, "SearchKeywordUsed");
                    SearchLocation = GetDatasetRowValue(i, "SearchLocation");
                    RecordId = GetDatasetRowValue(i, "RecordId");
                    rating = GetDatasetRowValue(i, "Rating");
                    MapId = GetDatasetRowValue(i, "MapId");
                    PlaceId = GetDatasetRowValue(i, "PlaceId");
                    priceLevel = 1;
                    int.TryParse(GetDatasetRowValue(i, "PriceLevel"), out priceLevel);
                    totalRating = 1;
                    int.TryParse(GetDatasetRowValue(i, "TotalRating"), out totalRating);
                    
                    PlaceId = GetDatasetRowValue(i, "PlaceId");

                    // Adds one Address per grid row, in row order. The constructor takes its
                    // values by position, so this argument order has to follow its parameter list.
                    newFileSave.AddAddress(new Address(email, url, source, group, Firstname, Lastname, Company, Title, Department,
                        Address, Address2, City, State, Zip, Country, Telephone1, Telephone2, Fax, FreePhone, Mobile,
                        ServiceOrProductDescription, BusinessHours, FoundationDate, OwnerName, PresidentName,
                        VicePresidentName, MarketingResponsableName, OwnerEmail, PresidentEmail, VPEmail, NoteAboutContact,
                        foundationYear, phoneExt, BuildingName, County, contactName, emailDateAdd, SearchKeywordUsed, SearchLocation,
                        RecordId, rating, MapId, PlaceId, priceLevel, totalRating));

                }

                
                // XmlSerializer writes only the public members of ClassFile, so a value kept in a
                // non-public member is not saved.
                XmlSerializer serializeMe = new XmlSerializer(typeof(ClassFile));

                textWriter = new StreamWriter(fileTitle);
                serializeMe.Serialize(textWriter, newFileSave);
                textWriter.Close();

                // Only a completed write clears the dirty flag.
                IfDirty = false;

                return true;
            }
            catch (System.Exception e)
            {
                // The overload that takes an owner keeps the message box in front of this form.
                MessageBox.Show(this, e.Message);
                return false;
            }
            finally
            {
                if (textWriter != null)
                {
                    textWriter.Close();
                }
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                saveIsInProgress = false;
            }
        }

        /// <summary>
        /// Returns the cell as text. A DBNull cell gives an empty string, and an unknown column
        /// name throws ArgumentException, which SaveFilePart2 catches.
        /// </summary>
        private string GetDatasetRowValue(int rowID, string columnName)
        {
            return dataSetEmailList.Tables[0].Rows[rowID][columnName].ToString();
        }



        /// <summary>
        /// Moves name to the top of the recent-files list and keeps at most ten entries. An
        /// existing copy is removed first, so a name never appears twice. If the list already holds
        /// ten entries, the last one is dropped. For example, with ten names and a new one, index 9
        /// goes and the new name takes index 0. Reopening a listed name just moves it to index 0
        /// without dropping anything.
        /// </summary>
        private void AddToMostRecentFiles(string name, DevExpress.XtraBars.BarListItem list)
        {
            foreach (string str in list.Strings)
            {
                if (str == name)
                {
                    list.Strings.Remove(name);
                    break;
                }
            }

            // This check runs after the removal above, so a name that was already listed never
            // costs another entry.
            if (list.Strings.Count >= 10)
            {
                list.Strings.RemoveAt(list.Strings.Count - 1);
            }

            list.Strings.Insert(0, name);
        }

        /// <summary>
        /// Reloads the recent-files list from a text file with one name per line. Each line goes
        /// through AddToMostRecentFiles, so the last line read ends up at the top;
        /// SaveMostRecentFiles writes in reverse to match. If the file is missing, the list stays
        /// as it is. Read errors are swallowed, keeping whatever was loaded so far.
        /// </summary>
        private void InitMostRecentFiles(DevExpress.XtraBars.BarListItem list)
        {
            try
            {
                // Application.UserAppDataPath ends in a version folder, so going one level up puts
                // the file where every version of the product reads the same list.
                System.String file = Application.UserAppDataPath + @"\..\" + mrfFileName;

                if (!File.Exists(file))
                {
                    return;
                }

                System.IO.StreamReader inFile = File.OpenText(file);
                System.String name = inFile.ReadLine();

                while (name != null)
                {
                    AddToMostRecentFiles(name, list);
                    name = inFile.ReadLine();
                }

                inFile.Close();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes the list from its last index back to index 0, so the newest entry is the last
        /// line and comes out on top when InitMostRecentFiles reloads it. At most ten lines are
        /// written, and File.CreateText replaces any earlier file. Errors are swallowed, and the
        /// finally block closes the writer if it was opened.
        /// </summary>
        private void SaveMostRecentFiles(DevExpress.XtraBars.BarListItem list)
        {
            System.IO.StreamWriter outFile = null;

            try
            {
                int count = 0;
                outFile = File.CreateText(Application.UserAppDataPath + @"\..\" + mrfFileName);

                for (int i = list.Strings.Count - 1; i >= 0; i--)
                {
                    outFile.WriteLine(list.Strings[i]);

                    if (++count == 10)
                    {
                        break;
                    }
                }
                outFile.Close();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (outFile != null)
                {
                    outFile.Close();
                }
            }
        }



        #endregion

        #region Log


        /// <summary>
        /// Runs on the log control's thread, reached through WriteLogLine. Once the control holds
        /// more than 200 lines it is emptied before the new line is added, so it never shows more
        /// than 201. Each line starts with the time in 12-hour hours without an AM/PM mark, then
        /// day and month. The new line is selected so the list scrolls to it.
        /// </summary>
        private void WriteLogLineForDelegate(string str)
        {
            lock (imageListBoxControlLog)
            {
                if (imageListBoxControlLog.Items.Count > 200)
                {
                    imageListBoxControlLog.Items.Clear();
                }
                
                imageListBoxControlLog.Items.Add("[" + DateTime.Now.ToString("hh:mm:ss dd.MM") + "] " + str);
                imageListBoxControlLog.SelectedIndex = imageListBoxControlLog.Items.Count - 1;
            }
        }


        /// <summary>
        /// Can be called from the job and proxy-test threads. Control.Invoke runs
        /// WriteLogLineForDelegate on the thread that owns the log control and waits for it to
        /// finish. Any exception, such as one raised once the control's window is gone, is dropped
        /// so logging errors never reach the caller.
        /// </summary>
        private void WriteLogLine(string str)
        {
            try
            {
                imageListBoxControlLog.Invoke(new WriteLogLineDelagate(WriteLogLineForDelegate), new object[] { str });
            }
            catch
            {
            }
        }

        #endregion

        #region Job

        /// <summary>
        /// Puts the form into its running state and starts DoWorkWithAPI on a new thread. The
        /// shared flags jobInProgress, JobIsPaused, CancelJob and maximunContactToExtractReach are
        /// set before the thread starts, so it never sees values left from an earlier run. Search
        /// inputs and the grid's add and remove buttons are disabled, so the user cannot edit them
        /// while the job runs.
        /// </summary>
        public void StartJob()
        {
            // Index 0 of this radio group empties the previous run's log.
            if (radioGroupOverWriteFoundGroups.SelectedIndex == 0)
                imageListBoxControlLog.Items.Clear();

            // Commits grid edits so the job starts from rows with no pending changes.
            dataSetEmailList.AcceptChanges();
            radioGroupSearchengineChoice.Enabled = false;

            UnEnableAllMenuItemsBridge();
            lblScanning.Text = Resources.JobIsRunningMSG;
            lblScanning.Visible = true;
            pictureBox1.Visible = true;


            jobInProgress = true;
            JobIsPaused = false;

            maximunContactToExtractReach = false;


            gridControlEmailList.EmbeddedNavigator.Buttons.Append.Enabled = false;
            gridControlEmailList.EmbeddedNavigator.Buttons.Remove.Enabled = false;


            iStatusTotalContacts.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            CancelJob = false;
            iStatusTotalContacts.Caption = Resources.Processing;
            btnstart.Enabled = false;
            btnstop.Enabled = true;
            btnPause.Enabled = true;

            pbar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            memoKeywordList.Enabled = false;
            radioGroupOverWriteFoundGroups.Enabled = false;
            txtGroup.Enabled = false;

            txtSearchTotalContactToGet.Enabled = false;
            txtLocation.Enabled = false;
            txtStartPage.Enabled = false;
            txtEndPage.Enabled = false;

            SearchEngineList.Enabled = false;
            cbSearchCategoryList.Enabled = false;
            radioGroupSearchByOption.Enabled = false;

            Cursor = Cursors.WaitCursor;

            // A background thread does not keep the process alive, so closing the application also
            // ends the job.
            t2 = new Thread(new ThreadStart(DoWorkWithAPI));
            t2.Name = "single";
            t2.IsBackground = true;
            t2.Start();

        }



        private void LogMessagePause()
        {
            WriteLogLine(Resources.JobStatusPaused);
        }

        /// <summary>
        /// Each logging helper fills a resource string and passes it to WriteLogLine, so it can be
        /// called from the worker thread.
        /// </summary>
        private void LogCurrentPageWithKeywordAndLocation(int currentPage, int totalPages, string keyword, string location)
        {
            WriteLogLine(string.Format(Resources.ScrapingLogWithKeywordAndLocation, currentPage, totalPages, keyword, location));
        }

        private void LogCurrentPage(int currentPage, int totalPages)
        {
            WriteLogLine(string.Format(Resources.ScrapingLog, currentPage, totalPages));
        }
        private void LogTotalPagesAndContactsFound(int totalPages, int totalContactFound)
        {
            WriteLogLine(string.Format(Resources.TotalPagesAndContactsFoundLog, totalPages, totalContactFound));
        }

        private void LogTotalPageIsBigerThanSetPage()
        {
            WriteLogLine(Resources.TotalPageIsBigerThanSetPage);
        }

        private void LogNoteAboutTotalSearchResult(int totalResultReturn, int totalPageThatWillBeExtracted)
        {
            WriteLogLine(string.Format(Resources.TotalReturnResultLog, totalResultReturn, totalPageThatWillBeExtracted));
        }

        private void LogEndPageReach()
        {
            WriteLogLine(Resources.EndPageTotalReachMSG);
        }

        private void LogImportInfo(string infoToAddToLog)
        {
            WriteLogLine(string.Format(Resources.CurrentFoundContact, infoToAddToLog));
        }

        private void LogJobTimeOut()
        {
            WriteLogLine(Resources.JobCancelledTimeOut);
        }

        /// <summary>
        /// Reports the pause threshold in pages and the pause length in seconds, both read from
        /// mySetting.
        /// </summary>
        private void LogTotalVisitedPageReachBeforeDelay()
        {
            WriteLogLine(string.Format(Resources.TotalVisittedPagesReachInSetting,
                                       mySetting.MakePauseAfterTotalPages,
                                       mySetting.MakePauseDelayInSecond));
        }

        /// <summary>
        /// Returns true when phrase filtering is on and the email contains any listed phrase.
        /// string.Contains is ordinal and case-sensitive, so the phrase "noreply" matches
        /// "x-noreply-y" but not "x-NoReply-y". With filtering off or an empty phrase list, the
        /// result is false.
        /// </summary>
        private bool IgnoreEmailThatContain(string email)
        {
            if (mySetting.UseEmailAddressPhrases)
            {
                foreach (string address in mySetting.EmailAddressPhraseList)
                {
                    if (email.Contains(address))
                    {
                        return true; //to go to the next email address
                    }
                }
            }
            return false;
        }


        #endregion



        private string GetCanadaProvinceOrCity(string cityProvince)
        {
            // Removes surrounding whitespace before the list lookup, so " ON " is compared as
            // "ON".
            cityProvince = cityProvince.Trim();

            var brokenTerms = new List<string>
                                  {
                                      
                                      "ON",
                                      "Ontario".ToUpper(),
                                      "QC",
                                      "QUÉBEC",
                                      "QUEBEC",
                                      "AB",
                                      "Alberta".ToUpper(),
                                      "BC",
                                      "British Columbia".ToUpper(),
                                      "Colombie-Britannique".ToUpper(),
                                      "MB",
                                      "Manitoba".ToUpper(),
                                      "NB",
                                      "Nouveau-Brunswick".ToUpper(),
                                      "New Brunswick".ToUpper(),
                                      "NL",
                                      "Newfoundland and Labrador".ToUpper(),
                                      "Terre-Neuve-et-Labrador".ToUpper(),
                                      "NT",
                                      "Northwest Territories".ToUpper(),
                                      "Territoires du Nord-Ouest".ToUpper(),
                                      "NS",
                                      "Nova Scotia".ToUpper(),
                                      "Nouvelle-Écosse".ToUpper(),
                                      "NU",
                                      "Nunavut".ToUpper(),
                                      "PE",
                                      "Prince Edward Island".ToUpper(),
                                      "Île-du-Prince-Édouard".ToUpper(),
                                      "SK",
                                      "Saskatchewan",
                                      "YT",
                                      "Yukon"
                                  };

            if (brokenTerms.Contains(cityProvince))
            {
                return cityProvince;
            }

            return cityProvince;
        }

        /// <summary>
        /// Picks a random working server from proxyServers and puts it in the shared proxy field.
        /// It leaves proxy null when the list is missing or empty, when proxy use is off, or when
        /// every server is in proxyServersNotWorking. The chosen entry's values are copied into a
        /// new Proxy, so later changes to proxy do not alter the list entry.
        /// </summary>
        private void GetProxyServer()
        {
            proxy = null;

            if (proxyServers == null)
            {
                return;
            }

            if (checkEditUSeQUARITIXProxyServers.Checked || mySetting.UseProxyServerList)
            {
                if (proxyServers.Count == 0)
                {
                    proxy = null;
                    return;
                }

                proxy = new Proxy();

                int randomIndex;
                do
                {
                    // Checked on every pass, so the retry loop stops once as many servers are
                    // marked not working as the list holds. Without this check the loop would keep
                    // drawing indexes that are all rejected.
                    if (proxyServers.Count == proxyServersNotWorking.Count)
                    {
                        proxy = null;
                        return;
                    }

                    // The upper bound of Random.Next is exclusive, so the index runs from 0 to
                    // Count - 1.
                    randomIndex = rand.Next(0, proxyServers.Count);
                }
                while (proxyServersNotWorking.IndexOf(proxyServers[randomIndex]) > -1);

                proxy.IpOrServerName = proxyServers[randomIndex].IpOrServerName;
                proxy.Port = proxyServers[randomIndex].Port;
                proxy.Username = proxyServers[randomIndex].Username;


                if (!string.IsNullOrEmpty(proxyServers[randomIndex].Password))
                {
                    try
                    {
                        // The list holds each server's password as SetProxyServerIfEnable
                        // decrypted it.
                        var s = proxyServers[randomIndex].Password;
                        
                        proxy.Password = s;
                    }
                    catch
                    {
                    }
                }
                // The list already holds the timeout in milliseconds.
                proxy.TimeOut = proxyServers[randomIndex].TimeOut; // milliseconds
                proxy.UseAuthentication = proxyServers[randomIndex].UseAuthentication;
                // Only host and port go into the log; credentials are not written.
                WriteLogLine("Using Proxy server...http://" + proxy.IpOrServerName + ":" +
                             proxy.Port + "/");
                return;
            }
            proxy = null;
        }

        /// <summary>
        /// Starts an asynchronous request for the QUARITIX server list and returns at once.
        /// waittingForProxyServer stays true until servers_GetProxyServersCompleted clears it, and
        /// SetProxyServerIfEnable polls that flag. The request argument is the current local time
        /// encrypted with the PassProxy setting.
        /// </summary>
        private void GetQUARITIXProxyServers()
        {
            waittingForProxyServer = true;
            WriteLogLine("Downloading proxy servers from vendor.example... ");
            var servers = new QuariTixProxyServerService();
            servers.GetProxyServersCompleted += new GetProxyServersCompletedEventHandler(servers_GetProxyServersCompleted);
            var str = QUARITIXStringAndFileCrypto.Encrypt(DateTime.Now.ToString(),
                                                     DaldaZa.Properties.Settings.Default.PassProxy);
            servers.GetProxyServersAsync(str);
        }

        /// <summary>
        /// Runs when the web call finishes. On an error or an empty result it tells the user, sets
        /// proxy to null and clears the waiting flag, leaving proxyServers unchanged. Otherwise it
        /// replaces proxyServers with one entry per newline-separated "host:port" line. Each entry
        /// has no authentication and a 30-second timeout given in milliseconds, the same default
        /// used for the settings list.
        /// </summary>
        void servers_GetProxyServersCompleted(object sender, GetProxyServersCompletedEventArgs e)
        {
            if (e.Error != null || e.Result == null)
            {
                MessageBox.Show(this, Resources.CannotUseQUARITIXProxyServernow, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                waittingForProxyServer = false;
                proxy = null;
                return;
            }

            try
            {
                string proxiesString = e.Result.ToString();
                proxyServers = new List<Proxy>();

                string[] proxyArray = proxiesString.Split('\n');

                string totalLabel = "Total Proxy Servers: ";

                var proxyCount = proxyArray.Length;
                WriteLogLine(totalLabel + proxyCount.ToString());


                foreach (string s in proxyArray)
                {
                    var proxyServer = new Proxy();
                    // A line without a colon makes arrayServer[1] throw. The empty catch then ends
                    // the loop, keeping the servers added before that line.
                    string[] arrayServer = s.Split(':');

                    proxyServer.IpOrServerName = arrayServer[0].ToString();
                    int port = 8080;
                    int.TryParse(arrayServer[1].ToString(), out port);
                    proxyServer.Port = port;
                    proxyServer.Username = "";
                    proxyServer.TimeOut = 30000;
                    proxyServer.UseAuthentication = false;
                    proxyServers.Add(proxyServer);

                }
            }
            catch
            {
            }
            finally
            {
                // Cleared in finally so the polling loop in SetProxyServerIfEnable ends even when
                // parsing fails.
                waittingForProxyServer = false;
            }
        }

        /// <summary>
        /// Fills proxyServers from one of three sources, checked in this order: the QUARITIX
        /// checkbox, a single server from settings, or the settings server list. The list then goes
        /// through ProxyServerTester when the test checkbox is on or the list has not been tested
        /// yet. Once the first test call sets proxyServerAreTested, the second check does nothing.
        /// Only the settings-list branch ends by picking a server with GetProxyServer. The QUARITIX
        /// branch leaves proxy null, and the single-server branch keeps the configured server in
        /// proxy.
        /// </summary>
        void SetProxyServerIfEnable()
        {
            proxy = null;

            if (checkEditUSeQUARITIXProxyServers.Checked)
            {
                // Midnight of today, built from year, month and day. A lastProxyUpdate from any
                // earlier day compares lower and forces a new download.
                var currentDay =
                    DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day);

                if (lastProxyUpdate < currentDay || checkEditTestProxytServer.Checked || proxyServers == null)
                {
                    proxyServers = null;
                    GetQUARITIXProxyServers();

                    // Polls every 250 ms, and Application.DoEvents lets queued messages run in the
                    // meantime. A cancelled job stops waiting, leaving proxyServers null for the
                    // check below.
                    while (waittingForProxyServer)
                    {
                        Thread.Sleep(250);
                        Application.DoEvents();
                        if (CancelJob)
                        {
                            break;
                        }
                    }
                }

                // A failed or cancelled download leaves no list to test.
                if (proxyServers == null)
                {
                    return;
                }

                if (checkEditTestProxytServer.Checked)
                {
                    ProxyServerTester();
                }

                if (!proxyServerAreTested)
                {
                    ProxyServerTester();
                }

                return;
            }


            if (mySetting.UseProxyServer)
            {
                proxy = new Proxy();

                proxy.IpOrServerName = mySetting.ProxyServerName;
                proxy.Port = mySetting.ProxyServerPort;
                proxy.Username = mySetting.ProxyServerUserName;
                if (mySetting.ProxyServerPassword != null && mySetting.ProxyServerPassword != string.Empty)
                {
                    try
                    {
                        var s = QUARITIXStringAndFileCrypto.Decrypt(mySetting.ProxyServerPassword, DaldaZa.Properties.Settings.Default.SettingsPasswordPass);
                        proxy.Password = s;
                    }
                    catch { }
                }
                // Settings store the timeout in seconds and Proxy expects milliseconds, so 30
                // becomes 30000.
                proxy.TimeOut = mySetting.ProxyServerConnectionTimeOut*1000;
                proxy.UseAuthentication = mySetting.ProxyServerRequiredAuth;
                // The single server is wrapped in a list so ProxyServerTester can check it the
                // same way as the other sources.
                proxyServers = new List<Proxy>();
                proxyServers.Add(proxy);

                if (checkEditTestProxytServer.Checked)
                {
                    ProxyServerTester();
                }

                if (!proxyServerAreTested)
                {
                    ProxyServerTester();
                }
            }
            else if (mySetting.UseProxyServerList)
            {
                proxyServers = new List<Proxy>();
                foreach (ProxyServer server in mySetting.ProxyServers)
                {
                    var p = new Proxy();
                    p.IpOrServerName = server.ProxyServerName;
                    p.Port = int.Parse(server.Port);
                    int t;
                    // A missing or non-numeric timeout falls back to 30 seconds, which is stored
                    // as 30000 ms.
                    if (!int.TryParse(server.TimeOut, out t))
                    {
                        t = 30;
                    }
                    p.TimeOut = t*1000;
                    // Credentials are copied only for servers marked as needing authentication;
                    // the others get no username or password.
                    if (server.RequiredAuthentication)
                    {
                        p.Username = server.UserName;
                        if (!string.IsNullOrEmpty(server.Password))
                        {
                            try
                            {
                                var s = QUARITIXStringAndFileCrypto.Decrypt(server.Password, DaldaZa.Properties.Settings.Default.SettingsPasswordPass);
                                p.Password = s;
                            }
                            catch
                            {
                            }
                        }
                    }

                    proxyServers.Add(p);
                }

                if (checkEditTestProxytServer.Checked)
                {
                    ProxyServerTester();
                }

                if (!proxyServerAreTested)
                {
                    ProxyServerTester();
                }

                GetProxyServer();
            }
        }

        /// <summary>
        /// Replaces proxyServers with only the servers that accepted a socket connection. One
        /// BackgroundWorker per server runs proxyTesteBW_DoWork, and testController counts workers
        /// started but not yet finished, keeping at most 25 running at once. For example, with 60
        /// servers the loop starts 25, then waits in 250 ms steps until a worker completes before
        /// starting the next. After the loop it waits until the count drops to 0. Cancelling ends
        /// both waits, and proxyServers then keeps only the servers confirmed so far.
        /// </summary>
        void ProxyServerTester()
        {
            proxyServersNotWorking = new List<Proxy>();
            proxyServersNotWorking = new List<Proxy>();
            proxyServerAreTested = false;
            testController = 0;
            cleanProxyList = new List<Proxy>();

            WriteLogLine("Total proxy servers to test:" + proxyServers.Count);

            try
            {
                for (int i = 0; i < proxyServers.Count; i++)
                {
                    if (CancelJob)
                    {
                        break;
                    }

                    Proxy p = proxyServers[i];

                    WriteLogLine(string.Format("Testing proxy servers {0} of {1}", i + 1, proxyServers.Count));
                    BackgroundWorker proxyTesteBW = new BackgroundWorker();
                    proxyTesteBW.DoWork += new DoWorkEventHandler(proxyTesteBW_DoWork);
                    proxyTesteBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(proxyTesteBW_RunWorkerCompleted);
                    proxyTesteBW.RunWorkerAsync(p);
                    // Counted after the start; proxyTesteBW_RunWorkerCompleted decrements the
                    // count.
                    Interlocked.Increment(ref testController);

                    while (testController >= 25)
                    {
                        Thread.Sleep(250);
                        if (CancelJob)
                        {
                            break;
                        }
                        // BackgroundWorker raises RunWorkerCompleted through the synchronization
                        // context of the thread that started it. When that thread is this form's
                        // UI thread, pumping messages here lets those callbacks run and lower
                        // testController.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception)
            {
            }

            while (testController > 0)
            {
                Thread.Sleep(250);
                if (CancelJob)
                {
                    break;
                }
                Application.DoEvents();
            }

            // Nulling cleanProxyList right after the swap makes workers that are still running
            // skip their add, so late results do not change the new list.
            proxyServers = cleanProxyList;
            cleanProxyList = null;
            proxyServerAreTested = true;
            // In QUARITIX mode the test checkbox is unticked after a test. Later calls then skip
            // the forced download and retest unless the day changes or the list is gone.
            if (checkEditUSeQUARITIXProxyServers.Checked)
            {
                checkEditTestProxytServer.Checked = false;
            }
            WriteLogLine("Total proxy servers:" + proxyServers.Count);
        }

        /// <summary>
        /// Runs once for each worker, whether DoWork returned or threw, so every finished worker
        /// lowers testController.
        /// </summary>
        void proxyTesteBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Interlocked.Decrement(ref testController);
        }

        /// <summary>
        /// Runs on a worker thread for one proxy. A server that fails the connection is only
        /// logged, stays out of cleanProxyList and so is dropped from proxyServers when testing
        /// ends.
        /// </summary>
        void proxyTesteBW_DoWork(object sender, DoWorkEventArgs e)
        {
            var proxyServer = (Proxy)e.Argument;
            var proxyString = string.Format("http://{0}:{1}/", proxyServer.IpOrServerName, proxyServer.Port);
            if (!HttpClient.SoketConnect(proxyServer.IpOrServerName, proxyServer.Port))
            {
                WriteLogLine("Tested:" + proxyString);
                return;
            }

            // A proxy counts as working when a plain socket connection to its host and port
            // succeeds. No request is sent through it. The proxy tests run on several threads at once,
            // and a cancelled run has already dropped the list.
            var list = cleanProxyList;
            // Locking the list itself keeps the adds from concurrent workers apart, because
            // List<T> is not thread-safe.
            if (list != null)
            {
                lock (list)
                {
                    list.Add(proxyServer);
                }
            }
            WriteLogLine("Tested:" + proxyString);
        }
    }
}
