// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a TextEdit.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>Settings of a MemoEdit.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }
}
