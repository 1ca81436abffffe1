/*
 * Opens the main window on the thread MainWindow.Run provides and checks its starting state: a
 * title holding Demo and Untitled, an email grid with no rows, and the four visible top-level
 * menus in order.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace DaldaZa.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAsTheGoogleDemoWithItsMenusAndAnEmptyGrid()
        {
            MainWindow.Run(() =>
            {
                using (frmMain form = MainWindow.Open())
                {
                    Assert.Contains("Demo", form.Text);
                    Assert.Contains("Untitled", form.Text);
                    Assert.Equal(0, MainWindow.Field<GridView>(form, "gridViewEmailList").RowCount);
                    MenuStrip menu = FindMenu(form);
                    // Hidden items are left out and the ampersand that marks a mnemonic is
                    // stripped, so "&File" compares as "File".
                    Assert.Equal(new[] { "File", "Search", "Tools", "Help" },
                        menu.Items.Cast<ToolStripItem>().Where(i => i.Visible).Select(i => i.Text.Replace("&", "")).ToArray());
                }
            });
        }

        private static MenuStrip FindMenu(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                // Depth first: a child that is itself a MenuStrip wins, otherwise its own children
                // are searched; null comes back when no control in the tree is one.
                MenuStrip menu = child as MenuStrip ?? FindMenu(child);
                if (menu != null)
                {
                    return menu;
                }
            }
            return null;
        }
    }
}
