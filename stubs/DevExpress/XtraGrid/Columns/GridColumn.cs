// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A grid column: shows the data field FieldName through a DataGridViewColumn of the grid,
    /// made when the view is bound.
    /// </summary>
    public class GridColumn : Component
    {
        private string caption = "";
        private bool visible = true;
        private int visibleIndex = -1;
        private int width = 75;

        public GridColumn()
        {
            FieldName = "";
            OptionsColumn = new OptionsColumn(this);
            OptionsFilter = new OptionsColumnFilter();
        }

        public string Name { get; set; }

        public string FieldName { get; set; }

        /// <summary>The editor of the column's cells: button, hyperlink or memo.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public OptionsColumn OptionsColumn { get; private set; }

        public OptionsColumnFilter OptionsFilter { get; private set; }

        /// <summary>The header text; the field name when empty.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                if (Column != null)
                {
                    Column.HeaderText = HeaderText;
                }
            }
        }

        public bool Visible
        {
            get { return Column != null ? Column.Visible : visible; }
            set
            {
                visible = value;
                if (Column != null)
                {
                    Column.Visible = value;
                }
            }
        }

        /// <summary>The place among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return View != null && Column != null ? View.VisibleIndexOf(this) : (visible ? visibleIndex : -1); }
            set
            {
                if (View != null && Column != null)
                {
                    View.MoveColumn(this, value);
                }
                else
                {
                    visibleIndex = value;
                    visible = value >= 0;
                }
            }
        }

        public int Width
        {
            get { return Column != null ? Column.Width : width; }
            set
            {
                width = value;
                if (Column != null)
                {
                    Column.Width = value;
                }
            }
        }

        internal GridView View { get; set; }

        internal DataGridViewColumn Column { get; set; }

        /// <summary>The index given by the designer or a layout, used to order the columns when bound.</summary>
        internal int OrderIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; }
        }

        internal string HeaderText
        {
            get { return caption.Length > 0 ? caption : FieldName; }
        }

        /// <summary>Gives the column its DataGridViewColumn and puts the settings on it.</summary>
        internal void Attach(DataGridViewColumn column)
        {
            Column = column;
            column.Name = Name ?? FieldName;
            column.DataPropertyName = FieldName;
            column.HeaderText = HeaderText;
            column.Visible = visible;
            column.Width = width;
            column.ReadOnly = !OptionsColumn.AllowEdit;
        }
    }

    /// <summary>Column options; AllowEdit makes the column's cells editable or read-only.</summary>
    public class OptionsColumn
    {
        private readonly GridColumn owner;
        private bool allowEdit = true;

        internal OptionsColumn(GridColumn owner)
        {
            this.owner = owner;
            ShowInCustomizationForm = true;
            ShowInExpressionEditor = true;
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set
            {
                allowEdit = value;
                if (owner.Column != null)
                {
                    owner.Column.ReadOnly = !value;
                }
            }
        }

        /// <summary>Whether the column chooser lists the column.</summary>
        public bool ShowInCustomizationForm { get; set; }

        public bool ShowInExpressionEditor { get; set; }
    }

    /// <summary>Column filter options (cosmetic).</summary>
    public class OptionsColumnFilter
    {
        public OptionsColumnFilter()
        {
            AllowFilter = true;
            AllowAutoFilter = true;
        }

        public bool AllowAutoFilter { get; set; }

        public bool AllowFilter { get; set; }
    }

    /// <summary>The columns of a view, found by index or by field name.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.FieldName == fieldName)
                    {
                        return column;
                    }
                }
                return null;
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
        }
    }
}
