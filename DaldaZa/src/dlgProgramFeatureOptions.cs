using System;

namespace DaldaZa
{
    /// <summary>
    /// Tells the user that a feature is not in this edition and offers to register. The caller
    /// may replace the description text before showing it.
    /// </summary>
    public partial class dlgProgramFeatureOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>True when the user chose to register.</summary>
        public bool RegisterNow { get; private set; }

        public dlgProgramFeatureOptions()
        {
            InitializeComponent();
        }

        private void btnRegisterNow_Click(object sender, EventArgs e)
        {
            RegisterNow = true;
        }
    }
}
