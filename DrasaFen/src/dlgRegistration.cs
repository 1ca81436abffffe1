// Stands in for the maker's licence server, which can't be had: the registration is always
// refused and no licence file is ever written, so the program stays a demo.
using System;
using System.Windows.Forms;

namespace DrasaFen
{
    /// <summary>
    /// Asks for the registration details and the licence key. Register always fails because
    /// the licence server cannot be reached; the dialog can only be cancelled.
    /// </summary>
    public partial class dlgRegistration : DevExpress.XtraEditors.XtraForm
    {
        public dlgRegistration(string computerId, string productVersionCode, string commonApplicationData, string applicationDataFolder, string backUpLicenseFileName, string productName, string licenseFileName, RegistrationTypeENUM registrationType, string productEditionCode, ENUMLanguageList language, AppSettings settings)
        {
            InitializeComponent();
        }

        /// <summary>Name of the registered edition; nothing is ever registered, so it stays empty.</summary>
        public string RegisteredProductEditionName
        {
            get { return ""; }
        }

        /// <summary>Edition number of the registered edition; nothing is ever registered, so it stays 0 (demo).</summary>
        public int RegisteredProductEditionID
        {
            get { return 0; }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "The licence server could not be reached, so the key could not be verified. No licence was installed: the program stays in the demo edition.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
