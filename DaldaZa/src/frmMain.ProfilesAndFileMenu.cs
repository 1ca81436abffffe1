namespace DaldaZa
{
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Frames;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Helpers;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Implementation;
    using DevExpress.XtraPrinting.Native;
    using DrasaFen;

    public partial class frmMain : XtraForm
    {
        private void LoadProfile(string filetoLoad)
        {
            DateTime now = DateTime.Now;
            SqlCeConnection conn = null;
            int totaltogetandControl = 0;
            int nItem = 0;
            int contactLoaded = 0;
            int errors = 0;
            this.jobInProgress = true;
            this.btnstart.Enabled = false;
            this.btnPause.Enabled = false;
            this.btnstop.Enabled = false;
            this.iStatusTotalContacts.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.UnEnableAllMenuItemsBridge();
            Cursor.Current = Cursors.WaitCursor;
            this.iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.iStatusProgressBar.EditValue = 0;
            bool cancelLoad = false;
            ClassFile xmlFile = null;
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ClassFile));
            try
            {
                System.IO.TextReader reader = new System.IO.StreamReader(filetoLoad);
                xmlFile = (ClassFile) serializer.Deserialize(new System.Xml.XmlTextReader(reader));
                reader.Close();
            }
            catch (Exception ex)
            {
                // A file that cannot be read is removed from the recent files list. No temporary
                // database is created, and the current list is left as it was.
                this.ShowMessage(Properties.Resources.ErrorOpeningProfile + " " + ex.Message, Properties.Resources.LoaFileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.liMostRecentFiles.Strings.Remove(filetoLoad);
                this.Text = this.mOldFormTitle;
                this.IfDirty = false;
                this.jobInProgress = false;
                this.EnableAllMenuItemsBridge();
                this.btnstart.Enabled = true;
                this.btnPause.Enabled = false;
                this.btnstop.Enabled = false;
                this.iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                Cursor.Current = Cursors.Default;
                return;
            }
            // This gives the load a fresh GUID-named copy of the contact database and points the
            // connection string at it, so the duplicate check at the insert below starts empty.
            CreateTempDB();
            // While appIsStarting is true, MaxContactCheck does not show the limit message when
            // the profile's maximum is written into the editor below.
            this.appIsStarting = true;
            // The list is cleared before the limit check, so the row count used below is always 0
            // and the check compares only the file's address count with editionTotal.
            this.dataSetEmailList.Clear();
            try
            {
                nItem = xmlFile.Addresses.Length;
                totaltogetandControl = dataSetEmailList.Tables[0].Rows.Count + nItem;
                if (totaltogetandControl > this.editionTotal)
                {
                    // This is the number of addresses over the limit. For example, with
                    // editionTotal 1000, no rows and 1500 addresses in the file, diff is 500.
                    int diff = nItem - (this.editionTotal - this.dataSetEmailList.Tables[0].Rows.Count);
                    // The default button is No. Answering No replaces the list with an empty one,
                    // and cancelLoad stops the finally block from rebinding the grid.
                    if (this.ShowMessage(string.Format(Properties.Resources.TooMenyContacts, diff), Properties.Resources.TooMenyContactsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        this.AddNewList();
                        this.IfDirty = false;
                        cancelLoad = true;
                        this.btnstart.Enabled = true;
                        this.btnPause.Enabled = false;
                        this.btnstop.Enabled = false;
                        this.iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        this.iStatusTotalContacts.Caption = "";
                        this.IfDirty = false;
                        this.jobInProgress = false;
                        this.EnableAllMenuItemsBridge();
                        this.jobInProgress = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                this.txtGroup.Text = xmlFile.GroupClassification;
                this.memoKeywordList.Text = xmlFile.KeuwordList;
                this.txtSearchTotalContactToGet.EditValue = xmlFile.maxContactToExtract;
                this.SearchEngineList.SelectedIndex = xmlFile.SelectedSearchWebSite;
                this.txtLocation.Text = xmlFile.SearchByLocation;
                this.comboBoxEditLanguageList.SelectedIndex = xmlFile.SearchLanguage;
                this.cbSearchCategoryList.Text = xmlFile.SearchBySelectedCategory;
                this.radioGroupOverWriteFoundGroups.SelectedIndex = xmlFile.UseFoundGroupClassification;
                this.radioGroupSearchByOption.SelectedIndex = xmlFile.SearchOptionByCategoryOrKeyword;
                this.txtStartPage.EditValue = xmlFile.SearchStartPage;
                this.txtEndPage.Text = xmlFile.EndPage.ToString();
                this.checkEditUseEndPage.Checked = xmlFile.UseEndPage;
                this.checkEditGetDetailInfo.Checked = xmlFile.GetDetailsInformation;
                this.checkEditGetEmailAddressFromWebSite.Checked = xmlFile.GetEmailFromWebSite;
                this.spinEditRadius.Value = (decimal) xmlFile.Radius;
                // From here on this is the file's address count, and the status caption reports it
                // even when some addresses were rejected or the limit cut the load short.
                totaltogetandControl = xmlFile.Addresses.Length;
                // The grid stays unbound while rows are added and is bound again in the finally
                // block.
                this.gridControlEmailList.DataSource = null;
                now = DateTime.Now;
                this.iStatusProgressBar.EditValue = 0;
                Cursor.Current = Cursors.WaitCursor;
                int iTot = 0;
                // The connection string is read only after CreateTempDB has rewritten it, so it
                // opens the copy made for this load.
                using (conn = new SqlCeConnection(Properties.Settings.Default.ConnectionStringContactListDB))
                {
                    string connectionStringContactListDB = Properties.Settings.Default.ConnectionStringContactListDB;
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.TableDirect;
                        cmd.CommandText = "Contacts";
                        conn.Open();
                        using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                        {
                            foreach (Address address in xmlFile.Addresses)
                            {
                                // Once the per-list maximum is reached, the loop stops and the
                                // remaining addresses in the file are not loaded.
                                if (((bool) this.Invoke(new CheckMaximunContactPerListIsReachedDelegate(this.CheckMaximunContactPerListIsReached), new object[0])))
                                {
                                    break;
                                }
                                SqlCeUpdatableRecord r = rs.CreateRecord();
                                r["OrganizationName"] = address.Company;
                                r["Address"] = address.CIEAddress;
                                bool newRecordContact = true;
                                try
                                {
                                    // Any exception from the insert into the Contacts table is
                                    // treated as a duplicate. The address then stays out of the
                                    // grid, so the temporary database acts as the duplicate check
                                    // for this load.
                                    rs.Insert(r);
                                }
                                catch (Exception)
                                {
                                    newRecordContact = false;
                                }
                                // iTot counts every address, including rejected ones, but progress
                                // is only pushed when an accepted address arrives after the count
                                // reaches 500.
                                iTot++;
                                if (newRecordContact)
                                {
                                    DataRow newRow = this.dataSetEmailList.Tables[0].NewRow();
                                    newRow[0] = address.EmailAddress;
                                    newRow["LastName"] = address.LastName;
                                    newRow["LastName"] = address.LastName;
                                    newRow["Title"] = address.Title;
                                    newRow["FirstName"] = address.FirstName;
                                    newRow["Company"] = address.Company;
                                    newRow["Address2"] = address.Address2;
                                    newRow["BuildingName"] = address.BuildingName;
                                    newRow["BusinessHours"] = address.BusinessHours;
                                    newRow["Address"] = address.CIEAddress;
                                    newRow["City"] = address.City;
                                    newRow["ContactName"] = address.ContactName;
                                    newRow["Country"] = address.Country;
                                    newRow["County"] = address.County;
                                    newRow["DateAdd"] = address.DateAdd;
                                    newRow["Department"] = address.Department;
                                    newRow["EmailAddress"] = address.EmailAddress;
                                    newRow["Fax"] = address.Fax;
                                    DateTime result = DateTime.MinValue;
                                    // A failed parse leaves MinValue, and the column is then left
                                    // unset instead of storing MinValue.
                                    DateTime.TryParse(address.FoundationDate, out result);
                                    if (result != DateTime.MinValue)
                                    {
                                        newRow["FoundationDate"] = result;
                                    }
                                    newRow["FoundationYear"] = address.FoundationYear;
                                    newRow["FreePhone"] = address.FreePhone;
                                    newRow["Group"] = address.Group;
                                    newRow["MarketingResponsableName"] = address.MarketingResponsableName;
                                    newRow["Mobile"] = address.Mobile;
                                    newRow["NoteAboutContact"] = address.NoteAboutContact;
                                    newRow["OwnerEmail"] = address.OwnerEmail;
                                    newRow["OwnerName"] = address.OwnerName;
                                    newRow["PhoneExt"] = address.PhoneExt;
                                    newRow["PresidentEmail"] = address.PresidentEmail;
                                    newRow["PresidentName"] = address.PresidentName;
                                    newRow["ServiceOrProductDescription"] = address.ServiceOrProductDescription;
                                    newRow["Source"] = address.Source;
                                    newRow["State"] = address.State;
                                    newRow["Telephone1"] = address.Telephone1;
                                    newRow["Telephone2"] = address.Telephone2;
                                    newRow["URL"] = address.URL;
                                    newRow["VicePresidentName"] = address.VicePresidentName;
                                    newRow["VPEmail"] = address.VPEmail;
                                    newRow["Zip"] = address.Zip;
                                    newRow["SearchKeywordUsed"] = address.SearchKeyword;
                                    newRow["SearchLocation"] = address.SearchLocation;
                                    newRow["RecordId"] = address.RecordId;
                                    newRow["Rating"] = address.Rating;
                                    newRow["MapId"] = address.MapId;
                                    newRow["PlaceId"] = address.PlaceId;
                                    newRow["PriceLevel"] = address.PriceLevel;
                                    newRow["TotalRating"] = address.TotalRating;
                                    this.dataSetEmailList.Tables[0].Rows.Add(newRow);
                                    if (iTot >= 500)
                                    {
                                        // contactLoaded is raised only after this point, so the
                                        // percent lags by one. For example, 750 of 1500 gives 50.
                                        // nItem is never 0 here, because the loop only runs when
                                        // there are addresses.
                                        this.Invoke(new UpdateBarEditItemDelegate(this.UpdateBarEditItemObject), new object[] { this.iStatusProgressBar, (contactLoaded * 100) / nItem });
                                        this.Invoke(new UpdateUIDelegate(this.UpdateControlText), new object[] { this.iStatusTotalContacts, string.Format(Properties.Resources.TotalContactLoaded, contactLoaded.ToString()) });
                                        // DoEvents every 500 addresses keeps the form repainting
                                        // during a long load.
                                        Application.DoEvents();
                                        iTot = 0;
                                    }
                                }
                                contactLoaded++;
                            }
                        }
                    }
                }
                iTot = 0;
                contactLoaded = 0;
            }
            catch (Exception ex)
            {
                // contactLoaded + 1 is the 1-based position of the failing address. A failure
                // before the first address reports 1.
                this.ShowMessage(ex.Message + " Contact ID that caused the Error:" + (contactLoaded + 1), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // When the load was cancelled, the grid is not rebound, but appIsStarting is still
                // reset and the connection closed.
                if (!cancelLoad)
                {
                    // AcceptChanges marks the loaded rows as unchanged, so they do not count as
                    // pending edits.
                    this.dataSetEmailList.Tables[0].AcceptChanges();
                    this.gridControlEmailList.DataSource = this.dataSetEmailList;
                    this.gridControlEmailList.DataMember = "EmailAddressTable";
                    // fileTitle must be set before IfDirty, because the IfDirty setter builds the
                    // window title from it.
                    this.fileTitle = filetoLoad;
                    this.IfDirty = false;
                    this.jobInProgress = false;
                    this.EnableAllMenuItemsBridge();
                    this.btnstart.Enabled = true;
                    this.btnPause.Enabled = false;
                    this.btnstop.Enabled = false;
                    this.iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    Cursor.Current = Cursors.Default;
                    // A non-empty default location from the settings replaces the location read
                    // from the profile.
                    if (this.mySetting.DefaulLocation != "")
                    {
                        this.txtLocation.Text = this.mySetting.DefaulLocation;
                    }
                    TimeSpan span = (TimeSpan) (DateTime.Now - now);
                    this.iStatusTotalContacts.Caption = string.Format(Properties.Resources.FileLoadInSec, totaltogetandControl, span.ToString());
                    this.iStatusProgressBar.EditValue = 0;
                }
                this.appIsStarting = false;
                xmlFile = null;
                serializer = null;
                if (conn != null)
                {
                    conn.Close();
                }
            }
            if (errors > 0)
            {
                this.ShowMessage(Properties.Resources.ErrorWhileLoadingTheContactMGS, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void UpdateControlText(BarStaticItem ctl, object propertyValue)
        {
            // propertyValue must be a string, or the cast throws.
            ctl.Caption = (string) propertyValue;
        }

        private void UpdateBarEditItemObject(BarEditItem ctl, object propertyValue)
        {
            ctl.EditValue = propertyValue;
            // Every progress update also pumps messages and restores the wait cursor.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
        }

        private bool IfDirty
        {
            get
            {
                return this._ifModified;
            }
            // An empty fileTitle shows as Untitled. A trailing asterisk marks unsaved changes.
            set
            {
                string title = "";
                if (this.fileTitle == "")
                {
                    title = Properties.Resources.Untitled;
                }
                else
                {
                    title = this.fileTitle;
                }
                if (value)
                {
                    this.Text = this.mOldFormTitle + " - " + title + "*";
                }
                else
                {
                    this.Text = this.mOldFormTitle + " - " + title;
                }
                this._ifModified = value;
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request while the browser is running is refused once, and the flag is
            // cleared, so the next request goes on to the checks below.
            if (this.browserIsRunning)
            {
                e.Cancel = true;
                this.browserIsRunning = false;
            }
            else
            {
                if (this.jobInProgress)
                {
                    switch (this.ShowMessage(string.Format(Properties.Resources.BeforeCloseStopSending, Application.ProductName), Properties.Resources.StopAllJobTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3))
                    {
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;

                        case DialogResult.Yes:
                            // For editions 0, 2 and 4 the list is saved only when the user agrees
                            // and RegisterNow returns true. Otherwise the data is not saved.
                            if (((this.APP_CURRENT_EDITION == 0) || (this.APP_CURRENT_EDITION == 2)) || (this.APP_CURRENT_EDITION == 4))
                            {
                                if ((this.ShowMessage(Properties.Resources.UnsaveDataWillBeLost, Properties.Resources.FeatureNotAvailalbeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) && this.RegisterNow())
                                {
                                    this.saveTheList();
                                }
                            }
                            else
                            {
                                this.saveTheList();
                            }
                            this.SaveSettingBeforeExit();
                            this.Invoke(new StopJobsDelegate(this.StopJobs), new object[] { false, true, false });
                            break;

                        case DialogResult.No:
                            this.Invoke(new StopJobsDelegate(this.StopJobs), new object[] { false, true, false });
                            break;
                    }
                }
                else if (this.IfDirty)
                {
                    if (((this.APP_CURRENT_EDITION == 0) || (this.APP_CURRENT_EDITION == 2)) || (this.APP_CURRENT_EDITION == 4))
                    {
                        if ((this.ShowMessage(Properties.Resources.UnsaveDataWillBeLost, Properties.Resources.FeatureNotAvailalbeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) && this.RegisterNow())
                        {
                            this.saveTheList();
                        }
                    }
                    else if ((this.gridViewEmailList.RowCount > 0) || (this.memoKeywordList.Text != string.Empty))
                    {
                        // Answering Yes when the save then fails cancels the close. Answering No
                        // closes without saving.
                        if ((this.ShowMessage(Properties.Resources.SaveBeforeExit, Properties.Resources.SaveBeforeExitTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) && !this.saveTheList())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    this.SaveSettingBeforeExit();
                    this.Invoke(new StopJobsDelegate(this.StopJobs), new object[] { false, true, false });
                    // A worker thread t2 that is still alive is aborted before the form closes.
                    if (this.t2 != null)
                    {
                        if (this.t2.IsAlive)
                        {
                            this.t2.Abort();
                        }
                    }
                }
                else
                {
                    this.SaveSettingBeforeExit();
                }
            }
            // Cleanup runs only when the close was not cancelled.
            if (!e.Cancel)
            {
                this.SaveMostRecentFiles(this.liMostRecentFiles);
                string strDataFolder90 = Application.UserAppDataPath;
                if (Directory.Exists(strDataFolder90))
                {
                    Directory.Delete(strDataFolder90, true);
                }
                // Errors while deleting the temporary folders are ignored, so a locked file cannot
                // stop the form from closing.
                try
                {
                    if (Directory.Exists(this.tempDBFolder))
                    {
                        Directory.Delete(this.tempDBFolder, true);
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    if (Directory.Exists(this.tempFolderCookies))
                    {
                        Directory.Delete(this.tempFolderCookies, true);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void SaveSettingBeforeExit()
        {
            this.SaveSettings();
            this.SaveMostRecentFiles(this.liMostRecentFiles);
            string contactListLayoutFile = Properties.Settings.Default.AppLastContactListLayout;
            // The layout file name is appended with no separator, so the setting has to begin with
            // one.
            string strSettingFile = Application.UserAppDataPath + contactListLayoutFile;
            this.SaveContactListLayout(strSettingFile);
        }

        private bool saveTheList()
        {
            // With no file name yet, SaveFile(true) asks for one. The recent files list is saved
            // only after a successful save.
            if (this.fileTitle == "")
            {
                if (!this.SaveFile(true))
                {
                    return false;
                }
                this.SaveMostRecentFiles(this.liMostRecentFiles);
                return true;
            }
            if (!this.SaveFile(false))
            {
                return false;
            }
            this.SaveMostRecentFiles(this.liMostRecentFiles);
            return true;
        }

        private void iOpenFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenMailingList();
        }

        /// <summary>
        /// Returns false to abort opening: on Cancel, or when the requested save fails. Answering
        /// No opens without saving.
        /// </summary>
        private bool BeforeOpenFileSaveQuestion()
        {
            if (this.IfDirty)
            {
                DialogResult answer = this.ShowMessage(Properties.Resources.SaveChangeToProfile, this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                switch (answer)
                {
                    case DialogResult.Yes:
                        if (this.fileTitle == "")
                        {
                            return this.SaveFile(true);
                        }
                        else
                        {
                            return this.SaveFile(false);
                        }

                    case DialogResult.Cancel:
                        return false;
                }
                return true;
            }
            return true;
        }

        private void OpenMailingList()
        {
            Application.DoEvents();
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (this.BeforeOpenFileSaveQuestion())
            {
                OpenFileDialog d = new OpenFileDialog {
                    Filter = Properties.Resources.SaveAndOpenFileFilter,
                    FileName = ""
                };
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    Application.DoEvents();
                    // Only the first filter loads a profile. Any other choice only clears the
                    // dirty flag.
                    if (d.FilterIndex == 1)
                    {
                        this.LoadProfile(d.FileName);
                        this.AddToMostRecentFiles(d.FileName, this.liMostRecentFiles);
                    }
                    // Setting the keyword memo during the load raises its change event, which
                    // marks the form dirty, so the flag is cleared again here.
                    this.IfDirty = false;
                }
            }
            // The cursor that was showing before the dialog is put back.
            Cursor.Current = cursor;
        }

        private void ShowDemoMessage(bool showDefaultMSG)
        {
            dlgProgramFeatureOptions g = new dlgProgramFeatureOptions();
            if (!showDefaultMSG)
            {
                g.lblDescription.Text = Properties.Resources.FeatureAvailableOnProEdition;
            }
            DialogResult r = g.ShowDialog(this);
            if ((r == DialogResult.OK) && g.RegisterNow)
            {
                this.RegisterNow();
            }
        }

        private void iSaveProfileAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One handler serves both Save and Save As, told apart by e.Item. Editions 0, 2 and 4
            // get the feature dialog and nothing is saved.
            if (((this.APP_CURRENT_EDITION == 0) || (this.APP_CURRENT_EDITION == 2)) || (this.APP_CURRENT_EDITION == 4))
            {
                this.ShowDemoMessage(true);
            }
            else if (e.Item == this.iSaveProfileAs)
            {
                this.SaveFile(true);
            }
            else
            {
                this.SaveFile(false);
            }
        }

        private void iFileExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.Close();
        }

        private void memoKeywordList_EditValueChanged(object sender, EventArgs e)
        {
            this.IfDirty = true;
        }

        private void AddNewList()
        {
            this.dataSetEmailList.Clear();
            this.fileTitle = "";
            if (this.mySetting != null)
            {
                // The proxy choice is reset from the settings only once they are loaded.
                this.checkEditUSeQUARITIXProxyServers.Checked = this.mySetting.UseProxyQUARITIXServerList;
            }
            this.Text = this.mOldFormTitle + " - " + Properties.Resources.Untitled;
            this.imageListBoxControlLog.Items.Clear();
            this.WriteLogLine(Properties.Resources.NewDocuementAdd);
            // A new list gets its own empty temporary database, so the duplicate check starts
            // fresh.
            this.CreateTempDB();
        }

        private void CreateTempDB()
        {
            try
            {
                if (!Directory.Exists(this.tempDBFolder))
                {
                    Directory.CreateDirectory(this.tempDBFolder);
                }
                Guid g = Guid.NewGuid();
                string strSDFFile3 = g + ".sdf";
                // Each call copies dbSource to a new GUID-named file. tempDBFolder is joined by
                // plain concatenation, so it must end with a separator.
                File.Copy(this.dbSource, this.tempDBFolder + strSDFFile3, true);
                // Max Database Size is given in megabytes for SQL Server Compact.
                string strYourConnectionString = string.Format("Data Source={0};Max Database Size=4000", this.tempDBFolder + strSDFFile3).ToString();
                Properties.Settings.Default.ConnectionStringContactListDB = strYourConnectionString;
            }
            catch (Exception ex)
            {
                this.WriteLogLine("There is something wrong with the duplicate check Database....Please contact Northwind Labs regarding this issue.");
                this.WriteLogLine("Turn off the duplicate check to avoid extraction issues.");
                this.WriteLogLine(ex.Message);
            }
        }

        private void iFileNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.NewProfile())
            {
                this.AddNewList();
            }
        }

        private void radioGroupStartNewURLList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables the group box. Any other choice enables it.
            if (this.radioGroupOverWriteFoundGroups.SelectedIndex == 0)
            {
                this.txtGroup.Enabled = false;
            }
            else
            {
                this.txtGroup.Enabled = true;
            }
        }

        private void iToolsEnableTAbleEditing_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.iToolsEnableTAbleEditing.Checked)
            {
                this.SetGridViewEmailEditable(this.gridViewEmailList, true);
            }
            else
            {
                this.SetGridViewEmailEditable(this.gridViewEmailList, false);
            }
        }
        private void SetGridViewEmailEditable(GridView theGridview, bool canEdit)
        {
            int i = 0;
            int loopTo = theGridview.Columns.Count - 1;
            while (i <= loopTo)
            {
                theGridview.Columns[i].OptionsColumn.AllowEdit = canEdit;
                i++;
            }
            // Map and URL stay editable whatever canEdit is. The view must have columns with these
            // names, or the indexer returns null and this line throws.
            theGridview.Columns["Map"].OptionsColumn.AllowEdit = true;
            theGridview.Columns["URL"].OptionsColumn.AllowEdit = true;
        }

        private void selectionSettings(bool cbEditLanguageListIsEnable, bool rgSearchByOptionIsEnable, int rgSearchByOptionSelectedIdnex, bool UsingKeywordList, bool KeywordListIsEnable)
        {
            this.radioGroupSearchByOption.Enabled = rgSearchByOptionIsEnable;
            this.radioGroupSearchByOption.SelectedIndex = rgSearchByOptionSelectedIdnex;
            this.memoKeywordList.Enabled = KeywordListIsEnable;
        }

        private void SetDefaultLanguage()
        {
            this.comboBoxEditLanguageList.Properties.Items.Clear();
            this.comboBoxEditLanguageList.Properties.Items.AddRange(new object[] { Properties.Resources.English, Properties.Resources.French });
        }

        private void iClearLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.imageListBoxControlLog.Items.Clear();
        }

        private void ShowCategoryButtonDefault()
        {
            ((RepositoryItemButtonEdit) this.cbSearchCategoryList.Properties).Buttons.Clear();
            ((RepositoryItemButtonEdit) this.cbSearchCategoryList.Properties).Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph) });
        }

        private void ShowCategoryButton()
        {
            ((RepositoryItemButtonEdit) this.cbSearchCategoryList.Properties).Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Up), new EditorButton(ButtonPredefines.Down) });
        }

        /// <summary>
        /// The Up and Down buttons step through the category list.
        /// </summary>
        private void cbSearchCategoryList_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // With nothing selected, the index is -1: Down moves to the first item and Up does
            // nothing. The bounds keep the index inside the item list.
            int index = this.cbSearchCategoryList.SelectedIndex;
            if (e.Button.Kind == ButtonPredefines.Up && index > 0)
            {
                this.cbSearchCategoryList.SelectedIndex = index - 1;
            }
            else if (e.Button.Kind == ButtonPredefines.Down && index < this.cbSearchCategoryList.Properties.Items.Count - 1)
            {
                this.cbSearchCategoryList.SelectedIndex = index + 1;
            }
        }

        private void iHelpAddInManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            Application.DoEvents();
            dlgAddInList f = new dlgAddInList(ComputerID, ProductVersionCode, CommonApplicationData, ApplicationDataFolder, OurProductName, GetUILanguage(), mySetting);
            f.ShowDialog(this);
        }

        private void txtStartPage_EditValueChanged(object sender, EventArgs e)
        {
            this.EndPageControl();
        }

        private void checkEditUseEndPage_CheckedChanged(object sender, EventArgs e)
        {
            this.txtEndPage.Enabled = this.checkEditUseEndPage.Checked;
        }

        private void txtEndPage_EditValueChanged(object sender, EventArgs e)
        {
            this.EndPageControl();
        }

        private void EndPageControl()
        {
            int txtStartPageRow = 0;
            int txtEndPageRow = 0;
            // Text that does not parse counts as 0. For example, start 5 and end 3, or start 5 and
            // an empty end, both set the end page to 5.
            int.TryParse(this.txtStartPage.Text, out txtStartPageRow);
            int.TryParse(this.txtEndPage.Text, out txtEndPageRow);
            if (txtStartPageRow > txtEndPageRow)
            {
                this.txtEndPage.EditValue = this.txtStartPage.EditValue;
            }
        }

        private void MaxContactCheck()
        {
            // int.Parse throws if EditValue is null or not integer text. The message is suppressed
            // while a profile is loading.
            if ((int.Parse(this.txtSearchTotalContactToGet.EditValue.ToString()) > this.editionTotal) && !this.appIsStarting)
            {
                this.TooManyContactSetMSG(this.editionTotal);
            }
            // The maximum is applied after the check, so the message can appear before the editor
            // limits the value.
            this.txtSearchTotalContactToGet.Properties.MaxValue = this.editionTotal;
        }

        private void txtSearchTotalContactToGet_EditValueChanged(object sender, EventArgs e)
        {
            this.MaxContactCheck();
        }

        private void TooManyContactSetMSG(int maxContactAllowed)
        {
            if (this.ShowMessage(string.Format(Properties.Resources.FeatureNotAvailableTooManyContactSet, maxContactAllowed), Properties.Resources.AppEditionLimitationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.buyNow();
            }
        }

        private void txtStartURLMaxContactToExtract_EditValueChanged(object sender, EventArgs e)
        {
            this.MaxContactCheck();
        }

        private void iToolsExportFilterOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            dlgColumnToExportOptions optionFrm = new dlgColumnToExportOptions(this.APP_CURRENT_EDITION, this.settingFileName);
            DialogResult res = optionFrm.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                // Settings are reloaded only when the dialog returns OK.
                this.LoadSettings();
            }
        }
    }
}
