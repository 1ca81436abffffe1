// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// An error reported by the database. A duplicate key (an SQLite UNIQUE or PRIMARY KEY
    /// failure) carries SQL Server Compact's native error 25016; any other error carries the
    /// SQLite result code.
    /// </summary>
    public class SqlCeException : DbException
    {
        private readonly int nativeError;

        internal SqlCeException(SqliteException inner)
            : base(inner.Message, inner)
        {
            if (inner.ErrorCode == SQLiteErrorCode.Constraint && inner.Message.Contains("UNIQUE"))
                nativeError = 25016;
            else
                nativeError = (int)inner.ErrorCode;
        }

        /// <summary>The native error number: 25016 for a duplicate key.</summary>
        public int NativeError
        {
            get { return nativeError; }
        }
    }
}
