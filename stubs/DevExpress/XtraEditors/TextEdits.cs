// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.ComponentModel;
using System.Globalization;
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

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        private readonly RepositoryItemMemoEdit properties = new RepositoryItemMemoEdit();

        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return properties; }
        }
    }

    /// <summary>
    /// A number editor. EditValue is the typed number while the user types (so a value above MaxValue is seen
    /// before the box corrects it) and the control's Value otherwise.
    /// </summary>
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties;

        public SpinEdit()
        {
            properties = new RepositoryItemSpinEdit(this);
        }

        public RepositoryItemSpinEdit Properties
        {
            get { return properties; }
        }

        [Browsable(false)]
        public object EditValue
        {
            get
            {
                decimal typed;
                if (UserEdit && decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed))
                {
                    return typed;
                }
                return Value;
            }
            set
            {
                Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value)));
            }
        }

        public event EventHandler EditValueChanged;

        public void SelectAll()
        {
            Select(0, Text.Length);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            RaiseEditValueChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (UserEdit)
            {
                RaiseEditValueChanged(e);
            }
        }

        private void RaiseEditValueChanged(EventArgs e)
        {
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
