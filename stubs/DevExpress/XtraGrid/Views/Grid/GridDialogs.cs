// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The filter editor: one condition on one column, or no filter.</summary>
    internal class FilterEditorForm : Form
    {
        private static readonly string[] Operators = { "Contains", "Equals", "Begins with", "Does not contain", "Is blank" };
        private readonly ComboBox columnBox = new ComboBox();
        private readonly ComboBox operatorBox = new ComboBox();
        private readonly TextBox valueBox = new TextBox();
        private readonly GridColumnCollection columns;

        public FilterEditorForm(GridColumnCollection columns, GridColumn column)
        {
            this.columns = columns;
            Text = "Filter Editor";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 90);
            columnBox.DropDownStyle = ComboBoxStyle.DropDownList;
            operatorBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (GridColumn each in columns)
            {
                columnBox.Items.Add(each.HeaderText);
            }
            columnBox.SelectedIndex = column != null ? columns.IndexOf(column) : 0;
            operatorBox.Items.AddRange(Operators);
            operatorBox.SelectedIndex = 0;
            columnBox.SetBounds(10, 12, 180, 24);
            operatorBox.SetBounds(200, 12, 130, 24);
            valueBox.SetBounds(340, 12, 210, 24);
            Button ok = AddButton("OK", DialogResult.OK, 310);
            Button clear = AddButton("Clear filter", DialogResult.OK, 390);
            AddButton("Cancel", DialogResult.Cancel, 470);
            ok.Click += delegate { Filter = Condition(); };
            clear.Click += delegate { Filter = ""; };
            AcceptButton = ok;
            Controls.AddRange(new Control[] { columnBox, operatorBox, valueBox });
            ActiveControl = valueBox;
        }

        /// <summary>The filter expression for IBindingListView.Filter; "" for none.</summary>
        public string Filter { get; private set; }

        private Button AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(left, 52, 80, 26);
            Controls.Add(button);
            return button;
        }

        private string Condition()
        {
            string field = "Convert([" + columns[columnBox.SelectedIndex].FieldName.Replace("]", "\\]") + "], 'System.String')";
            string text = valueBox.Text.Replace("'", "''");
            string pattern = "";
            foreach (char c in text)
            {
                pattern += c == '*' || c == '%' || c == '[' || c == ']' ? "[" + c + "]" : c.ToString();
            }
            switch (operatorBox.SelectedIndex)
            {
                case 0:
                    return field + " LIKE '%" + pattern + "%'";
                case 1:
                    return field + " = '" + text + "'";
                case 2:
                    return field + " LIKE '" + pattern + "%'";
                case 3:
                    return "ISNULL(" + field + ", '') NOT LIKE '%" + pattern + "%'";
                default:
                    return "ISNULL(" + field + ", '') = ''";
            }
        }
    }

    /// <summary>The column chooser: a tick shows a column, no tick hides it.</summary>
    internal class ColumnChooserForm : Form
    {
        public ColumnChooserForm(GridColumnCollection columns, Rectangle bounds)
        {
            Text = "Customization";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            if (!bounds.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = bounds;
            }
            // All columns that allow customization are listed with a tick for the shown ones,
            // hidden or not; DevExpress's Customization form lists only the hidden columns, which
            // the user drags onto the column headers to show them.
            CheckedListBox list = new CheckedListBox();
            list.Dock = DockStyle.Fill;
            list.CheckOnClick = true;
            foreach (GridColumn column in columns)
            {
                if (column.OptionsColumn.ShowInCustomizationForm)
                {
                    list.Items.Add(new ColumnItem(column), column.Visible);
                }
            }
            list.ItemCheck += (sender, e) => ((ColumnItem)list.Items[e.Index]).Column.Visible = e.NewValue == CheckState.Checked;
            Controls.Add(list);
        }

        private class ColumnItem
        {
            public ColumnItem(GridColumn column)
            {
                Column = column;
            }

            public GridColumn Column { get; private set; }

            public override string ToString()
            {
                return Column.HeaderText;
            }
        }
    }
}
