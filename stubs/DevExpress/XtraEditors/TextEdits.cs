// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A one-line text editor; EditValueChanged follows TextChanged.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties = new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }
    }

    /// <summary>A multi-line text editor; Enter types a new line, whatever dialog it sits in.</summary>
    public class MemoEdit : TextEdit
    {
        private readonly RepositoryItemMemoEdit properties = new RepositoryItemMemoEdit();

        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return properties; }
        }
    }

    /// <summary>
    /// A number editor. Properties.MaxValue is not the box's Maximum: a typed number above it stays in EditValue
    /// (so EditValueChanged sees it) until the box is left; the spin button stops at it. A MaxValue of 0 sets no limit.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties;

        public SpinEdit()
        {
            Maximum = decimal.MaxValue;
            properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties
        {
            get { return properties; }
        }

        [Browsable(false)]
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Limit, Convert.ToDecimal(value))); }
        }

        public event EventHandler EditValueChanged;

        public void SelectAll()
        {
            Select(0, Text.Length);
        }

        private decimal Limit
        {
            get { return properties.MaxValue == 0 ? Maximum : properties.MaxValue; }
        }

        public override void UpButton()
        {
            if (Value < Limit)
            {
                base.UpButton();
                EditValue = Value;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            EditValue = Value;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }
    }

    /// <summary>A check box; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }
    }
}
