// Stand-in for SQL Server Compact (System.Data.SqlServerCe) on SQLite: see README.md.
namespace System.Data.SqlServerCe
{
    /// <summary>A named parameter of a SqlCeCommand; a null Value is passed as NULL.</summary>
    public class SqlCeParameter
    {
        internal readonly string Name;

        internal SqlCeParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public object Value { get; set; }
    }
}
