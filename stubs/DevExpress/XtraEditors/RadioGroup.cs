// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// One radio button per item of Properties.Items; SelectedIndex is the checked one (-1 for none), EditValue the
    /// checked item's Value (a value set before the items exist is applied when they are added).
    /// </summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private object editValue;

        /// <summary>
        /// This stub is a Panel that builds plain RadioButtons and lays them out itself, unlike
        /// DevExpress, whose RadioGroup is an editor deriving from BaseEdit.
        /// </summary>
        public RadioGroup()
        {
            properties.Items.Changed += ItemsChanged;
        }

        public RepositoryItemRadioGroup Properties
        {
            get { return properties; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < 0 || value >= buttons.Count)
                {
                    value = -1;
                }
                if (value == selectedIndex)
                {
                    return;
                }
                selectedIndex = value;
                if (value >= 0)
                {
                    editValue = properties.Items[value].Value;
                }
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                }
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                SelectedIndex = IndexOfValue(value);
            }
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < properties.Items.Count; i++)
            {
                if (Equals(properties.Items[i].Value, value))
                {
                    return i;
                }
            }
            return -1;
        }

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int n = buttons.Count;
            if (n == 0)
            {
                return;
            }
            // Stacked when there is height for a line per item, otherwise side by side.
            bool stacked = ClientSize.Height >= n * 20;
            // DevExpress arranges the items by Properties.Columns, which this stub does not have.
            for (int i = 0; i < n; i++)
            {
                if (stacked)
                {
                    buttons[i].SetBounds(2, i * ClientSize.Height / n, ClientSize.Width - 4, ClientSize.Height / n);
                }
                else
                {
                    buttons[i].SetBounds(2 + i * ClientSize.Width / n, 0, ClientSize.Width / n - 4, ClientSize.Height);
                }
            }
        }

        private void ItemsChanged(object sender, EventArgs e)
        {
            foreach (RadioButton button in buttons)
            {
                Controls.Remove(button);
                button.Dispose();
            }
            buttons.Clear();
            foreach (DevExpress.XtraEditors.Controls.RadioGroupItem item in properties.Items)
            {
                RadioButton button = new RadioButton();
                button.Text = item.Description;
                button.CheckedChanged += ButtonCheckedChanged;
                buttons.Add(button);
                Controls.Add(button);
            }
            selectedIndex = -1;
            SelectedIndex = IndexOfValue(editValue);
            PerformLayout();
        }

        private void ButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton) sender;
            if (button.Checked)
            {
                SelectedIndex = buttons.IndexOf(button);
            }
        }
    }
}
