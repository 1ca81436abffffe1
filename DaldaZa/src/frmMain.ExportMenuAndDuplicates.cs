using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using System.Data.SqlServerCe;


namespace DaldaZa
{
    // Métodos y funcions para el Form
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds one export line for a grid row from the cells' display text, so values appear as
        /// the grid formats them. Each field is wrapped in the quote and has its inner quotes
        /// doubled. Every occurrence of the separator inside it is replaced by a space, so no field
        /// can split the line even when the quote is empty. Every field, the last one included, is
        /// followed by the separator. Example with separator "," and quote "\"": the company Smith,
        /// "A" Ltd becomes "Smith  ""A"" Ltd", with its trailing comma.
        /// </summary>
        private string WriteDelimitedExportLine(string separator, int row, string quote)
        {
            StringBuilder newLine = new StringBuilder();

            //Actualiza info sobre el formato del archivo a exportar, ya que esta configurable.
            if (mySetting.useExportOptions)
            {
                // With export options on, only the columns whose Export flag is set are written,
                // in this fixed order. When no flag is set the line is empty.
                if (mySetting.ExportCompanyName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCompany).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportAddress)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colAddress).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportAddress2)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colAddress2).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportBuildingName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colBuildingName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportCounty)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCounty).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportCity)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCity).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportZipCode)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colZip).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportStateProvince)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colState).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportCountry)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCountry).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportTelephone)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colTelephone1).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportPhoneExt)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colPhoneExt).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportTelephone2)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colTelephone2).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportPhoneTollFree)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFreePhone).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportFax)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFax).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportMobile)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colMobile).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportEmail)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnEmailAddress).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportWebSite)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnURL).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportContactName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colContactName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportContactTitle)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colTitle).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportFirstName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFirstName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportLastName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colLastName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportDepartment)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colDepartment).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportClassification)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnGroup).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportServiceOrProduct)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colServiceOrProductDescription).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportDateAdd)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnDateAdd).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportFoundationDate)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFoundationDate).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportFoundationYear)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFoundationYear).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportMarketingResponsablename)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colMarketingResponsableName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportOwnerName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colOwnerName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportOwnerEmail)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colOwnerEmail).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportPresidentName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colPresidentName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportPresidentEmail)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colPresidentEmail).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportVPName)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colVicePresidentName).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportVPEmail)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colVPEmail).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportSource)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnSource).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportNoteAbout)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colNoteAboutContact).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportBusinessHours)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colBusinessHours).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportSearchKeyword)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colSearchKeywordUsed).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportSearchLocation)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colSearchLocation).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportLatidude)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colLatitude).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportLongitude)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colLongitude).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportMapURL)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colMap).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportRecodrId)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colRecordId).Replace(separator, " "), quote) + quote + separator);
                if (mySetting.ExportRating)
                    newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colRating).Replace(separator, " "), quote) + quote + separator);
            }
            else
            {
                // With export options off every column is written, in the same order as the
                // optional branch, so a line with all flags on matches a line with the options
                // off.
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCompany).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colAddress).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colAddress2).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colBuildingName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCounty).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCity).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colZip).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colState).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colCountry).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colTelephone1).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colPhoneExt).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colTelephone2).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFreePhone).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFax).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colMobile).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnEmailAddress).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnURL).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colContactName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colTitle).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFirstName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colLastName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colDepartment).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnGroup).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colServiceOrProductDescription).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnDateAdd).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFoundationDate).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colFoundationYear).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colMarketingResponsableName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colOwnerName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colOwnerEmail).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colPresidentName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colPresidentEmail).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colVicePresidentName).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colVPEmail).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colColumnSource).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colNoteAboutContact).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colBusinessHours).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colSearchKeywordUsed).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colSearchLocation).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colLatitude).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colLongitude).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colMap).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colRecordId).Replace(separator, " "), quote) + quote + separator);
                newLine.Append(quote + EscapeQuote(gridViewEmailList.GetRowCellDisplayText(row, colRating).Replace(separator, " "), quote) + quote + separator);
            }

            return newLine.ToString();
        }

        /// <summary>
        /// Doubles each quote inside a field, as CSV escapes it, so the field keeps its quotes;
        /// without a quote the text is unchanged.
        /// </summary>
        private static string EscapeQuote(string text, string quote)
        {
            return string.IsNullOrEmpty(quote) ? text : text.Replace(quote, quote + quote);
        }

        private void iSaveXLS_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.XLS, EnumSavingOption.AllAddresses);
        }

        private void btnExportToXlsx_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.XLSx, EnumSavingOption.AllAddresses);
        }

        private void iSaveSelectedAddressCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.CSV, EnumSavingOption.SelectedAddress);
        }

        private void iSaveXML_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.XML, EnumSavingOption.AllAddresses);
        }

        private void iSaveAllAddressCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.CSV, EnumSavingOption.AllAddresses);
        }

        private void iSaveHTML_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.HTML, EnumSavingOption.AllAddresses);
        }

        private void uSavePDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.PDF, EnumSavingOption.AllAddresses);
        }

        private void iSaveRTF_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.RTF, EnumSavingOption.AllAddresses);
        }

        private void iSaveEmailAddreOnlyAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // For these three editions the all-addresses e-mail-only export shows the demo message
            // and writes nothing. The selected and checked variants below are not gated this way.
            if (APP_CURRENT_EDITION == EnumEditions.CED_EDITION || APP_CURRENT_EDITION == EnumEditions.CED_EDITION_UPGRADE_SAL || APP_CURRENT_EDITION == EnumEditions.CED_EDITION_UPGRADE_SAL_CAMARA_COMERCIO)
            {
                ShowDemoMessage(true);
            }
            else
            {
                SaveEmailAddresses(EnumSavingFormats.TXT, EnumSavingOption.AllAddresses, true);
            }
        }

        private void iSaveEmailAddreOnlySelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.TXT, EnumSavingOption.SelectedAddress, true);
        }

        private void iSaveEmailAddreOnlyChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveEmailAddresses(EnumSavingFormats.TXT, EnumSavingOption.CheckedAddresses, true);
        }

        private void iToolsSelectDuplicates_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One handler serves both duplicate menu items, and the item that raised the event
            // picks the mode.
            if (e.Item == iToolsDuplicatedForSelected)
            {
                // false makes the worker look only at the currently selected rows; true makes it
                // scan every row of the view.
                SelectDuplicatedContacts(false);
            }
            else
            {
                SelectDuplicatedContacts(true);
            }

        }
        /// <summary>
        /// Asks which column to compare, then looks for duplicates on a background worker. The
        /// menus stay disabled until the worker's completion handler enables them again.
        /// </summary>
        private void SelectDuplicatedContacts(bool allContact)
        {
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;

            dlgChooseColumnToSearch theSearchForm = new dlgChooseColumnToSearch();
            // The worker reads this flag back as "all contacts": true scans every row, false only
            // the selected rows.
            theSearchForm.SeachOnlySelectedContacts = allContact;
            if (theSearchForm.ShowDialog(this) == DialogResult.OK)
            {
                iStatusTotalContacts.Visibility = BarItemVisibility.Always;
                iStatusProgressBar.Visibility = BarItemVisibility.Always;
                UnEnableAllMenuItemsBridge();
                // A cancel request left over from an earlier job would otherwise stop this one at
                // its first row.
                CancelJob = false;

                BackgroundWorker BackgroundWorkerSearchForDuplicated = new BackgroundWorker();
                BackgroundWorkerSearchForDuplicated.WorkerReportsProgress = true;
                BackgroundWorkerSearchForDuplicated.WorkerSupportsCancellation = true;
                BackgroundWorkerSearchForDuplicated.DoWork += new DoWorkEventHandler(BackgroundWorkerSearchForDuplicated_DoWork);
                BackgroundWorkerSearchForDuplicated.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerSearchForDuplicated_ProgressChanged);
                BackgroundWorkerSearchForDuplicated.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerSearchForDuplicated_RunWorkerCompleted);
                // The closed dialog itself is the worker's argument, and the worker reads the
                // chosen column name and the mode from it.
                BackgroundWorkerSearchForDuplicated.RunWorkerAsync(theSearchForm);
            }
        }



        /// <summary>
        /// Raised on the UI thread, so the status bar items can be set directly.
        /// </summary>
        private void BackgroundWorkerSearchForDuplicated_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.iStatusProgressBar.EditValue = e.ProgressPercentage;
            iStatusTotalContacts.Caption = Properties.Resources.StatusLookingForDuplicates;
        }


        private void BackgroundWorkerSearchForDuplicatedURL_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.iStatusProgressBar.EditValue = e.ProgressPercentage;
            iStatusTotalContacts.Caption = Properties.Resources.StatusLookingForDuplicatesURL;
        }
        /// <summary>
        /// Runs on the UI thread after the search ends, including cancelled or failed runs. Menus,
        /// cursor, status bar and the cancel flag are restored before any message is shown.
        /// </summary>
        private void BackgroundWorkerSearchForDuplicated_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Enable the menus again
            this.EnableAllMenuItemsBridge();              

            Cursor.Current = Cursors.Default;

            iStatusProgressBar.Visibility = BarItemVisibility.Never;

            //Reset variable to cancel a job
            this.CancelJob = false;
            
            iStatusTotalContacts.Caption = Properties.Resources.Ready;
            // Cancel is checked before an error or a result, so a cancelled search never offers to
            // delete rows, even though rows selected up to that point stay selected.
            if (e.Cancelled)
            {
                this.ShowMessage(Properties.Resources.JobCancelled, Properties.Resources.JobStopedTile, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else if (e.Error != null)
            {
                this.ShowMessage(e.Error.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else if (this.gridViewEmailList.SelectedRowsCount > 0)
            {
                // After a full search the selection holds exactly the rows whose value already
                // appeared earlier. The count is therefore the number of duplicates, and deleting
                // them keeps the first row of each value.
                if (this.ShowMessage(string.Format(Properties.Resources.TotalDuplicatesEmailsFound, this.gridViewEmailList.SelectedRowsCount.ToString()), Properties.Resources.TotalDuplicatesFoundTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    this.gridViewEmailList.DeleteSelectedRows();
                }
            }
            else
            {
                // Reached only when no row is selected, so the count shown is 0.
                this.ShowMessage(string.Format(Properties.Resources.TotalDuplicatesEmailsFound, this.gridViewEmailList.SelectedRowsCount.ToString()), Properties.Resources.TotalDuplicatesFoundTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Rows may only be selected on the UI thread. Called from the worker, this method
        /// re-invokes itself there through Invoke, which waits until the UI thread has run it, so
        /// selections happen in scan order.
        /// </summary>
        private void SelectOrUnselectGridviewRow(GridControl theGridControl, DevExpress.XtraGrid.Views.Grid.GridView theGridview, int row, bool select)
        {
            if (theGridControl.InvokeRequired)
            {
                theGridControl.Invoke(new SelectOrUnselectGridviewRowDeledate(SelectOrUnselectGridviewRow), new object[] { theGridControl, theGridview, row, select });
                return;
            }

            if (select)
                theGridview.SelectRow(row);
            else
                theGridview.UnselectRow(row);
        }
        /// <summary>
        /// Worker body, run off the UI thread. Keeps the first row of each value unselected and
        /// selects every later row whose display text in the chosen column equals an earlier one.
        /// Rows with an empty cell therefore count as duplicates of each other as well.
        /// </summary>
        private void BackgroundWorkerSearchForDuplicated_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = sender as BackgroundWorker;

            dlgChooseColumnToSearch theSearchForm = (dlgChooseColumnToSearch)e.Argument;
            string searchColumnName = theSearchForm.SelectedSeachColumnName;
            bool allContacts = theSearchForm.SeachOnlySelectedContacts;
            // The row count of the whole view is taken once and is the base of the percentage in
            // both modes.
            int totalrows = this.gridViewEmailList.RowCount;
            int rowNumber = 0;
            int rowPercentage = 0;

            System.Collections.Hashtable hashCollection = new System.Collections.Hashtable(StringComparer.OrdinalIgnoreCase);

            if (allContacts)
            {

                // Every row is set explicitly, so any selection from before the search is replaced
                // by the duplicates alone.
                for (int row = 0; row < this.gridViewEmailList.RowCount; row++)
                {
                    if (hashCollection.ContainsKey(this.gridViewEmailList.GetRowCellDisplayText(row, searchColumnName)) == true)
                    {
                        SelectOrUnselectGridviewRow(this.gridControlEmailList, this.gridViewEmailList, row, true);
                    }
                    else
                    {
                        SelectOrUnselectGridviewRow(this.gridControlEmailList, this.gridViewEmailList, row, false);
                        hashCollection.Add(this.gridViewEmailList.GetRowCellDisplayText(row, searchColumnName), null);
                    }

                    // Status bar update
                    rowPercentage++;
                    // Progress is reported every 250 rows so a long scan does not post a call for
                    // every row. Example: at the 250th row (index 249) of 1000, 249 * 100 / 1000
                    // gives 24 in integer division.
                    if (rowPercentage == 250)
                    {
                        rowNumber = row * 100 / totalrows;
                        bgWorker.ReportProgress(rowNumber, string.Format(Properties.Resources.CurrentItem, (row + 1)));
                        rowPercentage = 0;
                    }

                    // Check if canceling
                    if (this.CancelJob)
                    {
                        // Setting Cancel makes the completion handler see Cancelled. Rows selected
                        // so far keep their selection.
                        e.Cancel = true;
                        return;
                    }


                }
            }
            else
            {

                // Only the rows selected at the start are compared. The array is taken before the
                // loop, so unselecting rows inside it does not change what is scanned.
                foreach (int row in this.gridViewEmailList.GetSelectedRows())
                {
                    if (hashCollection.ContainsKey(this.gridViewEmailList.GetRowCellDisplayText(row, searchColumnName)) == true)
                    {
                        SelectOrUnselectGridviewRow(this.gridControlEmailList, this.gridViewEmailList, row, true);
                    }
                    else
                    {
                        // A first occurrence is unselected, so afterwards only its later copies
                        // remain selected.
                        SelectOrUnselectGridviewRow(this.gridControlEmailList, this.gridViewEmailList, row, false);
                        hashCollection.Add(this.gridViewEmailList.GetRowCellDisplayText(row, searchColumnName), null);
                    }

                    // Status bar update
                    rowPercentage++;
                    if (rowPercentage == 250)
                    {
                        // The percentage uses the row's index in the whole view, not the number of
                        // selected rows done, so with a sparse selection it can jump or stay low.
                        rowNumber = row * 100 / totalrows;
                        bgWorker.ReportProgress(rowNumber, string.Format(Properties.Resources.CurrentItem, (row + 1)));
                        rowPercentage = 0;
                    }

                    // Check if canceling
                    if (this.CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
