/*
 * Runs SQL against SQL Server through ADO.NET and turns every failure into a logged fallback value
 * instead of an exception. Connection strings come from two sources: static settings, filled by
 * the properties or by InitName, and read by the members that take no server arguments; or
 * explicit IP, database, user and password arguments, with an optional port. Each call opens its
 * own connection, does its work and closes it, and no call is wrapped in a transaction. All state
 * is static, so the settings, the query text in SqlState and the last error message are shared by
 * every caller in the process. Failures are written through LogFile, and several methods also
 * record the message for ErrorCode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 提供SQLSERVER数据库的增删改查操作
    /// </summary>
    public class SqlServerHelper
    {
        /// <summary>
        /// Static defaults read by the parameterless Conn() until InitName or the property setters
        /// replace them.
        /// </summary>
        private static string _serverID = "127.0.0.1";
        private static string _userName = string.Empty;
        private static string _pwd = string.Empty;
        private static string _dbName = string.Empty;
        private static string _port = "1433";
        /// <summary>
        /// Written only inside catch blocks of the explicit-connection methods and never reset on
        /// success, so it holds the most recent failure message, not the result of the latest call.
        /// </summary>
        private static string _errorCode = string.Empty;
        /// <summary>
        /// In seconds. It is applied only where a method assigns cmd.CommandTimeout. DoSelect,
        /// doInsert, doDelete, doUpdate, the list overload of ExecuteNonQuery and SqlBulkCopy leave
        /// their commands at the SqlCommand default.
        /// </summary>
        private static int _CommandTimeout = 3; // sql执行超时时间
        /// <summary>
        /// The query text that DoSelect runs. It is read when DoSelect executes, so it must be
        /// assigned first, and every caller shares it.
        /// </summary>
        public static string SqlState = string.Empty; // sql语句
        /// <summary>
        /// 设置服务器ip
        /// </summary>
        public static string ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        /// <summary>
        /// 设置用户名
        /// </summary>
        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 设置用户密码
        /// </summary>
        public static string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        /// <summary>
        /// 设置数据库名
        /// </summary>
        public static string DbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        /// <summary>
        /// 设置SQL SERVER端口
        /// </summary>
        public static string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Read-only from outside; only the catch blocks below assign the backing field.
        /// </summary>
        public static string ErrorCode { get => _errorCode; }
        /// <summary>
        /// 执行sql语句的超时时间， 单位s
        /// </summary>
        public static int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }
        /// <summary>
        /// 初始化数据库链接字符串
        /// </summary>
        /// <param name="strIP">数据库服务器IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strUserName">登录账号</param>
        /// <param name="strPwd">登录密码</param>
        public static void InitName(string strIP, string strDbName, string strUserName, string strPwd)
        {
            // Only these four settings change; the port setting is left as it was. Call this
            // before DoSelect, doInsert, doDelete or doUpdate, which build their connection from
            // these fields.
            _serverID = strIP;
            _dbName = strDbName;
            _userName = strUserName;
            _pwd = strPwd;
        }

        /// <summary>
        /// 生成数据库连接字符串（先调用InitName再调Conn）
        /// </summary>
        /// <returns>连接数据库字符串</returns>
        private static string Conn()
        {
            return "Data Source = " + _serverID + "; Initial Catalog = " + _dbName + "; User ID = " + _userName +
                   "; Password = " + _pwd;
        }

        /// <summary>
        /// Overrides only the server; the database and credentials still come from the static
        /// fields.
        /// </summary>
        private static string Conn(string strIP)
        {
            return "Data Source = " + strIP + "; Initial Catalog = " + _dbName + "; User ID = " + _userName + "; Password = " + _pwd;
        }

        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd)
        {
            return "Data Source = " + strIP + "; Initial Catalog = " + strDbName + "; User ID = " + strUserName + "; Password = " + strPwd;
        }

        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd, int nPort)
        {
            return String.Format("Data Source = {0},{1}; Initial Catalog = {2}; User ID = {3}; Password = {4}", strIP,
                nPort, strDbName, strUserName, strPwd);
        }

        /// <summary>
        /// 查询数据库
        /// </summary>
        public static DataTable DoSelect()
        {
            string strConn = Conn();
            try
            {
                using (SqlConnection conn = new SqlConnection(strConn))
                {
                    conn.Open();
                    // Runs whatever SqlState holds at this moment; Fill adds one column per result
                    // column and one row per returned row.
                    SqlDataAdapter adapter = new SqlDataAdapter(SqlState, conn);
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    conn.Close();
                    return dt;
                }
            }
            catch (System.Exception ex)
            {
                // The same empty table is returned for a failure and for a query with no rows, and
                // ErrorCode is not updated, so the log is the only trace of the error.
                LogFile.LogErr(String.Format("查询数据库错误：" + ex.Message));
                return new DataTable();
            }
        }

        /// <summary>
        /// 向数据库中插入数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="newAnimal"></param>
        /// <returns></returns>
        public static bool doInsert(string sql, List<SqlParameter[]> newAnimal)
        {
            // One connection serves every element of the list; each element is one parameter set
            // for the same sql text.
            using (SqlConnection ObjConnection = new SqlConnection(Conn()))
            {
                try
                {
                    ObjConnection.Open();
                    // An empty list runs nothing and returns true. A null list throws inside the
                    // try and ends as false.
                    foreach (SqlParameter[] tmpAnimal in newAnimal)
                    {
                        // A fresh command per element; a null element runs sql with no parameters.
                        SqlCommand ObjCommand = new SqlCommand(sql, ObjConnection);
                        if (tmpAnimal != null)
                        {
                            foreach (SqlParameter parameter in tmpAnimal)
                            {
                                ObjCommand.Parameters.Add(parameter);
                            }
                        }
                        // ExecuteNonQuery returns -1 for statements that report no row count, so
                        // such a statement stops the loop and returns false. Elements already
                        // executed stay applied because there is no transaction.
                        if (ObjCommand.ExecuteNonQuery() < 0)
                        {
                            ObjConnection.Close();
                            return false;
                        }
                        // Detaching the parameters matters because a SqlParameter can belong to
                        // only one parameter collection at a time. Without this, reusing the same
                        // parameter objects in a later command would throw.
                        ObjCommand.Parameters.Clear();
                        ObjCommand.Dispose();
                    }
                    ObjConnection.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(String.Format("插入数据库错误：" + ex.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// 删除数据库里的数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="deleteParameter"></param>
        /// <returns></returns>
        public static bool doDelete(string sql, SqlParameter[] deleteParameter)
        {
            using (SqlConnection ObjConnection = new SqlConnection(Conn()))
            {
                // Parameters are attached before the connection opens; a null array runs sql
                // without parameters.
                SqlCommand ObjCommand = new SqlCommand(sql, ObjConnection);
                try
                {
                    if (deleteParameter != null)
                    {
                        foreach (SqlParameter parameter in deleteParameter)
                        {
                            ObjCommand.Parameters.Add(parameter);
                        }
                    }
                    ObjConnection.Open();
                    int num = ObjCommand.ExecuteNonQuery();
                    ObjConnection.Close();
                    // Zero affected rows gives false, the same value as a caught exception, so
                    // callers cannot tell "nothing matched" from "failed".
                    if (num > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(String.Format("删除数据库错误：" + ex.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// 更新数据库里的数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="updateParameter"></param>
        /// <returns></returns>
        public static bool doUpdate(string sql, SqlParameter[] updateParameter)
        {
            // Same flow as doDelete: attach the optional parameters, open, execute once, and
            // return true only when at least one row changed.
            using (SqlConnection ObjConnection = new SqlConnection(Conn()))
            {
                SqlCommand ObjCommand = new SqlCommand(sql, ObjConnection);
                try
                {
                    if (updateParameter != null)
                    {
                        foreach (SqlParameter parameter in updateParameter)
                        {
                            ObjCommand.Parameters.Add(parameter);
                        }
                    }
                    ObjConnection.Open();
                    int num = ObjCommand.ExecuteNonQuery();
                    ObjConnection.Close();
                    if (num > 0)
                        return true;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(String.Format("更新数据库错误：" + ex.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the affected row count, or -1 after a caught failure. ExecuteNonQuery itself
        /// also yields -1 for statements without a row count, so -1 alone does not prove an error.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string sql)
        {
            string strConn = Conn(strIP, strDbName, strUserName, strPwd);
            try
            {
                // The FuncTime scope is labelled with the SQL text and disposed when the block
                // exits, whether by return or by exception.
                using (FuncTime funcTime = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandTimeout = _CommandTimeout;
                        conn.Open();
                        int lines = cmd.ExecuteNonQuery();
                        conn.Close();
                        return lines;
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the short message for ErrorCode but logs the full exception text with the
                // server IP and the SQL.
                _errorCode = ex.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Fills a table and hands back its DefaultView, so callers read rows through the view. On
        /// failure they get an empty DataView that has no table attached.
        /// </summary>
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string sql)
        {
            string strConn = Conn(strIP, strDbName, strUserName, strPwd);
            try
            {
                using (FuncTime funcTime = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandTimeout = _CommandTimeout;
                        conn.Open();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        conn.Close();
                        return dt.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the ExecuteNonQuery overloads, this logs only ex.Message, not the stack
                // trace.
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.Message));
                _errorCode = ex.Message;
                return new DataView();
            }
        }

        /// <summary>
        /// With an explicit port, success always returns 0 whatever the affected row count is; only
        /// a caught failure returns -1.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, int nPort, string sql)
        {
            string strConn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime funcTime = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandTimeout = _CommandTimeout;
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Runs the statements in list order through one command on one open connection. The first
        /// one that throws ends the loop, and the earlier statements remain applied. An empty list
        /// opens and closes the connection and returns 0.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, int nPort, List<string> sqls)
        {
            string strConn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime funcTime = new FuncTime(string.Format("sqlserver执行SQL语句{0};", string.Join("\r\n", sqls)), 1000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        conn.Open();
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            foreach (var item in sqls)
                            {
                                // Reusing one command and swapping only CommandText is possible
                                // because no parameters are attached here.
                                cmd.CommandText = item;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        conn.Close();
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, string.Join("\r\n", sqls), ex.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// Same as the portless Execute, except that the connection string carries the port.
        /// </summary>
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, int nPort, string sql)
        {
            string strConn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime funcTime = new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.CommandTimeout = _CommandTimeout;
                        conn.Open();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataTable dt = new DataTable();
                        adapter.Fill(dt);
                        conn.Close();
                        return dt.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.Message));
                _errorCode = ex.Message;
                return new DataView();
            }
        }

        /// <summary>
        /// Copies every row of dataTable into tablename on the server. No column mappings are set,
        /// so source columns map to destination columns by position. A null table throws inside the
        /// try and returns false.
        /// </summary>
        public static bool SqlBulkCopy(string strIP, string strDbName, string strUserName, string strPwd, int nPort, string tablename, DataTable dataTable)
        {
            string strConn = Conn(strIP, strDbName, strUserName, strPwd, nPort);
            try
            {
                using (FuncTime funcTime = new FuncTime(string.Format("sqlserver执行SqlBulkCopy语句{0};", tablename), 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strConn))
                    {
                        conn.Open();
                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                        {
                            bulkCopy.DestinationTableName = tablename;
                            // Sends the whole table as one batch. With zero rows the value is 0,
                            // which SqlBulkCopy also treats as a single batch.
                            bulkCopy.BatchSize = dataTable.Rows.Count;

                            bulkCopy.WriteToServer(dataTable);
                        }
                        conn.Close();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SqlBulkCopy语句{1}失败：{2}", strIP, tablename, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Note the argument order: the port comes before the database name. The connection uses
        /// strDbName as its initial catalog, so opening it already needs that database to be
        /// reachable; any failure is logged and returns false.
        /// </summary>
        public static bool DataBaseExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            try
            {
                string sql = "select * From master.dbo.sysdatabases where name=@name";
                // A null, empty or whitespace port selects the portless string. Otherwise the port
                // is parsed, and a non-numeric value throws FormatException, which the catch turns
                // into false.
                string strconn = string.IsNullOrWhiteSpace(strPort) ? Conn(strIP, strDbName, strUserName, strPwd) : Conn(strIP, strDbName, strUserName, strPwd, int.Parse(strPort));
                using (FuncTime functime = new FuncTime("DataBaseExists", 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strconn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        // A null name is sent as DBNull; name = NULL matches no row, so the result
                        // is false.
                        cmd.Parameters.AddWithValue("@name", (object)strDbName ?? DBNull.Value);
                        cmd.CommandTimeout = _CommandTimeout;
                        conn.Open();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet data = new DataSet();
                        adapter.Fill(data);
                        conn.Close();
                        // The query yields a single result set, so Tables[0] holds it; any
                        // matching row means the name is listed.
                        if (data.Tables[0].Rows.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the log records this failure; ErrorCode is not set here.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        public static bool TableExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string strTable)
        {
            try
            {
                // Searches sys.tables of the connected database for user tables ('u'). Only the
                // name is compared, so a table of that name in any schema counts as present.
                string sql = "select * from sys.tables where name=@name and type='u';";
                // The port is handled as in DataBaseExists: blank selects the portless string, and
                // text that is not a number throws and yields false.
                string strconn = string.IsNullOrWhiteSpace(strPort) ? Conn(strIP, strDbName, strUserName, strPwd) : Conn(strIP, strDbName, strUserName, strPwd, int.Parse(strPort));
                using (FuncTime functime = new FuncTime("TableExists", 10000, true))
                {
                    using (SqlConnection conn = new SqlConnection(strconn))
                    {
                        SqlCommand cmd = new SqlCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@name", (object)strTable ?? DBNull.Value);
                        cmd.CommandTimeout = _CommandTimeout;
                        conn.Open();
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        DataSet data = new DataSet();
                        adapter.Fill(data);
                        conn.Close();
                        if (data.Tables[0].Rows.Count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
