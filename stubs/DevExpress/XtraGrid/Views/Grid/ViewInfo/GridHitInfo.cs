// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies under a point of the grid.</summary>
    public class GridHitInfo
    {
        /// <summary>True over the column headers.</summary>
        public bool InColumnPanel { get; internal set; }

        /// <summary>True over the group panel; the stand-in grid has none, so always false.</summary>
        public bool InGroupPanel { get; internal set; }
    }
}
