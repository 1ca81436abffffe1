using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The file jobs: new list, open, save, merge, export, print, and opening a file that is not a profile.</summary>
    public class FileJobTests
    {
        private static readonly string[] Companies = { "Acme Plumbing", "Bravo Bakery", "Cedar Cafe" };

        [Fact]
        public void NewListClearsTheGridAndTheLogAndStartsANewListDatabase()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = Open())
                {
                    NewListOfThree(form);
                    using (var d = new FileDialogs(DialogResult.No))
                    {
                        MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                        Assert.Contains(d.Seen, s => s.Contains("save the changes"));
                    }
                    Assert.Equal(0, Grid(form).RowCount);
                    Assert.EndsWith("] New contact list created.", (string)Assert.Single(Log(form)));
                    Assert.EndsWith(" - Untitled", form.Text);
                    // The new list's duplicate database does not know the contacts of the old list.
                    AddContacts(form);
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
                using (frmMain form = Open())
                {
                    NewListOfThree(form);
                    using (new FileDialogs(DialogResult.No, file, file))
                    {
                        MainWindow.Call(form, "SaveFile", true);
                        MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                        Assert.Equal(0, Grid(form).RowCount);
                        MainWindow.Call(form, "iOpenFile_ItemClick", null, null);
                    }
                    Assert.Equal(Companies, Column(form, "Company"));
                    Assert.EndsWith(" - " + file, form.Text);
                    BarListItem recent = MainWindow.Field<BarListItem>(form, "liMostRecentFiles");
                    Assert.Equal(file, recent.Strings[0]);
                    using (var d = new FileDialogs(DialogResult.Cancel))
                    {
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
                using (frmMain form = Open())
                {
                    NewListOfThree(form);
                    string[] fields = { "Company", "Address", "City", "Telephone1", "EmailAddress", "URL", "BusinessHours", "DateAdd" };
                    string[][] before = fields.Select(f => Column(form, f)).ToArray();
                    using (var d = new FileDialogs(DialogResult.Cancel, file))
                    {
                        MainWindow.Call(form, "iSaveProfileAs_ItemClick", null, new ItemClickEventArgs(MainWindow.Field<BarItem>(form, "iSaveProfile")));
                        Assert.Equal(new[] { "Feature not available: dlgProgramFeatureOptions" }, d.Seen);
                        Assert.False(File.Exists(file));
                        Assert.True((bool)MainWindow.Call(form, "SaveFile", true));
                    }
                    Assert.Equal(3, System.Xml.Linq.XDocument.Load(file).Root.Elements("Addresses").Count());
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
                using (frmMain form = Open())
                using (var d = new FileDialogs(DialogResult.No, first, second, "\"" + first + "\" \"" + second + "\""))
                {
                    NewListOfThree(form);
                    MainWindow.Call(form, "SaveFile", true);
                    MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                    AddContact(form, "Delta Dental", "4 Elm St", "555-0104", "desk@delta.test");
                    MainWindow.Call(form, "SaveFile", true);
                    MainWindow.Call(form, "iFileNew_ItemClick", null, null);
                    MainWindow.Call(form, "iToolsMergeContactsList_ItemClick", null, null);
                    WaitFor(d, "Import completed");
                    Assert.Equal(Companies.Concat(new[] { "Delta Dental" }), Column(form, "Company"));
                    Assert.All(Column(form, "BusinessHours"), hours => Assert.Equal("Mon-Fri 8-17", hours));
                }
            });
        }

        /// <summary>
        /// Opens the main window as MainWindow.Open does. Under the test host Application.StartupPath is the
        /// host's folder, so the window is pointed at the list database template beside the tests, where
        /// the program finds it beside its own exe.
        /// </summary>
        private static frmMain Open()
        {
            frmMain form = MainWindow.Open();
            typeof(frmMain).GetField("dbSource", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContactListDB.sdf"));
            return form;
        }

        /// <summary>Starts a new list (a new duplicate database, as the user would) and adds three contacts to it.</summary>
        private static void NewListOfThree(frmMain form)
        {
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
            Assert.True((bool)MainWindow.Call(form, "AddNewContact", contact));
        }

        private static GridView Grid(frmMain form)
        {
            return MainWindow.Field<GridView>(form, "gridViewEmailList");
        }

        private static object[] Log(frmMain form)
        {
            return MainWindow.Field<ListBox>(form, "imageListBoxControlLog").Items.Cast<object>().ToArray();
        }

        /// <summary>A column's text in every row the grid shows.</summary>
        private static string[] Column(frmMain form, string fieldName)
        {
            GridView grid = Grid(form);
            return Enumerable.Range(0, grid.RowCount).Select(row => grid.GetRowCellDisplayText(row, fieldName)).ToArray();
        }

        /// <summary>Lets the window work until a message holding the text has been answered.</summary>
        private static void WaitFor(FileDialogs dialogs, string text)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!dialogs.Seen.Any(s => s.Contains(text)) && DateTime.Now < end)
            {
                MainWindow.Pump(50);
            }
            Assert.Contains(dialogs.Seen, s => s.Contains(text));
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "filejobs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Answers the modal windows a file job opens while it is not disposed: a file dialog gets the next
        /// of the given file names typed in and confirmed, the CSV options dialog is confirmed with its OK
        /// button, and any other window is closed with the given answer. Each is recorded in Seen.
        /// </summary>
        private sealed class FileDialogs : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 50 };
            private readonly Queue<string> names;
            private readonly HashSet<Form> answered = new HashSet<Form>();
            public readonly List<string> Seen = new List<string>();

            public FileDialogs(DialogResult answer, params string[] fileNames)
            {
                names = new Queue<string>(fileNames);
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        ComboBox fileName = Controls(open).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (fileName != null && names.Count > 0)
                        {
                            // A file dialog shows the same window each time, so it is answered whenever it is shown.
                            Seen.Add(open.Text);
                            fileName.Text = names.Dequeue();
                            ((Button)open.AcceptButton).PerformClick();
                        }
                        else if (answered.Add(open))
                        {
                            FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            Seen.Add(open.Text + ": " + (message != null ? message.GetValue(open) : open.GetType().Name));
                            if (open is dlgCSVSeparatorOptions)
                            {
                                ((Button)open.Controls.Find("btnOK", true)[0]).PerformClick();
                            }
                            else
                            {
                                open.DialogResult = answer;
                            }
                        }
                    }
                };
                timer.Start();
            }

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
                timer.Dispose();
            }
        }
    }
}
