// Stands in for the maker's licence server, which can't be had: this form only offers the
// upgrade; the key it leads to is refused by dlgRegistration.
using System;
using System.Windows.Forms;

namespace DrasaFen
{
    /// <summary>
    /// The upgrade offer shown to the demo: buy the full edition, or register a key
    /// (DialogResult.OK). Close gives DialogResult.Cancel.
    /// </summary>
    public partial class frmUpgradeMyApplication : DevExpress.XtraEditors.XtraForm
    {
        public frmUpgradeMyApplication()
        {
            InitializeComponent();
        }
    }
}
