// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid: a DataGridView bound to DataSource and DataMember whose columns come from the
    /// GridView in MainView. Cells of button and memo editors get a button at their right edge;
    /// hyperlink cells are links.
    /// </summary>
    public class GridControl : DataGridView
    {
        private const int CellButtonWidth = 18;
        private BaseView mainView;
        private CurrencyManager manager;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RepositoryItems = new RepositoryItemCollection();
            ViewCollection = new List<BaseView>();
            EmbeddedNavigator = new ControlNavigator();
        }

        /// <summary>The view that shows the data; a GridView.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                GridView view = value as GridView;
                if (view != null && view.GridControl != this)
                {
                    view.GridControl = this;
                }
            }
        }

        public BaseView FocusedView
        {
            get { return mainView; }
        }

        public RepositoryItemCollection RepositoryItems { get; private set; }

        public List<BaseView> ViewCollection { get; private set; }

        public bool UseEmbeddedNavigator { get; set; }

        public ControlNavigator EmbeddedNavigator { get; private set; }

        /// <summary>
        /// The bound list (a DataView for a DataSet's table), as the grid shows it: filtered and
        /// sorted. Found on the UI thread, when read there and whenever the binding changes;
        /// worker threads get the one found there last.
        /// </summary>
        internal IList List
        {
            get
            {
                if (!InvokeRequired)
                {
                    FindManager();
                }
                return manager != null ? manager.List : null;
            }
        }

        private void FindManager()
        {
            manager = DataSource != null && BindingContext != null
                ? BindingContext[DataSource, DataMember] as CurrencyManager
                : null;
        }

        private GridView View
        {
            get { return mainView as GridView; }
        }

        /// <summary>
        /// Takes all columns out. Mono's DataGridView keeps the first column it shows through that and fails on it
        /// while fewer columns are back, so the grid first scrolls back to its first column (Mono reads the scroll
        /// bar's place again on a resize).
        /// </summary>
        internal void ClearColumns()
        {
            HorizontalScrollBar.Value = 0;
            OnResize(EventArgs.Empty);
            Columns.Clear();
        }

        /// <summary>Finds the bound list on binding, so worker threads have it before the UI thread first reads it.</summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            if (!InvokeRequired && List == null)
            {
                manager = null;
            }
        }

        /// <summary>A DataSet without a DataMember shows its first table.</summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            DataSet dataSet = DataSource as DataSet;
            if (dataSet != null && string.IsNullOrEmpty(DataMember) && dataSet.Tables.Count > 0)
            {
                DataMember = dataSet.Tables[0].TableName;
            }
            base.OnDataSourceChanged(e);
            FindManager();
        }

        protected override void OnDataMemberChanged(EventArgs e)
        {
            base.OnDataMemberChanged(e);
            FindManager();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            FindManager();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (View != null)
            {
                View.Build();
            }
            if (DataSource != null && string.IsNullOrEmpty(DataMember))
            {
                OnDataSourceChanged(EventArgs.Empty);
            }
            base.OnHandleCreated(e);
        }

        /// <summary>The view's KeyDown comes first; a handled key does nothing more.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (View != null)
            {
                View.RaiseKeyDown(e);
            }
            if (!e.Handled)
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (View != null)
            {
                View.RaiseMouseDown(e);
            }
        }

        /// <summary>Draws the button at the right edge of button and memo cells.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !(EditorOf(e.ColumnIndex) is RepositoryItemButtonEdit))
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle button = ButtonBounds(e.CellBounds);
            ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, "...", Font, button, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        /// <summary>A click on a cell's button raises the editor's ButtonClick; a memo's button opens the memo.</summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            RepositoryItemButtonEdit editor = EditorOf(e.ColumnIndex) as RepositoryItemButtonEdit;
            Rectangle cell = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            if (editor == null || !ButtonBounds(new Rectangle(0, 0, cell.Width, cell.Height)).Contains(e.Location))
            {
                return;
            }
            CurrentCell = this[e.ColumnIndex, e.RowIndex];
            if (editor is RepositoryItemMemoExEdit)
            {
                EditMemo((RepositoryItemMemoExEdit)editor, e.ColumnIndex, e.RowIndex);
            }
            else
            {
                editor.RaiseButtonClick(editor, new ButtonPressedEventArgs(editor.Buttons.Count > 0 ? editor.Buttons[0] : null));
            }
        }

        /// <summary>A click on a hyperlink cell raises the editor's Click.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            RepositoryItemHyperLinkEdit editor = e.RowIndex >= 0 && e.ColumnIndex >= 0
                ? EditorOf(e.ColumnIndex) as RepositoryItemHyperLinkEdit
                : null;
            if (editor != null)
            {
                CurrentCell = this[e.ColumnIndex, e.RowIndex];
                editor.RaiseClick(editor, EventArgs.Empty);
            }
        }

        private static Rectangle ButtonBounds(Rectangle cell)
        {
            return new Rectangle(cell.Right - CellButtonWidth - 1, cell.Top + 1, CellButtonWidth, cell.Height - 3);
        }

        private RepositoryItem EditorOf(int columnIndex)
        {
            GridColumn column = View != null ? View.ColumnOf(Columns[columnIndex]) : null;
            return column != null ? column.ColumnEdit : null;
        }

        /// <summary>Edits a memo cell's text in a popup; read-only where the column is.</summary>
        private void EditMemo(RepositoryItemMemoExEdit editor, int columnIndex, int rowIndex)
        {
            using (Form popup = new Form())
            {
                TextBox text = new TextBox();
                text.Multiline = true;
                text.AcceptsReturn = true;
                text.ScrollBars = ScrollBars.Vertical;
                text.Dock = DockStyle.Fill;
                text.ReadOnly = Columns[columnIndex].ReadOnly;
                text.Text = Convert.ToString(this[columnIndex, rowIndex].Value);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                popup.Controls.Add(text);
                popup.Controls.Add(ok);
                popup.Text = Columns[columnIndex].HeaderText;
                popup.ShowIcon = editor.ShowIcon;
                popup.ShowInTaskbar = false;
                popup.StartPosition = FormStartPosition.Manual;
                popup.Location = PointToScreen(GetCellDisplayRectangle(columnIndex, rowIndex, false).Location);
                popup.Size = editor.PopupFormSize.IsEmpty ? new Size(300, 300) : editor.PopupFormSize;
                if (popup.ShowDialog(this) == DialogResult.OK && !text.ReadOnly)
                {
                    View.SetRowCellValue(rowIndex, View.ColumnOf(Columns[columnIndex]), text.Text);
                }
            }
        }
    }

    /// <summary>The grid's record navigator; the stand-in shows none, so its buttons only keep their state.</summary>
    public class ControlNavigator
    {
        public ControlNavigator()
        {
            Buttons = new NavigatorButtons();
        }

        public NavigatorButtons Buttons { get; private set; }
    }

    /// <summary>The navigator's buttons.</summary>
    public class NavigatorButtons
    {
        public NavigatorButtons()
        {
            Append = new NavigatorButton();
            Remove = new NavigatorButton();
        }

        public NavigatorButton Append { get; private set; }

        public NavigatorButton Remove { get; private set; }
    }

    /// <summary>A navigator button.</summary>
    public class NavigatorButton
    {
        public bool Enabled { get; set; }
    }
}
