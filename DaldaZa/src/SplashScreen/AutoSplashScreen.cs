using System.Drawing;
using System.Windows.Forms;

namespace SplashScreen
{
    /// <summary>
    /// The start-up window: Program.Main shows it before frmMain is built, frmMain writes its
    /// progress on it and closes it when the program is ready. All calls come from the UI
    /// thread; without a shown splash they do nothing.
    /// </summary>
    public static class AutoSplashScreen
    {
        private static Form splash;
        private static Label statusLabel;

        /// <summary>
        /// Shows a small borderless window with the product name and a status line.
        /// </summary>
        public static void ShowSplashScreen()
        {
            splash = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                Size = new Size(420, 120),
                BackColor = Color.White
            };
            var titleLabel = new Label
            {
                Text = Application.ProductName,
                Font = new Font(SystemFonts.DefaultFont.FontFamily, 14f, FontStyle.Bold),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            statusLabel = new Label { Dock = DockStyle.Bottom, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
            splash.Controls.Add(titleLabel);
            splash.Controls.Add(statusLabel);
            splash.Show();
            splash.Refresh();
        }

        /// <summary>
        /// Writes the status line and repaints it at once.
        /// </summary>
        public static void SetStatus(string status)
        {
            if (splash == null)
            {
                return;
            }
            statusLabel.Text = status;
            statusLabel.Refresh();
        }

        /// <summary>
        /// Closes the window.
        /// </summary>
        public static void CloseForm()
        {
            if (splash == null)
            {
                return;
            }
            splash.Close();
            splash.Dispose();
            splash = null;
        }
    }
}
