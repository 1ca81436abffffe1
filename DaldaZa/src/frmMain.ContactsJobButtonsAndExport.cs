/*
 * Takes each scraped contact through a duplicate test against the Contacts table of a SQL Server
 * Compact database and adds the accepted ones to the in-memory result set. It also holds the
 * toolbar handlers that start, pause, resume and stop a job, the license and API-key checks run
 * before a start, and the save-dialog and header-row steps of exporting results. AddNewContact
 * relies on InsertContactInDB, which both tests for a duplicate and writes the new record, so a
 * contact is stored in the database before its grid row exists. The start handler copies the
 * commit batch size into commitChangesAfter before StartJob, and AddNewContact later reads it.
 * dataSetEmailList, mySetting, JobIsPaused and APP_CURRENT_EDITION are shared by most of these
 * methods.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraPrinting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrasaFen;
using DaldaZa.Properties;
using Newtonsoft.Json;
using SqlServerCe = System.Data.SqlServerCe;

namespace DaldaZa
{
    public partial class frmMain : XtraForm
    {
        /// <summary>
        /// Returns true only when a row was added. A limit reached returns false without changing
        /// duplicateCount; a rejection by InsertContactInDB returns false and increments it.
        /// </summary>
        private bool AddNewContact(ResultItemEventArgs ri)
        {
            // Invoke runs the limit check on the form's UI thread and blocks until it returns, so
            // this method can be called from a worker thread. Its boxed result is cast back to
            // bool.
            if ((bool)Invoke(new CheckMaximunContactPerListIsReachedDelegate(CheckMaximunContactPerListIsReached)))
            {
                return false;
            }

            // When duplicate checking is off, InsertContactInDB returns true without touching the
            // database, so every item reaches this branch.
            if (InsertContactInDB(ri))
            {
                DataRow row = null;
                // A successful add resets the counter, so duplicateCount holds the number of
                // rejections since the last accepted contact, not a running total.
                duplicateCount = 0;
                row = dataSetEmailList.Tables[0].NewRow();

                // A telephone shown in brackets is removed from the company name, e.g. Company
                // "Acme Plumbing (555-0100)" and Tel "555-0100" give "Acme Plumbing". The match is
                // made on the raw value, before the URL decoding below.
                string tel = "(" + ri.Tel + ")";
                
                ri.Company = ri.Company.Replace(tel, "").Trim();
                
                // Each text field is URL-decoded, so "Joe%27s+Cafe" becomes "Joe's Cafe"; a
                // literal plus sign in the source text also turns into a space.
                row["Company"] = HttpUtility.UrlDecode(ri.Company);
                row["Address"] = HttpUtility.UrlDecode(ri.Address1);
                row["Address2"] = HttpUtility.UrlDecode(ri.Address2);
                row["City"] = HttpUtility.UrlDecode(ri.City);
                row["State"] = HttpUtility.UrlDecode(ri.State);
                row["Zip"] = HttpUtility.UrlDecode(ri.ZipCode);
                row["County"] = HttpUtility.UrlDecode(ri.County);
                row["BuildingName"] = HttpUtility.UrlDecode(ri.BuildingName);
                row["Country"] = HttpUtility.UrlDecode(ri.Country);
                row["URL"] = HttpUtility.UrlDecode(ri.Website);
                // LastUpdate is turned into a string and then decoded; the database copy written
                // by InsertContactInDB uses the current time instead.
                row["DateAdd"] = HttpUtility.UrlDecode(ri.LastUpdate.ToString());

                row["Group"] = HttpUtility.UrlDecode(ri.Category);
                row["Telephone1"] = HttpUtility.UrlDecode(ri.Tel);
                row["FreePhone"] = HttpUtility.UrlDecode(ri.FreeTel);
                row["Telephone2"] = HttpUtility.UrlDecode(ri.Tel2);
                row["Fax"] = HttpUtility.UrlDecode(ri.Fax);
                row["Mobile"] = HttpUtility.UrlDecode(ri.Mobile);
                row["ContactName"] = HttpUtility.UrlDecode(ri.ContactName);
                row["NoteAboutContact"] = HttpUtility.UrlDecode(ri.NoteAboutContact);
                row["ServiceOrProductDescription"] = HttpUtility.UrlDecode(ri.Services);
                row["EmailAddress"] = HttpUtility.UrlDecode(ri.Email);

                row["SearchKeywordUsed"] = HttpUtility.UrlDecode(ri.SearchKeyword);
                row["SearchLocation"] = HttpUtility.UrlDecode(ri.SearchLocation);
                row["Latitude"] = HttpUtility.UrlDecode(ri.Latitude);
                row["Longitude"] = HttpUtility.UrlDecode(ri.Longitude);
                row["Map"] = HttpUtility.UrlDecode(ri.Map);

                row["RecordId"] = HttpUtility.UrlDecode(ri.RecordId);

                row["Rating"] = HttpUtility.UrlDecode(ri.Rating);
                row["BusinessHours"] = HttpUtility.UrlDecode(ri.BusinessHours);
                row["MapId"] = HttpUtility.UrlDecode(ri.MapId);
                row["PlaceId"] = HttpUtility.UrlDecode(ri.PlaceId);
                row["Department"] = HttpUtility.UrlDecode(ri.Department);
                // TotalRating and PriceLevel are stored as they are, with no decoding.
                row["TotalRating"] = ri.TotalRating;
                row["PriceLevel"] = ri.PriceLevel;
                row["County"] = HttpUtility.UrlDecode(ri.County);

                // commitChangesManager counts rows added since the last AcceptChanges; its limit
                // commitChangesAfter is copied from the settings by the start handler.
                totalExtractedContact += 1;
                commitChangesManager += 1;

                // Adding the row and the batch commit happen under one lock on the table, so a
                // commit can't run in the middle of another thread's Add.
                lock (dataSetEmailList.Tables[0]) // make sure we do this from 1 place at a time
                {
                    dataSetEmailList.Tables[0].Rows.Add(row);

                    // With commitChangesAfter set to 50, rows 1 to 49 stay pending and the 50th
                    // triggers AcceptChanges and resets the count to zero.
                    if (commitChangesManager >= commitChangesAfter)
                    {
                        dataSetEmailList.AcceptChanges();
                        commitChangesManager = 0;
                    }
                }
                // Marks the result set as changed since the last save.
                IfDirty = true;
                return true;
            }

            else
            {
                // Any false from InsertContactInDB lands here, including a null COUNT result or a
                // database error, not only a real duplicate.
                duplicateCount += 1;
                return false;
            }
        }

        /// <summary>
        /// Looks for stored contacts whose OrganizationName equals the given name exactly. Errors
        /// are swallowed; the table comes back empty when nothing matches and is null if the
        /// failure came before it was created.
        /// </summary>
        public DataTable GetSavedCompanaData(string companyName)
        {    
            SqlServerCe.SqlCeConnection MyConnection = null;
            DataTable MyDataTable = null;

            try
            {
                using (MyConnection = new SqlServerCe.SqlCeConnection(DaldaZa.Properties.Settings.Default.ConnectionStringContactListDB))
                {
                    // The name is passed as an NVarChar parameter instead of being pasted into the
                    // SQL text.
                    using (SqlServerCe.SqlCeCommand MyCommand = new SqlServerCe.SqlCeCommand("SELECT [OrganizationName] FROM Contacts WHERE OrganizationName = @companyName1", MyConnection))
                    {
                        MyCommand.Parameters.Add("@companyName1", SqlDbType.NVarChar).Value = companyName;

                        MyDataTable = new DataTable();
                        MyConnection.Open();
                        using (System.Data.SqlServerCe.SqlCeDataAdapter MyDataAdapter = new System.Data.SqlServerCe.SqlCeDataAdapter(MyCommand))
                        {
                            MyDataAdapter.Fill(MyDataTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The using block has already disposed the connection; this Close also covers an
                // exception thrown while the connection was open.
                if (MyConnection != null)
                    MyConnection.Close();
            }

            return MyDataTable;
        }

        /// <summary>
        /// Returns true when the item may be added and false when it is a duplicate or the test
        /// gave no count. On the true path through the full check, the new record has already been
        /// inserted into Contacts.
        /// </summary>
        private bool InsertContactInDB(ResultItemEventArgs ri)
        {
            // With duplicate checking off, nothing is queried or written and every item is
            // accepted.
            if (!mySetting.CheckForDuplicates)
                return true;
            // This marker is written onto the item itself and is later tested to decide whether a
            // telephone condition goes into the query.
            if (string.IsNullOrEmpty(ri.Tel))
                ri.MarketingResponsableName = "NoPhoneCheck";

            // If checking is on but no criterion is chosen, telephone matching is switched on in
            // the shared settings object, so the change stays in effect for later items and not
            // only this one.
            if(mySetting.CheckDuplicateWithAddress == false && mySetting.CheckDuplicateWithCompany == false && mySetting.CheckDuplicateWithTelephone == false)
            {
                WriteLogLine("ATTENTION: Duplicate check is enabled but you did not specified check option. Telephone number will be used.");
                mySetting.CheckDuplicateWithTelephone = true;
            }
            bool Result = false;
            SqlServerCe.SqlCeConnection MyConnection = null;

            using (MyConnection = new SqlServerCe.SqlCeConnection(DaldaZa.Properties.Settings.Default.ConnectionStringContactListDB))
            {
                string ConnectionString = DaldaZa.Properties.Settings.Default.ConnectionStringContactListDB;

                // Each chosen criterion adds one condition joined by AND, and the finished text is
                // wrapped in parentheses after this prefix.
                string sqlQuery = "SELECT COUNT(*) FROM Contacts WHERE (";

                using (SqlServerCe.SqlCeCommand MyCommand = MyConnection.CreateCommand())
                {
                    MyCommand.CommandType = CommandType.Text;

                    try
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();

                        // An empty value for any chosen criterion accepts the item at once,
                        // without a query and without inserting a record.
                        if (mySetting.CheckDuplicateWithAddress)
                        {
                            if (string.IsNullOrEmpty(ri.Address1))
                                return true;
                            sb.Append("Address = @Address AND");

                            MyCommand.Parameters.Add("@Address", SqlDbType.NVarChar);
                            MyCommand.Parameters["@Address"].Value = ri.Address1;
                        }

                        if (mySetting.CheckDuplicateWithTelephone)
                        {
                           
                            // With an empty telephone the item is returned as accepted here,
                            // before the marker set above is read.
                            if (string.IsNullOrEmpty(ri.Tel))
                                return true;
                            if (ri.MarketingResponsableName != "NoPhoneCheck")
                            {
                                sb.Append(" Telephone = @Telephone AND");
                                MyCommand.Parameters.Add("@Telephone", SqlDbType.NVarChar);
                                MyCommand.Parameters["@Telephone"].Value = ri.Tel;
                            }
                        }
                        if (mySetting.CheckDuplicateWithCompany)
                        {
                            if (string.IsNullOrEmpty(ri.Company))
                                return true;
                            // The company condition comes last and has no trailing AND, so nothing
                            // needs trimming when it is present.
                            sb.Append(" OrganizationName = @OrganizationName");
                            MyCommand.Parameters.Add("@OrganizationName", SqlDbType.NVarChar);
                            MyCommand.Parameters["@OrganizationName"].Value = ri.Company;
                        }

                        // A trailing AND is cut off. Telephone alone gives " Telephone =
                        // @Telephone AND", which trims to " Telephone = @Telephone ", and the
                        // format below then yields "SELECT COUNT(*) FROM Contacts WHERE (
                        // Telephone = @Telephone  )".
                        string returnQUERY = sb.ToString();
                        if (returnQUERY.EndsWith("AND"))
                            returnQUERY = returnQUERY.Substring(0, returnQUERY.Length - 3);
                        returnQUERY = string.Format("{0}{1} )", sqlQuery, returnQUERY);

                        // If no condition was appended the text is exactly this literal, and the
                        // item is accepted without a query.
                        if (returnQUERY == "SELECT COUNT(*) FROM Contacts WHERE ( )")
                            return true;
                        MyCommand.CommandText = returnQUERY;
                    }
                    catch
                    {

                    }

                    try
                    {
                        MyConnection.Open();
                        object CommandResult = null;
                        try
                        {
                            // An exception from the query is swallowed and leaves CommandResult
                            // null, which the else branch below turns into a false result.
                            CommandResult = MyCommand.ExecuteScalar();
                        }
                        catch (Exception ex)
                        {
                        }
                        if (CommandResult != null)
                        {
                            int ResultCount = 0;
                            int.TryParse(CommandResult.ToString(), out ResultCount);
                            // COUNT(*) is parsed from its string form; one or more matching stored
                            // rows mark the item as a duplicate.
                            if (ResultCount > 0)
                            {
                                WriteLogLine("Duplicates Telephone:" + ri.Tel + " and Address: " + ri.Address1);
                                Result = false;
                            }
                            else
                            {
                                // The same command object is reused, so the SELECT text and its
                                // parameters are cleared before switching to TableDirect, where
                                // CommandText names the table to open.
                                MyCommand.CommandText = null;
                                MyCommand.Parameters.Clear();
                                MyCommand.CommandType = CommandType.TableDirect;
                                MyCommand.CommandText = "Contacts";
                                // An updatable result set inserts the record straight into the
                                // Contacts table; a column name that doesn't exist there throws
                                // and is handled by the catch blocks below.
                                using (SqlServerCe.SqlCeResultSet UpdateableResultSet = MyCommand.ExecuteResultSet(SqlServerCe.ResultSetOptions.Updatable))
                                {
                                    var MyRecord = UpdateableResultSet.CreateRecord();

                                    MyRecord["OrganizationName"] = ri.Company;
                                    MyRecord["Address"] = ri.Address1;
                                    // DateAdd records when the row was saved, not the item's own
                                    // LastUpdate.
                                    MyRecord["DateAdd"] = DateTime.Now;

                                    MyRecord["Address2"] = ri.Address2;
                                    MyRecord["Telephone"] = ri.Tel;
                                    MyRecord["Extension"] = ri.PhoneExt;
                                    MyRecord["EmailAddress"] = ri.Email;
                                    MyRecord["ZipCode"] = ri.ZipCode;
                                    MyRecord["City"] = ri.City;
                                    MyRecord["StateProvince"] = ri.State;
                                    MyRecord["Country"] = ri.Country;
                                    MyRecord["Fax"] = ri.Fax;
                                    MyRecord["Services"] = ri.Services;
                                    MyRecord["Category"] = ri.Category;
                                    MyRecord["CreateYear"] = ri.FoundationDate;
                                    MyRecord["ContactName"] = ri.ContactName;
                                    MyRecord["Mobile"] = ri.Mobile;
                                    MyRecord["BusinessHours"] = ri.BusinessHours;
                                    MyRecord["Department"] = ri.Department;

                                    MyRecord["Title"] = ri.Title;
                                    MyRecord["FirstName"] = ri.FirstName;
                                    MyRecord["LastName"] = ri.LastName;
                                    MyRecord["WebSite"] = ri.Website;

                                    MyRecord["Latitude"] = ri.Latitude;
                                    MyRecord["Longitude"] = ri.Longitude;
                                    MyRecord["Radius"] = ri.Radius;
                                    MyRecord["Map"] = ri.Map;
                                    MyRecord["DetailsLink"] = ri.DetailedURL;

                                    UpdateableResultSet.Insert(MyRecord);
                                    Result = true;
                                }
                            }
                        }
                        else
                        {
                            // No count came back, so the item is refused.
                            Result = false;
                        }
                    }
                    catch (SqlServerCe.SqlCeException ex)
                    {
                        // A SQL Server Compact error leaves Result false, so the item is treated
                        // as a duplicate; the native error number is read but not used afterwards.
                        WriteLogLine("Duplicates " + ri.Company);
                        int sqlError = ex.NativeError;
                    }
                    catch (Exception ex)
                    {
                        // Any other exception accepts the item, so it can be added to the grid
                        // without a database record.
                        Result = true;
                    }
                    finally
                    {
                        if (MyConnection != null)
                            MyConnection.Close();
                    }
                }
            }
            // Early returns above leave through the using blocks, which dispose the command and
            // the connection.
            return Result;
        }

        /// <summary>
        /// Asks for a file name and opens file number 1 for output, which creates or truncates that
        /// file. Nothing is written, and the finally block closes file number 1 on every exit path,
        /// including cancel.
        /// </summary>
        private void saveAs()
        {
            try
            {
                SaveFileDialog1.Filter = DaldaZa.Properties.Resources.TextFileExt;
                if (SaveFileDialog1.ShowDialog(this) != DialogResult.OK || SaveFileDialog1.FileName == "")
                    return ;

                FileSystem.FileOpen(1, SaveFileDialog1.FileName, OpenMode.Output, OpenAccess.Default
                    , OpenShare.Default, -1);
                return ;
            }
            catch (Exception exp)
            {
                return ;
            }
            finally
            {
                FileSystem.FileClose(1);
            }
        }

        /// <summary>
        /// Returns true when the job must not start: the license is expired, invalid or inactive,
        /// or it could not be read. It returns false for a valid license, and also for an inactive
        /// one that is not reported as expired, after showing a notice.
        /// </summary>
        private bool licenseIsExpired()
        {
            string Version = "000000";

            // An empty version string means the license could not be read, which leads to the
            // message and the true result at the end.
            Version = ReadLicenseFile(true);
            if (!string.IsNullOrEmpty(Version))
            {
                // The checker is built from form state (computer id, backup license path,
                // encrypted file name, serial-number data) plus the version just read.
                DrasaFen.LicenseCheck licCheck = new DrasaFen.LicenseCheck(ComputerID, FullFilePathBackUpLicense, MyEncryptedFileName, Version, mySetting, checkSerialNumber, serialNumbers); 

                string expirationDate = "";
                string APP_CURRENT_EDITION = "1";
                string InvalideLicense = "False";
                // The three ref strings are outputs. The local APP_CURRENT_EDITION is a string
                // that only hides the form's numeric field of the same name, so this call does not
                // update that field.
                if (licCheck.LicenseCheckIsExpired(ref expirationDate, ref APP_CURRENT_EDITION, ref InvalideLicense))
                {
                    // The order of the tests sets the message: an invalid license wins over an
                    // inactive one ("0"), and only the plain expired case offers the purchase
                    // prompt.
                    if (InvalideLicense == "True")
                    {
                        MessageBox.Show(this, "Your license cannot be validated. Please make sure you enter the right serial number. The serial number is case sensitive. Contact us for assistance if required!", OurProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else if (APP_CURRENT_EDITION == "0")
                    {
                        MessageBox.Show(this, "Your license is not active. Please contact us to know why!", OurProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        if (MessageBox.Show(this, string.Format(DaldaZa.Properties.Resources.LicenseExpired, expirationDate), OurProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            this.buyNow();
                    }
                    // Every expired case returns true whichever message was shown.
                    return true;
                }
                else
                {
                    // An inactive edition that is not expired still shows a notice but lets the
                    // job start, because false is returned.
                    if (APP_CURRENT_EDITION == "0")
                    {
                        MessageBox.Show(this, "Your license is not active. Please contact us to know why!", OurProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                return false;
            }
            else
            {
                // An unreadable license counts as expired, so the start is refused.
                MessageBox.Show(this, "Sorry but we could not verify your license. Please make sure your Internet connection is on.", base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
        }

        /// <summary>
        /// Runs its checks in a fixed order: API key, license, temp database, auto-save, and then
        /// either resume or a new job. Any failed check returns before StartJob is reached.
        /// </summary>
        private void btnstart_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only editions 1 and 5 need a Maps API key.
            if ((string.IsNullOrEmpty(mySetting.GoogleMapsAPIKey) && (APP_CURRENT_EDITION == 1 | APP_CURRENT_EDITION == 5)))
            {
                if (MessageBox.Show(this, "Sorry, but you need to provide YOUR GOOGLE MAPS API Key. Please create one, Its' free. To learn how to get an API key or To enter your API key click the yes button. Operation aborded.", "Google Maps API Key is required", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Yes opens the search settings, and the start continues once a key is given.
                    this.iSearchSettings_ItemClick(null, null);
                    if (string.IsNullOrEmpty(mySetting.GoogleMapsAPIKey))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // Edition 0 skips the license check.
            if (APP_CURRENT_EDITION != 0)
            {
                if (this.licenseIsExpired())
                {
                    return;
                }
            }

            // A temporary database is created when the connection string still points at the
            // default file name or the grid has no rows, so duplicate checks never run against
            // that default file.
            if (DaldaZa.Properties.Settings.Default.ConnectionStringContactListDB.Contains("ContactListDB.sdf") || dataSetEmailList.Tables[0].Rows.Count == 0)
            {
                CreateTempDB();
            }

            // Auto-save applies only to editions 1, 3 and 5. When no file title exists yet
            // SaveFile gets true, otherwise false.
            if (APP_CURRENT_EDITION == 5 || APP_CURRENT_EDITION == 3 || APP_CURRENT_EDITION == 1)
            {
                if (mySetting.EnableAutoSave)
                {
                    if (this.fileTitle == "")
                    {
                        this.SaveFile(true);
                    }
                    else
                    {
                        this.SaveFile(false);
                    }
                }
            }
            txtGroup.Refresh();
            try
            {
                // The batch size must be set before rows arrive, since AddNewContact compares its
                // counter against commitChangesAfter.
                commitChangesAfter = mySetting.ComminChangesAfter;

                // Resuming a paused job does not call StartJob. It commits pending rows, restores
                // the running state of the buttons, progress bar and cursor, and clears
                // JobIsPaused.
                if (JobIsPaused == true)
                {
                    dataSetEmailList.AcceptChanges();
                    this.btnstart.Enabled = false;
                    this.btnPause.Enabled = true;
                    // The caption is set back to the start text because pausing replaced it with
                    // the resume text.
                    this.btnstart.Caption = DaldaZa.Properties.Resources.Start;
                    lblScanning.Text = DaldaZa.Properties.Resources.JobIsRunningMSG;
                    pbar.Visibility = BarItemVisibility.Always;
                    Cursor = Cursors.WaitCursor;
                    WriteLogLine(DaldaZa.Properties.Resources.JobStatusReming);
                    JobIsPaused = false;
                    // CancelFormClosing is set on resume as well as on pause.
                    CancelFormClosing = true;
                    return;
                }

                StartJob();
            }
            catch (Exception ex)
            {
                // Errors from the start steps are shown in a message box instead of being
                // rethrown.
                MessageBox.Show(this, string.Format("{0} Please contact Northwind Labs about this issue.", ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Pressing Enter calls StartJob directly, skipping the API-key, license, temp-database and
        /// auto-save steps that the start button runs first.
        /// </summary>
        private void txtkeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                StartJob();
        }

        private void cbStartURLSpecificPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                StartJob();
        }

        /// <summary>
        /// The three flags are passed unchanged to StopJobs through Invoke, which runs it on the
        /// form's thread.
        /// </summary>
        private void btnstop_ItemClick(object sender, ItemClickEventArgs e)
        {

            this.Invoke(new StopJobsDelegate(this.StopJobs), new object[] { false, true, true });
        }

        /// <summary>
        /// Mirrors the resume branch of the start handler: the button states, caption and cursor
        /// are swapped, and pending rows are committed.
        /// </summary>
        private void btnPause_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the flag is set here; the log line below says the pause takes effect soon, not
            // at once.
            JobIsPaused = true;
            this.btnstart.Enabled = true;
            this.btnPause.Enabled = false;

            this.btnstart.Caption = DaldaZa.Properties.Resources.Resume;
            lblScanning.Text = DaldaZa.Properties.Resources.JobPauseMSG;
            pbar.Visibility = BarItemVisibility.Never;
            CancelFormClosing = true;
            // Saving and help items stay usable while a job is paused.
            EnableExceptionalItems(true); // we can save, help etc
            WriteLogLine(DaldaZa.Properties.Resources.WillBePauseSoon);
            Cursor = Cursors.Default;
            // Commits rows added since the last batch commit, so nothing is left pending while the
            // job is paused.
            dataSetEmailList.AcceptChanges();
        }

        /// <summary>
        /// Switches the profile-save items, the register, buy and discount items, and every item
        /// linked in the save-results toolbar menu.
        /// </summary>
        private void EnableExceptionalItems(bool enable)
        {
            this.iSaveProfile.Enabled = enable;
            this.iSaveProfileAs.Enabled = enable;

            this.iHelpRegister.Enabled = enable;
            this.iHelpBuyNow.Enabled = enable;
            this.iDiscountCheck.Enabled = enable;

            for (int i = 0; i <= this.iToolbarSaveResults.ItemLinks.Count - 1; i++)
            {
                this.iToolbarSaveResults.ItemLinks[i].Item.Enabled = enable;
            }
        }

        /// <summary>
        /// Editions 0, 2 and 4 only get the demo message; the other editions get the save dialog
        /// set up for the chosen format and then GetTheFileNameToSave.
        /// </summary>
        private void SaveEmailAddresses(EnumSavingFormats format, EnumSavingOption options, bool onlyEmails = false)
        {
            if (APP_CURRENT_EDITION == 0 || APP_CURRENT_EDITION == 2 || APP_CURRENT_EDITION == 4)
            {
                ShowDemoMessage(true);
            }
            else
            {
                try
                {
                    this.iStatusProgressBar.EditValue = 0;
                    SaveFileDialog1.Filter = DaldaZa.Properties.Resources.SaveFilters;
                    SaveFileDialog1.FileName = "";
                    // FilterIndex is 1-based and picks an entry of the SaveFilters resource, so it
                    // relies on that order: CSV 1, XML 2, HTML 3, PDF 4, RTF 5, XLS 6, XLSX 7.
                    switch (format)
                    {
                        case EnumSavingFormats.CSV:
                            {
                                SaveFileDialog1.FilterIndex = 1;
                                break;
                            }

                        case EnumSavingFormats.HTML:
                            {
                                SaveFileDialog1.FilterIndex = 3;
                                break;
                            }

                        case EnumSavingFormats.PDF:
                            {
                                SaveFileDialog1.FilterIndex = 4;
                                break;
                            }

                        case EnumSavingFormats.RTF:
                            {
                                SaveFileDialog1.FilterIndex = 5;
                                break;
                            }

                        case EnumSavingFormats.XML:
                            {
                                SaveFileDialog1.FilterIndex = 2;
                                break;
                            }

                        case EnumSavingFormats.XLS:
                            {
                                SaveFileDialog1.FilterIndex = 6;
                                break;
                            }

                        case EnumSavingFormats.XLSx:
                            {
                                SaveFileDialog1.FilterIndex = 7;
                                break;
                            }

                        case EnumSavingFormats.TXT:
                            {
                                // TXT replaces the whole filter list with the email-only one and
                                // leaves FilterIndex unchanged.
                                SaveFileDialog1.Filter = DaldaZa.Properties.Resources.SaveFiltersEmailOnly;
                                break;
                            }
                    }

                    // The export options and the email-only flag go on to GetTheFileNameToSave,
                    // which shows the dialog set up above.
                    GetTheFileNameToSave(options, onlyEmails);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Builds the header row of an export from the configured column names, in one fixed order,
        /// with the trailing separator removed.
        /// </summary>
        private string GetFieldToExport(string separator)
        {
            // Separator could be; or &nbsp or \t or a space
            System.Text.StringBuilder fieldsRow = new System.Text.StringBuilder();
            // With export options on, only the enabled fields contribute a name; if none is
            // enabled the result is an empty string.
            if (mySetting.useExportOptions)
            {
                if (mySetting.ExportCompanyName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameCompanyName + separator);
                }
                if (mySetting.ExportAddress)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameAddress + separator);
                }
                if (mySetting.ExportAddress2)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameAddress2 + separator);
                }
                if (mySetting.ExportBuildingName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameBuildingName + separator);
                }
                if (mySetting.ExportCounty)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameCounty + separator);
                }
                if (mySetting.ExportCity)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameCity + separator);
                }
                if (mySetting.ExportZipCode)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameZipCode + separator);
                }
                if (mySetting.ExportStateProvince)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameStateProvince + separator);
                }
                if (mySetting.ExportCountry)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameCountry + separator);
                }

                if (mySetting.ExportTelephone)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameTelephone + separator);
                }
                if (mySetting.ExportPhoneExt)
                {
                    fieldsRow.Append(mySetting.ExportFieldNamePhoneExt + separator);
                }
                if (mySetting.ExportTelephone2)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameTelephone2 + separator);
                }
                if (mySetting.ExportPhoneTollFree)
                {
                    fieldsRow.Append(mySetting.ExportFieldNamePhoneTollFree + separator);
                }
                if (mySetting.ExportFax)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameFax + separator);
                }
                if (mySetting.ExportMobile)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameMobile + separator);
                }
                if (mySetting.ExportEmail)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameEmail + separator);
                }
                if (mySetting.ExportWebSite)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameWebSite + separator);
                }

                if (mySetting.ExportContactName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameContactName + separator);
                }
                if (mySetting.ExportContactTitle)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameContactTitle + separator);
                }
                if (mySetting.ExportFirstName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameFirstName + separator);
                }
                if (mySetting.ExportLastName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameLastName + separator);
                }
                if (mySetting.ExportDepartment)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameDepartment + separator);
                }

                if (mySetting.ExportClassification)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameClassification + separator);
                }
                if (mySetting.ExportServiceOrProduct)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameServiceOrProduct + separator);
                }
                // The SCIAN and SIC columns appear only on this selective path; the full list
                // below does not include them.
                if (mySetting.ExportScianCode)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameScianCode + separator);
                }
                if (mySetting.ExportSicCode)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameSicCode + separator);
                }

                if (mySetting.ExportDateAdd)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameDateAdd + separator);
                }
                if (mySetting.ExportFoundationDate)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameFoundationDate + separator);
                }
                if (mySetting.ExportFoundationYear)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameFoundationYear + separator);
                }

                if (mySetting.ExportMarketingResponsablename)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameMarketingResponsableName + separator);
                }
                if (mySetting.ExportOwnerName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameOwnerName + separator);
                }
                if (mySetting.ExportOwnerEmail)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameOwnerEmail + separator);
                }
                if (mySetting.ExportPresidentName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNamePresidentName + separator);
                }
                if (mySetting.ExportPresidentEmail)
                {
                    fieldsRow.Append(mySetting.ExportFieldNamePresidentEmail + separator);
                }
                if (mySetting.ExportVPName)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameVPName + separator);
                }
                if (mySetting.ExportVPEmail)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameVPEmail + separator);
                }
                if (mySetting.ExportSource)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameSource + separator);
                }
                if (mySetting.ExportNoteAbout)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameNoteAbout + separator);
                }
                if (mySetting.ExportBusinessHours)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameBusinessHours + separator);
                }
                if (mySetting.ExportSearchKeyword)
                {
                    fieldsRow.Append(mySetting.ExportFieldsearchKeyword + separator);
                }
                if (mySetting.ExportSearchLocation)
                {
                    fieldsRow.Append(mySetting.ExportFieldSearchLocation + separator);
                }
                if (mySetting.ExportLatidude)
                {
                    fieldsRow.Append(mySetting.ExportLatidudeField + separator);
                }
                if (mySetting.ExportLongitude)
                {
                    fieldsRow.Append(mySetting.ExportLongitudeField + separator);
                }
                if (mySetting.ExportMapURL)
                {
                    fieldsRow.Append(mySetting.ExportMapField + separator);
                }
                if (mySetting.ExportRecodrId)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameRecordId + separator);
                }
                if (mySetting.ExportRating)
                {
                    fieldsRow.Append(mySetting.ExportFieldNameRating + separator);
                }
            }
            else
            {
                // Without export options every listed field name is written, in the same order as
                // the selective branch.
                fieldsRow.Append(mySetting.ExportFieldNameCompanyName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameAddress + separator);
                fieldsRow.Append(mySetting.ExportFieldNameAddress2 + separator);
                fieldsRow.Append(mySetting.ExportFieldNameBuildingName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameCounty + separator);
                fieldsRow.Append(mySetting.ExportFieldNameCity + separator);
                fieldsRow.Append(mySetting.ExportFieldNameZipCode + separator);
                fieldsRow.Append(mySetting.ExportFieldNameStateProvince + separator);
                fieldsRow.Append(mySetting.ExportFieldNameCountry + separator);

                fieldsRow.Append(mySetting.ExportFieldNameTelephone + separator);
                fieldsRow.Append(mySetting.ExportFieldNamePhoneExt + separator);
                fieldsRow.Append(mySetting.ExportFieldNameTelephone2 + separator);
                fieldsRow.Append(mySetting.ExportFieldNamePhoneTollFree + separator);
                fieldsRow.Append(mySetting.ExportFieldNameFax + separator);
                fieldsRow.Append(mySetting.ExportFieldNameMobile + separator);
                fieldsRow.Append(mySetting.ExportFieldNameEmail + separator);
                fieldsRow.Append(mySetting.ExportFieldNameWebSite + separator);

                fieldsRow.Append(mySetting.ExportFieldNameContactName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameContactTitle + separator);
                fieldsRow.Append(mySetting.ExportFieldNameFirstName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameLastName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameDepartment + separator);

                fieldsRow.Append(mySetting.ExportFieldNameClassification + separator);
                fieldsRow.Append(mySetting.ExportFieldNameServiceOrProduct + separator);
                fieldsRow.Append(mySetting.ExportFieldNameDateAdd + separator);
                fieldsRow.Append(mySetting.ExportFieldNameFoundationDate + separator);
                fieldsRow.Append(mySetting.ExportFieldNameFoundationYear + separator);

                fieldsRow.Append(mySetting.ExportFieldNameMarketingResponsableName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameOwnerName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameOwnerEmail + separator);
                fieldsRow.Append(mySetting.ExportFieldNamePresidentName + separator);
                fieldsRow.Append(mySetting.ExportFieldNamePresidentEmail + separator);
                fieldsRow.Append(mySetting.ExportFieldNameVPName + separator);
                fieldsRow.Append(mySetting.ExportFieldNameVPEmail + separator);
                fieldsRow.Append(mySetting.ExportFieldNameSource + separator);
                fieldsRow.Append(mySetting.ExportFieldNameNoteAbout + separator);
                fieldsRow.Append(mySetting.ExportFieldNameBusinessHours + separator);
                fieldsRow.Append(mySetting.ExportFieldsearchKeyword + separator);
                fieldsRow.Append(mySetting.ExportFieldSearchLocation + separator);
                fieldsRow.Append(mySetting.ExportLatidudeField + separator);
                fieldsRow.Append(mySetting.ExportLongitudeField + separator);
                fieldsRow.Append(mySetting.ExportMapField + separator);
                fieldsRow.Append(mySetting.ExportFieldNameRecordId + separator);
                fieldsRow.Append(mySetting.ExportFieldNameRating + separator);
            }
            // A null separator adds nothing when concatenated, so there is nothing to trim. An
            // empty separator matches EndsWith but removes zero characters.
            if (separator != null)
            {
                if (fieldsRow.ToString().EndsWith(separator))
                {
                    // For example, separator ";" with only company and city enabled and named
                    // "Company" and "City" gives "Company;City;", which becomes "Company;City".
                    return fieldsRow.ToString().Substring(0, fieldsRow.Length - separator.Length);
                }
            }
            return fieldsRow.ToString();
        }
    }
}
