// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
namespace DevExpress.XtraEditors
{
    /// <summary>Where an editor button's image sits; cosmetic.</summary>
    public enum ImageLocation
    {
        Default
    }

    /// <summary>The panel of a SplitContainerControl that keeps its size.</summary>
    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }
}
