using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// MongoDB target of the export. PENDING: this file holds only the signatures the export
    /// (005 DataProcess) calls; its helper replaces it whole.
    /// </summary>
    public static class MongoDbHelper
    {
        public static string Port { get; set; } = string.Empty;

        public static string UserName { get; set; } = string.Empty;

        public static string Pwd { get; set; } = string.Empty;

        public static bool ExecuteNonQuery<T>(string strIP, string strDbName, string strTable, string strCmd, List<T> listValue)
        {
            throw new NotSupportedException("MongoDbHelper.ExecuteNonQuery pending");
        }

        public static bool ExecuteNonQuery<T>(string strIP, string strDbName, string strTable, string strCmd, T value)
        {
            throw new NotSupportedException("MongoDbHelper.ExecuteNonQuery pending");
        }

        public static List<T> Execute<T>(string strIP, string strDbName, string strTable, Dictionary<string, object> dicCnd, Dictionary<string, Tuple<bool, int>> dicSort, int nLimit)
        {
            throw new NotSupportedException("MongoDbHelper.Execute pending");
        }

        public static uint Execute_sqlid<T>(string strIP, string strDbName, string strTable, Dictionary<string, object> dicCnd)
        {
            throw new NotSupportedException("MongoDbHelper.Execute_sqlid pending");
        }

        public static bool ExistsTable<T>(string strIP, string strDbName, string strTable)
        {
            throw new NotSupportedException("MongoDbHelper.ExistsTable pending");
        }

        public static long GetTableCount<T>(string strIP, string strDbName, string strTable)
        {
            throw new NotSupportedException("MongoDbHelper.GetTableCount pending");
        }

        public static void CreateOneIndex<T>(string strIP, string strDbName, string strTable, string strKey)
        {
            throw new NotSupportedException("MongoDbHelper.CreateOneIndex pending");
        }

        public static void CreateIndexes<T>(string strIP, string strDbName, string strTable, List<string> listKey)
        {
            throw new NotSupportedException("MongoDbHelper.CreateIndexes pending");
        }
    }
}
