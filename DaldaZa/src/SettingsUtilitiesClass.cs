/*
 * Appends one proxy definition as a new row to the first table of the given DataSet. That table
 * must already have all seven named columns, or the row indexer throws. The requiredAuthentication
 * flag is stored in ColumnRequiredUserName.
 */
using System;
using System.Data;

namespace DaldaZa
{
    public class SettingsUtilitiesClass
    {
        public static void AddNewProxy(ref DataSet dataSet1, Guid id, string serverName, string port, string userName, string password, string timeOut, bool requiredAuthentication)
        {
            DataRow newRow1 = dataSet1.Tables[0].NewRow();
            newRow1["ColumnId"] = id;
            newRow1["ColumnProxyServer"] = serverName;
            newRow1["ColumnPassword"] = password;
            newRow1["ColumnProxyPort"] = port;
            newRow1["ColumnRequiredUserName"] = requiredAuthentication;
            newRow1["ColumnTimeOut"] = timeOut;
            newRow1["ColumnUserName"] = userName;
            dataSet1.Tables[0].Rows.Add(newRow1);
        }
    }
}
