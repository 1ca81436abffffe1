using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.VisualBasic;
namespace DaldaZa
{
	public partial class frmMain : XtraForm
	{
        /// <summary>
        /// Asks before wiping the whole list; Cancel, the default button, leaves everything as it
        /// is. Unlike DeleteTheSelectedEmails, this path does not set IfDirty.
        /// </summary>
        private void iToolsClearEmailList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.ShowMessage(DaldaZa.Properties.Resources.ConfirmDeleteAllEmails, DaldaZa.Properties.Resources.ConfirmDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                this.dataSetEmailList.Clear();
                this.dataSetEmailList.AcceptChanges();
                // Rebuilds the temporary store so it matches the now empty dataset.
                this.CreateTempDB();
            }
        }

        private void iToolsDeleteSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.DeleteTheSelectedEmails();
        }

        /// <summary>
        /// Returns true when a delete was carried out or started, and false when nothing is
        /// selected or the user answers No. The background path returns true before its rows are
        /// actually gone.
        /// </summary>
        private bool DeleteTheSelectedEmails()
        {
            bool result = false;
            if (this.gridViewEmailList.SelectedRowsCount > 0)
            {
                if (this.ShowMessage(string.Format(DaldaZa.Properties.Resources.ConfirmDeleteSelectedContacts, this.gridViewEmailList.SelectedRowsCount.ToString()), DaldaZa.Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Lets the area under the dismissed message box repaint before the wait cursor
                    // is shown.
                    Application.DoEvents();
                    Cursor.Current = Cursors.WaitCursor;
                    // Fast path used only when every grid row is selected and the grid shows every
                    // table row. The dataset is cleared and the temporary store rebuilt, and no
                    // per-row database deletes or background worker run.
                    if (this.gridViewEmailList.SelectedRowsCount == this.gridViewEmailList.RowCount && this.dataSetEmailList.Tables[0].Rows.Count == this.gridViewEmailList.SelectedRowsCount)
                    {
                        this.dataSetEmailList.Clear();
                        this.IfDirty = true;
                        Cursor.Current = Cursors.Default;
                        result = true;
                        this.dataSetEmailList.Tables[0].AcceptChanges();
                        this.CreateTempDB();
                        return result;
                    }
                    // The worker reads the grid's current selection. Rows leave the grid only in
                    // the completed handler, so the selection must stay intact until the database
                    // deletes are done.
                    BackgroundWorker backgroundWorker = new BackgroundWorker();
                    backgroundWorker.DoWork += new DoWorkEventHandler(this.deleteDBItemsBW_DoWork);
                    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.deleteDBItemsBW_RunWorkerCompleted);
                    backgroundWorker.RunWorkerAsync();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Raised on the thread that started the worker. e.Error is not checked, and DoWork
        /// swallows its own exceptions, so the selected rows leave the grid whether or not the
        /// database deletes succeeded.
        /// </summary>
        private void deleteDBItemsBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.gridViewEmailList.DeleteSelectedRows();
            this.IfDirty = true;
            Cursor.Current = Cursors.Default;
            this.dataSetEmailList.Tables[0].AcceptChanges();
        }

        private void deleteDBItemsBW_DoWork(object sender, DoWorkEventArgs e)
        {
            // With this connection string, nothing is deleted from the database. Only the grid
            // removal in the completed handler takes effect.
            if (Properties.Settings.Default.ConnectionStringContactListDB.Contains("ContactListDB.sdf"))
            {
                return;
            }
            System.Data.SqlServerCe.SqlCeConnection sqlCeConnection = null;
            using (sqlCeConnection = new System.Data.SqlServerCe.SqlCeConnection(Properties.Settings.Default.ConnectionStringContactListDB))
            {
                using (System.Data.SqlServerCe.SqlCeCommand sqlCeCommand = sqlCeConnection.CreateCommand())
                {
                    sqlCeCommand.CommandType = CommandType.Text;
                    sqlCeCommand.CommandText = "Contacts";
                    try
                    {
                        sqlCeConnection.Open();
                        int[] selectedRows = this.gridViewEmailList.GetSelectedRows();
                        foreach (int num in selectedRows)
                        {
                            // Each row has its own try block, so one failing delete does not stop
                            // the rest.
                            try
                            {
                                sqlCeCommand.Parameters.Clear();
                                // Rows are matched on the displayed company and address text.
                                // Every Contacts row with that same pair is deleted, including
                                // rows that were not selected.
                                string rowCellDisplayText = this.gridViewEmailList.GetRowCellDisplayText(num, this.colCompany);
                                sqlCeCommand.CommandText = "DELETE FROM Contacts WHERE OrganizationName=@organisation AND Address=@address";
                                sqlCeCommand.Parameters.Add("organisation", rowCellDisplayText);
                                sqlCeCommand.Parameters.Add("address", this.gridViewEmailList.GetRowCellDisplayText(num, this.colAddress));
                                sqlCeCommand.ExecuteReader(CommandBehavior.SingleRow).Close();
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (sqlCeConnection != null)
                        {
                            sqlCeConnection.Close();
                        }
                    }
                }
            }
        }

        private void iToolsInverseSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.inverseSelection(this.gridControlEmailList, this.gridViewEmailList);
        }

        private void inverseSelection(DevExpress.XtraGrid.GridControl theGridControl, GridView theGridview)
        {
            // Can be called from a non-UI thread. It re-invokes itself on the grid's thread and
            // returns, so the loop below always runs on the UI thread.
            if (theGridControl.InvokeRequired)
            {
                theGridControl.Invoke(new frmMain.inverseSelectionDelagate(this.inverseSelection), new object[]
                {
                    theGridControl,
                    theGridview
                });
                return;
            }
            // Flips each row between selected and unselected, so running it twice restores the
            // original selection.
            for (int i = 0; i < theGridview.RowCount; i++)
            {
                theGridview.InvertRowSelection(i);
            }
        }

        private void gridViewEmailList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete goes through the same confirmation as the menu command.
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteTheSelectedEmails();
            }
            if (e.KeyCode == Keys.C & e.Control)
            {
                // 0, 2 and 4 are the edition values that license transfer assigns together with
                // the trial titles. Copy is blocked for them only when the grid has rows. With an
                // empty grid the key press passes through.
                if (this.APP_CURRENT_EDITION == 0 || this.APP_CURRENT_EDITION == 2 || this.APP_CURRENT_EDITION == 4)
                {
                    if (this.gridViewEmailList.RowCount > 0)
                    {
                        if (MessageBox.Show(this, DaldaZa.Properties.Resources.CopyNotAllow, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this.buyNow();
                        }
                        // Marks the key as handled whether or not the user chose to buy, so the
                        // grid never copies.
                        e.Handled = true;
                    }
                }
            }
        }

        private void iToolFilterEditor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridViewEmailList.ShowFilterEditor(this.colColumnEmailAddress);
        }

        /// <summary>
        /// Acts on every item in the Tools menu, not just URL-related ones.
        /// </summary>
        private void enableURLToolsItem(bool enable)
        {
            for (int i = 0; i < this.iToolsMenu.ItemLinks.Count; i++)
            {
                this.iToolsMenu.ItemLinks[i].Item.Enabled = enable;
            }
        }

        private void hyperLinkEditKeywordIdeas_OpenLink(object sender, OpenLinkEventArgs e)
        {
            Process.Start("https://adwords.google.com/select/KeywordToolExternal");
        }

        private void linkChangeExtractionSpeed_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.iSearchSettings_ItemClick(null, null);
        }

        private void iSearchSettings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Application.DoEvents();
            // Settings are loaded on first use. The dialog gets the settings object by reference,
            // and OK reloads from the settings file.
            if (this.mySetting == null)
            {
                this.LoadSettings();
            }
            dlgSettings dlgSettings = new dlgSettings(ref this.mySetting, this.APP_CURRENT_EDITION, this.settingFileName);
            if (dlgSettings.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadSettings();
            }
        }

        /// <summary>
        /// Stores and saves the choice at once. This method does not re-localize the running UI; it
        /// only shows a message.
        /// </summary>
        private void ApplyUISelectedLanguage(string UILanguage)
        {
            this.mySetting.ProgramUILanguage = UILanguage;
            this.SaveSettings();
            this.ShowMessage(DaldaZa.Properties.Resources.ChangeLanguageMSG, DaldaZa.Properties.Resources.ChangeLanguageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// A failed save is shown to the user and not rethrown, so callers carry on as if it
        /// succeeded.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                new DrasaFen.ReadAndWriteSettings().SaveSettings(ref this.mySetting, this.settingFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Each language handler checks its own item and clears the other six. Adding a language
        /// means updating every handler, plus GetUILanguage and the help switch.
        /// </summary>
        private void iToolLanguageChinese_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ApplyUISelectedLanguage("ch");
            this.iToolLanguageChinese.Checked = true;
            this.iToolLanguageDeutsch.Checked = false;
            this.iToolLanguageEnglish.Checked = false;
            this.iToolLanguageSpanish.Checked = false;
            this.iToolLanguageFrench.Checked = false;
            this.iToolLanguageMagyar.Checked = false;
            this.iToolLanguagePolski.Checked = false;
        }

        private void iToolLanguageDeutsch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ApplyUISelectedLanguage("de");
            this.iToolLanguageDeutsch.Checked = true;
            this.iToolLanguageChinese.Checked = false;
            this.iToolLanguageEnglish.Checked = false;
            this.iToolLanguageSpanish.Checked = false;
            this.iToolLanguageFrench.Checked = false;
            this.iToolLanguageMagyar.Checked = false;
            this.iToolLanguagePolski.Checked = false;
        }

        private void iToolLanguageEnglish_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ApplyUISelectedLanguage("en");
            this.iToolLanguageEnglish.Checked = true;
            this.iToolLanguageChinese.Checked = false;
            this.iToolLanguageDeutsch.Checked = false;
            this.iToolLanguageSpanish.Checked = false;
            this.iToolLanguageFrench.Checked = false;
            this.iToolLanguageMagyar.Checked = false;
            this.iToolLanguagePolski.Checked = false;
        }

        private void iToolLanguageSpanish_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ApplyUISelectedLanguage("es");
            this.iToolLanguageSpanish.Checked = true;
            this.iToolLanguageChinese.Checked = false;
            this.iToolLanguageDeutsch.Checked = false;
            this.iToolLanguageEnglish.Checked = false;
            this.iToolLanguageFrench.Checked = false;
            this.iToolLanguageMagyar.Checked = false;
            this.iToolLanguagePolski.Checked = false;
        }

        private void iToolLanguageFrench_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ApplyUISelectedLanguage("fr");
            this.iToolLanguageFrench.Checked = true;
            this.iToolLanguageChinese.Checked = false;
            this.iToolLanguageDeutsch.Checked = false;
            this.iToolLanguageEnglish.Checked = false;
            this.iToolLanguageSpanish.Checked = false;
            this.iToolLanguageMagyar.Checked = false;
            this.iToolLanguagePolski.Checked = false;
        }

        private void iToolLanguageMagyar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ApplyUISelectedLanguage("hu");
            this.iToolLanguageMagyar.Checked = true;
            this.iToolLanguageChinese.Checked = false;
            this.iToolLanguageDeutsch.Checked = false;
            this.iToolLanguageEnglish.Checked = false;
            this.iToolLanguageSpanish.Checked = false;
            this.iToolLanguageFrench.Checked = false;
            this.iToolLanguagePolski.Checked = false;
        }

        private void iToolLanguagePolski_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.iToolLanguagePolski.Checked = true;
            this.ApplyUISelectedLanguage("pl");
            this.iToolLanguageChinese.Checked = false;
            this.iToolLanguageDeutsch.Checked = false;
            this.iToolLanguageEnglish.Checked = false;
            this.iToolLanguageSpanish.Checked = false;
            this.iToolLanguageFrench.Checked = false;
            this.iToolLanguageMagyar.Checked = false;
        }

        private void iHelpTopics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Application.DoEvents();
            try
            {
                string uILanguage = "en";
                uILanguage = this.mySetting.ProgramUILanguage;
                // Only en, fr and es have their own help file. Any other code, null included,
                // falls through to the default file.
                switch (uILanguage)
                {
                    case "en":
                        Help.ShowHelp(this, Application.StartupPath + "\\Help\\DaldaZa.chm");
                        break;
                    case "fr":
                        Help.ShowHelp(this, Application.StartupPath + "\\Help\\DaldaZa_fr.chm");
                        break;
                    case "es":
                        Help.ShowHelp(this, Application.StartupPath + "\\Help\\DaldaZa_es.chm");
                        break;
                    default:
                        Help.ShowHelp(this, Application.StartupPath + "\\Help\\DaldaZa.chm");
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void iHelpSupportRequest_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Process.Start(DaldaZa.Properties.Resources.ProductSupportWebPage);
            }
            catch (Exception)
            {
            }
        }

        private void iHelpProductHomePage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Process.Start(DaldaZa.Properties.Resources.ApplicatioNWebSiteURL);
            }
            catch (Exception)
            {
            }
        }

        private void iHelpSupportedWebSite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Process.Start(DaldaZa.Properties.Resources.ApplicatioNWebSiteURL);
            }
            catch (Exception)
            {
            }
        }

        private void iHelpUpdateScript_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.CheckForScripsUpdates(true, true);
        }

        private void iHelpRegister_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.RegisterNow();
        }

        /// <summary>
        /// Only French, English and Spanish map to their own value. Every other checked language,
        /// or none, yields English.
        /// </summary>
        private DrasaFen.ENUMLanguageList GetUILanguage()
        {
            DrasaFen.ENUMLanguageList result;
            if (this.iToolLanguageFrench.Checked)
            {
                result = DrasaFen.ENUMLanguageList.ENUM_LANGUAGE_FR;
            }
            else if (this.iToolLanguageEnglish.Checked)
            {
                result = DrasaFen.ENUMLanguageList.ENUM_LANGUAGE_EN;
            }
            else if (this.iToolLanguageSpanish.Checked)
            {
                result = DrasaFen.ENUMLanguageList.ENUM_LANGUAGE_ES;
            }
            else
            {
                result = DrasaFen.ENUMLanguageList.ENUM_LANGUAGE_EN;
            }
            return result;
        }

        private bool RegisterNow()
        {
            DrasaFen.frmUpgradeMyApplication frmUpgradeMyApplication = new DrasaFen.frmUpgradeMyApplication();
            DialogResult dialogResult = frmUpgradeMyApplication.ShowDialog(this);
            DrasaFen.RegistrationTypeENUM rt = default(DrasaFen.RegistrationTypeENUM);
            if (dialogResult == DialogResult.OK)
            {
                string currentProductVersionCodeCentral = this.productEditionFullCode;
                DrasaFen.dlgRegistration dlgRegistration = new DrasaFen.dlgRegistration(this.ComputerID, this.ProductVersionCodeCentral, this.CommonApplicationData, this.ApplicationDataFolder, this.FullFilePathBackUpLicense, this.OurProductName, this.MyEncryptedFileName, rt, currentProductVersionCodeCentral, this.GetUILanguage(), this.mySetting);
                // The license is re-read on both outcomes, so the form reflects whatever
                // registration left behind. Only an OK here changes the title and edition and
                // returns true.
                if (dlgRegistration.ShowDialog(this) == DialogResult.OK)
                {
                    this.Text = dlgRegistration.RegisteredProductEditionName + " - " + this.fileTitle;
                    this.APP_CURRENT_EDITION = dlgRegistration.RegisteredProductEditionID;
                    this.GetLicense();
                    return true;
                }
                this.GetLicense();
                return false;
            }
            return false;
        }

        private void iHelpTransferLicense_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult dialogResult = this.ShowMessage(string.Format(Properties.Resources.LicenseTransferConfirm, Application.ProductName), Properties.Resources.LicenseTransferConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }
            string text = "";
            text = this.ReadLicenseFile(false);
            // An empty result from ReadLicenseFile means there is no usable license, and it is
            // reported as invalid.
            if (text != "")
            {
                DrasaFen.dlgTransferingLicense dlgTransferingLicense = new DrasaFen.dlgTransferingLicense(this.ComputerID, this.FullFilePathBackUpLicense, this.MyEncryptedFileName, text, this.mySetting);
                if (dlgTransferingLicense.ShowDialog(this) == DialogResult.OK)
                {
                    this.ShowMessage(Properties.Resources.LicenseTransferedWithSuccess, Properties.Resources.Success, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // After the license has moved away, this machine drops back to the trial
                    // edition for AppEdition. An AppEdition not listed here leaves
                    // APP_CURRENT_EDITION and the title unchanged.
                    switch (frmMain.AppEdition)
                    {
                        case ENUMAppEdition.BingMapsContactExtractor_Demo:
                        case ENUMAppEdition.BingMapsContactExtractor_Standard:
                            this.APP_CURRENT_EDITION = 2;
                            this.Text = Properties.Resources.ProductEditionTrialBing + this.fileTitle;
                            break;
                        case ENUMAppEdition.GoogleAndBingMapsContactExtractor_demo:
                        case ENUMAppEdition.GoogleAndBingMapsContactExtractor:
                            this.APP_CURRENT_EDITION = 4;
                            this.Text = Properties.Resources.ProductEditionTrialBingGoogle + this.fileTitle;
                            break;
                        case ENUMAppEdition.GoogleMapsContactExtractor_Demo:
                        case ENUMAppEdition.GoogleMapsContactExtractor_Standard:
                            this.APP_CURRENT_EDITION = 0;
                            this.Text = Properties.Resources.ProductEditionTrial + this.fileTitle;
                            break;
                    }
                    // Buy Now is shown again because this machine is now unlicensed.
                    this.iHelpBuyNow.Visibility = BarItemVisibility.Always;
                    this.GetLicense();
                    // Promotion and demo API setup run only when one of the trial values was set
                    // above.
                    if (this.APP_CURRENT_EDITION == 0 || this.APP_CURRENT_EDITION == 2 || this.APP_CURRENT_EDITION == 4)
                    {
                        this.checkforPromotion(false);
                        this.GetGoogleMapsDemoAPI();
                    }
                }
                else
                {
                    this.ShowMessage(dlgTransferingLicense.ErrorMessage, base.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // Re-read after a failed transfer too, since the dialog may have altered
                    // license files.
                    this.GetLicense();
                }
                return;
            }
            this.ShowMessage(Properties.Resources.InvalidLicense, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void iHelpBuyNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.buyNow();
        }

        private void buyNow()
        {
            try
            {
                // An AppEdition not listed here opens no page. Launch failures are swallowed.
                switch (frmMain.AppEdition)
                {
                    case ENUMAppEdition.BingMapsContactExtractor_Demo:
                    case ENUMAppEdition.BingMapsContactExtractor_Standard:
                        Process.Start(Properties.Resources.ProductOnlineBuyPageBing);
                        break;
                    case ENUMAppEdition.GoogleAndBingMapsContactExtractor_demo:
                    case ENUMAppEdition.GoogleAndBingMapsContactExtractor:
                        Process.Start(Properties.Resources.ProductOnlineBuyPageGoogleBing);
                        break;
                    case ENUMAppEdition.GoogleMapsContactExtractor_Demo:
                    case ENUMAppEdition.GoogleMapsContactExtractor_Standard:
                        Process.Start(Properties.Resources.ApplicationBuyNow);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void iHelpAboutUs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmAboutUS frmAboutUS = new frmAboutUS(frmMain.AppEdition);
            frmAboutUS.ShowDialog(this);
        }

        private void iImportCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only sets the flag. Menus are re-enabled and the cancel button hidden right away,
            // without waiting for the job to stop.
            this.CancelJob = true;
            this.EnableAllMenuItemsBridge();
            this.ibtnImportCancel.Visibility = BarItemVisibility.Never;
        }

        private void EnableAllMenuItemsBridge()
        {
            this.EnableOrUnEnableAllMenuItems(true, true, true, true, true);
        }

        private void UnEnableAllMenuItemsBridge()
        {
            this.EnableOrUnEnableAllMenuItems(false, false, false, false, false);
        }

        /// <summary>
        /// enableURLToolsMenuItems is not used.
        /// </summary>
        private void EnableOrUnEnableAllMenuItems(bool enableFileMenuItem, bool enableSearchMenuItems, bool enableToolsMenuItems, bool enableiToolbarSaveResults, bool enableURLToolsMenuItems)
        {
            for (int i = 0; i < this.iFileMenu.ItemLinks.Count; i++)
            {
                this.iFileMenu.ItemLinks[i].Item.Enabled = enableFileMenuItem;
            }
            // Set after the File loop so Exit stays enabled even if it is one of that menu's
            // links.
            this.iFileExit.Enabled = true;
            for (int j = 0; j < this.iSearchMenu.ItemLinks.Count; j++)
            {
                this.iSearchMenu.ItemLinks[j].Item.Enabled = enableSearchMenuItems;
            }
            for (int k = 0; k < this.iToolsMenu.ItemLinks.Count; k++)
            {
                this.iToolsMenu.ItemLinks[k].Item.Enabled = enableToolsMenuItems;
            }
            for (int l = 0; l < this.iToolbarSaveResults.ItemLinks.Count; l++)
            {
                this.iToolbarSaveResults.ItemLinks[l].Item.Enabled = enableiToolbarSaveResults;
            }
        }

        private void liMostRecentFiles_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            Application.DoEvents();
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Edition 0 cannot open profiles and gets the demo message instead, in both branches.
            if (!this.IfDirty)
            {
                if (this.APP_CURRENT_EDITION != 0)
                {
                    try
                    {
                        // If LoadProfile throws, AddToMostRecentFiles is skipped, so a failed load
                        // does not update the recent-files list.
                        this.LoadProfile(this.liMostRecentFiles.Strings[e.Index]);
                        this.AddToMostRecentFiles(this.liMostRecentFiles.Strings[e.Index], this.liMostRecentFiles);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    this.ShowDemoMessage(true);
                }
            }
            else
            {
                if (this.APP_CURRENT_EDITION != 0)
                {
                    // Yes saves first; a failed or cancelled save aborts the load. No loads and
                    // discards the changes. Cancel leaves the current profile open.
                    DialogResult dialogResult = this.ShowMessage(Properties.Resources.SaveChangeToProfile, this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (dialogResult != DialogResult.Cancel)
                    {
                        if (dialogResult == DialogResult.Yes)
                        {
                            // An untitled profile needs the save-as form of SaveFile.
                            if (this.fileTitle == "")
                            {
                                if (!this.SaveFile(true))
                                {
                                    return;
                                }
                            }
                            else if (!this.SaveFile(false))
                            {
                                return;
                            }
                        }
                        try
                        {
                            this.LoadProfile(this.liMostRecentFiles.Strings[e.Index]);
                            this.AddToMostRecentFiles(this.liMostRecentFiles.Strings[e.Index], this.liMostRecentFiles);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    this.ShowDemoMessage(true);
                }
                // The previous cursor is restored only on this branch. The early returns above
                // skip it.
                Cursor.Current = current;
            }
        }
	}
}
