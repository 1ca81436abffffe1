using System;

namespace DaldaZa
{
    /// <summary>
    /// Asks which column's empty cells are filled, with what, and whether only the selected
    /// contacts are changed. The worker reads the values after the dialog has closed.
    /// </summary>
    public partial class dlgSearchAndReplaceEmptyColumn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>True when only the selected contacts are changed.</summary>
        public bool SeachOnlySelectedContacts { get; set; }

        /// <summary>Grid field name of the chosen column.</summary>
        public string SelectedSeachColumnName { get; private set; }

        /// <summary>Text written into the empty cells.</summary>
        public string KeywordsToReplace { get; private set; }

        public dlgSearchAndReplaceEmptyColumn()
        {
            InitializeComponent();
        }

        private void dlgSearchAndReplaceEmptyColumn_Load(object sender, EventArgs e)
        {
            comboBoxEditColumn.SelectedIndex = 0;
            checkEditSelectedOnly.Checked = SeachOnlySelectedContacts;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedSeachColumnName = new GetColumnsNames().GetSelectColoumnName(comboBoxEditColumn);
            KeywordsToReplace = txtReplace.Text;
            SeachOnlySelectedContacts = checkEditSelectedOnly.Checked;
        }
    }
}
