// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An updatable table opened by SqlCeCommand.ExecuteResultSet: new rows are made with
    /// CreateRecord and stored with Insert.
    /// </summary>
    public class SqlCeResultSet : IDisposable
    {
        private readonly SqlCeConnection connection;
        private readonly string tableName;

        internal SqlCeResultSet(SqlCeConnection connection, string tableName)
        {
            this.connection = connection;
            this.tableName = tableName;
        }

        public SqlCeUpdatableRecord CreateRecord()
        {
            return new SqlCeUpdatableRecord();
        }

        /// <summary>Stores the record as a new row; a duplicate key throws SqlCeException (25016).</summary>
        public void Insert(SqlCeUpdatableRecord record)
        {
            List<string> columns = new List<string>();
            List<string> names = new List<string>();
            using (SqliteCommand command = connection.Inner.CreateCommand())
            {
                foreach (KeyValuePair<string, object> value in record.Values)
                {
                    string name = "@p" + names.Count;
                    columns.Add("[" + value.Key + "]");
                    names.Add(name);
                    command.Parameters.Add(new SqliteParameter(name, value.Value ?? DBNull.Value));
                }
                command.CommandText = "INSERT INTO [" + tableName + "] (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")";
                try
                {
                    command.ExecuteNonQuery();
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
