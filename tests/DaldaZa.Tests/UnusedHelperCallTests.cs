/*
 * Calls helper methods of the program directly and checks their results: the geocoding lookup
 * against a local maps server on a free loopback port, the column-name lookup of a combo on the UI
 * thread, and the computer id reader, which throws here and leaves the form's ComputerID as Error.
 * A setting changed for a test is put back in finally.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DevExpress.XtraEditors;
using Xunit;

namespace DaldaZa.Tests
{
    /// <summary>The public calls of the helper classes that nothing in the program calls.</summary>
    public class UnusedHelperCallTests
    {
        [Fact]
        public void GetLatLngAsksTheGeocodeServiceAtTheSearchesBaseAddress()
        {
            // The Settings type is reached by name through reflection; its indexer reads and
            // writes the base address the geocoding call uses.
            var settings = (ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("DaldaZa.Properties.Settings")
                .GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            object oldBase = settings["GoogleMapsApiBaseUrl"];
            // Binding to port 0 lets the system pick a free port, which is read and released so
            // the local maps server can listen on it.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            using (MapsServer.Program.Start(port))
            {
                settings["GoogleMapsApiBaseUrl"] = "http://127.0.0.1:" + port;
                try
                {
                    // An address the server does not know gives both coordinates as "0".
                    Assert.Equal(new[] { "0", "0" }, GoogleGeocode.getLatLng("Nowhere Town"));
                    // Each call gives back its connection, so calls after the first two get their answer too.
                    for (int call = 0; call < 3; call++)
                    {
                        Assert.Equal(new[] { "40.7484", "-73.9854" }, GoogleGeocode.getLatLng("350 5th Ave, New York"));
                    }
                }
                finally
                {
                    // The old base address is restored even if an assertion fails.
                    settings["GoogleMapsApiBaseUrl"] = oldBase;
                }
            }
        }

        [Fact]
        public void GetSelectColoumnNameGivesTheGridFieldOfTheComboCaption()
        {
            // A control belongs on the UI thread: under Mono, one made on a test thread ties that thread to the display.
            MainWindow.Run(() =>
            {
                using (var combo = new ComboBoxEdit())
                {
                    // Twenty placeholder captions: the result follows the selected index alone,
                    // index 0 giving Company and 18 BusinessHours, whatever the caption text.
                    combo.Properties.Items.AddRange(Enumerable.Range(0, 20).Select(i => "caption " + i).ToArray());
                    var names = new GetColumnsNames();
                    combo.SelectedIndex = 0;
                    Assert.Equal("Company", names.GetSelectColoumnName(combo));
                    combo.SelectedIndex = 18;
                    Assert.Equal("BusinessHours", names.GetSelectColoumnName(combo));
                }
            });
        }

        [Fact]
        public void ComputerIdIsErrorWhereWmiIsMissing()
        {
            // GetComputerID is created through reflection, with nonPublic true so a non-public
            // constructor is accepted too.
            object reader = Activator.CreateInstance(typeof(frmMain).Assembly.GetType("DaldaZa.GetComputerID"), true);
            // Invoke wraps the method's exception in a TargetInvocationException, so the
            // NotImplementedException is checked as its inner exception.
            var failure = Assert.Throws<TargetInvocationException>(() => reader.GetType().GetMethod("getCPUID").Invoke(reader, null));
            Assert.IsType<NotImplementedException>(failure.InnerException);
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    // With the id unreadable, the form keeps Error as its computer id.
                    Assert.Equal("Error", MainWindow.Field<string>(form, "ComputerID"));
                }
            });
        }
    }
}
