using System;

namespace DaldaZa
{
    /// <summary>
    /// Asks in which column the duplicate search compares contacts. The worker reads the values
    /// after the dialog has closed.
    /// </summary>
    public partial class dlgChooseColumnToSearch : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Kept for the caller, which stores here whether all contacts are searched.</summary>
        public bool SeachOnlySelectedContacts { get; set; }

        /// <summary>Grid field name of the chosen column.</summary>
        public string SelectedSeachColumnName { get; private set; }

        public dlgChooseColumnToSearch()
        {
            InitializeComponent();
        }

        private void dlgChooseColumnToSearch_Load(object sender, EventArgs e)
        {
            comboBoxEditColumn.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedSeachColumnName = new GetColumnsNames().GetSelectColoumnName(comboBoxEditColumn);
        }
    }
}
