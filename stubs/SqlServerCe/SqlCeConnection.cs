// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to a .sdf file, which here is an SQLite file. Only "Data Source" is read from
    /// the connection string; Password, Max Database Size and the other keys are accepted and
    /// ignored. Backslashes in the path are turned into the system's separator.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder();
            given.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = ((string)given["Data Source"]).Replace('\\', IO.Path.DirectorySeparatorChar);
            sqlite.FailIfMissing = true;
            Inner = new SqliteConnection(sqlite.ConnectionString);
        }

        public void Open()
        {
            try
            {
                Inner.Open();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex);
            }
        }

        public void Close()
        {
            Inner.Close();
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
