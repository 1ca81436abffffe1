// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A link editor; the grid raises Click when a cell of its column is clicked.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        public event EventHandler Click;

        internal void RaiseClick(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click(sender, e);
            }
        }
    }
}
