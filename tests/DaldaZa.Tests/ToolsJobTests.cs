using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The Tools menu and grid jobs (J20-J29) on rows loaded from a small profile.</summary>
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
                // E-mail duplicates among all rows: row 2 repeats row 0; answered No, nothing is deleted.
                d.Configure = dialog => Choose(dialog, "comboBoxEditColumn", 15);
                d.Answer = DialogResult.No;
                Click(form, "iToolsSelectDuplicates_ItemClick", "iToolsSelectDuplicates");
                Wait(() => d.Seen.Count > 0);
                Assert.Equal(new[] { 2 }, view.GetSelectedRows());
                Assert.Equal(5, view.RowCount);

                MainWindow.Call(form, "iToolsSelectAll_ItemClick", null, null);
                Assert.Equal(5, view.SelectedRowsCount);
                view.UnselectRow(1);
                view.UnselectRow(3);
                MainWindow.Call(form, "iToolsInverseSelection_ItemClick", null, null);
                Assert.Equal(new[] { 1, 3 }, view.GetSelectedRows());

                // City duplicates among rows 1, 3, 4 only: row 4 repeats row 1's empty city; Yes deletes it.
                view.SelectAll();
                view.UnselectRow(0);
                view.UnselectRow(2);
                d.Configure = dialog => Choose(dialog, "comboBoxEditColumn", 3);
                d.Answer = DialogResult.Yes;
                Click(form, "iToolsSelectDuplicates_ItemClick", "iToolsDuplicatedForSelected");
                Wait(() => view.RowCount == 4);
                Assert.DoesNotContain("Dent Dentist", Companies(view));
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
                        // The test host's start-up folder is not the program's: the template database is beside the tests.
                        form.GetType().GetField("dbSource", BindingFlags.Instance | BindingFlags.NonPublic)
                            .SetValue(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContactListDB.sdf"));
                        MainWindow.Call(form, "LoadProfile", profile);
                        Assert.Equal(5, MainWindow.Field<System.Data.DataSet>(form, "dataSetEmailList").Tables[0].Rows.Count);
                        GridView view = MainWindow.Field<GridView>(form, "gridViewEmailList");
                        job(form, view, d);
                    }
                });
            }
            finally
            {
                File.Delete(profile);
            }
        }

        /// <summary>Runs the handler of a menu item's ItemClick as the bar manager does.</summary>
        private static void Click(frmMain form, string handler, string item)
        {
            MainWindow.Call(form, handler, null, new ItemClickEventArgs(MainWindow.Field<BarItem>(form, item)));
            MainWindow.Pump(50);
        }

        private static void Wait(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                MainWindow.Pump(20);
            }
            Assert.True(done());
        }

        private static string[] Companies(GridView view)
        {
            return Enumerable.Range(0, view.RowCount).Select(r => view.GetRowCellDisplayText(r, "Company")).ToArray();
        }

        private static void Choose(Form dialog, string combo, int index)
        {
            MainWindow.Field<ComboBoxEdit>(dialog, combo).SelectedIndex = index;
        }

        /// <summary>
        /// Answers the modal windows that open: the program's own dialogs (dlg*) are set by Configure and closed
        /// with their OK button; message boxes get Answer and are kept in Seen as "caption: message".
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 50 };
            public readonly List<string> Seen = new List<string>();
            public Action<Form> Configure = dialog => { };
            public DialogResult Answer = DialogResult.OK;

            public Dialogs()
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                    {
                        if (open.GetType().Name.StartsWith("dlg"))
                        {
                            Configure(open);
                            MainWindow.Field<Button>(open, "btnOK").PerformClick();
                            continue;
                        }
                        FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Seen.Add(open.Text + ": " + (message != null ? message.GetValue(open) : open.GetType().Name));
                        open.DialogResult = Answer;
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }
    }
}
