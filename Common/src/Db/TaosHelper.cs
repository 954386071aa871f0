using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Common
{
    /// <summary>
    /// TDengine access over its REST interface (taosAdapter, port 6041 by default): each statement is
    /// POSTed as the body of http://ip:port/rest/sql[/db] with Basic authentication, and the answer is
    /// JSON {"code":0,"column_meta":[[name,type,length],...],"data":[[...],...],"rows":n}; a code other
    /// than 0 carries the error text in "desc". No TDengine client library is needed.
    /// Timestamps are nanoseconds since 1970-01-01 UTC (the export database has precision ns).
    /// </summary>
    public static class TaosHelper
    {
        private static readonly DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static string _errorCode = string.Empty;

        /// <summary>
        /// Seconds a statement may take before the request is given up.
        /// </summary>
        public static int CommandTimeout { get; set; } = 10;

        /// <summary>
        /// The message of the most recent failure; a successful call clears it.
        /// </summary>
        public static string ErrorCode { get => _errorCode; }

        /// <summary>
        /// One row of a query result: column name (as the server names it, matched without regard to
        /// case) to value (long, double, bool, string or null).
        /// </summary>
        public class TDengineData : Dictionary<string, object>
        {
            public TDengineData() : base(StringComparer.OrdinalIgnoreCase)
            {
            }
        }

        /// <summary>
        /// Local time to nanoseconds since 1970-01-01 UTC.
        /// </summary>
        public static long GetDateTimeToLong(DateTime dt)
        {
            return (dt.ToUniversalTime() - _epoch).Ticks * 100;
        }

        /// <summary>
        /// Nanoseconds since 1970-01-01 UTC to local time.
        /// </summary>
        public static DateTime GetLongToDateTime(long lTime)
        {
            return _epoch.AddTicks(lTime / 100).ToLocalTime();
        }

        /// <summary>
        /// The cell of row nRow, column strCol as a uint; a missing row or column, a NULL or a value
        /// that does not convert give 0.
        /// </summary>
        public static uint ParseUInt32(List<TDengineData> dt, int nRow, string strCol)
        {
            if (dt == null || nRow < 0 || nRow >= dt.Count || dt[nRow] == null || !dt[nRow].TryGetValue(strCol, out object value) || value == null)
            {
                return 0;
            }
            try
            {
                return Convert.ToUInt32(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs a query and gives its rows, or null when the server can't be reached or refuses the
        /// statement (the reason is logged and kept in ErrorCode).
        /// </summary>
        public static List<TDengineData> Execute(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string cmdText)
        {
            JObject answer = Post(strIP, strUserName, strPwd, strPort, strDbName, cmdText);
            if (answer == null)
            {
                return null;
            }
            List<string> listColumn = new List<string>();
            foreach (JToken meta in answer["column_meta"] ?? new JArray())
            {
                listColumn.Add((string)meta[0]);
            }
            List<TDengineData> listRow = new List<TDengineData>();
            foreach (JArray row in answer["data"] ?? new JArray())
            {
                TDengineData data = new TDengineData();
                for (int i = 0; i < listColumn.Count && i < row.Count; i++)
                {
                    data[listColumn[i]] = (row[i] as JValue)?.Value;
                }
                listRow.Add(data);
            }
            return listRow;
        }

        /// <summary>
        /// Runs a statement that gives no rows (CREATE, ALTER, INSERT); the affected row count, or -1
        /// when the server can't be reached or refuses it.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string cmdText)
        {
            JObject answer = Post(strIP, strUserName, strPwd, strPort, strDbName, cmdText);
            if (answer == null)
            {
                return -1;
            }
            JToken affected = answer["data"]?.First?.First;
            return affected != null && affected.Type == JTokenType.Integer ? (int)affected : 0;
        }

        /// <summary>
        /// The precision (ms, us or ns) of database strDbName; "" when there is no such database and
        /// null when the server can't be reached or refuses the query.
        /// </summary>
        public static string GetDbPrecision(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            List<TDengineData> dt = Execute(strIP, strUserName, strPwd, strPort, "",
                "SELECT `precision` FROM information_schema.ins_databases WHERE name = '" + Escape(strDbName) + "'");
            if (dt == null)
            {
                return null;
            }
            return dt.Count == 0 ? string.Empty : Convert.ToString(dt[0]["precision"], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates database strDbName with nanosecond timestamps unless it exists; -1 on failure.
        /// </summary>
        public static int CreateDb(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            return ExecuteNonQuery(strIP, strUserName, strPwd, strPort, "",
                "CREATE DATABASE IF NOT EXISTS `" + strDbName + "` PRECISION 'ns'");
        }

        /// <summary>
        /// Whether super table strSTableName exists in database strDbName; false also when the server
        /// can't be asked.
        /// </summary>
        public static bool STableExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string strSTableName)
        {
            List<TDengineData> dt = Execute(strIP, strUserName, strPwd, strPort, "",
                "SELECT stable_name FROM information_schema.ins_stables WHERE db_name = '" + Escape(strDbName) + "' AND stable_name = '" + Escape(strSTableName) + "'");
            return dt != null && dt.Count > 0;
        }

        private static string Escape(string str)
        {
            return (str ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// POSTs one statement; the answer when its code is 0, else null with the reason logged.
        /// </summary>
        private static JObject Post(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string cmdText)
        {
            string strUrl = string.Format("http://{0}:{1}/rest/sql", strIP, string.IsNullOrWhiteSpace(strPort) ? "6041" : strPort.Trim());
            if (!string.IsNullOrEmpty(strDbName))
            {
                strUrl += "/" + Uri.EscapeDataString(strDbName);
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.Method = "POST";
                request.Timeout = CommandTimeout * 1000;
                request.ReadWriteTimeout = CommandTimeout * 1000;
                request.ContentType = "text/plain; charset=utf-8";
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUserName + ":" + strPwd));
                byte[] body = Encoding.UTF8.GetBytes(cmdText);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                string strAnswer;
                try
                {
                    using (WebResponse response = request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        strAnswer = reader.ReadToEnd();
                    }
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    // An error status still carries the JSON answer with the code and its text.
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        strAnswer = reader.ReadToEnd();
                    }
                    ex.Response.Dispose();
                    if (!strAnswer.TrimStart().StartsWith("{"))
                    {
                        throw;
                    }
                }
                JObject answer = JObject.Parse(strAnswer);
                int nCode = (int?)answer["code"] ?? -1;
                if (nCode != 0)
                {
                    throw new InvalidOperationException(string.Format("TDengine error {0}: {1}", nCode, (string)answer["desc"]));
                }
                _errorCode = string.Empty;
                return answer;
            }
            catch (Exception e)
            {
                _errorCode = e.Message;
                LogFile.LogErr(string.Format("{0} 执行SQL语句{1}失败：{2}", strUrl, cmdText.Length < 1024 ? cmdText : cmdText.Substring(0, 1024) + "...", e.Message));
                return null;
            }
        }
    }
}
