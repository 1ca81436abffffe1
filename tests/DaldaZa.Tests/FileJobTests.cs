/*
 * Drives the main window's file menu from tests: each test opens the form, builds a three-contact
 * list through AddNewContact, calls the form's private handlers and methods by name through
 * MainWindow, and checks the grid, log, title and written files. The modal windows these calls
 * raise are answered by a FileDialogs instance, whose timer types queued file names into file
 * dialogs and records every window in Seen. Save, export, print and recent-file entries first stop
 * at a demo check that shows dlgProgramFeatureOptions. The tests assert that window, then call the
 * method behind the check directly to prove the job itself works. Tests that write files use a
 * fresh temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The file jobs: new list, open, save, merge, export, print, and opening a file that is not a profile.</summary>
    public class FileJobTests
    {
        /// <summary>
        /// The three contacts AddContacts adds, in grid order; Cedar Cafe gets an empty e-mail
        /// address, so e-mail-only exports list just the first two.
        /// </summary>
        private static readonly string[] Companies = { "Acme Plumbing", "Bravo Bakery", "Cedar Cafe" };

        [Fact]
        public void NewListClearsTheGridAndTheLogAndStartsANewListDatabase()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    NewListOfThree(form);
                    // No answers the "save the changes" prompt that the three unsaved contacts
                    // raise, so the list is dropped without saving.
                    using (var d = new FileDialogs(DialogResult.No))
                    {
                        MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                        Assert.Contains(d.Seen, s => s.Contains("save the changes"));
                    }
                    Assert.Equal(0, Grid(form).RowCount);
                    // The log holds only the new-list message; EndsWith skips whatever comes
                    // before it up to the closing bracket.
                    Assert.EndsWith("] New contact list created.", (string)Assert.Single(Log(form)));
                    Assert.EndsWith(" - Untitled", form.Text);
                    // The new list's duplicate database does not know the contacts of the old list.
                    AddContacts(form);
                    // Each AddContact asserts that AddNewContact returned true, so three rows here
                    // mean that none of them was taken for a duplicate.
                    Assert.Equal(3, Grid(form).RowCount);
                    // Yes to saving, then the save dialog cancelled: the list stays.
                    using (var d = new FileDialogs(DialogResult.Yes))
                    {
                        MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                        // Two windows: the prompt, answered Yes, then the save dialog, which has
                        // no file name queued, so it is recorded, answered and then cancelled.
                        Assert.Equal(2, d.Seen.Count);
                    }
                    Assert.Equal(3, Grid(form).RowCount);
                }
            });
        }

        [Fact]
        public void OpenLoadsASavedProfileAndFillsTheRecentFilesList()
        {
            string file = Path.Combine(NewFolder(), "list.dzl");
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    NewListOfThree(form);
                    // Yes to saving the untitled list, then the save dialog cancelled: no file is opened.
                    using (var d = new FileDialogs(DialogResult.Yes))
                    {
                        MainWindow.Call(form, "iOpenFile_ItemClick", null, null);
                        // The two windows are the save prompt and the save dialog; no open dialog
                        // follows, so there is no third entry.
                        Assert.Equal(2, d.Seen.Count);
                    }
                    // The first name goes to the save dialog that SaveFile opens, the second to
                    // the open dialog; No answers any prompt in between.
                    using (new FileDialogs(DialogResult.No, file, file))
                    {
                        // SaveFile(true) is called directly, past the demo check, to write the
                        // profile that Open then reads.
                        MainWindow.Call(form, "SaveFile", true);
                        MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                        Assert.Equal(0, Grid(form).RowCount);
                        MainWindow.Call(form, "iOpenFile_ItemClick", null, null);
                    }
                    Assert.Equal(Companies, Column(form, "Company"));
                    Assert.EndsWith(" - " + file, form.Text);
                    BarListItem recent = MainWindow.Field<BarListItem>(form, "liMostRecentFiles");
                    // The file just opened heads the recent-files list.
                    Assert.Equal(file, recent.Strings[0]);
                    using (var d = new FileDialogs(DialogResult.Cancel))
                    {
                        // Clicking a recent entry only hits the demo check: the single window seen
                        // is dlgProgramFeatureOptions, recorded by its type name because it holds
                        // no msgbox_text.
                        MainWindow.Call(form, "liMostRecentFiles_ListItemClick", recent, new ListItemClickEventArgs(0));
                        Assert.Equal(new[] { "Feature not available: dlgProgramFeatureOptions" }, d.Seen);
                    }
                }
            });
        }

        [Fact]
        public void SaveGivesTheDemoMessageAndBehindItWritesAProfileThatReopensWithTheSameRows()
        {
            string file = Path.Combine(NewFolder(), "saved.dzl");
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    NewListOfThree(form);
                    // Every listed field, DateAdd included, is captured before the save, so the
                    // reload can be compared column by column and row by row.
                    string[] fields = { "Company", "Address", "City", "Telephone1", "EmailAddress", "URL", "BusinessHours", "DateAdd" };
                    string[][] before = fields.Select(f => Column(form, f)).ToArray();
                    using (var d = new FileDialogs(DialogResult.Cancel, file))
                    {
                        // Save-as gets the iSaveProfile item as its event argument and stops at
                        // the demo check, so the queued file name is still left for the save
                        // dialog that SaveFile opens next.
                        MainWindow.Call(form, "iSaveProfileAs_ItemClick", null, new ItemClickEventArgs(MainWindow.Field<BarItem>(form, "iSaveProfile")));
                        Assert.Equal(new[] { "Feature not available: dlgProgramFeatureOptions" }, d.Seen);
                        Assert.False(File.Exists(file));
                        Assert.True((bool)MainWindow.Call(form, "SaveFile", true));
                    }
                    // The profile is XML whose root holds one Addresses element per contact.
                    Assert.Equal(3, System.Xml.Linq.XDocument.Load(file).Root.Elements("Addresses").Count());
                    // LoadProfile is called directly, with no open dialog, and must bring back the
                    // same text in every captured column.
                    MainWindow.Call(form, "LoadProfile", file);
                    Assert.Equal(before, fields.Select(f => Column(form, f)).ToArray());
                }
            });
        }

        [Fact]
        public void MergeAddsTheRowsOfTwoProfiles()
        {
            string folder = NewFolder();
            string first = Path.Combine(folder, "first.dzl"), second = Path.Combine(folder, "second.dzl");
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                using (var d = new FileDialogs(DialogResult.No, first, second, first, "\"" + second + "\""))
                {
                    NewListOfThree(form);
                    MainWindow.Call(form, "SaveFile", true);
                    MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                    AddContact(form, "Delta Dental", "4 Elm St", "555-0104", "desk@delta.test");
                    MainWindow.Call(form, "SaveFile", true);
                    MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                    MainWindow.Call(form, "iOpenFile_ItemClick", null, null);
                    MainWindow.Call(form, "iToolsMergeContactsList_ItemClick", null, null);
                    // The test goes on only once the "Import completed" message has been seen,
                    // giving up after WaitFor's 20 seconds.
                    WaitFor(d, "Import completed");
                    // The opened first file gives the three rows, and the merged second file
                    // appends Delta Dental after them.
                    Assert.Equal(Companies.Concat(new[] { "Delta Dental" }), Column(form, "Company"));
                    // The rows of both files keep the business hours that AddContact set, so the
                    // merge carries that column over.
                    Assert.All(Column(form, "BusinessHours"), hours => Assert.Equal("Mon-Fri 8-17", hours));
                    // The same field is read as a DataGridView to check the cells actually shown,
                    // with the Company column found by its DataPropertyName rather than by
                    // position.
                    DataGridView shown = MainWindow.Field<DataGridView>(form, "gridControlEmailList");
                    int company = shown.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Company").Index;
                    Assert.Equal(Column(form, "Company"), shown.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[company].Value)));
                }
            });
        }

        [Fact]
        public void ExportsGiveTheDemoMessageAndBehindItEachFormatWritesTheRows()
        {
            string folder = NewFolder();
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    NewListOfThree(form);
                    // Every export entry of the menu; each is expected to stop at the demo check.
                    string[] menu = { "iSaveAllAddressCSV_ItemClick", "iSaveSelectedAddressCSV_ItemClick", "iSaveXML_ItemClick", "iSaveHTML_ItemClick", "uSavePDF_ItemClick",
                        "iSaveRTF_ItemClick", "iSaveXLS_ItemClick", "btnExportToXlsx_ItemClick", "iSaveEmailAddreOnlyAll_ItemClick", "iSaveEmailAddreOnlySelected_ItemClick" };
                    using (var d = new FileDialogs(DialogResult.Cancel))
                    {
                        foreach (string handler in menu)
                        {
                            MainWindow.Call(form, handler, null, null);
                        }
                        // One demo window per entry and an empty folder show that none of them
                        // exported anything.
                        Assert.Equal(Enumerable.Repeat("Feature not available: dlgProgramFeatureOptions", menu.Length), d.Seen);
                    }
                    Assert.Empty(Directory.GetFiles(folder));

                    // A value holding double quotes tests CSV quoting: it must come out as "1
                    // ""Main"" St", with the inner quotes doubled inside a quoted field.
                    Grid(form).SetRowCellValue(0, "Address", "1 \"Main\" St");
                    // Filter index 1 is the CSV entry of SaveFilters: the header starts with
                    // Company;Address; and each value is quoted and separated by semicolons.
                    string[] all = File.ReadAllLines(Export(form, folder, "all.csv", 1, EnumSavingOption.AllAddresses, false));
                    Assert.StartsWith("Company;Address;", all[0]);
                    Assert.Equal(Companies, all.Skip(1).Select(line => line.Split(';')[0].Trim('"')));
                    Assert.StartsWith("\"Acme Plumbing\";\"1 \"\"Main\"\" St\";", all[1]);
                    // With the e-mail-only filters, index 1 writes one address per line and skips
                    // Cedar Cafe, whose address is empty.
                    Assert.Equal(new[] { "info@acme.test", "hello@bravo.test" }, File.ReadAllLines(Export(form, folder, "all.txt", 1, EnumSavingOption.AllAddresses, true)));
                    // Indexes 2 to 7 of SaveFilters pick XML, HTML, PDF, RTF, XLS and XLSX, in
                    // that order, as the calls below use them.
                    XElement xml = XElement.Load(Export(form, folder, "all.xml", 2, EnumSavingOption.AllAddresses, false));
                    Assert.Equal(Companies, xml.Elements("EmailAddressTable").Select(row => (string)row.Element("Company")));
                    string html = File.ReadAllText(Export(form, folder, "all.html", 3, EnumSavingOption.AllAddresses, false));
                    Assert.All(Companies, company => Assert.Contains("<td>" + company + "</td>", html));
                    byte[] pdf = File.ReadAllBytes(Export(form, folder, "all.pdf", 4, EnumSavingOption.AllAddresses, false));
                    // A PDF starts with the five ASCII bytes %PDF-; the 1000-byte floor rules out
                    // an empty document.
                    Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(pdf, 0, 5));
                    Assert.True(pdf.Length > 1000);
                    string rtf = File.ReadAllText(Export(form, folder, "all.rtf", 5, EnumSavingOption.AllAddresses, false));
                    Assert.StartsWith("{\\rtf1", rtf);
                    // In RTF a table cell ends with \cell, so each company must stand in a cell of
                    // its own.
                    Assert.All(Companies, company => Assert.Contains(company + "\\cell", rtf));
                    foreach (string name in new[] { "all.xls", "all.xlsx" })
                    {
                        // NPOI's WorkbookFactory opens both workbook formats; the name's last
                        // letter picks index 7 for all.xlsx and 6 for all.xls.
                        using (NPOI.SS.UserModel.IWorkbook book = NPOI.SS.UserModel.WorkbookFactory.Create(Export(form, folder, name, name.EndsWith("x") ? 7 : 6, EnumSavingOption.AllAddresses, false)))
                        {
                            NPOI.SS.UserModel.ISheet sheet = book.GetSheet("Contact list");
                            int company = sheet.GetRow(0).Cells.FindIndex(cell => cell.StringCellValue == "Company");
                            // LastRowNum is zero-based: a header plus three rows gives 3, so
                            // Range(1, 3) reads rows 1 to 3.
                            Assert.Equal(Companies, Enumerable.Range(1, sheet.LastRowNum).Select(row => sheet.GetRow(row).GetCell(company).StringCellValue));
                        }
                    }

                    // The selection is cleared through the DataGridView view of the grid, so that
                    // SelectRow(1) leaves Bravo Bakery as the only selected row.
                    MainWindow.Field<DataGridView>(form, "gridControlEmailList").ClearSelection();
                    Grid(form).SelectRow(1);
                    string[] selected = File.ReadAllLines(Export(form, folder, "selected.csv", 1, EnumSavingOption.SelectedAddress, false));
                    // The header line plus the one selected row.
                    Assert.Equal(2, selected.Length);
                    Assert.StartsWith("\"Bravo Bakery\";", selected[1]);
                    Assert.Equal(new[] { "hello@bravo.test" }, File.ReadAllLines(Export(form, folder, "selected.txt", 1, EnumSavingOption.SelectedAddress, true)));

                    // A file that cannot be written is reported as an error, not as saved.
                    using (var d = new FileDialogs(DialogResult.OK))
                    {
                        // ExportCVS gets the path directly, so no save dialog is involved; the
                        // folder "missing" is never created, and OK answers any window the call
                        // raises.
                        MainWindow.Call(form, "ExportCVS", false, Path.Combine(folder, "missing", "all.csv"));
                        WaitFor(d, "Error: ");
                        Assert.DoesNotContain(d.Seen, s => s.Contains("File saved to"));
                    }
                }
            });
        }

        [Fact]
        public void PrintingGivesTheDemoMessageAndBehindItThePreviewDocumentHoldsTheRows()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    NewListOfThree(form);
                    using (var d = new FileDialogs(DialogResult.Cancel))
                    {
                        foreach (string handler in new[] { "iFilePrintPreview_ItemClick", "iFilePrint_ItemClick", "iFilePrintSelectedRows_ItemClick" })
                        {
                            MainWindow.Call(form, handler, null, null);
                        }
                        // Preview, print and print-selected each show the demo window once.
                        Assert.Equal(Enumerable.Repeat("Feature not available: dlgProgramFeatureOptions", 3), d.Seen);
                        MainWindow.Call(form, "iFilePrintSetup_ItemClick", null, null);
                        // Print setup brings up one more window, answered Cancel.
                        Assert.Equal(4, d.Seen.Count);
                    }

                    // Behind the demo check: the link takes the grid and builds its document, all rows or the selected ones.
                    var link = MainWindow.Field<DevExpress.XtraPrinting.PrintableComponentLink>(form, "printableComponentLink1");
                    link.Component = MainWindow.Field<DevExpress.XtraGrid.GridControl>(form, "gridControlEmailList");
                    // The document is built again on each CreateDocument, so the second call below
                    // reflects the selection set in between.
                    link.CreateDocument();
                    Assert.Equal(Companies, DocumentColumn(link, "Company"));
                    MainWindow.Field<DataGridView>(form, "gridControlEmailList").ClearSelection();
                    Grid(form).SelectRow(2);
                    // With PrintSelectedRowsOnly set, only row 2, Cedar Cafe, goes into the
                    // document.
                    Grid(form).OptionsPrint.PrintSelectedRowsOnly = true;
                    link.CreateDocument();
                    Assert.Equal(new[] { "Cedar Cafe" }, DocumentColumn(link, "Company"));
                }
            });
        }

        [Fact]
        public void OpeningAFileThatIsNotAProfileShowsTheErrorAndKeepsTheList()
        {
            string file = Path.Combine(NewFolder(), "notes.dzl");
            // Plain text under the profile's extension, so only its content, not its name, marks
            // it as not a profile.
            File.WriteAllText(file, "These are notes, not a contact list.");
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    NewListOfThree(form);
                    // No answers the save prompt for the unsaved list; the file name then goes to
                    // the open dialog.
                    using (var d = new FileDialogs(DialogResult.No, file))
                    {
                        MainWindow.Call(form, "iOpenFile_ItemClick", null, null);
                        // Seen joins a message box's title and text with ": ", so "Open contact
                        // list" is the title and the rest is the message.
                        Assert.Contains(d.Seen, s => s.StartsWith("Open contact list: The contact list could not be opened."));
                    }
                    Assert.Equal(Companies, Column(form, "Company"));
                    // The list keeps its own duplicate database: its contacts are still known there.
                    Assert.False((bool)MainWindow.Call(form, "AddNewContact", new ResultItemEventArgs { Company = Companies[0], Address1 = "1 Main St", Tel = "555-0101" }));
                }
            });
        }

        /// <summary>Starts a new list (a new duplicate database, as the user would) and adds three contacts to it.</summary>
        private static void NewListOfThree(frmMain form)
        {
            // This FileDialogs answers No to a save prompt if one appears and is disposed before
            // the contacts are added, so callers can set up their own answers afterwards.
            using (new FileDialogs(DialogResult.No))
            {
                MainWindow.Call(form, "iFileNew_ItemClick", null, null);
            }
            AddContacts(form);
        }

        private static void AddContacts(frmMain form)
        {
            AddContact(form, Companies[0], "1 Main St", "555-0101", "info@acme.test");
            AddContact(form, Companies[1], "2 High St", "555-0102", "hello@bravo.test");
            AddContact(form, Companies[2], "3 Oak Ave", "555-0103", "");
        }

        /// <summary>Adds a contact the way a search does.</summary>
        private static void AddContact(frmMain form, string company, string address, string telephone, string email)
        {
            var contact = new ResultItemEventArgs { Company = company, Address1 = address, City = "Springfield", Tel = telephone, Email = email, Website = "http://" + company.Split(' ')[0].ToLower() + ".test", BusinessHours = "Mon-Fri 8-17" };
            // AddNewContact returns false for a contact its duplicate database already holds, so
            // each call here must add a new one.
            Assert.True((bool)MainWindow.Call(form, "AddNewContact", contact));
        }

        private static GridView Grid(frmMain form)
        {
            return MainWindow.Field<GridView>(form, "gridViewEmailList");
        }

        private static object[] Log(frmMain form)
        {
            // The log entries are the items of the ListBox field, in display order.
            return MainWindow.Field<ListBox>(form, "imageListBoxControlLog").Items.Cast<object>().ToArray();
        }

        /// <summary>A column's text in every row the grid shows.</summary>
        private static string[] Column(frmMain form, string fieldName)
        {
            GridView grid = Grid(form);
            // Rows 0 to RowCount-1 of the view are read as display text, so only rows the grid
            // shows count.
            return Enumerable.Range(0, grid.RowCount).Select(row => grid.GetRowCellDisplayText(row, fieldName)).ToArray();
        }

        /// <summary>
        /// Exports as SaveEmailAddresses does past its demo check: the save dialog with the format's filter,
        /// answered with the file name, then GetTheFileNameToSave; waits for the "saved" message.
        /// </summary>
        private static string Export(frmMain form, string folder, string name, int filterIndex, EnumSavingOption option, bool onlyEmails)
        {
            string file = Path.Combine(folder, name);
            SaveFileDialog dialog = MainWindow.Field<SaveFileDialog>(form, "SaveFileDialog1");
            // The filter list is read by reflection from a non-public static property of the
            // resources, the e-mail-only list when onlyEmails is set, so that FilterIndex picks
            // from the same entries the application offers.
            dialog.Filter = (string)typeof(frmMain).Assembly.GetType("DaldaZa.Properties.Resources")
                .GetProperty(onlyEmails ? "SaveFiltersEmailOnly" : "SaveFilters", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            dialog.FileName = "";
            dialog.FilterIndex = filterIndex;
            using (var d = new FileDialogs(DialogResult.OK, file))
            {
                MainWindow.Call(form, "GetTheFileNameToSave", option, onlyEmails);
                // FileDialogs(OK, file) types the name into the save dialog and confirms the CSV
                // options and the message; the wait ends once the message names this file.
                WaitFor(d, "File saved to: " + file);
            }
            return file;
        }

        /// <summary>A column's text in every row of the link's document.</summary>
        private static string[] DocumentColumn(DevExpress.XtraPrinting.PrintableComponentLink link, string caption)
        {
            object table = MainWindow.Field<object>(link, "table");
            // Captions and Rows are read by reflection from the link's non-public table field;
            // each row is indexed at the caption's position.
            var captions = (List<string>)table.GetType().GetProperty("Captions").GetValue(table);
            var rows = (List<string[]>)table.GetType().GetProperty("Rows").GetValue(table);
            return rows.Select(row => row[captions.IndexOf(caption)]).ToArray();
        }

        /// <summary>Lets the window work until a message holding the text has been answered.</summary>
        private static void WaitFor(FileDialogs dialogs, string text)
        {
            // The wait gives up after 20 seconds; the final assertion then fails and lists the
            // windows seen so far.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!dialogs.Seen.Any(s => s.Contains(text)) && DateTime.Now < end)
            {
                // Pumping lets the FileDialogs timer tick and the window go on with its work
                // between checks.
                MainWindow.Pump(50);
            }
            Assert.Contains(dialogs.Seen, s => s.Contains(text));
        }

        private static string NewFolder()
        {
            // A fresh folder for each call, named by a GUID in N format (32 hex digits), keeps the
            // files of different tests apart.
            string folder = Path.Combine(Path.GetTempPath(), "filejobs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Answers the modal windows a file job opens while it is not disposed: a file dialog gets the next
        /// of the given file names typed in and confirmed (and is cancelled when none is left), the CSV
        /// options dialog is confirmed with its OK button, and any other window is closed with the given
        /// answer. Each is recorded in Seen.
        /// </summary>
        private sealed class FileDialogs : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, even inside a modal dialog's message
            /// loop, so it can answer the window that the tested call is blocked on.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// File names still to hand out, used in the order in which file dialogs appear.
            /// </summary>
            private readonly Queue<string> names;
            /// <summary>
            /// Windows already recorded and answered, so a window that stays open over several
            /// ticks is counted in Seen only once.
            /// </summary>
            private readonly HashSet<Form> answered = new HashSet<Form>();
            public readonly List<string> Seen = new List<string>();

            public FileDialogs(DialogResult answer, params string[] fileNames)
            {
                names = new Queue<string>(fileNames);
                timer.Tick += (sender, e) =>
                {
                    // Only modal windows are answered. The list is copied first because answering
                    // can close forms while it is being walked.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        // A file dialog is told apart by its editable drop-down combo box, the
                        // file-name box.
                        ComboBox fileName = Controls(open).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (fileName != null && names.Count > 0)
                        {
                            // A file dialog shows the same window each time, so it is answered whenever it is shown.
                            Seen.Add(open.Text);
                            // Each name is used once; the dialog's accept button then confirms it.
                            fileName.Text = names.Dequeue();
                            ((Button)open.AcceptButton).PerformClick();
                        }
                        else if (answered.Add(open))
                        {
                            // A file dialog with no name left reaches this branch on its first
                            // tick and is recorded and answered like any other window. Message
                            // boxes expose their text in msgbox_text; other windows are recorded
                            // by type name, as in "Feature not available:
                            // dlgProgramFeatureOptions".
                            FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            Seen.Add(open.Text + ": " + (message != null ? message.GetValue(open) : open.GetType().Name));
                            // The CSV options dialog is confirmed by clicking btnOK, so its own OK
                            // handling runs whatever answer the other windows get.
                            if (open is dlgCSVSeparatorOptions)
                            {
                                ((Button)open.Controls.Find("btnOK", true)[0]).PerformClick();
                            }
                            else
                            {
                                // Setting DialogResult on a modal form closes it with that answer.
                                open.DialogResult = answer;
                            }
                        }
                        else if (fileName != null)
                        {
                            // A file dialog with no name left is cancelled on every tick until it closes.
                            open.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Yields every descendant control depth-first, each parent before its children, so
            /// boxes nested in panels are found too.
            /// </summary>
            private static IEnumerable<Control> Controls(Control parent)
            {
                foreach (Control child in parent.Controls)
                {
                    yield return child;
                    foreach (Control inner in Controls(child))
                    {
                        yield return inner;
                    }
                }
            }

            public void Dispose()
            {
                // Disposing the timer stops the answering; windows opened after this stay open.
                timer.Dispose();
            }
        }
    }
}
