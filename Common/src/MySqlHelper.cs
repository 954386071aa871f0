/*
 * Builds MySQL connection strings and runs SQL through short-lived connections, returning
 * affected-row counts, DataSets or DataViews, table-name lists, or a schema-exists flag.
 * Connection details come either from the shared static settings or from per-call arguments. Most
 * entry points build their string through a Conn overload and then call PrepareCommand to open the
 * connection and bind the text and parameters. Failures are mostly caught rather than thrown: the
 * exception message goes into the static _errorCode, is logged through LogFile, and the caller
 * gets -1, null, false or an empty DataView. Because every setting and _errorCode are static, all
 * callers in the process share them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace Common
{
	/// <summary>
	/// All state lives in static fields, so a value set through these properties applies to every
	/// later call from any caller.
	/// </summary>
	public abstract class MySqlHelper
	{
		public static string UserName { get => _userName; set => _userName = value; }
		public static string Pwd { get => _pwd; set => _pwd = value; }
		public static string DbName { get => _dbName; set => _dbName = value; }
		/// <summary>
		/// Keys have the form "{IP}-{port}"; for example IP "db1" with port "3306" looks up
		/// "db1-3306". When the key is missing, the code falls back to latin1.
		/// </summary>
		public static Dictionary<string, string> DicCharSet { get => _dicCharSet; set => _dicCharSet = value; }
		public static bool AllowZeroTime { get => _allowZeroTime; set => _allowZeroTime = value; }
		public static string Port { get => _port; set => _port = value; }
		/// <summary>
		/// Read-only from outside. Most calls clear it to empty at the start and set it to the
		/// exception message on failure, so it reflects the most recent call.
		/// </summary>
		public static string ErrorCode { get => _errorCode; }
		/// <summary>
		/// Although this is an instance property, it reads and writes the static _CommandTimeout,
		/// so setting it on any instance changes the timeout for every static call.
		/// </summary>
		public int CommandTimeout { get => _CommandTimeout; set => _CommandTimeout = value; }

		// Database connection strings
		private static string Conn(string strIP)
		{
			string strTempCharSet = "latin1"; //默认
			// The charset lookup uses the shared _port, not a per-call port.
			string strIPPort = string.Format("{0}-{1}", strIP, _port);
			if (_dicCharSet.ContainsKey(strIPPort))
			{
				strTempCharSet = _dicCharSet[strIPPort];
			}
			// Takes database, user, password and port from the shared settings. Pooling lets the
			// open-and-close on every call reuse physical connections.
			string strConn = "Database='" + _dbName + "';Data Source='" + strIP + "';User Id='" + _userName + "';Password='" + _pwd
			   + "';charset='" + strTempCharSet + "';pooling=true;port='" + _port + "' ;SslMode = None";
			// The zero-datetime option is appended at the end only while the shared AllowZeroTime
			// flag is set.
			if (AllowZeroTime)
			{
				strConn += ";allow zero datetime=true";
			}
			return strConn;
		}

		/// <summary>
		/// Same as the single-argument form, except that database and credentials come per call;
		/// port and charset lookup still use the shared _port.
		/// </summary>
		private static string Conn(string strIP, string strDbName, string strUserName, string strPwd)
		{
			string strTempCharSet = "latin1"; //默认
			string strIPPort = string.Format("{0}-{1}", strIP, _port);
			if (_dicCharSet.ContainsKey(strIPPort))
			{
				strTempCharSet = _dicCharSet[strIPPort];
			}
			string strConn = "Database='" + strDbName + "';Data Source='" + strIP + "';User Id='" + strUserName + "';Password='" + strPwd
			   + "';charset='" + strTempCharSet + "';pooling=true;port='" + _port + "' ;SslMode = None";
			if (AllowZeroTime)
			{
				strConn += ";allow zero datetime=true";
			}
			return strConn;
		}

		//IP 用户名 密码 ，端口，字符集 个数也可能六个
		private static string Conn(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string strCharSet = "")
		{
			// An explicit charset always wins. Only an empty or whitespace value triggers the
			// dictionary lookup, keyed by the per-call port; for example "db1" and "3307" look up
			// "db1-3307", and a miss falls back to latin1.
			if (string.IsNullOrWhiteSpace(strCharSet))
			{
				strCharSet = "latin1"; //默认
				string strIPPort = string.Format("{0}-{1}", strIP, strPort);
				if (_dicCharSet.ContainsKey(strIPPort))
				{
					strCharSet = _dicCharSet[strIPPort];
				}
			}

			string strConn = "Database='" + strDbName + "';Data Source='" + strIP + "';User Id='" + strUserName + "';Password='" + strPwd
			   + "';charset='" + strCharSet + "';pooling=true;port='" + strPort + "' ;SslMode = None";
			if (AllowZeroTime)
			{
				strConn += ";allow zero datetime=true";
			}
			return strConn;
		}

		public static int CreateDb(string strIP, string strDbName)
		{
			// Fills in the shared credentials, then the next overload fills in the shared port.
			return CreateDb(strIP, strDbName, _userName, _pwd);
		}

		public static int CreateDb(string strIP, string strDbName, string strUserName, string strPwd)
		{
			return CreateDb(strIP, strDbName, strUserName, strPwd, _port);
		}

		public static int CreateDb(string strIP, string strDbName, string strUserName, string strPwd, string port)
		{
			string strCharSet = "latin1"; //默认
			string strIPPort = string.Format("{0}-{1}", strIP, port);
			if (_dicCharSet.ContainsKey(strIPPort))
			{
				strCharSet = _dicCharSet[strIPPort];
			}
			// No Database key is set, because the target schema may not exist yet. Unlike the Conn
			// strings, this one has no SslMode or zero-datetime option.
			string strConn = "Data Source='" + strIP + "';User Id='" + strUserName + "';Password='" + strPwd
			   + "';charset='" + strCharSet + "';pooling=true;port='" + port + "'";
			// The name is quoted with backticks, and any embedded backtick is doubled, so a`b
			// becomes `a``b`. A null name becomes an empty identifier.
			string strCmd = "CREATE DATABASE IF NOT EXISTS `" + (strDbName ?? string.Empty).Replace("`", "``") + "`";
			using (MySqlConnection connection = new MySqlConnection(strConn))
			{
				try
				{
					MySqlParameter[] commandParameters = null;
					MySqlCommand command = new MySqlCommand();
					command.CommandTimeout = _CommandTimeout;
					_errorCode = string.Empty;
					PrepareCommand(command, connection, null, strCmd, commandParameters);
					// Failure is reported only through the -1 returned by the catch and through
					// ErrorCode.
					int val = command.ExecuteNonQuery();
					command.Parameters.Clear();
					return val;
				}
				catch (Exception e)
				{
					_errorCode = e.Message;
					LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, strCmd, e.ToString()));
					return -1;
				}
			}
		}

		/// <summary>
		/// Uses the single-IP Conn, so all connection details except the host come from the shared
		/// settings.
		/// </summary>
		public static int ExecuteNonQuery(string strIP, string cmdText)
		{
			// The FuncTime scope is disposed on every exit path, including the returns inside try
			// and catch.
			using (FuncTime funcTime = new FuncTime(cmdText, 10000, true))
			{
				MySqlParameter[] commandParameters = null;
				MySqlCommand command = new MySqlCommand();
				command.CommandTimeout = _CommandTimeout;
				_errorCode = string.Empty;
				using (MySqlConnection connection = new MySqlConnection(Conn(strIP)))
				{
					try
					{
						PrepareCommand(command, connection, null, cmdText, commandParameters);
						int val = command.ExecuteNonQuery();
						command.Parameters.Clear();
						return val;
					}
					catch (Exception e)
					{
						_errorCode = e.Message;
						// Long statements are cut in the log; for example, a 5000-character
						// statement logs its first 1024 characters followed by "...".
						if (cmdText.Length < 1024)
						{
							LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
						}
						else
						{
							LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}...失败：{2}", strIP, cmdText.Substring(0, 1024), e.ToString()));
						}

						return -1;
					}
				}
			}
		}

		public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string cmdText)
		{
			using (FuncTime funcTime = new FuncTime(cmdText, 10000, true))
			{
				MySqlParameter[] commandParameters = null;
				MySqlCommand command = new MySqlCommand();
				command.CommandTimeout = _CommandTimeout;
				_errorCode = string.Empty;
				// Database and credentials come per call; port and charset lookup use the shared
				// _port.
				using (MySqlConnection connection = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd)))
				{
					try
					{
						PrepareCommand(command, connection, null, cmdText, commandParameters);
						int val = command.ExecuteNonQuery();
						command.Parameters.Clear();
						return val;
					}
					catch (Exception e)
					{
						_errorCode = e.Message;
						LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
						return -1;
					}
				}
			}
		}

		//IP 用户名 密码 ，端口
		public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText)
		{
			using (FuncTime funcTime = new FuncTime(cmdText, 10000, true))
			{
				MySqlParameter[] commandParameters = null;
				MySqlCommand command = new MySqlCommand();
				command.CommandTimeout = _CommandTimeout;
				_errorCode = string.Empty;
				// The per-call port is used both in the connection string and as the charset
				// dictionary key.
				using (MySqlConnection connection = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
				{
					try
					{
						PrepareCommand(command, connection, null, cmdText, commandParameters);
						int val = command.ExecuteNonQuery();
						command.Parameters.Clear();
						return val;
					}
					catch (Exception e)
					{
						_errorCode = e.Message;
						LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
						return -1;
					}
				}
			}
		}

		//IP 用户名 密码 ，端口，字符集
		public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet)
		{
			using (FuncTime funcTime = new FuncTime(cmdText, 10000, true))
			{
				MySqlParameter[] commandParameters = null;
				MySqlCommand command = new MySqlCommand();
				command.CommandTimeout = _CommandTimeout;
				_errorCode = string.Empty;
				// A non-empty strCharSet overrides the dictionary; an empty one falls back to the
				// "{IP}-{port}" lookup.
				using (MySqlConnection connection = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort, strCharSet)))
				{
					try
					{
						PrepareCommand(command, connection, null, cmdText, commandParameters);
						int val = command.ExecuteNonQuery();
						command.Parameters.Clear();
						return val;
					}
					catch (Exception e)
					{
						_errorCode = e.Message;
						LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
						return -1;
					}
				}
			}
		}


		/// <summary>
		/// The connection is deliberately outside a using block because the reader must outlive
		/// this method. CommandBehavior.CloseConnection ties the connection's lifetime to the
		/// reader, so the caller must close the reader. On failure, the connection is closed here
		/// and null is returned.
		/// </summary>
		private static MySqlDataReader ExecuteReader(string strIP, string cmdText, params MySqlParameter[] commandParameters)
		{

			MySqlCommand command = new MySqlCommand();
			command.CommandTimeout = _CommandTimeout;
			_errorCode = string.Empty;
			MySqlConnection connection = new MySqlConnection(Conn(strIP));
			try
			{
				PrepareCommand(command, connection, null, cmdText, commandParameters);
				MySqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
				command.Parameters.Clear();
				return reader;
			}
			catch (Exception e)
			{
				connection.Close();
				_errorCode = e.Message;
				LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
				return null;
			}

		}

		/// <summary>
		/// Reads column 0 of each row as a string and appends it to the caller's list without
		/// clearing it first. Zero rows still returns true. A null list throws inside the try once
		/// a row arrives, and the method then returns false.
		/// </summary>
		public static bool GetAllTableNames(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, ref List<string> listAllTableName)
		{
			MySqlCommand command = new MySqlCommand();
			command.CommandTimeout = _CommandTimeout;
			_errorCode = string.Empty;
			string strTableName = string.Empty;
			using (MySqlConnection connection = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
			{
				try
				{
					PrepareCommand(command, connection, null, cmdText, null);
					MySqlDataReader getAllTables = command.ExecuteReader();
					if (getAllTables.HasRows)
					{
						while (getAllTables.Read())
						{
							string tableName = getAllTables.GetString(0);
							listAllTableName.Add(tableName);
							// Names are joined with a full-width comma for the log line, and the
							// trailing separator is left in place.
							strTableName += tableName + "，";
						}
					}
					LogFile.LogHit(string.Format("数据库中所有表名为：{0}", strTableName));
					getAllTables.Close();

					command.Parameters.Clear();
					return true;
				}
				catch (Exception e)
				{
					connection.Close();
					_errorCode = e.Message;
					LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
					return false;
				}
			}
		}


		/// <summary>
		/// Runs any statement through a reader that is closed immediately. A true result only means
		/// no exception occurred, not that rows or tables were affected.
		/// </summary>
		public static bool DeleteTableNames(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText)
		{
			MySqlCommand command = new MySqlCommand();
			command.CommandTimeout = _CommandTimeout;
			_errorCode = string.Empty;
			using (MySqlConnection connection = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
			{
				try
				{
					PrepareCommand(command, connection, null, cmdText, null);
					command.ExecuteReader().Close();
					command.Parameters.Clear();
					return true;
				}
				catch (Exception e)
				{
					connection.Close();
					_errorCode = e.Message;
					LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
					return false;
				}
			}
		}

		// IP,SQL语句
		public static DataView Execute(string strIP, string cmdText, bool bNoLog = false)
		{
			try
			{
				_errorCode = string.Empty;
				DataSet ds = MySqlHelper.GetDataSet(strIP, cmdText, bNoLog);
				// A null DataSet (failure) and a statement that yields no result set both produce
				// an empty DataView; only ErrorCode tells them apart.
				if (ds == null || ds.Tables.Count <= 0)
				{
					return new DataView();
				}
				return ds.Tables[0].DefaultView;
			}
			catch (Exception e)
			{
				_errorCode = e.Message;
				return new DataView();
			}
		}

		//IP用户名 密码SQL
		public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string cmdText, bool bNoLog = false)
		{
			try
			{
				_errorCode = string.Empty;
				// If GetDataSet returns null or a DataSet with no tables, this dereference throws.
				// The catch then returns an empty DataView, logs regardless of bNoLog, and
				// replaces ErrorCode with that exception's message.
				return MySqlHelper.GetDataSet(strIP, strDbName, strUserName, strPwd, cmdText, bNoLog).Tables[0].DefaultView;
			}
			catch (Exception e)
			{
				LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
				_errorCode = e.Message;
				return new DataView();
			}
		}

		//IP 用户名 密码 端口号 SQL
		public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet = "")
		{
			try
			{
				_errorCode = string.Empty;
				DataSet ds = MySqlHelper.GetDataSetPort(strIP, strDbName, strUserName, strPwd, strPort, cmdText, strCharSet);
				// Only null is checked here; a DataSet with no tables throws on Tables[0] and ends
				// up in the catch.
				if (ds == null)
				{
					return new DataView();
				}
				return ds.Tables[0].DefaultView;
			}
			catch (Exception e)
			{
				LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
				_errorCode = e.Message;
				return new DataView();
			}
		}

		// Other Methods
		//IP sql
		public static DataSet GetDataSet(string strIP, string cmdText, bool bNoLog, params MySqlParameter[] commandParameters)
		{
			// Supplies the shared database and credentials; the port comes from _port inside Conn.
			return GetDataSet(strIP, _dbName, _userName, _pwd, cmdText, bNoLog, commandParameters);
		}

		//IP 用户名 密码 SQL
		private static DataSet GetDataSet(string strIP, string strDbName, string strUserName, string strPwd, string cmdText, bool bNoLog, params MySqlParameter[] commandParameters)
		{
			using (FuncTime funcTime = new FuncTime(cmdText, 10000, true))
			{
				MySqlCommand cmd = new MySqlCommand();
				cmd.CommandTimeout = _CommandTimeout;
				_errorCode = string.Empty;
				using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd)))
				{
					try
					{
						PrepareCommand(cmd, conn, null, cmdText, commandParameters);
						MySqlDataAdapter da = new MySqlDataAdapter();
						da.SelectCommand = cmd;
						DataSet ds = new DataSet();
						// PrepareCommand has already opened the connection, so Fill leaves it
						// open. The explicit Close and the using block both release it.
						da.Fill(ds);
						cmd.Parameters.Clear();
						conn.Close();
						return ds;
					}
					catch (Exception e)
					{
						_errorCode = e.Message;
						// bNoLog suppresses only the log entry; ErrorCode is still set.
						if (!bNoLog)
						{
							LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
						}

						return null;
					}
				}
			}
		}

		//IP 用户名 密码 端口 SQL
		public static DataSet GetDataSetPort(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet = "", params MySqlParameter[] commandParameters)
		{
			using (FuncTime funcTime = new FuncTime(cmdText, 10000, true))
			{
				MySqlCommand cmd = new MySqlCommand();
				cmd.CommandTimeout = _CommandTimeout;
				_errorCode = string.Empty;
				// Unlike GetDataSet, this path takes a per-call port and charset and always logs
				// failures.
				using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort, strCharSet)))
				{
					try
					{
						PrepareCommand(cmd, conn, null, cmdText, commandParameters);
						MySqlDataAdapter da = new MySqlDataAdapter();
						da.SelectCommand = cmd;
						DataSet ds = new DataSet();
						da.Fill(ds);
						cmd.Parameters.Clear();
						conn.Close();
						return ds;
					}
					catch (Exception e)
					{
						_errorCode = e.Message;
						LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
						return null;
					}
				}
			}
		}

		/// <summary>
		/// A null result can mean either a failure or a query that returned no rows; ErrorCode
		/// distinguishes the two.
		/// </summary>
		private static object ExecuteScalar(string strIP, string cmdText, params MySqlParameter[] commandParameters)
		{
			MySqlCommand cmd = new MySqlCommand();
			cmd.CommandTimeout = _CommandTimeout;
			_errorCode = string.Empty;
			using (MySqlConnection connection = new MySqlConnection(Conn(strIP)))
			{
				try
				{
					PrepareCommand(cmd, connection, null, cmdText, commandParameters);
					object obj = cmd.ExecuteScalar();
					cmd.Parameters.Clear();
					return obj;
				}
				catch (Exception e)
				{
					_errorCode = e.Message;
					LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
					return null;
				}
			}
		}

		/// <summary>
		/// Has no catch and leaves ErrorCode alone, so exceptions reach the caller. The caller owns
		/// the connection, and PrepareCommand leaves it open.
		/// </summary>
		private static object ExecuteScalar(MySqlConnection connection, string cmdText, params MySqlParameter[] commandParameters)
		{
			MySqlCommand cmd = new MySqlCommand();
			cmd.CommandTimeout = _CommandTimeout;
			PrepareCommand(cmd, connection, null, cmdText, commandParameters);
			object val = cmd.ExecuteScalar();
			cmd.Parameters.Clear();
			return val;
		}

		private static void CacheParameters(string cacheKey, params MySqlParameter[] commandParameters)
		{
			// The array reference is stored as-is, replacing any earlier entry for the same key.
			parmCache[cacheKey] = commandParameters;
		}

		private static MySqlParameter[] GetCachedParameters(string cacheKey)
		{
			// The Hashtable indexer yields null for an unknown key, and casting null to the array
			// type is allowed, so a missing key returns null.
			MySqlParameter[] cachedParms = (MySqlParameter[])parmCache[cacheKey];
			if (cachedParms == null)
			{
				return null;
			}

			// Each parameter is cloned so that callers can set values on the copies without
			// changing the cached template.
			MySqlParameter[] clonedParms = new MySqlParameter[cachedParms.Length];
			for (int i = 0, j = cachedParms.Length; i < j; i++)
			{
				clonedParms[i] = (MySqlParameter)((ICloneable)cachedParms[i]).Clone();
			}
			return clonedParms;

		}

		private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, string cmdText, MySqlParameter[] cmdParms)
		{
			// If the first Open throws, it is attempted once more. A second failure propagates
			// into the calling method's catch.
			if (conn.State != ConnectionState.Open)
			{
				try
				{
					conn.Open();
				}
				catch (Exception)
				{
					conn.Open();
				}
			}
			cmd.Connection = conn;
			cmd.CommandText = cmdText;

			if (trans != null)
			{
				cmd.Transaction = trans;
			}

			// Every command runs as plain text, never as a stored procedure.
			cmd.CommandType = CommandType.Text;
			if (cmdParms != null)
			{
				// Parameters are added as the same objects the caller passed; callers clear the
				// collection after executing.
				foreach (MySqlParameter parm in cmdParms)
				{
					cmd.Parameters.Add(parm);
				}

			}
		}


		/// <summary>
		/// Because the default is latin1, the dictionary is consulted only when a caller explicitly
		/// passes an empty or whitespace charset.
		/// </summary>
		public static bool DataBaseExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName, string strCharSet = "latin1")
		{
			try
			{
				if (string.IsNullOrWhiteSpace(strCharSet))
				{
					strCharSet = "latin1"; //默认
					string strIPPort = string.Format("{0}-{1}", strIP, strPort);
					if (_dicCharSet.ContainsKey(strIPPort))
					{
						strCharSet = _dicCharSet[strIPPort];
					}
				}

				//连接字符串
				string conString = string.Format("server={0};user={1};password={2}; charset = '{3}'; port={4};SslMode = None", strIP, strUserName, strPwd, strCharSet, strPort);
				//查询数据库是否存在语句
				string cmdText = "SELECT* FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @dbName";

				using (FuncTime funcTime = new FuncTime("DataBaseExists", 10000, true))
				{
					MySqlCommand cmd = new MySqlCommand();
					cmd.CommandTimeout = _CommandTimeout;
					_errorCode = string.Empty;
					using (MySqlConnection conn = new MySqlConnection(conString))
					{
						try
						{
							// The schema name is bound as @dbName rather than spliced into the
							// SQL; null becomes an empty string.
							MySqlHelper.PrepareCommand(cmd, conn, null, cmdText, new MySqlParameter[] { new MySqlParameter("@dbName", strDbName ?? string.Empty) });
							MySqlDataAdapter da = new MySqlDataAdapter();
							da.SelectCommand = cmd;
							DataSet ds = new DataSet();
							da.Fill(ds);
							cmd.Parameters.Clear();
							conn.Close();

							// Any matching schema row means the database exists. Failures also
							// return false, so a false result alone does not prove the database is
							// absent.
							if (ds.Tables[0].Rows.Count > 0)
							{
								return true;
							}

							return false;
						}
						catch (Exception e)
						{
							_errorCode = e.Message;
							LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, e.ToString()));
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

		private static string _userName = string.Empty;
		private static string _pwd = string.Empty;
        private static string _dbName = string.Empty;
      
        /// <summary>
        /// Maps "{IP}-{port}" to a charset name; it is read by the Conn overloads, CreateDb and
        /// DataBaseExists.
        /// </summary>
        private static Dictionary<string, string> _dicCharSet = new Dictionary<string, string>();

        private static bool _allowZeroTime = false;

        /// <summary>
        /// Used by the Conn overloads that take no port and by the shorter CreateDb overloads.
        /// </summary>
        private static string _port = "3306";

		private static string _errorCode = string.Empty;

		/// <summary>
		/// In seconds; it is applied to every command created in this class.
		/// </summary>
		private static int _CommandTimeout = 600;
		/// <summary>
		/// The synchronized wrapper serializes individual reads and writes; only CacheParameters
		/// and GetCachedParameters use it.
		/// </summary>
		private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());
	}
}
