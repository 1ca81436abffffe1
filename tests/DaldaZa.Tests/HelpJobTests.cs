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
using DevExpress.XtraBars;
using DrasaFen;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The Help menu's jobs (J30-J34), run through the main window's own handlers.</summary>
    public class HelpJobTests
    {
        private const string Promotion = "<Promotions><Promotion Edition=\"0\"><GoogleMaps>25%</GoogleMaps>"
            + "<GoogleMapsCoupon>SAVE25</GoogleMapsCoupon><GoogleMapsStartPromoDate>2020-01-01</GoogleMapsStartPromoDate>"
            + "<GoogleMapsEndPromoDate>2099-12-31</GoogleMapsEndPromoDate></Promotion></Promotions>";

        [Fact]
        public void DiscountCheckSaysThereIsNoneThenShowsTheServedPromotionAndItsCoupon()
        {
            string served = "<Promotions />";
            var asked = new List<string>();
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            using (var server = new ProxyListener(requestLine => { asked.Add(requestLine); return served; }))
            {
                // The code names the maker's address; the test's listener answers as its proxy.
                WebRequest.DefaultWebProxy = new WebProxy(server.Address);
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

                                served = Promotion;
                                answers.Seen.Clear();
                                MainWindow.Call(form, "iDscountCheck_ItemClick", null, null);
                                Assert.Empty(answers.Seen);
                                Form alert = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Save 25% today!");
                                Assert.Contains("Save 25% on your licence until 2099-12-31.", alert.Controls.OfType<Label>().Single().Text);

                                MainWindow.Call(form, "alertControl1_AlertClick", alert, null);
                                Assert.Equal(new[] { ": dlgDiscountCoupon" }, answers.Seen.Select(s => s.Substring(s.IndexOf(':'))).ToArray());
                                Assert.Equal("SAVE25", MainWindow.Field<string>(form, "Coupon"));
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
            Assert.All(asked, line => Assert.StartsWith("GET http://www.vendor.example/discounts/discounts.xml ", line));
            Assert.Equal(3, asked.Count);
        }
    
        /// <summary>
        /// A proxy on a free 127.0.0.1 port that answers every request itself (HttpListener refuses a request whose
        /// host is not its own); it hands the request line to the answer function.
        /// </summary>
        private sealed class ProxyListener : IDisposable
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly string Address;

            public ProxyListener(Func<string, string> answer)
            {
                listener.Start();
                Address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                new Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            using (TcpClient client = listener.AcceptTcpClient())
                            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                            {
                                string requestLine = reader.ReadLine();
                                while (reader.ReadLine() != "")
                                {
                                }
                                byte[] body = Encoding.UTF8.GetBytes(answer(requestLine));
                                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                                client.GetStream().Write(head, 0, head.Length);
                                client.GetStream().Write(body, 0, body.Length);
                            }
                        }
                        catch (Exception)
                        {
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
