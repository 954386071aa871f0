using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DravoTor
{
    /// <summary>
    /// The members of the export that no other file holds: the MongoDB server check, the
    /// TDengine target's calls, the step-set rows for SQL Server and TDengine (after the MySQL and
    /// MongoDB ones in DataProcess.StepSetExport.cs), and the lock of the run flags.
    /// </summary>
    public partial class DataProcess
    {
        /// <summary>
        /// Guards the run flags between the control calls and the export threads.
        /// </summary>
        private readonly object _lockObj = new object();

        #region MongoDB

        /// <summary>
        /// Whether the target MongoDB server answers (asked whether the channel-status collection
        /// exists), with the settings' port and login; one that can't be reached is an error in
        /// the log.
        /// </summary>
        public bool CheckServerMongo()
        {
            try
            {
                Common.MongoDbHelper.Port = _sysConfig.ExportSql.SqlPort;
                Common.MongoDbHelper.UserName = _sysConfig.ExportSql.SqlUser;
                Common.MongoDbHelper.Pwd = _sysConfig.ExportSql.SqlPwd;
                Common.MongoDbHelper.ExistsTable<object>(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.ChlStatusTableName);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.Databaseabnormal);
                return false;
            }
        }

        #endregion

        #region TDengine

        /// <summary>
        /// Runs a query on the target TDengine database; null when it failed.
        /// </summary>
        public List<TaosHelper.TDengineData> ExecuteTDengine(string strSql)
        {
            try
            {
                if (_sysConfig.IsPrintSql)
                {
                    LogFile.LogHit(strSql);
                }
                return TaosHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Runs a statement on the target TDengine database; -1 when it failed.
        /// </summary>
        public int ExecuteNonQueryTDengine(string strSql)
        {
            try
            {
                if (_sysConfig.IsPrintSql)
                {
                    LogFile.LogHit(strSql);
                }
                return TaosHelper.ExecuteNonQuery(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Whether the target database exists; strPrecision is its time precision (the export
        /// needs "ns"). A server that can't be asked is an error in the log.
        /// </summary>
        public bool CheckSchemaNameTDengine(out string strPrecision)
        {
            strPrecision = string.Empty;
            try
            {
                string strDbPrecision = TaosHelper.GetDbPrecision(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName);
                if (strDbPrecision == null)
                {
                    SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.Databaseabnormal);
                    return false;
                }
                strPrecision = strDbPrecision;
                return strDbPrecision.Length > 0;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(Common.Log.Leaver.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Creates the target database with nanosecond precision.
        /// </summary>
        public void CreateSchemaNameTDengine()
        {
            try
            {
                if (TaosHelper.CreateDb(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName) == -1)
                {
                    SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.Databasenotexist);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks (and, when allowed, creates) the super table of a data type, as CheckSqlTable does
        /// for MySQL; bSubTable: the table is a per-channel sub table of it (nothing to create).
        /// </summary>
        public bool CheckSqlTableTDengine<T>(Dictionary<T, string> dicExport, Dictionary<T, ExportEnum.DataTypes> dicDataType, string strTableName, string strChl,
            ExportEnum.ExportDataType exportDataType, bool bAutoCreateTable = false, bool bSubTable = false)
        {
            try
            {
                if (bSubTable || TaosHelper.STableExists(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, strTableName))
                {
                    return true;
                }
                if (!bAutoCreateTable)
                {
                    SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, strTableName));
                    return false;
                }
                SendTip(Common.Log.Leaver.Prompt, string.Format(Common.Resource.Resource1.Createtableauto, strTableName));
                string strCreate = ExportEnum.CreateDataBaseTableTDengine(dicExport, strTableName, dicDataType, exportDataType);
                LogFile.LogHit(string.Format(Common.Resource.Resource2.Createtableauto, strTableName, strCreate));
                if (ExecuteNonQueryTDengine(strCreate) == -1)
                {
                    SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Createtableautofail, strTableName));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The sub table of a super table for one device/channel: the two names joined, with every
        /// character TDengine does not take in a name turned into '_'.
        /// </summary>
        public string GetSubTableName(string strTableName, string strDev)
        {
            return Regex.Replace(string.Format("{0}_{1}", strTableName, strDev), "[^A-Za-z0-9_]", "_");
        }

        #endregion

        #region Step set to SQL Server and TDengine

        /// <summary>
        /// Queues the step rows of a test for SQL Server, after checking the table.
        /// </summary>
        private void ExportStepSetDataSqlServer(string strTableName, DataTable dtStepSet, ExportDataInfo stepSetDataInfo)
        {
            try
            {
                this.CheckSqlTableSqlServer<ExportEnum.StepSet>(m_DicStepSetExport, m_DicStepSetDataType, strTableName,
                    this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet, this._sysConfig.ExportSql.AutoCreateTable);
                List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> listUpload = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                listUpload.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(stepSetDataInfo.Clone(), strTableName, dtStepSet, ExportEnum.ExportDataType.StepSet));
                AddUploadSqlSqlServer(listUpload);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Queues the step rows of a test for TDengine: into the channel's sub table of the step-set
        /// super table, tagged with the channel and the PC name.
        /// </summary>
        private void ExportStepSetDataTDengine(string strTableName, List<string> listTDengineData, ExportDataInfo stepSetDataInfo, ChlTestData item)
        {
            try
            {
                this.CheckSqlTableTDengine<ExportEnum.StepSet>(m_DicStepSetExport, m_DicStepSetDataType, strTableName,
                    this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet, this._sysConfig.ExportSql.AutoCreateTable);
                string strHead = GetSqlStrHeadTDengine(m_DicStepSetExport, strTableName, strTableName, item);
                List<Tuple<ExportDataInfo, string, List<string>>> listUpload = new List<Tuple<ExportDataInfo, string, List<string>>>();
                listUpload.Add(new Tuple<ExportDataInfo, string, List<string>>(stepSetDataInfo.Clone(), strHead, listTDengineData));
                AddUploadSqlTDengine(listUpload);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds one step of the program to the SQL Server rows (columns by title, as
        /// DataTableAddColumns made them).
        /// </summary>
        private void GetStepItemDataSqlServer(Channel chl, uint nTestID, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            uint nIndex, Dictionary<ExportEnum.StepSet, string> dicSpecialValue, DataTable dtStepSet, ChlTestData chlTestInfo)
        {
            try
            {
                Dictionary<string, object> dicStepSet = GetStepItemValues(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, chlTestInfo);
                DataRow row = dtStepSet.NewRow();
                foreach (DataColumn column in dtStepSet.Columns)
                {
                    if (dicStepSet.TryGetValue(column.ColumnName, out object value) && value != null && !(value is string s && s.Length == 0 && column.DataType != typeof(string)))
                    {
                        row[column] = Convert.ChangeType(value, column.DataType, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                dtStepSet.Rows.Add(row);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Adds one step of the program to the TDengine rows: "(ts, values...)", ts the test's start
        /// plus the step id (ns), so the rows of a program stay in order.
        /// </summary>
        private void GetStepItemDataTDengine(Channel chl, uint nTestID, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            uint nIndex, Dictionary<ExportEnum.StepSet, string> dicSpecialValue, List<string> listTDengineData, ChlTestData chlTestInfo)
        {
            try
            {
                Dictionary<string, object> dicStepSet = GetStepItemValues(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, chlTestInfo);
                DateTime startTime;
                if (!DateTime.TryParse(strStartTime, out startTime))
                {
                    startTime = chlTestInfo.StartTime;
                }
                List<string> listValue = new List<string> { (TaosHelper.GetDateTimeToLong(startTime) + stepItem.StepID).ToString() };
                // The channel and the PC name are the sub table's tags, not columns (GetSqlStrHeadTDengine).
                foreach (string strTitle in m_DicStepSetExport.Where(p => p.Key != ExportEnum.StepSet.Chl && p.Key != ExportEnum.StepSet.PC_Name).Select(p => p.Value))
                {
                    dicStepSet.TryGetValue(strTitle, out object value);
                    listValue.Add(string.Format("'{0}'", Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)?.Replace("'", "\\'")));
                }
                listTDengineData.Add("(" + string.Join(",", listValue) + ")");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The values of one step row by column title, as the MongoDB rows have them.
        /// </summary>
        private Dictionary<string, object> GetStepItemValues(Channel chl, uint nTestID, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            uint nIndex, Dictionary<ExportEnum.StepSet, string> dicSpecialValue, ChlTestData chlTestInfo)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic[this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID]] = nTestID;
            dic[this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no]] = nIndex;
            dic[this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]] = strHostName;
            foreach (var item in GetDicStepSetData(chl, step, stepItem, strBarcode, strStartTime, strEndTime, dicSpecialValue, chlTestInfo))
            {
                dic[item.Key] = item.Value;
            }
            return dic;
        }

        #endregion
    }
}
