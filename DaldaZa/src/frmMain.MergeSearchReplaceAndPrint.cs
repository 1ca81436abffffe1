/*
 * Loads saved contact files into the grid's table and edits grid columns as background jobs, and
 * also handles the grid's popup menu, select-all, log deletion, the column chooser and printing.
 * Each job follows one path: a menu handler shows a dialog, disables buttons and menus, resets
 * CancelJob and starts a BackgroundWorkerEx with the file list or dialog as argument. DoWork walks
 * the files or rows, polling CancelJob. A completion handler then calls AcceptChanges on the
 * table, restores the controls and reports. The three column edits share one completion handler.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DaldaZa
{
    public partial class frmMain
    {

        #region iTools - Load And Merge Profiles
        /// <summary>
        /// Starts a merge of one or more saved contact files into the current list, leaving the
        /// existing rows in place and appending the new ones.
        /// </summary>
        private void iToolsMergeContactsList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = Properties.Resources.SaveAndOpenFileFilter;
            openFileDialog1.FileName = "";
            // Multiselect lets several files be merged in one run; FileNames then holds every
            // chosen path.
            openFileDialog1.Multiselect = true;

            Cursor = Cursors.WaitCursor;

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Lets the form repaint once the dialog has closed and before the job is set up.
                Application.DoEvents();

                // FilterIndex is 1-based, so only the first entry of the dialog's filter starts a
                // merge; any other filter choice starts nothing.
                if (openFileDialog1.FilterIndex == 1)
                {
                    BackgroundWorkerEx backgroundWorkerMergeProfiles = new BackgroundWorkerEx()
                    { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

                    // what to do in the background thread
                    backgroundWorkerMergeProfiles.DoWork += new DoWorkEventHandler(backgroundWorkerMergeProfile_DoWork);
                    backgroundWorkerMergeProfiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerMergeProfile_ProgressChanged);
                    backgroundWorkerMergeProfiles.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerMergeProfile_RunWorkerCompleted);

                    // The worker polls CancelJob rather than the worker's own cancellation flag,
                    // so it must be cleared before the run or a cancel left from an earlier job
                    // would stop this one at once.
                    CancelJob = false;

                    List<string> filesToMerge = new List<string>();
                    // The paths are copied into a list because DoWork casts its argument back to
                    // List<string>.
                    filesToMerge.AddRange(openFileDialog1.FileNames);

                    // start the background worker
                    backgroundWorkerMergeProfiles.RunWorkerAsync(filesToMerge);
                    jobInProgress = true;
                    btnstart.Enabled = false;
                    btnPause.Enabled = false;
                    btnstop.Enabled = false;
                    ibtnImportCancel.Visibility = BarItemVisibility.Always;
                    iStatusTotalContacts.Visibility = BarItemVisibility.Always;
                    // Paired with EnableAllMenuItemsBridge in the completion handler.
                    UnEnableAllMenuItemsBridge();

                    Cursor.Current = Cursors.WaitCursor;
                    iStatusProgressBar.Visibility = BarItemVisibility.Always;
                    iStatusProgressBar.EditValue = 0;
                    DateTime startTime = DateTime.Now;


                }

                // IfDirty is cleared whenever the dialog returns OK, whatever the filter; the
                // merge's completion handler sets it back to true.
                IfDirty = false;

            }
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Ends a merge. AcceptChanges commits every added row so that later change tracking starts
        /// from the merged list, then the controls are restored and a message reports either the
        /// cancel or the total row count.
        /// </summary>
        void backgroundWorkerMergeProfile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IfDirty = true;
            dataSetEmailList.Tables[0].AcceptChanges();
            ibtnImportCancel.Visibility = BarItemVisibility.Never;
            CancelJob = false;
            jobInProgress = false;
            EnableAllMenuItemsBridge();
            btnstart.Enabled = true;
            btnPause.Enabled = false;
            btnstop.Enabled = false;

            // start is set again for each file in DoWork, so with several files the time shown
            // counts from the start of the last file.
            TimeSpan totalTime = DateTime.Now - start;

            WriteLogLine("Merging done!");
            Cursor.Current = Cursors.Default;
            iStatusTotalContacts.Caption = string.Format(Properties.Resources.FileLoadInSec, totalContactLoaded, totalTime.ToString());
            iStatusProgressBar.EditValue = 0;
            iStatusProgressBar.Visibility = BarItemVisibility.Never;

            // e.Cancelled is true when DoWork set e.Cancel, either for a user cancel or after a
            // failure while adding rows.
            if (e.Cancelled)
            {
                ShowMessage(Properties.Resources.JobCancelled,
                            Properties.Resources.JobStopedTile,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                return;
            }
            ShowMessage(string.Format(Properties.Resources.ImportCompliteted, totalContactLoaded),
                        Properties.Resources.JobCompletedMSG,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows the state text and percentage of a merge report. ReportProgress must pass a user
        /// state, because its ToString is shown in the status caption.
        /// </summary>
        void backgroundWorkerMergeProfile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            iStatusTotalContacts.Caption = e.UserState.ToString();
            iStatusProgressBar.EditValue = e.ProgressPercentage;

            // The wait cursor is kept until the report reaches 100.
            if (e.ProgressPercentage < 100)
                Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Reads each chosen file as a serialized ClassFile and appends one row to dataTable1 for
        /// each of its Address entries. totalContactLoaded counts rows across all files, and a
        /// per-file count is logged after each file.
        /// </summary>
        private void backgroundWorkerMergeProfile_DoWork(object sender, DoWorkEventArgs e)
        {
            start = DateTime.Now;
            List<String> filesToMerge = new List<string>();
            filesToMerge = (List<string>)e.Argument;

            // Clearing the log goes through Invoke because the list box belongs to the form's
            // thread and DoWork is not run on it.
            Invoke(new MethodInvoker(imageListBoxControlLog.Items.Clear));
            WriteLogLine(string.Format(Properties.Resources.TotalFilesToMerge, filesToMerge.Count));
            // Reset here so the completion message counts only the rows added by this run.
            totalContactLoaded = 0;
            // Merge Files
            foreach (string filename in filesToMerge)
            {
                WriteLogLine(string.Format(Properties.Resources.CurrentMergingFile, filename));

                // A fresh serializer for each file; the finally block drops it along with the
                // file's data.
                XmlSerializer deserializer = new XmlSerializer(typeof(ClassFile));

                ClassFile inputFile;

                try
                {
                    TextReader reader = new StreamReader(filename);
                    XmlTextReader xmlReader = new XmlTextReader(reader);
                    // With no resolver the reader does not fetch external resources such as DTDs
                    // that the file refers to.
                    xmlReader.XmlResolver = null;
                    inputFile = (ClassFile)deserializer.Deserialize(xmlReader);
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // A file that cannot be read or deserialized stops the whole merge at this
                    // point. Files earlier in the list keep their rows, later files are not read,
                    // and e.Cancel is left unset.
                    ShowMessage(Properties.Resources.ErrorOpeningProfile + " " + ex.Message,
                                Properties.Resources.LoaFileTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    // The unreadable path is also taken off the most-recent-files list.
                    liMostRecentFiles.Strings.Remove(filename);
                    return;
                }

                try
                {

                    // Rows added from this file only, used for the log line after the loop.
                    int totalliadedContactFileToMerge = 0;

                    int totalContactFileToMerge = inputFile.Addresses.Length;

                    start = DateTime.Now;
                    Cursor.Current = Cursors.WaitCursor;

                    

                    int currentPacket = 0;
                    
                    foreach (Address addresses in inputFile.Addresses)
                    {
                        // Before each row the limit check runs through Invoke and returns a bool;
                        // once the list is full, no more rows are added from this file.
                        if ((bool)Invoke(new CheckMaximunContactPerListIsReachedDelegate(CheckMaximunContactPerListIsReached)))
                        {
                            break;
                        }


                        // NewRow gives a row with the table's columns, each starting at its
                        // default until a field is copied in below.
                        DataRow dr = dataTable1.NewRow();
                        
                        dr[0] = addresses.EmailAddress;
                        dr["LastName"] = addresses.LastName;
                        dr["LastName"] = addresses.LastName;
                        dr["Title"] = addresses.Title;
                        dr["FirstName"] = addresses.FirstName;
                        dr["Company"] = addresses.Company;

                        dr["Address2"] = addresses.Address2;
                        dr["BuildingName"] = addresses.BuildingName;
                        dr["BusinessHours"] = addresses.BusinessHours;
                        dr["Address"] = addresses.CIEAddress;
                        dr["City"] = addresses.City;
                        dr["ContactName"] = addresses.ContactName;
                        dr["Country"] = addresses.Country;
                        dr["County"] = addresses.County;
                        dr["DateAdd"] = addresses.DateAdd;
                        dr["Department"] = addresses.Department;
                        dr["EmailAddress"] = addresses.EmailAddress;
                        dr["Fax"] = addresses.Fax;
                        DateTime fDate;
                        // TryParse sets fDate to DateTime.MinValue when the text is empty or
                        // cannot be parsed, so such rows leave FoundationDate unassigned instead
                        // of storing the minimum date.
                        DateTime.TryParse(addresses.FoundationDate, out fDate);
                        if (fDate != DateTime.MinValue)
                        {
                            dr["FoundationDate"] = fDate;
                        }
                        dr["FoundationYear"] = addresses.FoundationYear;
                        dr["FreePhone"] = addresses.FreePhone;
                        dr["Group"] = addresses.Group;

                        dr["MarketingResponsableName"] = addresses.MarketingResponsableName;
                        dr["Mobile"] = addresses.Mobile;
                        dr["NoteAboutContact"] = addresses.NoteAboutContact;
                        dr["OwnerEmail"] = addresses.OwnerEmail;
                        dr["OwnerName"] = addresses.OwnerName;
                        dr["PhoneExt"] = addresses.PhoneExt;
                        dr["PresidentEmail"] = addresses.PresidentEmail;
                        dr["PresidentName"] = addresses.PresidentName;
                        dr["ServiceOrProductDescription"] = addresses.ServiceOrProductDescription;
                        dr["Source"] = addresses.Source;
                        dr["State"] = addresses.State;
                        dr["Telephone1"] = addresses.Telephone1;
                        dr["Telephone2"] = addresses.Telephone2;
                        dr["URL"] = addresses.URL;
                        dr["VicePresidentName"] = addresses.VicePresidentName;
                        dr["VPEmail"] = addresses.VPEmail;
                        dr["Zip"] = addresses.Zip;

                        // Any exception raised while rows are built or added is caught below. The
                        // rows added before it stay in the table.
                        dataTable1.Rows.Add(dr);

                        currentPacket++;
                        totalContactLoaded++;

                        if (currentPacket == 100)
                        {                            
                            currentPacket = 0;
                        }

                        totalliadedContactFileToMerge++;
                        // Checked after each row is added, so the row in hand is kept when a
                        // cancel is seen.
                        if (CancelJob)
                        {
                            // e.Cancel makes the completion handler take its cancelled branch.
                            e.Cancel = true;
                            break;
                        }

                    }
                    WriteLogLine(string.Format(Properties.Resources.TotalCOntactImportFromTheFile, totalliadedContactFileToMerge, filename));
                    currentPacket = 0;
                    totalliadedContactFileToMerge = 0;
                }

                catch (Exception ex)
                {
                    // A failure inside one file marks the run as cancelled and shows the error,
                    // but the outer loop goes on to the next file.
                    e.Cancel = true;
                    ShowMessage(ex.Message + " Contact ID that caused the Error:",
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                }

                finally
                {
                    inputFile = null;
                    deserializer = null;
                }

            }// end foreach filename


        }
        #endregion
        /// <summary>
        /// Handles both column search menu items. The selected-only item also sets the dialog's
        /// flag, and the dialog object itself is passed to the worker, which reads the choices from
        /// it.
        /// </summary>
        private void iToolSColumnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dlgSelectColumnToSearch dlgSearch = new dlgSelectColumnToSearch();
            if (e.Item == iToolSColumnSearchSelectedOnly)
            {
                dlgSearch.SeachOnlySelectedContacts = true;
            }

            if (dlgSearch.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();

                BackgroundWorkerEx backgroundWorkerSearchColumn = new BackgroundWorkerEx()
                { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

                backgroundWorkerSearchColumn.ProgressChanged += new ProgressChangedEventHandler(backgroundWorkerSearchColumn_ProgressChanged);
                backgroundWorkerSearchColumn.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerSearchColumn_RunWorkerCompleted);
                backgroundWorkerSearchColumn.DoWork += new DoWorkEventHandler(backgroundWorkerSearchColumn_DoWork);
                jobInProgress = true;
                ibtnImportCancel.Visibility = BarItemVisibility.Always;
                UnEnableAllMenuItemsBridge();
                btnstart.Enabled = false;
                btnPause.Enabled = false;
                btnstop.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                iStatusProgressBar.Visibility = BarItemVisibility.Always;
                // Cleared before RunWorkerAsync so the worker does not see a cancel left from an
                // earlier job.
                CancelJob = false;
                iStatusProgressBar.EditValue = 0;
                backgroundWorkerSearchColumn.RunWorkerAsync(dlgSearch);
            }
        }

        /// <summary>
        /// For each row in the view, or only the selected rows, looks for the keyword in one column
        /// and copies it into a second column, optionally removing it from the first. Progress is
        /// the number of rows processed times 100 divided by the view's row count.
        /// </summary>
        private void backgroundWorkerSearchColumn_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorkerEx worker = sender as BackgroundWorkerEx;

            dlgSelectColumnToSearch arguments = (dlgSelectColumnToSearch)e.Argument;
            string fieldName = arguments.SelectedSeachColumnName;
            string fieldNameAdd = arguments.SelectedAddColumnName;
            bool replaceFoundValue = false;
            replaceFoundValue = arguments.replaceFoundValue;
            string KeywordToSearchValue = arguments.KeywordsToSearch;

            int totalPercentDone = 0;

            // Read once, so the divisor is always the view's row count, even for selected rows.
            // For example, 50 selected rows of 400 reach 50 * 100 / 400 = 12 at the end.
            int totalCount = gridViewEmailList.RowCount;

            WriteLogLine(Properties.Resources.StartingSearchAndReplace);
            if (!arguments.SeachOnlySelectedContacts)
            {

                for (int rowIndex = 0; rowIndex < gridViewEmailList.RowCount; rowIndex++)
                {
                    totalPercentDone++;
                    // Integer division: with 400 rows, the third row gives 300 / 400 = 0 and the
                    // fourth gives 1, and the last row gives 100.
                    int percentDone = (totalPercentDone * 100) / totalCount;
                    SearcAndReplaceColumn(KeywordToSearchValue, fieldName, fieldNameAdd, replaceFoundValue, rowIndex, (int)percentDone);

                    // The row is edited before the cancel check, so that row's change stays when
                    // the job stops.
                    if (CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.ReportProgress((int)percentDone);
                }

            }

            else
            {
                // GetSelectedRows returns row handles, which SearcAndReplaceColumn passes on as
                // the row identifier.
                int[] selectedRowsHandles = gridViewEmailList.GetSelectedRows();

                foreach (int rowIndex in selectedRowsHandles)
                {
                    totalPercentDone++;
                    int percentDone = (totalPercentDone * 100) / totalCount;
                    SearcAndReplaceColumn(KeywordToSearchValue, fieldName, fieldNameAdd, replaceFoundValue, rowIndex, (int)percentDone);


                    if (CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.ReportProgress((int)percentDone);

                }


            }
        }

        /// <summary>
        /// Reads a cell's displayed text and tests whether it holds the keyword, ignoring case. On
        /// a match the keyword goes into the fieldNameAdd column, and when replaceFoundValue is set
        /// every occurrence is removed from the searched cell and the rest is trimmed. An empty
        /// keyword matches every row, since IndexOf of an empty string returns 0.
        /// </summary>
        private void SearcAndReplaceColumn(string KeywordToSearchValue,
            string fieldName,
            string fieldNameAdd,
            bool replaceFoundValue,
            int rowID,
            int totalPercentDone)
        {

            string result = "";
            // Display text is used, so the search sees the cell as it is shown in the grid; when
            // replaceFoundValue is set, that text, less the keyword, is what gets written back.
            result = gridViewEmailList.GetRowCellDisplayText(rowID, fieldName);

            int foundValue = result.IndexOf(KeywordToSearchValue, StringComparison.InvariantCultureIgnoreCase);

            if (foundValue != -1)
            {

                // The keyword is written as typed in the dialog, not as cased in the cell. For
                // example, with cell "Acme Corp" and keyword "corp", the added column gets "corp";
                // with replaceFoundValue set, the searched cell becomes "Acme".
                SetGridviewRowCellValue(gridControlEmailList, gridViewEmailList, fieldNameAdd, rowID, KeywordToSearchValue);
                if (replaceFoundValue)
                {
                    // The keyword is removed whatever its case, as the IndexOf test above ignores case.
                    result = System.Text.RegularExpressions.Regex.Replace(result, System.Text.RegularExpressions.Regex.Escape(KeywordToSearchValue), "", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                    SetGridviewRowCellValue(gridControlEmailList, gridViewEmailList, fieldName, rowID, result);
                }

                return;
            }


        }


        /// <summary>
        /// Completion handler shared by the column search, search-and-replace and fill-empty
        /// workers, so all three log SearchAndReplaceDone and show the same messages. AcceptChanges
        /// commits the edited rows before the controls are restored.
        /// </summary>
        void backgroundWorkerSearchColumn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            this.IfDirty = true;
            dataSetEmailList.Tables[0].AcceptChanges();

            ibtnImportCancel.Visibility = BarItemVisibility.Never;
            CancelJob = false;
            jobInProgress = false;
            EnableAllMenuItemsBridge();
            btnstart.Enabled = true;
            btnPause.Enabled = false;
            btnstop.Enabled = false;

            TimeSpan totalTime = DateTime.Now - start;

            Cursor = Cursors.Default;
            iStatusProgressBar.EditValue = 0;
            iStatusProgressBar.Visibility = BarItemVisibility.Never;
            WriteLogLine(Properties.Resources.SearchAndReplaceDone);
            if (e.Cancelled)
            {
                ShowMessage(Properties.Resources.JobCancelled, Properties.Resources.JobStopedTile, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                return;
            }
            ShowMessage(Properties.Resources.SearchAndReplceCompletedMSG, Properties.Resources.JobCompletedMSG, MessageBoxButtons.OK, MessageBoxIcon.Information);


        }

        /// <summary>
        /// Mirrors the merge progress handler but takes no state text; only the bar value changes.
        /// </summary>
        void backgroundWorkerSearchColumn_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            iStatusProgressBar.EditValue = e.ProgressPercentage;
            if (e.ProgressPercentage != 100)
                Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Starts a search-and-replace over one column of all rows, or of the selected rows when
        /// the selected-only menu item was clicked.
        /// </summary>
        private void iToolsSearchAndReplaceAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {


            dlgSearchAndReplace dlgSearch = new dlgSearchAndReplace();
            if (e.Item == iToolsSearchAndReplaceSelectedOnly)
            {
                dlgSearch.SeachOnlySelectedContacts = true;
            }
            if (dlgSearch.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();

                BackgroundWorkerEx backgroundWorkerSearchAndReplace = new BackgroundWorkerEx()
                { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                backgroundWorkerSearchAndReplace.ProgressChanged += new ProgressChangedEventHandler(backgroundWorkerSearchAndReplace_ProgressChanged);
                // Uses the column search completion handler; no separate one exists for this job.
                backgroundWorkerSearchAndReplace.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerSearchColumn_RunWorkerCompleted);
                backgroundWorkerSearchAndReplace.DoWork += new DoWorkEventHandler(backgroundWorkerSearchAndReplace_DoWork);
                jobInProgress = true;
                ibtnImportCancel.Visibility = BarItemVisibility.Always;
                UnEnableAllMenuItemsBridge();
                btnstart.Enabled = false;
                btnPause.Enabled = false;
                btnstop.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                iStatusProgressBar.Visibility = BarItemVisibility.Always;
                CancelJob = false;
                iStatusProgressBar.EditValue = 0;
                backgroundWorkerSearchAndReplace.RunWorkerAsync(dlgSearch);
            }

        }

        /// <summary>
        /// Replaces each occurrence of the keyword in one cell's displayed text, ignoring case. The
        /// keyword is escaped so characters such as "." match literally, and "$" in the replacement
        /// is doubled because a single "$" starts a substitution in a regex replacement. For
        /// example, a replacement of "$5" is inserted as "$5". An empty keyword matches every cell,
        /// so the whole cell becomes the replacement.
        /// </summary>
        private void SearcAndReplace(string KeywordToSearchValue, string fieldName, string replamentValue, int rowID, int totalPercentDone)
        {

            string result = "";
            result = gridViewEmailList.GetRowCellDisplayText(rowID, fieldName);

            int foundValue = result.IndexOf(KeywordToSearchValue, StringComparison.InvariantCultureIgnoreCase);

            if (foundValue != -1)
            {

                // The found text, whatever its case, is replaced in the cell.
                result = KeywordToSearchValue == "" ? replamentValue : System.Text.RegularExpressions.Regex.Replace(result, System.Text.RegularExpressions.Regex.Escape(KeywordToSearchValue), replamentValue.Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
                SetGridviewRowCellValue(gridControlEmailList, gridViewEmailList, fieldName, rowID, result);
            }


        }

        /// <summary>
        /// Fills a cell whose displayed text is empty or only white space. For example, a cell
        /// showing "   " trims to empty and is set to the replacement, while "x" is left as is.
        /// </summary>
        private void SearcAndReplace(string fieldName, string replamentEmptyValueByThis, int rowID, int totalPercentDone)
        {
            string fieldValue = gridViewEmailList.GetRowCellDisplayText(rowID, fieldName).Trim();
            if (fieldValue == string.Empty)
            {
                SetGridviewRowCellValue(gridControlEmailList, gridViewEmailList, fieldName, rowID, replamentEmptyValueByThis);
            }


        }



        void backgroundWorkerSearchAndReplace_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            iStatusProgressBar.EditValue = e.ProgressPercentage;
            if (e.ProgressPercentage != 100)
                Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Writes the start line for the search-and-replace and fill-empty jobs; the column search
        /// writes the same line itself.
        /// </summary>
        private void LogSearchAndReplace()
        {
            WriteLogLine(Properties.Resources.StartingSearchAndReplace);
        }
        /// <summary>
        /// Runs on the worker thread and replaces the found text in every matching cell of one
        /// column with the replacement value. Cancelling stops at the current row, and rows already changed keep
        /// their new values.
        /// </summary>
        private void backgroundWorkerSearchAndReplace_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorkerEx worker = sender as BackgroundWorkerEx;

            dlgSearchAndReplace arguments = (dlgSearchAndReplace)e.Argument;
            string fieldName = arguments.SelectedSeachColumnName;
            string KeywordToSearchValue = arguments.KeywordsToSearch;
            string replamentValue = arguments.KeywordsToReplace;

            int totalPercentDone = 0;

            // Progress uses the same integer percentage against the view's row count as the column
            // search.
            int totalCount = gridViewEmailList.RowCount;
            LogSearchAndReplace();
            if (!arguments.SeachOnlySelectedContacts)
            {
                for (int rowIndex = 0; rowIndex < gridViewEmailList.RowCount; rowIndex++)
                {
                    totalPercentDone++;
                    int percentDone = (totalPercentDone * 100) / totalCount;
                    SearcAndReplace(KeywordToSearchValue, fieldName, replamentValue, rowIndex, (int)percentDone);

                    // As in the column search, the row is already changed when the cancel is seen.
                    if (CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.ReportProgress((int)percentDone);
                }
            }
            else
            {

                int[] selectedRowsHandles = gridViewEmailList.GetSelectedRows();

                foreach (int rowIndex in selectedRowsHandles)
                {
                    totalPercentDone++;                                        
                    int percentDone = (totalPercentDone * 100) / totalCount;
                    SearcAndReplace(KeywordToSearchValue, fieldName, replamentValue, rowIndex, (int)percentDone);

                    if (CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.ReportProgress((int)percentDone);
                }
            }

        }

        /// <summary>
        /// Starts the job that fills empty cells of one column with a value, for all rows or only
        /// the selected ones.
        /// </summary>
        private void iToolsAllEmpty_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {


            dlgSearchAndReplaceEmptyColumn dlgSearch = new dlgSearchAndReplaceEmptyColumn();
            if (e.Item == iToolsSelectedEmptyOnly)
            {
                dlgSearch.SeachOnlySelectedContacts = true;
            }
            if (dlgSearch.ShowDialog(this) == DialogResult.OK)
            {
                Application.DoEvents();

                BackgroundWorkerEx backgroundWorkerSearchAndReplaceEmpty = new BackgroundWorkerEx()
                { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                // Shares the search-and-replace progress handler and the column search completion
                // handler.
                backgroundWorkerSearchAndReplaceEmpty.ProgressChanged += new ProgressChangedEventHandler(backgroundWorkerSearchAndReplace_ProgressChanged);
                backgroundWorkerSearchAndReplaceEmpty.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerSearchColumn_RunWorkerCompleted);
                backgroundWorkerSearchAndReplaceEmpty.DoWork += new DoWorkEventHandler(backgroundWorkerSearchAndReplaceEmpty_DoWork);
                jobInProgress = true;
                ibtnImportCancel.Visibility = BarItemVisibility.Always;
                UnEnableAllMenuItemsBridge();
                btnstart.Enabled = false;
                btnPause.Enabled = false;
                btnstop.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                iStatusProgressBar.Visibility = BarItemVisibility.Always;
                CancelJob = false;
                iStatusProgressBar.EditValue = 0;
                backgroundWorkerSearchAndReplaceEmpty.RunWorkerAsync(dlgSearch);
            }
        }

        /// <summary>
        /// Walks all rows or the selected rows and fills empty cells of the chosen column. The
        /// loop, cancel check and progress reports follow the same order as the other two edit
        /// workers.
        /// </summary>
        private void backgroundWorkerSearchAndReplaceEmpty_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorkerEx worker = sender as BackgroundWorkerEx;

            dlgSearchAndReplaceEmptyColumn arguments = (dlgSearchAndReplaceEmptyColumn)e.Argument;
            string fieldName = arguments.SelectedSeachColumnName;
            string replamentValue = arguments.KeywordsToReplace;

            int totalPercentDone = 0;

            int totalCount = gridViewEmailList.RowCount;
            LogSearchAndReplace();
            if (!arguments.SeachOnlySelectedContacts)
            {
                for (int rowIndex = 0; rowIndex < gridViewEmailList.RowCount; rowIndex++)
                {
                    totalPercentDone++;
                    int percentDone = (totalPercentDone * 100) / totalCount;
                    // A row whose cell already has text is counted for progress but not changed.
                    SearcAndReplace(fieldName, replamentValue, rowIndex, (int)percentDone);

                    if (CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.ReportProgress((int)percentDone);
                }
            }
            else
            {

                int[] selectedRowsHandles = gridViewEmailList.GetSelectedRows();

                foreach (int rowIndex in selectedRowsHandles)
                {
                    totalPercentDone++;
                    int percentDone = (totalPercentDone * 100) / totalCount;
                    SearcAndReplace(fieldName, replamentValue, rowIndex, (int)percentDone);

                    if (CancelJob)
                    {
                        e.Cancel = true;
                        return;
                    }
                    worker.ReportProgress((int)percentDone);
                }
            }

        }

        #region Navigation & Search
        /// <summary>
        /// Cancels the bar manager's popup when a right click on the grid falls on the column
        /// header panel or the group panel. The screen position is turned into grid client
        /// coordinates before the hit test.
        /// </summary>
        void barManager1_QueryShowPopupMenu(object sender, DevExpress.XtraBars.QueryShowPopupMenuEventArgs e)
        {

            if (e.Control is DevExpress.XtraGrid.GridControl)
            {
                DevExpress.XtraGrid.GridControl gridControl = e.Control as DevExpress.XtraGrid.GridControl;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo =
                    (gridControl.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(gridControl.PointToClient(e.Position));
                // Anywhere else in the grid, including the rows, e.Cancel stays false and the menu
                // opens.
                e.Cancel = hitInfo.InColumnPanel || hitInfo.InGroupPanel;
            }
        }

        /// <summary>
        /// A right click on the grid or on the log shows the tools popup menu; the bar manager's
        /// QueryShowPopupMenu keeps it off the grid's column header and group panel.
        /// </summary>
        private void gridControlEmailList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which ShowPopup takes.
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        private void gridViewEmailList_MouseDown(object sender, MouseEventArgs e)
        {
            // The popup is shown by the grid control's MouseDown.
        }

        /// <summary>
        /// The log list box opens the same tools popup as the grid on a right click.
        /// </summary>
        private void imageListBoxControlLog_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                popupMenu1.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// The list tools are offered only while the list has rows.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            bool hasRows = gridViewEmailList.RowCount > 0;
            iToolsSelectDuplicates.Enabled = hasRows;
            iToolsDuplicatedForSelected.Enabled = hasRows;
            iToolsInverseSelection.Enabled = hasRows;
            iToolsDeleteSelected.Enabled = hasRows;
        }
        /// <summary>
        /// Sends Select All to the first control in this order that has focus, checking the grid
        /// first. When none of them has focus, all grid rows are selected.
        /// </summary>
        private void iToolsSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The grid is tested with Focused, while the other controls use ContainsFocus, which
            // is also true when a child control holds the focus.
            if (gridControlEmailList.Focused)
            {
                gridViewEmailList.SelectAll();
                return;
            }
            if (imageListBoxControlLog.ContainsFocus)
            {
                imageListBoxControlLog.SelectAll();
                return;
            }
            if (cbSearchCategoryList.ContainsFocus)
            {
                cbSearchCategoryList.SelectAll();
                return;
            }
            if (txtLocation.ContainsFocus)
            {
                txtLocation.SelectAll();
                return;
            }
            if (SearchEngineList.ContainsFocus)
            {
                SearchEngineList.SelectAll();
                return;
            }
            if (comboBoxEditLanguageList.ContainsFocus)
            {
                comboBoxEditLanguageList.SelectAll();
                return;
            }
            if (txtStartPage.ContainsFocus)
            {
                txtStartPage.SelectAll();
                return;
            }
            if (txtEndPage.ContainsFocus)
            {
                txtEndPage.SelectAll();
                return;
            }
            if (txtSearchTotalContactToGet.ContainsFocus)
            {
                txtSearchTotalContactToGet.SelectAll();
                return;
            }
            if (memoKeywordList.ContainsFocus)
            {
                memoKeywordList.SelectAll();
                return;
            }
            if (txtGroup.ContainsFocus)
            {
                txtGroup.SelectAll();
                return;
            }
            
             
            gridViewEmailList.SelectAll();
            return;
        }


        #endregion

        /// <summary>
        /// Delete removes the selected log lines. The selected indices are copied into an array
        /// first, because removing items changes the list's selection.
        /// </summary>
        private void imageListBoxControlLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (imageListBoxControlLog.SelectedItems.Count > 0)
                {
                    try
                    {
                        int[] indexes = new int[imageListBoxControlLog.SelectedIndices.Count];
                        imageListBoxControlLog.SelectedIndices.CopyTo(indexes, 0);

                        // When every line is selected the list is cleared in one call.
                        if (imageListBoxControlLog.Items.Count == indexes.Length)
                        {
                            imageListBoxControlLog.Items.Clear();
                            return;
                        }
                        for (int i = indexes.Length - 1; i >= 0; i--)
                            imageListBoxControlLog.Items.RemoveAt(indexes[i]);


                    }
                    catch (Exception)
                    { }
                }
            }
        }

        
        /// <summary>
        /// Toggles the show flag and then opens or closes the grid's column customization form to
        /// match.
        /// </summary>
        private void iToolColumnChooser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            show = !show;
            ShowColumnSelector();
        }

        /// <summary>
        /// The item is shown only while the menus are customised; it has no action.
        /// </summary>
        private void barLargeButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        void ShowColumnSelector()
        {
            ShowColumnSelector(true);
        }
        /// <summary>
        /// With show true the customization form is opened, otherwise it is closed; when showForm
        /// is false neither call is made.
        /// </summary>
        void ShowColumnSelector(bool showForm)
        {
            if (show)
            {
                if (showForm)
                    gridViewEmailList.ColumnsCustomization();
            }
            else
                if (showForm) gridViewEmailList.DestroyCustomization();
        }
        /// <summary>
        /// Shared by Print, Print Preview and Print Selected Rows. The demo, free and expired-demo
        /// editions get the demo message, and an empty list gets a warning. Otherwise a document is
        /// built from the grid and its preview is opened, so printing starts from the preview.
        /// </summary>
        private void PrintAndPreview()
        {
            Application.DoEvents();
            if (APP_CURRENT_EDITION == Application_Type.DemoVersion ||
                APP_CURRENT_EDITION == Application_Type.FreeVersion ||
                APP_CURRENT_EDITION == Application_Type.DemoExpiredVersion)
            {
                ShowDemoMessage(true);
                return;
            }
            if (gridViewEmailList.RowCount == 0)
            {
                ShowMessage(Properties.Resources.PrintErrorContactListISEmpty,
                            this.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // The grid is set as the component on every call before CreateDocument builds the
                // pages from it.
                printableComponentLink1.Component = gridControlEmailList;
                printableComponentLink1.CreateDocument();
                printableComponentLink1.ShowPreview();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Print and Print Preview both open the preview.
        /// </summary>
        private void iFilePrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintAndPreview();
        }

        private void iFilePrintPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintAndPreview();
        }

        /// <summary>
        /// Like Print, for the selected rows only.
        /// </summary>
        private void iFilePrintSelectedRows_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CreateDocument runs inside PrintAndPreview while this option is set, so the document
            // holds only selected rows. Resetting it afterwards keeps later prints showing the
            // whole list, also when PrintAndPreview returns early.
            gridViewEmailList.OptionsPrint.PrintSelectedRowsOnly = true;
            PrintAndPreview();
            gridViewEmailList.OptionsPrint.PrintSelectedRowsOnly = false;
        }

        /// <summary>
        /// Opens the page setup dialog of printingSystem1.
        /// </summary>
        private void iFilePrintSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            printingSystem1.PageSetup();
        }
    }

}
