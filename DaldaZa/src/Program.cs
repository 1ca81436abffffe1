using System;
using System.Windows.Forms;

namespace DaldaZa
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: the splash first, since frmMain's constructor
        /// reports its progress on it, then the main window for the file given on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashScreen.AutoSplashScreen.ShowSplashScreen();
            Application.Run(new frmMain(args.Length > 0 ? args[0] : "", ENUMAppEdition.GoogleMapsContactExtractor_Demo));
        }
    }
}
