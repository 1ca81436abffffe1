// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Fills a DataTable with the rows a SqlCeCommand selects.</summary>
    public class SqlCeDataAdapter : IDisposable
    {
        private readonly SqlCeCommand selectCommand;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        /// <summary>Adds the selected rows to the table and returns how many were added.</summary>
        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = selectCommand.CreateSqliteCommand())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                try
                {
                    return adapter.Fill(dataTable);
                }
                catch (SqliteException ex)
                {
                    throw new SqlCeException(ex);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
