using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// TDengine target of the export. PENDING: this file holds only the signatures the export
    /// (005 DataProcess) calls; its helper replaces it whole. The time conversions are real
    /// already, because every target's rows carry a TDengine-style timestamp (ns since 1970).
    /// </summary>
    public static class TaosHelper
    {
        private static readonly DateTime _timeBase = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// One row of a query's result: column name to value.
        /// </summary>
        public class TDengineData : Dictionary<string, object>
        {
        }

        /// <summary>
        /// Nanoseconds from 1970-01-01 to the time (the database's ns precision).
        /// </summary>
        public static long GetDateTimeToLong(DateTime time)
        {
            return (time - _timeBase).Ticks * 100L;
        }

        public static DateTime GetLongToDateTime(long nNs)
        {
            return _timeBase.AddTicks(nNs / 100L);
        }

        public static uint ParseUInt32(List<TDengineData> rows, int nRow, string strColumn)
        {
            if (rows == null || nRow >= rows.Count || !rows[nRow].TryGetValue(strColumn, out object value) || value == null)
            {
                return 0;
            }
            uint.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), out uint n);
            return n;
        }

        public static bool STableExists(string strIP, string strUser, string strPwd, string strPort, string strDbName, string strTable)
        {
            throw new NotSupportedException("TaosHelper.STableExists pending");
        }

        /// <summary>
        /// Runs a statement; the rows it affected, -1 when it failed.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strUser, string strPwd, string strPort, string strDbName, string strSql)
        {
            throw new NotSupportedException("TaosHelper.ExecuteNonQuery pending");
        }

        /// <summary>
        /// Runs a query; its rows, null when it failed.
        /// </summary>
        public static List<TDengineData> Execute(string strIP, string strUser, string strPwd, string strPort, string strDbName, string strSql)
        {
            throw new NotSupportedException("TaosHelper.Execute pending");
        }

        /// <summary>
        /// The precision (ms, us or ns) of the database; "" when there is no such database, null
        /// when the server can't be asked.
        /// </summary>
        public static string GetDbPrecision(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            throw new NotSupportedException("TaosHelper.GetDbPrecision pending");
        }

        /// <summary>
        /// Creates the database with nanosecond timestamps unless it exists; -1 on failure.
        /// </summary>
        public static int CreateDb(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            throw new NotSupportedException("TaosHelper.CreateDb pending");
        }
    }
}
