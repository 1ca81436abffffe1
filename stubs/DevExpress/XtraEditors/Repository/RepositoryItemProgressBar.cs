// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A progress bar editor: BarEditItem shows it as a determinate bar.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
    }

    /// <summary>A marquee progress bar editor: BarEditItem shows it as a moving bar.</summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }
}
