// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The parameters of a SqlCeCommand, found by name. The SqlDbType is not kept: SQLite stores
    /// each value as it is given.
    /// </summary>
    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> Items = new List<SqlCeParameter>();

        public SqlCeParameter this[string parameterName]
        {
            get { return Items.Find(p => p.Name == parameterName); }
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            return Add(parameterName, (object)null);
        }

        public SqlCeParameter Add(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            Items.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            Items.Clear();
        }
    }
}
