// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
namespace System.Data.SqlServerCe
{
    /// <summary>How SqlCeCommand.ExecuteResultSet opens its result set.</summary>
    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 2
    }
}
