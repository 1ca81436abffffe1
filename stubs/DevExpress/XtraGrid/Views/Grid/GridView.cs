// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The grid's table view. A row handle is the index of a row as the grid shows it (after filter
    /// and sort), 0 to RowCount - 1.
    /// </summary>
    public class GridView : BaseView
    {
        private GridControl gridControl;
        private bool built;
        private Form customization;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsSelection = new GridOptionsSelection(this);
            OptionsFilter = new GridOptionsFilter();
            OptionsView = new GridOptionsView();
            OptionsPrint = new GridOptionsPrint();
        }

        public event KeyEventHandler KeyDown;

        public event MouseEventHandler MouseDown;

        public GridColumnCollection Columns { get; private set; }

        public GridOptionsSelection OptionsSelection { get; private set; }

        public GridOptionsFilter OptionsFilter { get; private set; }

        public GridOptionsView OptionsView { get; private set; }

        public GridOptionsPrint OptionsPrint { get; private set; }

        /// <summary>Where the column chooser opens.</summary>
        public Rectangle CustomizationFormBounds { get; set; }

        public ScrollVisibility HorzScrollVisibility { get; set; }

        public string PaintStyleName { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView != this)
                {
                    value.MainView = this;
                }
                if (value != null)
                {
                    value.MultiSelect = OptionsSelection.MultiSelect;
                    if (value.IsHandleCreated)
                    {
                        Build();
                    }
                }
            }
        }

        /// <summary>The number of rows shown.</summary>
        public int RowCount
        {
            get
            {
                IList list = List;
                return list != null ? list.Count : 0;
            }
        }

        public int SelectedRowsCount
        {
            get { return gridControl != null ? gridControl.SelectedRows.Count : 0; }
        }

        /// <summary>The handle of the current row; -1 when there is none.</summary>
        public int FocusedRowHandle
        {
            // With no current row this gives the -1 of CurrentCellAddress, where DevExpress gives
            // GridControl.InvalidRowHandle, a large negative number, so code that compares with -1
            // works here only.
            get { return gridControl != null ? gridControl.CurrentCellAddress.Y : -1; }
        }

        private IList List
        {
            get { return gridControl != null ? gridControl.List : null; }
        }

        /// <summary>The handles of the selected rows, in ascending order.</summary>
        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            if (gridControl != null)
            {
                foreach (DataGridViewRow row in gridControl.SelectedRows)
                {
                    rows.Add(row.Index);
                }
            }
            rows.Sort();
            return rows.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (IsRow(rowHandle))
            {
                gridControl.Rows[rowHandle].Selected = true;
            }
        }

        public void UnselectRow(int rowHandle)
        {
            if (IsRow(rowHandle))
            {
                gridControl.Rows[rowHandle].Selected = false;
            }
        }

        public void InvertRowSelection(int rowHandle)
        {
            if (IsRow(rowHandle))
            {
                gridControl.Rows[rowHandle].Selected = !gridControl.Rows[rowHandle].Selected;
            }
        }

        public void SelectAll()
        {
            if (gridControl != null)
            {
                gridControl.SelectAll();
            }
        }

        /// <summary>Removes the selected rows from the data source.</summary>
        public void DeleteSelectedRows()
        {
            IList list = List;
            int[] rows = GetSelectedRows();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                list.RemoveAt(rows[i]);
            }
        }

        /// <summary>The cell's text as shown; "" for an empty cell or a row that does not exist.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column != null ? GetRowCellDisplayText(rowHandle, column.FieldName) : "";
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            IList list = List;
            if (list == null || rowHandle < 0 || rowHandle >= list.Count)
            {
                return "";
            }
            // The text is Convert.ToString of the raw property value, with no display format or
            // editor applied to it as in DevExpress, so numbers and dates come out in their
            // default string form.
            object item = list[rowHandle];
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[fieldName];
            object value = property != null ? property.GetValue(item) : null;
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }

        public string GetFocusedRowCellDisplayText(GridColumn column)
        {
            return GetRowCellDisplayText(FocusedRowHandle, column);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        /// <summary>Writes the value into the data source's row.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            IList list = List;
            if (list == null || rowHandle < 0 || rowHandle >= list.Count)
            {
                return;
            }
            DataRowView rowView = list[rowHandle] as DataRowView;
            if (rowView != null)
            {
                rowView.Row[fieldName] = value ?? DBNull.Value;
            }
            else
            {
                TypeDescriptor.GetProperties(list[rowHandle])[fieldName].SetValue(list[rowHandle], value);
            }
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            if (gridControl != null)
            {
                // Only InColumnPanel is worked out here, from DataGridView.HitTest; DevExpress's
                // hit info also tells the row handle and column under the point, which this stub
                // leaves as they are.
                info.InColumnPanel = gridControl.HitTest(point.X, point.Y).Type == DataGridViewHitTestType.ColumnHeader;
            }
            return info;
        }

        /// <summary>A dialog in which the user sets a filter on a column; rows that do not match are hidden.</summary>
        public void ShowFilterEditor(GridColumn column)
        {
            // The dialog opens only when the bound list filters itself through IBindingListView,
            // such as a DataView, and otherwise nothing happens; DevExpress filters rows in the
            // grid itself, whatever the data source.
            IBindingListView list = List as IBindingListView;
            if (list == null || !list.SupportsFiltering)
            {
                return;
            }
            using (FilterEditorForm form = new FilterEditorForm(Columns, column))
            {
                if (form.ShowDialog(gridControl) == DialogResult.OK)
                {
                    list.Filter = form.Filter;
                }
            }
        }

        /// <summary>Opens the column chooser, in which the user shows and hides columns.</summary>
        public void ColumnsCustomization()
        {
            if (customization == null || customization.IsDisposed)
            {
                customization = new ColumnChooserForm(Columns, CustomizationFormBounds);
                customization.Show(gridControl != null ? gridControl.FindForm() : null);
            }
            customization.Activate();
        }

        public void DestroyCustomization()
        {
            if (customization != null)
            {
                customization.Close();
                customization = null;
            }
        }

        /// <summary>Writes the columns' order, width and visibility to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // The file has a GridLayout root holding one Column element per column, not the
            // serialized layout DevExpress writes, so a layout file saved by one cannot be
            // restored by the other.
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("GridLayout");
            document.AppendChild(root);
            foreach (GridColumn column in Columns)
            {
                XmlElement element = document.CreateElement("Column");
                element.SetAttribute("Name", column.Name);
                element.SetAttribute("FieldName", column.FieldName);
                element.SetAttribute("VisibleIndex", column.VisibleIndex.ToString());
                element.SetAttribute("Width", column.Width.ToString());
                root.AppendChild(element);
            }
            document.Save(xmlFile);
        }

        /// <summary>Reads a layout written by SaveLayoutToXml.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            XmlDocument document = new XmlDocument();
            document.Load(xmlFile);
            KeepOrder();
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("Column"))
            {
                GridColumn column = null;
                foreach (GridColumn candidate in Columns)
                {
                    if (candidate.Name == element.GetAttribute("Name"))
                    {
                        column = candidate;
                    }
                }
                column = column ?? Columns[element.GetAttribute("FieldName")];
                if (column != null)
                {
                    column.Width = int.Parse(element.GetAttribute("Width"));
                    column.OrderIndex = int.Parse(element.GetAttribute("VisibleIndex"));
                    column.Visible = column.OrderIndex >= 0;
                }
            }
            ApplyOrder(null);
        }

        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            // The file is written by GridExport from the display text CreateTable gathers, not by
            // the XtraPrinting export engine DevExpress uses.
            GridExport.ToExcel(CreateTable(), filePath, options.SheetName, false);
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            GridExport.ToExcel(CreateTable(), filePath, options.SheetName, true);
        }

        public void ExportToHtml(string filePath, HtmlExportOptions options)
        {
            GridExport.ToHtml(CreateTable(), filePath, options.CharacterSet, options.Title);
        }

        public void ExportToPdf(string filePath)
        {
            GridExport.ToPdf(CreateTable(), filePath);
        }

        public void ExportToRtf(string filePath)
        {
            GridExport.ToRtf(CreateTable(), filePath);
        }

        /// <summary>The visible columns, in the order shown, and the display text of every row.</summary>
        internal GridTable CreateTable()
        {
            Build();
            List<GridColumn> shown = new List<GridColumn>();
            foreach (GridColumn column in Columns)
            {
                if (column.VisibleIndex >= 0)
                {
                    shown.Add(column);
                }
            }
            shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            GridTable table = new GridTable();
            foreach (GridColumn column in shown)
            {
                table.Captions.Add(column.HeaderText);
                table.Widths.Add(column.Width);
            }
            int count = RowCount;
            for (int row = 0; row < count; row++)
            {
                if (OptionsPrint.PrintSelectedRowsOnly && !gridControl.Rows[row].Selected)
                {
                    continue;
                }
                string[] cells = new string[shown.Count];
                for (int i = 0; i < shown.Count; i++)
                {
                    cells[i] = GetRowCellDisplayText(row, shown[i]);
                }
                table.Rows.Add(cells);
            }
            return table;
        }

        /// <summary>Makes a DataGridViewColumn for each column, once, in the grid.</summary>
        internal void Build()
        {
            if (built || gridControl == null)
            {
                return;
            }
            built = true;
            foreach (GridColumn column in Columns)
            {
                DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemHyperLinkEdit
                    ? new DataGridViewLinkColumn()
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                if (column.ColumnEdit is RepositoryItemMemoExEdit)
                {
                    gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                column.Attach(gridColumn);
            }
            ApplyOrder(null);
        }

        /// <summary>Shows the column at the given place among the visible columns; -1 hides it.</summary>
        internal void MoveColumn(GridColumn column, int visibleIndex)
        {
            KeepOrder();
            column.OrderIndex = visibleIndex;
            column.Visible = visibleIndex >= 0;
            ApplyOrder(column);
        }

        /// <summary>Takes the order shown as the columns' OrderIndex.</summary>
        private void KeepOrder()
        {
            if (built)
            {
                foreach (GridColumn column in Columns)
                {
                    column.OrderIndex = VisibleIndexOf(column);
                }
            }
        }

        /// <summary>
        /// Puts the columns into the grid ordered by OrderIndex, the hidden ones last; a moved column
        /// goes first among equals. (They are added anew in that order: Mono's DataGridView does not
        /// move a column reliably through DisplayIndex.)
        /// </summary>
        private void ApplyOrder(GridColumn moved)
        {
            if (!built)
            {
                return;
            }
            List<GridColumn> order = new List<GridColumn>(Columns);
            order.Sort((a, b) =>
            {
                int result = Rank(a).CompareTo(Rank(b));
                if (result == 0)
                {
                    result = (a == moved ? 0 : 1).CompareTo(b == moved ? 0 : 1);
                }
                return result != 0 ? result : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b));
            });
            gridControl.ClearColumns();
            for (int i = 0; i < order.Count; i++)
            {
                gridControl.Columns.Add(order[i].Column);
                order[i].Column.DisplayIndex = i;
            }
        }

        /// <summary>The column's place among the visible columns as shown; -1 when hidden.</summary>
        internal int VisibleIndexOf(GridColumn column)
        {
            if (!column.Column.Visible)
            {
                return -1;
            }
            int index = 0;
            foreach (GridColumn other in Columns)
            {
                if (other.Column.Visible && other.Column.DisplayIndex < column.Column.DisplayIndex)
                {
                    index++;
                }
            }
            return index;
        }

        internal GridColumn ColumnOf(DataGridViewColumn gridColumn)
        {
            foreach (GridColumn column in Columns)
            {
                if (column.Column == gridColumn)
                {
                    return column;
                }
            }
            return null;
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }

        private static int Rank(GridColumn column)
        {
            if (!column.Visible)
            {
                return int.MaxValue;
            }
            return column.OrderIndex >= 0 ? column.OrderIndex : int.MaxValue - 1;
        }

        private bool IsRow(int rowHandle)
        {
            return gridControl != null && rowHandle >= 0 && rowHandle < gridControl.Rows.Count;
        }
    }

    /// <summary>Selection options; MultiSelect lets the user select many rows.</summary>
    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set
            {
                multiSelect = value;
                if (view.GridControl != null)
                {
                    view.GridControl.MultiSelect = value;
                }
            }
        }
    }

    /// <summary>Filter options (cosmetic).</summary>
    public class GridOptionsFilter
    {
        public bool UseNewCustomFilterDialog { get; set; }
    }

    /// <summary>View options (cosmetic).</summary>
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }

        public bool RowAutoHeight { get; set; }
    }

    /// <summary>Print options; PrintSelectedRowsOnly prints and exports the selected rows alone.</summary>
    public class GridOptionsPrint
    {
        public bool PrintSelectedRowsOnly { get; set; }
    }
}
