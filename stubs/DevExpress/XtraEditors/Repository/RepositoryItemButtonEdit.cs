// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A text editor with buttons; the grid raises ButtonClick when a cell's button is pressed.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, e);
            }
        }
    }

    /// <summary>A memo editor that opens in a popup; in the grid it is a plain text cell.</summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public System.Drawing.Size PopupFormSize { get; set; }

        public bool ShowIcon { get; set; }
    }
}
