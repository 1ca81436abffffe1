/*
 * Drives the Tools menu of the main window against five contact rows loaded from a temporary
 * profile. It calls the form's private handlers by name through MainWindow and checks the grid,
 * the contact database and the messages shown. WithList builds the profile, opens the form and
 * hands each test its grid view and a Dialogs instance. Modal windows block inside the handler
 * call, so Dialogs answers them from a timer that ticks in the modal message loop: Configure fills
 * the program's dialogs, and message boxes get Answer and are recorded in Seen. Wait pumps
 * messages until a condition holds, for jobs that finish later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The Tools menu and grid jobs on rows loaded from a small profile.</summary>
    public class ToolsJobTests
    {
        // Company, Address, City, E-mail; rows 0 and 2 share the e-mail, rows 1 and 4 have no city.
        private static readonly string[][] Rows =
        {
            new[] { "Acme Plumbing", "1 Main St", "Paris", "a@acme.test" },
            new[] { "Best Bakery", "2 High St", "", "b@best.test" },
            new[] { "Acme Annex", "3 Side St", "Paris", "a@acme.test" },
            new[] { "Cafe Central", "4 Square", "Lyon", "c@cafe.test" },
            new[] { "Dent Dentist", "5 Oak Rd", "", "d@dent.test" },
        };

        [Fact]
        public void SelectAllInvertAndSelectDuplicatesInAllAndInTheSelection()
        {
            WithList((form, view, d) =>
            {
                // A search that has ended (here reaching no server) leaves its stop flag set behind it.
                MainWindow.Field<MemoEdit>(form, "memoKeywordList").Text = "plumber";
                MainWindow.Field<MemoEdit>(form, "txtLocation").Text = "Paris";
                MainWindow.Call(form, "btnstart_ItemClick", null, null);
                Wait(() => !MainWindow.Field<bool>(form, "jobInProgress"));
                // Messages left by the search are dropped, so the first duplicate message is the
                // one the next Wait sees.
                d.Seen.Clear();

                // E-mail duplicates among all rows: row 2 repeats row 0; answered No, nothing is deleted.
                d.Configure = dialog => Choose(dialog, "comboBoxEditColumn", 15);
                // Configure picks entry 15 of the column combo before Dialogs presses the dialog's
                // OK; No answers the question that follows, so the duplicate stays selected but is
                // not removed.
                d.Answer = DialogResult.No;
                Click(form, "iToolsSelectDuplicates_ItemClick", "iToolsSelectDuplicates");
                Wait(() => d.Seen.Count > 0);
                // Only the later copy, row 2, is selected; row 0, the first with that e-mail, is
                // kept as the original.
                Assert.Equal(new[] { 2 }, view.GetSelectedRows());
                Assert.Equal(5, view.RowCount);

                // Select all is called straight on its handler; with five rows, all five become
                // selected.
                MainWindow.Call(form, "iToolsSelectAll_ItemClick", null, null);
                Assert.Equal(5, view.SelectedRowsCount);
                view.UnselectRow(1);
                view.UnselectRow(3);
                // Rows 0, 2 and 4 are selected at this point; inverting turns that into exactly 1
                // and 3.
                MainWindow.Call(form, "iToolsInverseSelection_ItemClick", null, null);
                Assert.Equal(new[] { 1, 3 }, view.GetSelectedRows());

                // City duplicates among rows 1, 3, 4 only: row 4 repeats row 1's empty city; Yes deletes it.
                view.SelectAll();
                // Rows 0 and 2 are dropped from the selection, leaving 1, 3 and 4, the set the
                // duplicate search is limited to.
                view.UnselectRow(0);
                view.UnselectRow(2);
                d.Configure = dialog => Choose(dialog, "comboBoxEditColumn", 3);
                d.Answer = DialogResult.Yes;
                // The same handler serves both menu items; the item in the event arguments decides
                // whether all rows or only the selected ones are searched.
                Click(form, "iToolsSelectDuplicates_ItemClick", "iToolsDuplicatedForSelected");
                // Waiting on the row count covers a deletion that finishes after the handler
                // returns; the removed row is the later one, row 4.
                Wait(() => view.RowCount == 4);
                Assert.DoesNotContain("Dent Dentist", Companies(view));
            });
        }

        [Fact]
        public void AToolOnAnEmptyListAnswersWithTheCodesMessage()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                using (Dialogs d = new Dialogs())
                {
                    // No profile is loaded here, so the grid is empty; the duplicates dialog is
                    // closed with its default choice, and the first message recorded is the result
                    // count.
                    Click(form, "iToolsSelectDuplicates_ItemClick", "iToolsSelectDuplicates");
                    Wait(() => d.Seen.Count > 0);
                    // Seen[0] holds "caption: message", so the count is looked for anywhere in it.
                    Assert.Contains("0 duplicate(s) found", d.Seen[0]);
                }
            });
        }

        [Fact]
        public void ClearListAsksFirstThenEmptiesTheListAndItsDatabase()
        {
            WithList((form, view, d) =>
            {
                // Cancel refuses the confirmation: one message is asked, and neither the grid nor
                // the Contacts table loses a row.
                d.Answer = DialogResult.Cancel;
                Click(form, "iToolsClearEmailList_ItemClick", "iToolsClearEmailList");
                Assert.Single(d.Seen);
                Assert.Equal(5, view.RowCount);
                // An empty clause makes Contacts count every row of the table.
                Assert.Equal(5, Contacts(""));

                // OK confirms; the grid and the table are both checked without a Wait, so the
                // clearing is done before the handler returns.
                d.Answer = DialogResult.OK;
                Click(form, "iToolsClearEmailList_ItemClick", "iToolsClearEmailList");
                Assert.Equal(0, view.RowCount);
                Assert.Equal(0, Contacts(""));
            });
        }

        [Fact]
        public void DeleteSelectedFromTheMenuAndTheDelKeyTakesTheRowsOutOfTheListAndItsDatabase()
        {
            WithList((form, view, d) =>
            {
                // Yes answers each delete confirmation in this test.
                d.Answer = DialogResult.Yes;
                view.SelectRow(1);
                view.SelectRow(3);
                // Unselecting row 0 makes sure only rows 1 and 3 are in the selection.
                view.UnselectRow(0);
                Click(form, "iToolsDeleteSelected_ItemClick", "iToolsDeleteSelected");
                Wait(() => view.RowCount == 3);
                // The remaining rows keep their order: rows 0, 2 and 4 of the original list.
                Assert.Equal(new[] { "Acme Plumbing", "Acme Annex", "Dent Dentist" }, Companies(view));
                Assert.Equal(3, Contacts(""));
                // Both deleted companies are gone from the table, not only from the grid.
                Assert.Equal(0, Contacts("WHERE OrganizationName IN ('Best Bakery', 'Cafe Central')"));

                // After the delete the rows are 0 Acme Plumbing, 1 Acme Annex, 2 Dent Dentist; the
                // selection is moved onto row 2.
                view.UnselectRow(0);
                view.SelectRow(2);
                // The Del key goes through the grid's KeyDown handler with the view as sender and
                // asks the same confirmation as the menu item.
                MainWindow.Call(form, "gridViewEmailList_KeyDown", view, new KeyEventArgs(Keys.Delete));
                Wait(() => view.RowCount == 2);
                Assert.Equal(0, Contacts("WHERE OrganizationName = 'Dent Dentist'"));
                Assert.Equal(2, Contacts(""));
                // Two deletions, two confirmations: each delete asked once.
                Assert.Equal(2, d.Seen.Count);

                // Two shops of one company: only the selected shop leaves the database.
                MainWindow.Field<DrasaFen.AppSettings>(form, "mySetting").CheckForDuplicates = true;
                // Each call adds a row for the same company at another address; the phone is built
                // from the address's first character, so "7 Elm St" gives 555-0107 and "8 Elm St"
                // gives 555-0108.
                foreach (string address in new[] { "7 Elm St", "8 Elm St" })
                {
                    // AddNewContact returns true both times, so with the duplicate check on, the
                    // same company at another address and phone is still accepted.
                    Assert.True((bool)MainWindow.Call(form, "AddNewContact", new ResultItemEventArgs { Company = "Twin Shop", Address1 = address, Tel = "555-010" + address[0] }));
                }
                view.UnselectRow(0);
                view.UnselectRow(1);
                // The grid now holds Acme Plumbing, Acme Annex, Twin Shop at 7 Elm St and Twin
                // Shop at 8 Elm St; row 2 is the 7 Elm St shop.
                view.SelectRow(2);
                MainWindow.Call(form, "gridViewEmailList_KeyDown", view, new KeyEventArgs(Keys.Delete));
                Wait(() => view.RowCount == 3);
                // The other shop of the same company stays in the table, so deletion goes by the
                // row and not by the company name.
                Assert.Equal(1, Contacts("WHERE OrganizationName = 'Twin Shop' AND Address = '8 Elm St'"));
            });
        }

        [Fact]
        public void FilterEditorHidesTheRowsThatDoNotMatchAndTheColumnChooserHidesAndShowsColumns()
        {
            WithList((form, view, d) =>
            {
                // Configure types the filter value and presses the editor's own OK; once the form
                // has a result, Dialogs does not press btnOK on it again.
                d.Configure = dialog =>
                {
                    MainWindow.Field<TextBox>(dialog, "valueBox").Text = "acme";
                    dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                };
                Click(form, "iToolFilterEditor_ItemClick", "iToolFilterEditor");
                // Lowercase "acme" keeps both Acme rows, so the match ignores case and looks
                // inside the company name.
                Assert.Equal(new[] { "Acme Plumbing", "Acme Annex" }, Companies(view));

                GridColumn url = MainWindow.Field<GridColumn>(form, "colColumnURL");
                Click(form, "iToolColumnChooser_ItemClick", "iToolColumnChooser");
                // The chooser is a non-modal form, found among the open forms by its title;
                // Dialogs leaves it alone because it answers only modal forms.
                Form chooser = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Customization");
                CheckedListBox list = chooser.Controls.OfType<CheckedListBox>().Single();
                // The list holds column captions, so the URL column's entry is found by its
                // caption.
                int web = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(url.Caption);
                // Unchecking hides the column at once, without closing the chooser.
                list.SetItemChecked(web, false);
                Assert.False(url.Visible);
                list.SetItemChecked(web, true);
                Assert.True(url.Visible);
                // The same menu item closes the open chooser, which disposes it.
                Click(form, "iToolColumnChooser_ItemClick", "iToolColumnChooser");
                Assert.True(chooser.IsDisposed);
            });
        }

        [Fact]
        public void SearchAndReplaceFillEmptyCellsAndColumnSearchDoWhatTheirCaptionsSay()
        {
            WithList((form, view, d) =>
            {
                // Column search, copy: "plumbing" found in Company goes into Department; the company keeps it.
                d.Configure = dialog => SetSearch(dialog, 0, "plumbing", 19, false);
                // Each run ends in one message, so the growing Seen count marks when each job is
                // done.
                Click(form, "iToolSColumnSearch_ItemClick", "iToolSColumnSearch");
                Wait(() => d.Seen.Count == 1);
                // The receiving column gets the search text as typed, lowercase here, while the
                // company cell itself reads "Plumbing".
                Assert.Equal("plumbing", view.GetRowCellDisplayText(0, "Department"));
                Assert.Equal("Acme Plumbing", view.GetRowCellDisplayText(0, "Company"));

                // Column search, move, among the selected rows only: "ANNEX" leaves row 2's company for its title.
                view.SelectAll();
                // Row 4 is left out of the selection, so rows 0 to 3 are searched.
                view.UnselectRow(4);
                d.Configure = dialog => SetSearch(dialog, 0, "ANNEX", 31, true);
                Click(form, "iToolSColumnSearch_ItemClick", "iToolSColumnSearchSelectedOnly");
                Wait(() => d.Seen.Count == 2);
                // Moving takes the found word out of the cell with no trailing space left: "Acme
                // Annex" becomes "Acme", and Title gets "ANNEX" as typed.
                Assert.Equal("Acme", view.GetRowCellDisplayText(2, "Company"));
                Assert.Equal("ANNEX", view.GetRowCellDisplayText(2, "Title"));

                // Search and replace in all rows: the found text is replaced, the rest of the cell stays.
                d.Configure = dialog => SetReplace(dialog, 0, "acme", "Apex");
                Click(form, "iToolsSearchAndReplaceAll_ItemClick", "iToolsSearchAndReplaceAll");
                Wait(() => d.Seen.Count == 3);
                // Replacement ignores case: "acme" matches "Acme Plumbing" in row 0 and the "Acme"
                // that the move left in row 2.
                Assert.Equal(new[] { "Apex Plumbing", "Best Bakery", "Apex", "Cafe Central", "Dent Dentist" }, Companies(view));

                // Search and replace in the selected rows only.
                view.SelectAll();
                // Row 2 is left unselected, so its Paris survives the replace while row 0's
                // becomes Nice.
                view.UnselectRow(2);
                d.Configure = dialog => SetReplace(dialog, 3, "paris", "Nice");
                Click(form, "iToolsSearchAndReplaceAll_ItemClick", "iToolsSearchAndReplaceSelectedOnly");
                Wait(() => d.Seen.Count == 4);
                Assert.Equal("Nice", view.GetRowCellDisplayText(0, "City"));
                Assert.Equal("Paris", view.GetRowCellDisplayText(2, "City"));

                // Fill empty cells in the selected rows only (row 1), then in all rows (row 4).
                view.SelectAll();
                // Selected rows are 0 to 3; only row 1 among them has an empty city, so row 4
                // stays empty.
                view.UnselectRow(4);
                d.Configure = dialog => SetReplace(dialog, 3, null, "Rome");
                Click(form, "iToolsAllEmpty_ItemClick", "iToolsSelectedEmptyOnly");
                Wait(() => d.Seen.Count == 5);
                Assert.Equal("Rome", view.GetRowCellDisplayText(1, "City"));
                Assert.Equal("", view.GetRowCellDisplayText(4, "City"));
                d.Configure = dialog => SetReplace(dialog, 3, null, "None");
                // Run over all rows, only row 4 is still empty, so it alone gets None; cells that
                // already have a value keep it.
                Click(form, "iToolsAllEmpty_ItemClick", "iToolsAllEmpty");
                Wait(() => d.Seen.Count == 6);
                // The final cities trace every step: Paris to Nice, empty to Rome, Paris kept,
                // Lyon untouched, empty to None.
                Assert.Equal(new[] { "Nice", "Rome", "Paris", "Lyon", "None" },
                    Enumerable.Range(0, 5).Select(r => view.GetRowCellDisplayText(r, "City")).ToArray());
            });
        }

        [Fact]
        public void EnableTableEditingTogglesEditingOfTheCells()
        {
            WithList((form, view, d) =>
            {
                // The field name keeps its odd casing, because the reflection lookup needs the
                // exact name.
                BarCheckItem item = MainWindow.Field<BarCheckItem>(form, "iToolsEnableTAbleEditing");
                GridColumn company = MainWindow.Field<GridColumn>(form, "colCompany");
                Assert.False(company.OptionsColumn.AllowEdit);
                // The check state is set before the handler runs, because calling the handler
                // directly does not toggle the item; the handler then sets AllowEdit to match it.
                item.Checked = true;
                Click(form, "iToolsEnableTAbleEditing_ItemClick", "iToolsEnableTAbleEditing");
                Assert.True(company.OptionsColumn.AllowEdit);
                item.Checked = false;
                Click(form, "iToolsEnableTAbleEditing_ItemClick", "iToolsEnableTAbleEditing");
                Assert.False(company.OptionsColumn.AllowEdit);
            });
        }

        [Fact]
        public void LayoutIsSavedAndLoadedFromTheMenuAndKeptFromExitToStart()
        {
            // A unique temporary file keeps repeated runs from sharing a layout file.
            string file = Path.Combine(Path.GetTempPath(), "tools-layout-" + Guid.NewGuid() + ".xml");
            // The layout written at exit lands next to the user data folder; it is deleted
            // afterwards so later tests start without it.
            string atExit = Application.UserAppDataPath + "\\..\\ContactListLayout.xml";
            try
            {
                WithList((form, view, d) =>
                {
                    GridColumn url = MainWindow.Field<GridColumn>(form, "colColumnURL");
                    // Configure types the path into the save and the open dialog alike, so both
                    // menu items use the same file.
                    d.Configure = dialog => FileName(dialog, file);
                    url.Visible = false;
                    Click(form, "iToolSaveLayout_ItemClick", "iToolSaveLayout");
                    Assert.True(File.Exists(file));
                    url.Visible = true;
                    // The URL column is made visible again first, so finding it hidden after
                    // loading shows the file was read.
                    Click(form, "iToolsLoadLayout_ItemClick", "iToolsLoadLayout");
                    Assert.False(url.Visible);

                    // Loaded again with a cell far right current, so the grid is scrolled there: the grid keeps its rows and columns.
                    DataGridView grid = MainWindow.Field<DataGridView>(form, "gridControlEmailList");
                    int columns = grid.ColumnCount;
                    // The current cell is set to the last visible column in row 2, which scrolls
                    // the grid to the far right before the reload.
                    grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().Last(c => c.Visible).Index, 2];
                    // Pumping lets the scroll take place before the layout is loaded again.
                    MainWindow.Pump(100);
                    Click(form, "iToolsLoadLayout_ItemClick", "iToolsLoadLayout");
                    // The column and row counts must survive a reload done while scrolled, and the
                    // URL column must stay hidden.
                    Assert.Equal(columns, grid.ColumnCount);
                    Assert.Equal(5, grid.RowCount);
                    Assert.False(url.Visible);

                    // Called by name, as at closing: it writes the exit layout that a new window
                    // reads when it opens.
                    MainWindow.Call(form, "SaveSettingBeforeExit");
                    using (frmMain next = MainWindow.Open())
                    {
                        // The next window shows the saved state: URL hidden, Company still shown.
                        Assert.False(MainWindow.Field<GridColumn>(next, "colColumnURL").Visible);
                        Assert.True(MainWindow.Field<GridColumn>(next, "colCompany").Visible);
                    }
                });
            }
            finally
            {
                // Both files are removed in every case, even when an assertion inside fails.
                File.Delete(file);
                File.Delete(atExit);
            }
        }

        [Fact]
        public void ExportOptionsChooseTheColumnsAndNamesTheNextExportWrites()
        {
            // The settings file sits next to the user data folder; its text is read first and
            // written back in finally, so the stored settings are put back after the job.
            string settings = Application.UserAppDataPath + "\\..\\DaldaZaSettings.xml";
            string kept = File.Exists(settings) ? File.ReadAllText(settings) : null;
            string csv = Path.Combine(Path.GetTempPath(), "tools-export-" + Guid.NewGuid() + ".csv");
            try
            {
                WithList((form, view, d) =>
                {
                    d.Configure = dialog =>
                    {
                        // Configure is called for every modal window, so it acts only on the
                        // export options dialog and lets Dialogs close the rest.
                        if (dialog is dlgColumnToExportOptions)
                        {
                            MainWindow.Field<CheckEdit>(dialog, "checkEditUseExportOptions").Checked = true;
                            foreach (DataGridViewRow row in MainWindow.Field<DataGridView>(dialog, "dataGridViewColumns").Rows)
                            {
                                // Each row of the options grid stands for one column: cell 0 its
                                // caption, cell 1 whether it is exported, cell 2 the name written
                                // in the header.
                                string caption = (string)row.Cells[0].Value;
                                row.Cells[1].Value = caption == "Company" || caption == "E-mail address";
                                // Only Company and E-mail are checked; the other rows are named
                                // Mail too but stay out of the export.
                                row.Cells[2].Value = caption == "Company" ? "Firm" : "Mail";
                            }
                        }
                    };
                    Click(form, "iToolsExportFilterOptions_ItemClick", "iToolsExportFilterOptions");
                    // ExportCVS is called with false and a path rather than through the menu, so
                    // no save dialog opens; it ends with one message.
                    MainWindow.Call(form, "ExportCVS", false, csv);
                    Wait(() => d.Seen.Count == 1);
                    string[] lines = File.ReadAllLines(csv);
                    Assert.Equal("Firm;Mail", lines[0]);
                    Assert.Equal("\"Acme Plumbing\";\"a@acme.test\";", lines[1]);
                    Assert.Equal(6, lines.Length);
                });
            }
            finally
            {
                File.Delete(csv);
                if (kept != null)
                {
                    File.WriteAllText(settings, kept);
                }
            }
        }

        [Fact]
        public void LogIsClearedByItsItemAndTheDelKeyRemovesTheSelectedLines()
        {
            WithList((form, view, d) =>
            {
                // Clearing first removes whatever opening the form and loading the profile wrote
                // into the log.
                ImageListBoxControl log = MainWindow.Field<ImageListBoxControl>(form, "imageListBoxControlLog");
                Click(form, "iClearLog_ItemClick", "iClearLog");
                Assert.Equal(0, log.Items.Count);
                foreach (string line in new[] { "one", "two", "three" })
                {
                    // WriteLogLine puts a prefix ending in "] " before each line, which the check
                    // below cuts off to compare the text.
                    MainWindow.Call(form, "WriteLogLine", line);
                }
                log.ClearSelected();
                // Only the middle line, "two", is selected, so Del removes it and keeps the other
                // two in order.
                log.SetSelected(1, true);
                MainWindow.Call(form, "imageListBoxControlLog_KeyDown", log, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "one", "three" }, log.Items.Cast<string>().Select(l => l.Substring(l.IndexOf("] ") + 2)).ToArray());
                log.SelectAll();
                MainWindow.Call(form, "imageListBoxControlLog_KeyDown", log, new KeyEventArgs(Keys.Delete));
                Assert.Equal(0, log.Items.Count);

                // The log's right-click menu must offer the Clear log item; it is closed
                // afterwards so it does not stay open.
                ContextMenuStrip menu = RightClick(form, log);
                Assert.Contains(MainWindow.Field<BarItem>(form, "iClearLog").Caption, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                menu.Close();
            });
        }

        [Fact]
        public void RightClickOnTheGridShowsThePopupMenuWithTheTools()
        {
            WithList((form, view, d) =>
            {
                // Only items whose Available is true count, so hidden items in the menu are not
                // taken for shown ones.
                ContextMenuStrip menu = RightClick(form, MainWindow.Field<Control>(form, "gridControlEmailList"));
                string[] items = menu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
                foreach (string tool in new[] { "iToolsClearEmailList", "iToolsSelectDuplicates", "iToolsInverseSelection", "iToolsDeleteSelected", "iToolFilterEditor", "iToolColumnChooser" })
                {
                    Assert.Contains(MainWindow.Field<BarItem>(form, tool).Caption, items);
                }
                // With rows in the grid, the Delete selected entry in the popup is enabled.
                Assert.True(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == MainWindow.Field<BarItem>(form, "iToolsDeleteSelected").Caption).Enabled);
                menu.Close();
            });
        }

        // ---- helpers ----

        /// <summary>Opens the main window, loads the rows through LoadProfile and runs the job.</summary>
        private static void WithList(Action<frmMain, GridView, Dialogs> job)
        {
            string profile = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid() + ".xml");
            File.WriteAllText(profile, "<ContactListBuilderFields><KL>plumber</KL>" + string.Concat(Rows.Select(r =>
                "<Addresses><C>" + r[0] + "</C><A>" + r[1] + "</A><CI>" + r[2] + "</CI><EA>" + r[3] + "</EA><URL>http://127.0.0.1:9/" + r[0][0] + "</URL></Addresses>")) +
                "</ContactListBuilderFields>");
            try
            {
                MainWindow.Run(() =>
                {
                    using (frmMain form = MainWindow.Open())
                    using (Dialogs d = new Dialogs())
                    {
                        // LoadProfile is the form's private loader; the row count is checked
                        // before the job so every test starts from the same five rows.
                        MainWindow.Call(form, "LoadProfile", profile);
                        Assert.Equal(5, MainWindow.Field<System.Data.DataSet>(form, "dataSetEmailList").Tables[0].Rows.Count);
                        GridView view = MainWindow.Field<GridView>(form, "gridViewEmailList");
                        job(form, view, d);
                    }
                });
            }
            finally
            {
                // The profile is removed even when the job fails.
                File.Delete(profile);
            }
        }

        /// <summary>Runs the handler of a menu item's ItemClick as the bar manager does.</summary>
        private static void Click(frmMain form, string handler, string item)
        {
            // The sender is null; handlers shared by several menu items tell them apart by the
            // item in the event arguments.
            MainWindow.Call(form, handler, null, new ItemClickEventArgs(MainWindow.Field<BarItem>(form, item)));
            // A short pump lets work the handler posted, and the Dialogs timer, run before the
            // test reads the result.
            MainWindow.Pump(50);
        }

        private static void Wait(Func<bool> done)
        {
            // Polls for up to ten seconds, pumping messages so UI work and the Dialogs timer keep
            // running; the final Assert fails the test when the deadline passes first.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                MainWindow.Pump(20);
            }
            Assert.True(done());
        }

        private static string[] Companies(GridView view)
        {
            // Display text is read row by row in view order, so filtering and deletions show in
            // the result.
            return Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellDisplayText(r, "Company")).ToArray();
        }

        /// <summary>Right-clicks the control near its bottom left corner; returns the popup menu then shown.</summary>
        private static ContextMenuStrip RightClick(frmMain form, Control control)
        {
            // The cursor is put on the same point the mouse event reports, 40 pixels in and 20 up
            // from the bottom, so code reading either sees the same spot.
            Cursor.Position = control.PointToScreen(new System.Drawing.Point(40, control.Height - 20));
            // The handler is found by the naming rule control name plus _MouseDown.
            MainWindow.Call(form, control.Name + "_MouseDown", control, new MouseEventArgs(MouseButtons.Right, 1, 40, control.Height - 20, 0));
            MainWindow.Pump(100);
            // The menu actually shown is read from the private menu field of popupMenu1, a
            // ContextMenuStrip.
            ContextMenuStrip menu = MainWindow.Field<ContextMenuStrip>(MainWindow.Field<PopupMenu>(form, "popupMenu1"), "menu");
            Assert.True(menu.Visible);
            return menu;
        }

        /// <summary>Types the file name into a file dialog and presses its Save or Open button.</summary>
        private static void FileName(Form dialog, string file)
        {
            // The control tree is copied to a list first, so pressing the button, which may change
            // the tree, does not disturb the search.
            IEnumerable<Control> all = Descendants(dialog).ToList();
            // The file-name box is the first control of exactly the ComboBox type whose style
            // allows typing; derived combo types are skipped.
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // Button texts are compared with ampersands removed, so "&Save" and "&Open" match.
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth first: each control is followed by all its descendants before its next
            // sibling.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>The number of contacts in the list's database (the temporary copy), with an optional WHERE clause.</summary>
        private static int Contacts(string where)
        {
            // The Settings type and its properties are reached by name through reflection, then
            // the connection string is read from the Default instance.
            object settings = typeof(frmMain).Assembly.GetType("DaldaZa.Properties.Settings").GetProperty("Default").GetValue(null);
            string connection = (string)settings.GetType().GetProperty("ConnectionStringContactListDB").GetValue(settings);
            using (var db = new System.Data.SqlServerCe.SqlCeConnection(connection))
            using (var command = db.CreateCommand())
            {
                db.Open();
                // The clause is appended as given; an empty string counts every contact.
                command.CommandText = "SELECT COUNT(*) FROM Contacts " + where;
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>Fills the column search dialog: searched column, text, column that receives it, move or copy.</summary>
        private static void SetSearch(Form dialog, int column, string text, int addColumn, bool move)
        {
            // Both combos are set by index before the text, and the move flag is the dialog's
            // replace-found-value check box.
            Choose(dialog, "comboBoxEditColumn", column);
            Choose(dialog, "comboBoxEditAddColumn", addColumn);
            MainWindow.Field<TextEdit>(dialog, "txtSearch").Text = text;
            MainWindow.Field<CheckEdit>(dialog, "checkEditReplaceFoundValue").Checked = move;
        }

        /// <summary>Fills the search and replace or the fill empty cells dialog (which has no search text).</summary>
        private static void SetReplace(Form dialog, int column, string text, string replacement)
        {
            Choose(dialog, "comboBoxEditColumn", column);
            if (text != null)
            {
                MainWindow.Field<TextEdit>(dialog, "txtSearch").Text = text;
            }
            MainWindow.Field<TextEdit>(dialog, "txtReplace").Text = replacement;
        }

        private static void Choose(Form dialog, string combo, int index)
        {
            // SelectedIndex picks the entry by position, so each index depends on the order in
            // which the dialog fills the combo.
            MainWindow.Field<ComboBoxEdit>(dialog, combo).SelectedIndex = index;
        }

        /// <summary>
        /// Answers the modal windows that open: each is first given to Configure; the program's own dialogs (dlg*)
        /// are then closed with their OK button; message boxes get Answer and are kept in Seen as "caption: message".
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer, so Tick runs on the UI thread and keeps firing inside the
            /// message loop of a modal window a handler opens.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// Each entry is "caption: message"; tests count entries to know when a job has
            /// finished.
            /// </summary>
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// Does nothing by default, so dlg windows are just closed with OK.
            /// </summary>
            public Action<Form> Configure = dialog => { };
            /// <summary>
            /// Message boxes get OK unless a test sets another answer.
            /// </summary>
            public DialogResult Answer = DialogResult.OK;

            public Dialogs()
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first, since closing a form during the loop changes
                    // Application.OpenForms.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        // A form with a private msgbox_text field is treated as a message box; any
                        // other modal form is handed to Configure, again on every tick while it
                        // stays open.
                        FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (message == null)
                        {
                            Configure(open);
                            // Configure may already have closed the dialog, and the DialogResult
                            // check keeps btnOK from being pressed then; modal windows whose type
                            // name does not start with dlg, such as a file dialog, are left for
                            // Configure to close.
                            if (open.DialogResult == DialogResult.None && open.GetType().Name.StartsWith("dlg"))
                            {
                                MainWindow.Field<Button>(open, "btnOK").PerformClick();
                            }
                            continue;
                        }
                        Seen.Add(open.Text + ": " + message.GetValue(open));
                        // Setting DialogResult on a modal form closes it with that result.
                        open.DialogResult = Answer;
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Disposing the timer stops it, so no later window is answered with this test's
                // settings.
                timer.Dispose();
            }
        }
    }
}
