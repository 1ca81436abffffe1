// Stands in for the maker's licence server, which can't be had: the transfer is always
// refused, so no licence is released or deleted.
using System;
using System.Windows.Forms;

namespace DrasaFen
{
    /// <summary>
    /// Releases the licence of this computer so that it can be registered on another one.
    /// The licence server cannot be reached, so Transfer closes the dialog with
    /// DialogResult.Abort and ErrorMessage says why; the licence files are left as they are.
    /// </summary>
    public partial class dlgTransferingLicense : DevExpress.XtraEditors.XtraForm
    {
        private string errorMessage = "The licence was not transferred: it stays on this computer.";

        public dlgTransferingLicense(string computerId, string backUpLicenseFileName, string licenseFileName, string licenseText, AppSettings settings)
        {
            InitializeComponent();
        }

        /// <summary>Why the licence was not transferred.</summary>
        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            errorMessage = "The licence server could not be reached, so the licence was not transferred: it stays on this computer.";
            this.DialogResult = DialogResult.Abort;
        }
    }
}
