using System;

namespace DaldaZa
{
    /// <summary>
    /// Asks in which column to search, what to find, to which column a match is copied, whether
    /// the match is removed from the searched column, and whether only the selected contacts are
    /// searched. The worker reads the values after the dialog has closed.
    /// </summary>
    public partial class dlgSelectColumnToSearch : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>True when only the selected contacts are searched.</summary>
        public bool SeachOnlySelectedContacts { get; set; }

        /// <summary>Grid field name of the searched column.</summary>
        public string SelectedSeachColumnName { get; private set; }

        /// <summary>Grid field name of the column that receives what is found.</summary>
        public string SelectedAddColumnName { get; private set; }

        /// <summary>True when what is found is removed from the searched column.</summary>
        public bool replaceFoundValue { get; private set; }

        /// <summary>Text to find.</summary>
        public string KeywordsToSearch { get; private set; }

        public dlgSelectColumnToSearch()
        {
            InitializeComponent();
        }

        private void dlgSelectColumnToSearch_Load(object sender, EventArgs e)
        {
            comboBoxEditColumn.SelectedIndex = 0;
            comboBoxEditAddColumn.SelectedIndex = 0;
            checkEditSelectedOnly.Checked = SeachOnlySelectedContacts;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedSeachColumnName = new GetColumnsNames().GetSelectColoumnName(comboBoxEditColumn);
            SelectedAddColumnName = new GetColumnsNames().GetSelectColoumnName(comboBoxEditAddColumn);
            replaceFoundValue = checkEditReplaceFoundValue.Checked;
            KeywordsToSearch = txtSearch.Text;
            SeachOnlySelectedContacts = checkEditSelectedOnly.Checked;
        }
    }
}
