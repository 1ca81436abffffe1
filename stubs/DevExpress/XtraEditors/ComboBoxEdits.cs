// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A combo box that also takes free text; opening its list is a press of its combo button.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties
        {
            get { return properties; }
        }

        /// <summary>The edited text.</summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (ButtonClick != null)
            {
                ButtonClick(this, new ButtonPressedEventArgs(properties.Buttons.Count > 0 ? properties.Buttons[0] : null));
            }
        }
    }

    /// <summary>
    /// A drop-down list of ImageComboBoxItems: Text is the selected item's Description.
    /// </summary>
    public class ImageComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemImageComboBox properties;

        public ImageComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties = new RepositoryItemImageComboBox(this);
        }

        public RepositoryItemImageComboBox Properties
        {
            get { return properties; }
        }

        public event EventHandler EditValueChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }
    }
}
