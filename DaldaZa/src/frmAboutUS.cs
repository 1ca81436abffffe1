/*
 * Fills the About dialog's labels with the application's product name and version and the given
 * edition, whose enum name is shown with underscores replaced by spaces.
 */
using System.Windows.Forms;

namespace DaldaZa
{
    /// <summary>Shows the product, its edition and its version.</summary>
    public partial class frmAboutUS : DevExpress.XtraEditors.XtraForm
    {
        public frmAboutUS(ENUMAppEdition appEdition)
        {
            InitializeComponent();
            labelProduct.Text = Application.ProductName;
            labelEdition.Text = "Edition: " + appEdition.ToString().Replace('_', ' ');
            labelVersion.Text = "Version: " + Application.ProductVersion;
        }
    }
}
