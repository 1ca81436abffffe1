// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A new row for SqlCeResultSet.Insert: the columns set by name; a null value is stored as
    /// NULL and a column never set gets its default.
    /// </summary>
    public class SqlCeUpdatableRecord
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        internal SqlCeUpdatableRecord()
        {
        }

        public object this[string name]
        {
            set { Values[name] = value; }
        }
    }
}
