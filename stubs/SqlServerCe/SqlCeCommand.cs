// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An SQL statement (CommandType.Text) or, for ExecuteResultSet, a table name
    /// (CommandType.TableDirect) run on a SqlCeConnection. A parameter name given without its
    /// leading '@' still matches "@name" in the statement.
    /// </summary>
    public class SqlCeCommand : IDisposable
    {
        private readonly SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            CommandType = CommandType.Text;
            this.connection = connection;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                try
                {
                    return command.ExecuteScalar();
                }
                catch (SqliteException ex)
                {
                    throw new SqlCeException(ex);
                }
            }
        }

        /// <summary>
        /// Runs the statement and returns its rows, read into memory so that the command can be
        /// changed and run again while the reader is still open.
        /// </summary>
        public DbDataReader ExecuteReader(CommandBehavior behavior)
        {
            DataTable table = new DataTable();
            using (SqliteCommand command = CreateSqliteCommand())
            {
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader(behavior))
                    {
                        table.Load(reader);
                    }
                }
                catch (SqliteException ex)
                {
                    throw new SqlCeException(ex);
                }
            }
            return table.CreateDataReader();
        }

        /// <summary>Opens the table named by CommandText (CommandType.TableDirect) for inserts.</summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            return new SqlCeResultSet(connection, CommandText);
        }

        public void Dispose()
        {
        }

        internal SqliteCommand CreateSqliteCommand()
        {
            SqliteCommand command = connection.Inner.CreateCommand();
            command.CommandText = CommandText;
            foreach (SqlCeParameter parameter in parameters.Items)
            {
                string name = parameter.Name.StartsWith("@") ? parameter.Name : "@" + parameter.Name;
                command.Parameters.Add(new SqliteParameter(name, parameter.Value ?? DBNull.Value));
            }
            return command;
        }
    }
}
