// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a SpinEdit: MinValue is the control's Minimum; the control keeps its value up to MaxValue.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private readonly NumericUpDown owner;
        private readonly MaskProperties mask = new MaskProperties();

        internal RepositoryItemSpinEdit(NumericUpDown owner)
        {
            this.owner = owner;
        }

        public MaskProperties Mask
        {
            get { return mask; }
        }

        public decimal MinValue
        {
            get { return owner.Minimum; }
            set { owner.Minimum = value; }
        }

        public decimal MaxValue { get; set; }
    }

    /// <summary>Settings of a CheckEdit: Caption is the check box's text.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;

        internal RepositoryItemCheckEdit(CheckBox owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    /// <summary>Settings of a ComboBoxEdit: Items are the combo box's items.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items;

        internal RepositoryItemComboBox(ComboBox owner)
        {
            items = new ComboBoxItemCollection(owner.Items);
        }

        public ComboBoxItemCollection Items
        {
            get { return items; }
        }
    }

    /// <summary>Settings of an ImageComboBoxEdit: Items are the combo box's ImageComboBoxItems.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        private readonly ImageComboBoxItemCollection items;

        internal RepositoryItemImageComboBox(ComboBox owner)
        {
            items = new ImageComboBoxItemCollection(owner.Items);
        }

        public ImageComboBoxItemCollection Items
        {
            get { return items; }
        }
    }

    /// <summary>Settings of a RadioGroup: each item becomes one radio button.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public BorderStyles BorderStyle { get; set; }

        public RadioGroupItemCollection Items
        {
            get { return items; }
        }
    }
}
