/*
 * Prepares the database side of data export and reports each step through SendTip and LogFile.
 * CheckDatabaseEnvironment is the entry point. It first makes sure the local bookkeeping tables
 * exist, including report_export, which stores one test_id per device, unit and channel. It then
 * checks the configured target database per type, and for each enabled data category verifies or
 * creates the target table. For SQL Server it also rebuilds an empty staging table per category.
 * GetReportExportTable loads report_export into _dicExportChlTestId through
 * GetDictionaryExportDataInfo, and every method here turns exceptions into a logged failure rather
 * than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Common;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Threading;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// Builds one CREATE TABLE IF NOT EXISTS statement, so calling it when the table already
        /// exists leaves the table in place and still reports success. The composite primary key on
        /// dev_uid, unit_id and chl_id allows at most one test_id row per channel.
        /// GetDictionaryExportDataInfo keys its result by the same three columns. strTableName is
        /// only wrapped in backticks, not otherwise checked. Returns false when the helper returns
        /// -1 or anything throws; both cases are logged.
        /// </summary>
        public bool CreateReportExportTable(Common.Version.ServerVersion svrVer, string strTableName = "report_export")
        {
            try
            {
                StringBuilder strCreateSql = new StringBuilder("create table if not exists ");
                strCreateSql.Append("`" + strTableName + "` (\r\n");
                strCreateSql.Append("`dev_uid` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                strCreateSql.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                strCreateSql.Append("`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                strCreateSql.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                strCreateSql.Append("PRIMARY KEY (`dev_uid`,`unit_id`,`chl_id`)\r\n");

                // A ServerVersion value of 2048 or above selects utf8; anything lower selects
                // latin1. Every column is an integer, so the choice only sets the table's default
                // charset.
                if ((int)svrVer >= 2048)
                {
                    strCreateSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8");
                }
                else
                {
                    strCreateSql.Append(") ENGINE=InnoDB DEFAULT CHARSET=latin1");
                }


                // The statement runs on the SvrIP of _client cast to Network.OnLine. If _client is
                // another type, the cast throws, and the catch below turns that into a logged
                // false. Any return value other than -1 counts as success.
                int iReturn = MySqlHelper.ExecuteNonQuery(((Network.OnLine)_client).SvrIP, strCreateSql.ToString());
                if (iReturn == -1)
                {
                    LogFile.LogErr(Common.Resource.Resource.Createrefail);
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
        /// Copies the stored test ids into _dicExportChlTestId under "dev-unit-chl" keys. Existing
        /// entries with the same key are overwritten; keys absent from the table are left as they
        /// are. Failures are only logged, so callers cannot tell an empty table from an error.
        /// </summary>
        public void GetReportExportTable()
        {
            try
            {
                // This call never returns null: on any read error it hands back an empty
                // dictionary, so the loop simply does nothing.
                var aa = GetDictionaryExportDataInfo();
                foreach (var kv in aa)
                {
                    _dicExportChlTestId[kv.Key] = kv.Value.TestID;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        public Dictionary<String, ExportDataInfo> GetDictionaryExportDataInfo()
        {
            Dictionary<String, ExportDataInfo> dicUnload = new Dictionary<String, ExportDataInfo>();
            try
            {
                String strQuerySql = string.Format("select * FROM `report_export`");
                DataView dv = MySqlHelper.Execute("127.0.0.1", strQuerySql, false);

                // A null view, meaning no result, and an empty table are handled the same way.
                if (dv == null || dv.Count == 0)
                {
                    return dicUnload;
                }

                for (int row = 0, rowcount = dv.Count; row < rowcount; row++)
                {
                    UInt32 u32DevUId = Sql.ParseUInt32(dv, row, "dev_uid");
                    byte u8UnitId = Sql.ParseByte(dv, row, "unit_id");
                    // chl_id is read as Int32 although the column is a tinyint. The key uses plain
                    // decimal formatting either way, so dev 1001, unit 2, channel 7 gives
                    // "1001-2-7".
                    int i32ChlId = Sql.ParseInt32(dv, row, "chl_id");
                    UInt32 u32TestId = Sql.ParseUInt32(dv, row, "test_id");

                    String strKey = string.Format("{0}-{1}-{2}", u32DevUId, u8UnitId, i32ChlId);
                    // The same three values are kept in the ExportDataInfo, so callers can use the
                    // parts without parsing the key back apart.
                    dicUnload[strKey] = new ExportDataInfo(u32DevUId, u8UnitId, i32ChlId, u32TestId);
                }

                return dicUnload;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicUnload;
            }
        }

        #region 导出

        /// <summary>
        /// Runs the whole pre-export check in a fixed order: local tables, then the target schema,
        /// then one block per data category. It stops at the first failing step and returns false,
        /// leaving later categories unchecked. Anything already created, dropped or truncated by
        /// then stays as it is. It returns true only after every enabled category has passed.
        /// </summary>
        public bool CheckDatabaseEnvironment()
        {
            try
            {
                SendTip(Common.Resource.Resource.Checkdatabaseenv);

                //1、检查自身工作表数据库存在
                if (!CreatePELVITO_Info(false)) return false;
                // Both CreatePELVITO_Info variants and report_export must succeed before any
                // target database is touched.
                if (!CreatePELVITO_Info(true)) return false;
                // The server version that picks the charset is read from 127.0.0.1. The CREATE
                // statement itself runs on the server that CreateReportExportTable resolves from
                // _client.
                if (!CreateReportExportTable(MySql.GetSvrVersion("127.0.0.1"), "report_export")) return false;

                // With no export configuration, ready local tables are enough. The method returns
                // true here without sending the completion tip.
                if (_sysConfig.ExportSql == null || !_sysConfig.ExportSql.HaveExportSql()) return true;

                // MongoDB skips the schema check and all table checks and reports completion
                // once the server answers.
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                {
                    // A failed CheckServerMongo returns false with no extra tip from this method.
                    if (!CheckServerMongo()) return false;
                    SendTip(Common.Resource.Resource.checkdatabasecomplete);
                    return true;
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                {
                    //2、检查目标数据库存在
                    if (!CheckSchemaName()) return false;
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                {
                    //2、检查目标数据库存在
                    if (!CheckSchemaNameSqlServer()) return false;
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                {
                    // A TDengine target is refused in a 32-bit process. The error tip is sent
                    // before any TDengine call is made.
                    if (!Environment.Is64BitProcess)
                    {
                        SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.noTaos32bit);
                        return false;
                    }
                    string schemaName = "";
                    // When the schema check fails, the schema is created once and checked again.
                    // The 300 ms pause separates the create from the re-check. A second failure
                    // returns false without a tip from this method.
                    if (!CheckSchemaNameTDengine(out schemaName))
                    {
                        CreateSchemaNameTDengine();
                        Thread.Sleep(300);
                        if (!CheckSchemaNameTDengine(out schemaName))
                        {
                            return false;
                        }
                    }
                    // The schema name reported by the check must equal "ns" after lowercasing:
                    // "NS" passes, while "data" stops with a tip that names "data".
                    if (schemaName.ToLower() != "ns")
                    {
                        SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.taosRequireNS, schemaName));
                        return false;
                    }
                }


                #region 导出目标库各表结构一致检查
                //检查 Sql表状态(chl_id | step_id |......) 是否存在？
                if (_sysConfig.ExportSql.HasChlStatus && _sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.ExportSql)
                {
                    // Each category block below follows the same pattern and runs for every
                    // SqlType except MongoDB, including any type that had no schema branch above.
                    // A null or empty field-to-column map skips the category entirely. With
                    // AutoCreateTable off, only the table's existence is required. With it on, the
                    // per-database check runs only when the table type is Undefine; for any other
                    // table type the main table is not checked at all.
                    Dictionary<ExportEnum.ChlStatus, string> dic = _sysConfig.ExportSql.GetChlStatusExport();
                    if (dic != null && dic.Count > 0)
                    {
                        // Column types per field are passed alongside the column names, so the
                        // per-database check gets both the name and the type for each field.
                        Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetChlStatusDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            // This branch only tests that the named table exists; its columns are
                            // not compared.
                            if (!ExistsSqlTable(_sysConfig.ExportSql.ChlStatusTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.ChlStatusTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.ChlStatusTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                // Channel status and device info pass string.Empty as the fourth
                                // argument. The step-based categories below pass their configured
                                // display title for the Chl field instead. AutoCreateTable is
                                // always true when this line runs.
                                if (!CheckSqlTable<ExportEnum.ChlStatus>(dic, dicDataType, _sysConfig.ExportSql.ChlStatusTableName, string.Empty, ExportEnum.ExportDataType.ChlStatus, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.ChlStatus>(dic, dicDataType, _sysConfig.ExportSql.ChlStatusTableName, string.Empty, ExportEnum.ExportDataType.ChlStatus, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.ChlStatus>(dic, dicDataType, _sysConfig.ExportSql.ChlStatusTableName, string.Empty, ExportEnum.ExportDataType.ChlStatus
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }

                        // For SQL Server, the staging table is handled whatever AutoCreateTable
                        // and the table type say. It is dropped, built from the current column set
                        // with both create flags set, and then truncated, leaving an empty table
                        // that matches the configuration. The results of the drop and truncate are
                        // not checked, so only the create check can stop the method here.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            ExecuteNonQuerySqlServer("Drop TABLE IF EXISTS [" + _sqlServerChlStatusTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.ChlStatus>(dic, dicDataType, _sqlServerChlStatusTemp, string.Empty, ExportEnum.ExportDataType.ChlStatus, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerChlStatusTemp + "];");
                        }
                    }
                }

                //检查 设备信息(chl_id | step_id |......) 是否存在？
                if (_sysConfig.ExportSql.HasDevInfo && _sysConfig.ExportSql.DevInfoExportType == ExportEnum.ExportType.ExportSql)
                {
                    // Device info follows the channel status pattern exactly, with its own field
                    // map, data types, table name and SQL Server staging table.
                    Dictionary<ExportEnum.DevInfo, string> dic = _sysConfig.ExportSql.GetDevInfoExport();
                    if (dic != null && dic.Count > 0)
                    {
                        Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetDevInfoDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            if (!ExistsSqlTable(_sysConfig.ExportSql.DevInfoTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.DevInfoTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.DevInfoTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                if (!CheckSqlTable<ExportEnum.DevInfo>(dic, dicDataType, _sysConfig.ExportSql.DevInfoTableName, string.Empty, ExportEnum.ExportDataType.DevInfo, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.DevInfo>(dic, dicDataType, _sysConfig.ExportSql.DevInfoTableName, string.Empty, ExportEnum.ExportDataType.DevInfo, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.DevInfo>(dic, dicDataType, _sysConfig.ExportSql.DevInfoTableName, string.Empty, ExportEnum.ExportDataType.DevInfo
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }

                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            // Dropping first means the staging table is rebuilt from the current
                            // device info columns rather than kept from an earlier configuration.
                            ExecuteNonQuerySqlServer("Drop TABLE IF EXISTS [" + _sqlServerDevInfoTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.DevInfo>(dic, dicDataType, _sqlServerDevInfoTemp, string.Empty, ExportEnum.ExportDataType.DevInfo, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerDevInfoTemp + "];");
                        }
                    }
                }

                //检查 计量点(工步类) 是否存在？
                if (_sysConfig.ExportSql.HasStepSet && _sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.ExportSql)
                {
                    // Step set is the first category whose checks pass a display title as the
                    // fourth argument.
                    Dictionary<ExportEnum.StepSet, string> dic = _sysConfig.ExportSql.GetStepSetExport();
                    if (dic != null && dic.Count > 0)
                    {
                        Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetStepSetDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            if (!ExistsSqlTable(_sysConfig.ExportSql.StepSetTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.StepSetTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.StepSetTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                // Indexing DicStepSetDisplayTitle with StepSet.Chl throws when
                                // that key is missing. The outer catch then logs it, sends the
                                // environment error tip and returns false.
                                if (!CheckSqlTable<ExportEnum.StepSet>(dic, dicDataType, _sysConfig.ExportSql.StepSetTableName, _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.StepSet>(dic, dicDataType, _sysConfig.ExportSql.StepSetTableName, _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.StepSet>(dic, dicDataType, _sysConfig.ExportSql.StepSetTableName, _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }

                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            // The step set staging table gets the same drop, create and truncate
                            // sequence, with the same Chl title as the main table.
                            ExecuteNonQuerySqlServer("DROP TABLE IF EXISTS [" + _sqlServerStepSetTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.StepSet>(dic, dicDataType, _sqlServerStepSetTemp, _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerStepSetTemp + "];");
                        }
                    }
                }

                //检查 循环层(工步类) 是否存在？
                if (_sysConfig.ExportSql.HasCycle && _sysConfig.ExportSql.CycleExportType == ExportEnum.ExportType.ExportSql)
                {
                    // Cycle, step and record all use the DfType field enum. Each has its own
                    // export map, data types, table name and display-title dictionary.
                    Dictionary<ExportEnum.DfType, string> dic = _sysConfig.ExportSql.GetCycleExport();
                    if (dic != null && dic.Count > 0)
                    {
                        Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetCycleDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            if (!ExistsSqlTable(_sysConfig.ExportSql.CycleTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.CycleTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.CycleTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                // The ExportDataType passed is CycleLayer, which distinguishes
                                // this table from the step and record tables that share the DfType
                                // fields.
                                if (!CheckSqlTable<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }
                        // This staging sequence is reached for SQL Server even when
                        // AutoCreateTable is off and the main cycle table was only checked for
                        // existence.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            ExecuteNonQuerySqlServer("DROP TABLE IF EXISTS [" + _sqlServerCycleTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.DfType>(dic, dicDataType, _sqlServerCycleTemp, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerCycleTemp + "];");
                        }
                    }
                }

                //检查 分步层(工步类) 是否存在？
                if (_sysConfig.ExportSql.HasStep && _sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.ExportSql)
                {
                    // The step layer block repeats the cycle pattern with StepLayer and the step
                    // display titles.
                    Dictionary<ExportEnum.DfType, string> dic = _sysConfig.ExportSql.GetStepExport();
                    if (dic != null && dic.Count > 0)
                    {
                        Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetStepDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            if (!ExistsSqlTable(_sysConfig.ExportSql.StepTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.StepTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.StepTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                if (!CheckSqlTable<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.StepTableName, _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.StepTableName, _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.StepTableName, _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }
                        // The step staging table is rebuilt empty from the current step columns.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            ExecuteNonQuerySqlServer("DROP TABLE IF EXISTS [" + _sqlServerStepTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.DfType>(dic, dicDataType, _sqlServerStepTemp, _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerStepTemp + "];");

                        }
                    }
                }

                //检查 记录层(工步类) 是否存在？
                if (_sysConfig.ExportSql.HasRecord && _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql)
                {
                    // The record layer block repeats the pattern with RecordLayer and the record
                    // display titles.
                    Dictionary<ExportEnum.DfType, string> dic = _sysConfig.ExportSql.GetRecordExport();
                    if (dic != null && dic.Count > 0)
                    {
                        Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetRecordDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            if (!ExistsSqlTable(_sysConfig.ExportSql.RecordTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.RecordTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.RecordTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                // The Chl title comes from DicRecordDisplayTitle, so a missing Chl
                                // entry there ends the whole check through the outer catch.
                                if (!CheckSqlTable<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.RecordTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.RecordTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.DfType>(dic, dicDataType, _sysConfig.ExportSql.RecordTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }
                        // The record staging table is rebuilt empty, like the others, whenever the
                        // target is SQL Server.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            ExecuteNonQuerySqlServer("DROP TABLE IF EXISTS [" + _sqlServerRecordTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.DfType>(dic, dicDataType, _sqlServerRecordTemp, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerRecordTemp + "];");
                        }
                    }
                }

                //检查 辅助记录(工步类) 是否存在？
                if (_sysConfig.ExportSql.HasLog && _sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.ExportSql)
                {
                    // The log category uses its own Log field enum. Its Chl title comes from
                    // DicLogDisplayTitle.
                    Dictionary<ExportEnum.Log, string> dic = _sysConfig.ExportSql.GetLogExport();
                    if (dic != null && dic.Count > 0)
                    {
                        Dictionary<ExportEnum.Log, ExportEnum.DataTypes> dicDataType = _sysConfig.ExportSql.GetLogDataType();
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            if (!ExistsSqlTable(_sysConfig.ExportSql.LogTableName))
                            {
                                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Tablenotexist, _sysConfig.ExportSql.LogTableName));
                                return false;
                            }
                        }
                        else if (_sysConfig.ExportSql.LogTableType == ExportEnum.TableType.Undefine)
                        {
                            if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                            {
                                if (!CheckSqlTable<ExportEnum.Log>(dic, dicDataType, _sysConfig.ExportSql.LogTableName, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl], ExportEnum.ExportDataType.Log, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                            {
                                if (!CheckSqlTableSqlServer<ExportEnum.Log>(dic, dicDataType, _sysConfig.ExportSql.LogTableName, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl], ExportEnum.ExportDataType.Log, _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                            else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                            {
                                if (!CheckSqlTableTDengine<ExportEnum.Log>(dic, dicDataType, _sysConfig.ExportSql.LogTableName, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl], ExportEnum.ExportDataType.Log
                                    , _sysConfig.ExportSql.AutoCreateTable))
                                    return false;
                            }
                        }
                        // The log staging table is the last one rebuilt, so a failure here comes
                        // after all earlier categories have already been prepared.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            ExecuteNonQuerySqlServer("DROP TABLE IF EXISTS [" + _sqlServerLogTemp + "];");
                            if (!CheckSqlTableSqlServer<ExportEnum.Log>(dic, dicDataType, _sqlServerLogTemp, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl], ExportEnum.ExportDataType.Log, true, true))
                                return false;
                            ExecuteNonQuerySqlServer("truncate TABLE [" + _sqlServerLogTemp + "];");
                        }
                    }
                }

                #endregion
                // Reached when every enabled category has passed, and also when no category is
                // enabled for SQL export.
                SendTip(Common.Resource.Resource.checkdatabasecomplete);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing display-title key or a failing helper, is
                // logged in full. The user sees only the generic environment error tip, and the
                // method returns false.
                LogFile.LogErr(ex.ToString());
                SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.Databaseenverror);
                return false;
            }
        }
        #endregion
    }
}
