/*
 * Drives the main window's Help and Tools menu handlers by calling them through MainWindow's
 * reflection helpers inside MainWindow.Run, then checks the dialogs, files, settings and private
 * fields they leave behind. Modal dialogs are closed either by MainWindow.AnswerDialogs or by the
 * timer-driven DialogScript, and the recorded captions and messages are asserted in order. The
 * discount test sends web requests through a local TCP ProxyListener by swapping
 * WebRequest.DefaultWebProxy, restoring it in a finally block. Tests that write files into the
 * application's data folders delete them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DrasaFen;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The Help menu's jobs, run through the main window's own handlers.</summary>
    public class HelpJobTests
    {
        /// <summary>
        /// One promotion for edition 0 with a 25% discount, a coupon and an end date far ahead, so
        /// it is current when the test runs; the alert title, text and stored coupon checked below
        /// are all built from these values.
        /// </summary>
        private const string Promotion = "<Promotions><Promotion Edition=\"0\"><GoogleMaps>25%</GoogleMaps>"
            + "<GoogleMapsCoupon>SAVE25</GoogleMapsCoupon><GoogleMapsStartPromoDate>2020-01-01</GoogleMapsStartPromoDate>"
            + "<GoogleMapsEndPromoDate>2099-12-31</GoogleMapsEndPromoDate></Promotion></Promotions>";

        [Fact]
        public void DiscountCheckSaysThereIsNoneThenShowsTheServedPromotionAndItsCoupon()
        {
            // The proxy lambda captures this variable, so reassigning it later changes what the
            // next request receives; an empty Promotions element makes the first check find
            // nothing.
            string served = "<Promotions />";
            var asked = new List<string>();
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            // Every request line reaching the listener is recorded, and the list is checked only
            // after the window has closed.
            using (var server = new ProxyListener(requestLine => { asked.Add(requestLine); return served; }))
            {
                // The code names the maker's address; the test's listener answers as its proxy.
                WebRequest.DefaultWebProxy = new WebProxy(server.Address);
                // The default proxy is process-wide, so it is restored even when an assertion
                // fails; otherwise later requests would go to a stopped listener.
                try
                {
                    MainWindow.Run(() =>
                    {
                        using (frmMain form = MainWindow.Open())
                        {
                            using (var answers = MainWindow.AnswerDialogs(DialogResult.OK))
                            {
                                MainWindow.Call(form, "iDscountCheck_ItemClick", null, null);
                                Assert.Contains(answers.Seen, s => s.EndsWith(": There is no discount available at the moment."));

                                // With a live promotion, the handler shows no modal box, so Seen
                                // must stay empty; instead a non-modal alert form whose title
                                // carries the percentage appears.
                                served = Promotion;
                                answers.Seen.Clear();
                                MainWindow.Call(form, "iDscountCheck_ItemClick", null, null);
                                Assert.Empty(answers.Seen);
                                Form alert = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Save 25% today!");
                                Assert.Contains("Save 25% on your licence until 2099-12-31.", alert.Controls.OfType<Label>().Single().Text);

                                // Clicking the alert opens the coupon dialog, which has no message
                                // text and is recorded by its type name; cutting each entry at ':'
                                // drops the caption, and the coupon lands in the form's Coupon
                                // field.
                                MainWindow.Call(form, "alertControl1_AlertClick", alert, null);
                                Assert.Equal(new[] { ": dlgDiscountCoupon" }, answers.Seen.Select(s => s.Substring(s.IndexOf(':'))).ToArray());
                                Assert.Equal("SAVE25", MainWindow.Field<string>(form, "Coupon"));
                                // The alert is not covered by the using blocks, so it is closed
                                // here and does not stay in Application.OpenForms.
                                alert.Dispose();
                            }
                        }
                    });
                }
                finally
                {
                    WebRequest.DefaultWebProxy = oldProxy;
                }
            }
            // Requests through a proxy carry the absolute URL in the request line, which is why
            // each line starts with the full address; the whole run makes exactly three requests.
            Assert.All(asked, line => Assert.StartsWith("GET http://www.vendor.example/discounts/discounts.xml ", line));
            Assert.Equal(3, asked.Count);
        }
    
        [Fact]
        public void RegistrationAndLicenceTransferAreRefusedAndTheDemoStays()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                using (var dialogs = new DialogScript(dialog =>
                {
                    // The Register button is clicked while the registration dialog is still open,
                    // which produces the licence-server error before Cancel closes the dialog.
                    if (dialog is dlgRegistration)
                    {
                        MainWindow.Field<Button>(dialog, "btnRegister").PerformClick();
                        return DialogResult.Cancel;
                    }
                    // The upgrade form is confirmed with OK, and every other dialog gets Yes, so
                    // the transfer question is accepted and the transfer is then refused.
                    return dialog is frmUpgradeMyApplication ? DialogResult.OK : DialogResult.Yes;
                }))
                {
                    string title = form.Text;
                    MainWindow.Call(form, "iHelpRegister_ItemClick", null, null);
                    MainWindow.Call(form, "iHelpTransferLicense_ItemClick", null, null);
                    // Five dialogs in order: upgrade form, registration, server error, transfer
                    // question and invalid-licence error.
                    Assert.Equal(5, dialogs.Seen.Count);
                    Assert.EndsWith("frmUpgradeMyApplication", dialogs.Seen[0]);
                    Assert.EndsWith("dlgRegistration", dialogs.Seen[1]);
                    Assert.Contains("The licence server could not be reached", dialogs.Seen[2]);
                    Assert.StartsWith("Transfer licence: Do you want to transfer the licence", dialogs.Seen[3]);
                    Assert.Equal("Error: The licence is not valid.", dialogs.Seen[4]);
                    // Both refusals leave the title and edition fields at their demo values:
                    // edition 0 and an editionTotal of 250.
                    Assert.Equal(title, form.Text);
                    Assert.StartsWith("DaldaZa Google Maps - Demo Edition", form.Text);
                    Assert.Equal(0, MainWindow.Field<int>(form, "APP_CURRENT_EDITION"));
                    Assert.Equal(250, MainWindow.Field<int>(form, "editionTotal"));
                }
            });
        }

        [Fact]
        public void AddInManagerListsTheAddInsAsNotLicensed()
        {
            // The list is written in the same XmlSerializer shape that the add-in manager reads
            // from the common application data folder.
            string listFile = Path.Combine(Application.CommonAppDataPath, "AddInList.xml");
            var list = new AppAddInManager();
            list.AddIns.Add(new AddInManager { AddInProductCode = "MWSGMCE-Email" });
            list.AddIns.Add(new AddInManager { AddInProductCode = "MWSGMCE-Export" });
            using (var stream = File.Create(listFile))
            {
                new XmlSerializer(typeof(AppAddInManager)).Serialize(stream, list);
            }
            var rows = new List<string>();
            try
            {
                MainWindow.Run(() =>
                {
                    using (frmMain form = MainWindow.Open())
                    using (new DialogScript(dialog =>
                    {
                        // The script runs before the dialog's result is set, so the grid can still
                        // be read; column 0 holds the product code and column 1 the licence
                        // status.
                        foreach (DataGridViewRow row in MainWindow.Field<DataGridView>(dialog, "dataGridViewAddIns").Rows)
                        {
                            rows.Add(row.Cells[0].Value + " " + row.Cells[1].Value);
                        }
                        return DialogResult.OK;
                    }))
                    {
                        MainWindow.Call(form, "iHelpAddInManager_ItemClick", null, null);
                    }
                });
            }
            finally
            {
                File.Delete(listFile);
            }
            // Both add-ins appear in file order, and neither has a licence.
            Assert.Equal(new[] { "MWSGMCE-Email Not licensed", "MWSGMCE-Export Not licensed" }, rows);
        }

        [Fact]
        public void UpdateScriptReplacesTheUsersCopyOnlyWithANewerOne()
        {
            string local = Path.Combine(Application.StartupPath, "ExtractionScript.dat");
            string users = Path.Combine(Application.UserAppDataPath, "ExtractionScript.dat");
            try
            {
                MainWindow.Run(() =>
                {
                    using (frmMain form = MainWindow.Open())
                    using (var answers = MainWindow.AnswerDialogs(DialogResult.OK))
                    {
                        // The user's copy is dated a day back while the program-folder copy is
                        // written now, so the program-folder copy is newer and replaces it
                        // ("Success").
                        File.WriteAllText(users, "old");
                        File.SetLastWriteTimeUtc(users, DateTime.UtcNow.AddDays(-1));
                        File.WriteAllText(local, "new");
                        MainWindow.Call(form, "iHelpUpdateScript_ItemClick", null, null);
                        Assert.Equal("new", File.ReadAllText(users));

                        // The user's copy is now the newer one because the program-folder copy was
                        // dated a day back, so it is kept and the handler only reports "Ready".
                        File.WriteAllText(users, "mine");
                        File.SetLastWriteTimeUtc(local, DateTime.UtcNow.AddDays(-1));
                        MainWindow.Call(form, "iHelpUpdateScript_ItemClick", null, null);
                        Assert.Equal("mine", File.ReadAllText(users));
                        Assert.Equal(new[] { ": Success", ": Ready" }, answers.Seen.Select(s => s.Substring(s.IndexOf(':'))).ToArray());
                    }
                });
            }
            finally
            {
                File.Delete(local);
                File.Delete(users);
            }
        }

        [Fact]
        public void EachLanguageStoresItsCodeAndSaysItAppliesAtTheNextStart()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                using (var answers = MainWindow.AnswerDialogs(DialogResult.OK))
                {
                    // The language submenu is visible only in customization mode, so its items are
                    // invoked directly instead of through the menu.
                    Assert.Equal(BarItemVisibility.OnlyInCustomizing, MainWindow.Field<BarSubItem>(form, "iToolLanguagesMenu").Visibility);
                    var stored = new List<string>();
                    // English is clicked last, so the settings file ends on its default language.
                    foreach (string language in new[] { "Chinese", "Deutsch", "Spanish", "French", "Magyar", "Polski", "English" })
                    {
                        MainWindow.Call(form, "iToolLanguage" + language + "_ItemClick", null, null);
                        Assert.True(MainWindow.Field<BarCheckItem>(form, "iToolLanguage" + language).Checked);
                        // The settings file named by settingFileName is read back after each click
                        // to see the code that click stored.
                        stored.Add(new ReadAndWriteSettings().LoadSettings(MainWindow.Field<string>(form, "settingFileName")).ProgramUILanguage);
                    }
                    Assert.Equal(new[] { "ch", "de", "es", "fr", "hu", "pl", "en" }, stored);
                    // Every one of the seven clicks shows the same next-start notice once.
                    Assert.Equal(7, answers.Seen.Count(s => s == "Change language: The new language will be used the next time you start the program."));
                }
            });
        }

        /// <summary>
        /// Closes each modal dialog that opens while it is not disposed with the result the function gives; the
        /// function runs while the dialog is still open. Seen keeps "caption: message" (or the dialog's type name).
        /// </summary>
        private sealed class DialogScript : IDisposable
        {
            /// <summary>
            /// A WinForms timer raises Tick through the message loop, and a modal dialog runs its
            /// own loop, so ticks keep firing while ShowDialog is blocking.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            /// <summary>
            /// HashSet.Add returns false for a form already seen, so a dialog still open on a later
            /// tick is not answered or recorded twice.
            /// </summary>
            private readonly HashSet<Form> handled = new HashSet<Form>();
            public readonly List<string> Seen = new List<string>();

            public DialogScript(Func<Form, DialogResult> answer)
            {
                timer.Tick += (sender, e) =>
                {
                    // ToArray runs the filter once, with its handled.Add side effect, before the
                    // loop body works.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToArray())
                    {
                        // Message boxes keep their text in a private msgbox_text field; any other
                        // dialog is recorded by its type name.
                        FieldInfo message = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Seen.Add(open.Text + ": " + (message != null ? message.GetValue(open) : open.GetType().Name));
                        // BeginInvoke defers the answer to the form's message loop; setting
                        // DialogResult on a modal form closes it, and the answer function runs
                        // first while the form is still open.
                        open.BeginInvoke(new MethodInvoker(() => open.DialogResult = answer(open)));
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                // After disposal no more ticks arrive, so a dialog opened later stays open.
                timer.Dispose();
            }
        }

        /// <summary>
        /// A proxy on a free 127.0.0.1 port that answers every request itself (HttpListener refuses a request whose
        /// host is not its own); it hands the request line to the answer function.
        /// </summary>
        private sealed class ProxyListener : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which is read back after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly string Address;

            public ProxyListener(Func<string, string> answer)
            {
                listener.Start();
                Address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                // A background thread does not keep the process alive after the tests end.
                new Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            // Connections are served one at a time; each gets a single response
                            // and is then closed.
                            using (TcpClient client = listener.AcceptTcpClient())
                            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                            {
                                string requestLine = reader.ReadLine();
                                // Headers are skipped up to the blank line that ends them; a GET
                                // carries no body to read.
                                while (!string.IsNullOrEmpty(reader.ReadLine()))
                                {
                                }
                                byte[] body = Encoding.UTF8.GetBytes(answer(requestLine));
                                // Content-Length counts the UTF-8 bytes of the body, and
                                // Connection: close stops the client from reusing the socket.
                                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                                client.GetStream().Write(head, 0, head.Length);
                                client.GetStream().Write(body, 0, body.Length);
                            }
                        }
                        catch (Exception)
                        {
                            // Stop makes AcceptTcpClient throw, which ends the loop and the
                            // thread; any other failure also ends it.
                            return;
                        }
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }
    }
}
