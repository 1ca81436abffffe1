using System;

namespace DaldaZa
{
    /// <summary>
    /// Asks in which column to search, what to find, what to replace it with, and whether only the
    /// selected contacts are changed. The worker reads the values after the dialog has closed.
    /// </summary>
    public partial class dlgSearchAndReplace : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>True when only the selected contacts are changed.</summary>
        public bool SeachOnlySelectedContacts { get; set; }

        /// <summary>Grid field name of the chosen column.</summary>
        public string SelectedSeachColumnName { get; private set; }

        /// <summary>Text to find.</summary>
        public string KeywordsToSearch { get; private set; }

        /// <summary>Text that replaces what is found.</summary>
        public string KeywordsToReplace { get; private set; }

        public dlgSearchAndReplace()
        {
            InitializeComponent();
        }

        private void dlgSearchAndReplace_Load(object sender, EventArgs e)
        {
            comboBoxEditColumn.SelectedIndex = 0;
            checkEditSelectedOnly.Checked = SeachOnlySelectedContacts;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedSeachColumnName = new GetColumnsNames().GetSelectColoumnName(comboBoxEditColumn);
            KeywordsToSearch = txtSearch.Text;
            KeywordsToReplace = txtReplace.Text;
            SeachOnlySelectedContacts = checkEditSelectedOnly.Checked;
        }
    }
}
