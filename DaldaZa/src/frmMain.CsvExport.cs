/*
 * Exports the email-list grid to a file the user picks, either as delimited text written on a
 * background worker or through the grid's and data set's own XML, HTML, PDF, RTF, XLS and XLSX
 * writers. GetTheFileNameToSave chooses the file and format and, for delimited text, calls
 * ExportCVS. ExportCVS collects separator and quote settings, locks the UI and starts a
 * BackgroundWorker: DoWork writes the rows, ProgressChanged updates the status bar, and
 * RunWorkerCompleted restores the UI and reports the outcome. The shared fields savingOption and
 * CancelJob carry the all-or-selected choice and the cancel request from the UI thread into the
 * worker. savingOption must be set before the worker starts.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;

namespace DaldaZa
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The dialog object itself becomes the worker argument, so DoWork reads the values chosen
        /// in it and its DialogResult after it has closed.
        /// </summary>
        private void ExportCVS(bool onlyEmail, string fn)
        {
            // Semicolon and double quote are the values the options dialog starts with.
            var delimiterAs = ';';
            var qouteA = '"';

            var delimiterCharacterOptions = new dlgCSVSeparatorOptions();
            delimiterCharacterOptions.Quote = qouteA.ToString();
            delimiterCharacterOptions.DelimitedByA = delimiterAs.ToString();
            delimiterCharacterOptions.FileName = fn;
            delimiterCharacterOptions.txtcustomDelimiter.Enabled = false;
            delimiterCharacterOptions.OnlyEmail = onlyEmail;
            // An email-only export writes one address per line, so no separator or quote is asked
            // for.
            if (!onlyEmail)
            {
                // The export goes ahead whatever the dialog returns. A dialog closed without OK
                // only makes DoWork fall back to ";" and no quote, because it reads the dialog
                // values only when DialogResult is OK.
                if (delimiterCharacterOptions.ShowDialog(this) == DialogResult.OK)
                {
                    Application.DoEvents();
                }
            }


            // The UI stays locked while the job runs, and RunWorkerCompleted undoes each of these
            // settings. The cancel button is shown so the user can set CancelJob.
            ibtnImportCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            UnEnableAllMenuItemsBridge();
            btnstart.Enabled = false;
            btnPause.Enabled = false;
            btnstop.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            // Resetting CancelJob before the start keeps a cancel left over from an earlier job
            // from stopping this one at its first row.
            CancelJob = false;
            iStatusProgressBar.EditValue = 0;

            // A new worker is made on each call, with the handlers attached to this instance only.
            var backgroundExportCSV = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };
            backgroundExportCSV.DoWork += backgroundExportCSV_DoWork;
            backgroundExportCSV.RunWorkerCompleted += backgroundExportCSV_RunWorkerCompleted;
            backgroundExportCSV.ProgressChanged += backgroundExportCSV_ProgressChanged;
            // RunWorkerAsync returns at once, and the export continues off the UI thread.
            backgroundExportCSV.RunWorkerAsync(delimiterCharacterOptions);
            jobInProgress = true;
        }

        /// <summary>
        /// Stores options in savingOption, which DoWork reads later. FilterIndex is the 1-based
        /// position in the save dialog's filter list: 1 is delimited text through the worker, 2 is
        /// XML from dataSetEmailList, and 3 to 7 are HTML, PDF, RTF, XLS and XLSX from
        /// gridViewEmailList. Formats 2 to 7 write only when options is AllAddresses. For
        /// SelectedAddress they write nothing and show no message.
        /// </summary>
        private void GetTheFileNameToSave(EnumSavingOption options, bool onlyEmails)
        {
            savingOption = options;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.DoEvents();
                Cursor = Cursors.WaitCursor;
                // Any existing file is removed before an export writes to this path.
                if (File.Exists(SaveFileDialog1.FileName))
                {
                    File.Delete(SaveFileDialog1.FileName);
                }

                // An email-only request skips FilterIndex and always takes the delimited-text
                // worker path.
                if (onlyEmails)
                {
                    ExportCVS(true, SaveFileDialog1.FileName);
                }
                else
                {
                    var expDone = false;
                    switch (SaveFileDialog1.FilterIndex)
                    {
                        case 1:
                            // expDone stays false because the worker shows its own success message
                            // when it finishes. A message here would appear before the file is
                            // written.
                            ExportCVS(false, SaveFileDialog1.FileName);
                            expDone = false;
                            break;
                        case 2:
                            if (options == EnumSavingOption.AllAddresses)
                            {
                                // Writes the data set's tables rather than the grid view.
                                // IgnoreSchema leaves out the inline XSD schema.
                                dataSetEmailList.WriteXml(SaveFileDialog1.FileName, XmlWriteMode.IgnoreSchema);
                                expDone = true;
                            }
                            else if (EnumSavingOption.SelectedAddress == options)
                            {
                            }
                            break;
                        case 3:
                            if (options == EnumSavingOption.AllAddresses)
                            {
                                // The HTML export is written with the UTF-8 character set.
                                var exportHtmlOptions = new DevExpress.XtraPrinting.HtmlExportOptions(
                                                         "UTF-8", SaveFileDialog1.FileName);
                                gridViewEmailList.ExportToHtml(SaveFileDialog1.FileName, exportHtmlOptions);
                                expDone = true;
                            }
                            else if (EnumSavingOption.SelectedAddress == options)
                            {
                            }
                            break;
                        case 4:
                            if (options == EnumSavingOption.AllAddresses)
                            {
                                gridViewEmailList.ExportToPdf(SaveFileDialog1.FileName);
                                expDone = true;
                            }
                            else if (EnumSavingOption.SelectedAddress == options)
                            {
                            }
                            break;
                        case 5:
                            if (options == EnumSavingOption.AllAddresses)
                            {
                                gridViewEmailList.ExportToRtf(SaveFileDialog1.FileName);
                                expDone = true;
                            }
                            else if (EnumSavingOption.SelectedAddress == options)
                            {
                            }
                            break;

                        case 6:
                            if (options == EnumSavingOption.AllAddresses)
                            {
                                var exportXlsOption = new DevExpress.XtraPrinting.XlsExportOptions();
                                // The worksheet name comes from a resource string, and XLSX uses
                                // the same one.
                                exportXlsOption.SheetName = Properties.Resources.ContactListBuildList;
                                gridViewEmailList.ExportToXls(SaveFileDialog1.FileName, exportXlsOption);
                                expDone = true;
                            }
                            else if (EnumSavingOption.SelectedAddress == options)
                            {
                            }
                            break;
                        case 7:
                            if (options == EnumSavingOption.AllAddresses)
                            {
                                var exportXlsxOption = new DevExpress.XtraPrinting.XlsxExportOptions();
                                exportXlsxOption.SheetName = Properties.Resources.ContactListBuildList;
                                gridViewEmailList.ExportToXlsx(SaveFileDialog1.FileName, exportXlsxOption);
                                expDone = true;
                            }
                            else
                            {
                            }
                            break;
                    }
                    // Only the exporters that run right here set expDone, so this message covers
                    // formats 2 to 7 with AllAddresses.
                    if (expDone)
                    {
                        ShowMessage(string.Format(Properties.Resources.FileSavedTo, SaveFileDialog1.FileName), Properties.Resources.Success,
                                                               MessageBoxButtons.OK, MessageBoxIcon.Information,
                                                               MessageBoxDefaultButton.Button1);
                    }

                }
            }
            // Runs even when the save dialog was cancelled. During a CSV job, ProgressChanged may
            // set the wait cursor again.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the UI thread. UserState is the formatted "exported x of y" text built in
        /// DoWork. Below 100 the wait cursor is applied again, and RunWorkerCompleted restores the
        /// default.
        /// </summary>
        private void backgroundExportCSV_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            iStatusProgressBar.EditValue = e.ProgressPercentage;
            iStatusTotalContacts.Caption = e.UserState.ToString();
            if (e.ProgressPercentage < 100)
            {
                Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Reverses the lock set in ExportCVS. Start is enabled again while pause and stop stay
        /// disabled. Result holds the file name that DoWork stored.
        /// </summary>
        private void backgroundExportCSV_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ibtnImportCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            CancelJob = false;
            jobInProgress = false;
            EnableAllMenuItemsBridge();
            btnstart.Enabled = true;
            btnPause.Enabled = false;
            btnstop.Enabled = false;
            Cursor = Cursors.Default;
            iStatusProgressBar.EditValue = 0;
            iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            // Result is read only when the job was neither cancelled nor failed, because reading
            // it then throws.
            if (e.Cancelled)
            {
                ShowMessage(Properties.Resources.JobCancelled, Properties.Resources.JobStopedTile, MessageBoxButtons.OK,
                                                               MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1);
            }
            else if (e.Error != null)
            {
                ShowMessage(e.Error.Message, Properties.Resources.Error, MessageBoxButtons.OK,
                                                               MessageBoxIcon.Error,
                                                               MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Logs the exported path before the success message is shown.
                WriteLogLine(string.Format(Properties.Resources.FileExportedTo, e.Result.ToString()));
                var fileName = "";
                // If Result is null, the message shows an empty file name.
                if (e.Result != null)
                {
                    fileName = e.Result.ToString();
                }


                ShowMessage(string.Format(Properties.Resources.FileSavedTo, fileName), Properties.Resources.Success, MessageBoxButtons.OK,
                                                               MessageBoxIcon.Information,
                                                               MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Runs on the worker thread. It works out the separator and quote, writes an optional
        /// header, then writes each grid row (all rows or the selected ones) as either a
        /// display-text address or a delimited line. After each row it checks CancelJob, and it
        /// reports progress in batches.
        /// </summary>
        private void backgroundExportCSV_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            dlgCSVSeparatorOptions opt = null;
            opt = (dlgCSVSeparatorOptions) e.Argument;
            var fileName = "";
            var separator = ";";
            var quote = "";

            var onlyEmail = opt.OnlyEmail;
            if (!onlyEmail)
            {
                // Without an OK result, the defaults of ";" and an empty quote are kept.
                if (opt.DialogResult == DialogResult.OK)
                {
                    separator = opt.DelimitedByA;
                    if (separator == null)
                        separator = ";";
                    quote = opt.Quote;
                }
            }
            fileName = opt.FileName;
            // Result is set before any writing, so the completion handler has the file name.
            e.Result = fileName;

            var saveCounter = 0;
            var totalContact = 0;
            // The file is deleted and then opened in append mode, so writing always starts from an
            // empty file.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            // StreamWriter with Encoding.UTF8 writes a byte-order mark at the start of the file.
            using (var fileOut = new StreamWriter(fileName, true, Encoding.UTF8))
            {
                if (!onlyEmail)
                {
                    // The header is skipped when the dialog's no-column-name box is checked.
                    if (!opt.checkEdit1NoColumnName.Checked)
                    {
                        //write the export file header line
                        var line = GetFieldToExport(separator);
                        fileOut.WriteLine(line);
                    }
                }


                iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                if (savingOption == EnumSavingOption.AllAddresses)
                {
                    for (var x = 0; x < gridViewEmailList.RowCount; x++)
                    {
                        if (onlyEmail)
                        {
                            // Display text gives the formatted cell value. Empty addresses are
                            // skipped, so the file can hold fewer lines than totalContact counts.
                            var s = gridViewEmailList.GetRowCellDisplayText(x, colColumnEmailAddress);
                            if (s != "")
                            {
                                fileOut.WriteLine(s);
                            }
                        }
                        else
                        {
                            fileOut.WriteLine(WriteDelimitedExportLine(separator, x, quote));
                        }

                        totalContact++;
                        int progress;
                        if (gridViewEmailList.RowCount == 0)
                            progress = 100;
                        else
                            progress = (x*100)/gridViewEmailList.RowCount;
                        saveCounter++;
                        // Reports once every 200 rows, then on every row once fewer than 200
                        // remain. With 1000 rows, reports come at x = 199, 399, 599 and 799, then
                        // at every x from 801 on.
                        if (saveCounter == 200 || ((gridViewEmailList.RowCount - x) <= (200 - 1)))
                        {
                            worker.ReportProgress(progress,
                                                  string.Format(Properties.Resources.TotalEmailExported, (x + 1),
                                                                gridViewEmailList.RowCount));
                            saveCounter = 0;
                        }
                        // The file is closed before DeletePartialexportFile so it can be deleted.
                        // Setting e.Cancel makes RunWorkerCompleted see Cancelled and skip reading
                        // Result.
                        if (CancelJob)
                        {
                            e.Cancel = true;
                            if (fileOut != null)
                                fileOut.Close();
                            DeletePartialexportFile(fileName);
                            break;
                        }
                    }
                }
                else if (savingOption == EnumSavingOption.SelectedAddress)
                {
                    if (gridViewEmailList.SelectedRowsCount > 0)
                    {
                        // GetSelectedRows returns row handles, and each handle x is passed
                        // directly to the cell reads and line writer.
                        var selectedRows = gridViewEmailList.GetSelectedRows();

                        foreach (var x in selectedRows)
                        {
                            if (onlyEmail)
                            {
                                var s = gridViewEmailList.GetRowCellDisplayText(x, colColumnEmailAddress);
                                if (s != "")
                                {
                                    fileOut.WriteLine(s);
                                }
                            }
                            else
                            {
                                fileOut.WriteLine(WriteDelimitedExportLine(separator, x, quote));
                            }

                            var progress = (x*100)/gridViewEmailList.SelectedRowsCount;
                            saveCounter++;
                            totalContact++;
                            // Uses the same batching rule as the all-rows loop, measured against
                            // SelectedRowsCount.
                            if (saveCounter == 200 || ((gridViewEmailList.SelectedRowsCount - x) <= (200 - 1)))
                            {
                                worker.ReportProgress(progress,
                                                      string.Format(Properties.Resources.TotalEmailExported,
                                                                    (x + 1),
                                                                    gridViewEmailList.RowCount));
                                saveCounter = 0;
                            }
                            if (CancelJob)
                            {
                                e.Cancel = true;
                                if (fileOut != null)
                                    fileOut.Close();
                                DeletePartialexportFile(fileName);
                                break;
                            }
                        }
                    }
                }
                // Closes the writer explicitly, and the using block then disposes it.
                if (fileOut != null)
                    fileOut.Close();
            }
        }

        /// <summary>
        /// Called from the worker thread, it uses Invoke to call itself again on the UI thread
        /// because it shows a message box. WriteLogLineDelagate serves as the delegate that carries
        /// the file name. The user must confirm with Yes, and No is the default button. Any
        /// exception from the delete is swallowed, so the job still completes.
        /// </summary>
        private void DeletePartialexportFile(string fn)
        {
            if (InvokeRequired)
            {
                Invoke(new WriteLogLineDelagate(DeletePartialexportFile), new object[] {fn});
                return;
            }
            
            if (File.Exists(fn))
            {
                try
                {
                    if (ShowMessage(Properties.Resources.ConfirmDeleteExportedFile, Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo,
                                                               MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        File.Delete(fn);
                    }
                    
                }
                catch (Exception)
                {
                }
            }
        }

        private int DoDelimitedExport(string fn, string separator, EnumSavingOption options, string quote)
        {
            return 0;
        }
    }
}
