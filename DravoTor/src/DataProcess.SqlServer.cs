/*
 * Gives the data exporter its SQL Server side: bulk loading, running queries, checking that the
 * database and target tables exist, and keeping table columns and primary keys in line with the
 * configured export fields. Every database call reads its connection settings from
 * _sysConfig.ExportSql. CheckSqlTableSqlServer creates a missing table, then hands off to
 * GetQueryColumnSqlServer to check the key columns and add missing ones. Rows are loaded into
 * per-type temporary tables, which UpdateTempToMainSqlServer merges into the main table through a
 * generated MERGE statement. ExportStep and PushStepTailData pick the per-database writer from the
 * configured export type and database type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Web;
using System.Net.Sockets;

using Common;
using Common.Log;
using Common.Resource;
using CommonCtrl;
using System.Net.Http;
using Newtonsoft.Json;
using MongoDB.Bson;
using static DravoTor.DataProcess;
using System.Data.SqlClient;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// 批量写入数据库语句
        /// </summary>
        public bool ExecuteBulkCopySqlServer(DataTable dt, string tablename)
        {
            // The port is stored as text, so a non-numeric SqlPort makes int.Parse throw; the
            // catch turns that, like any bulk-copy error, into a logged false.
            try
            {
                // Returns whatever SqlServerHelper.SqlBulkCopy reports for loading all rows of dt
                // into tablename.
                return SqlServerHelper.SqlBulkCopy(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser,
                    _sysConfig.ExportSql.SqlPwd, int.Parse(_sysConfig.ExportSql.SqlPort), tablename, dt);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 根据要执行的SQL语句返回结果集对象
        /// </summary>
        /// <param name="strSql">要执行的SQL语句</param>
        /// <returns>返回结果集对象</returns>
        public DataView ExecuteSqlServer(string strSql)
        {
            try
            {
                // Callers read the result by row index and column name, as GetQueryColumnSqlServer
                // does with "name" and "xtype".
                return SqlServerHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser,
                    _sysConfig.ExportSql.SqlPwd, int.Parse(_sysConfig.ExportSql.SqlPort), strSql);
            }
            catch (Exception ex)
            {
                // On any failure an empty DataView is returned instead of null, so callers see
                // Count == 0 and the retry loops in GetQueryColumnSqlServer try again.
                LogFile.LogErr(ex.ToString());
                return new DataView();
            }
        }

        /// <summary>
        /// 检测SqlServer库名
        /// </summary>
        public bool CheckSchemaNameSqlServer()
        {
            try
            {
                // Unlike the other helpers, this one takes the port as the raw string from the
                // config.
                if (!SqlServerHelper.DataBaseExists(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser,
                        _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName))
                {
                    // A database that is simply missing gets its own tip, separate from the
                    // "abnormal" tip in the catch below, so the user can tell the two failures
                    // apart.
                    SendTip(Leaver.First, Resource.Databasenotexist);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Reached when the existence check itself throws, for example when the server
                // cannot be reached, as opposed to the database being absent.
                SendTip(Common.Log.Leaver.First, Common.Resource.Resource.Databaseabnormal);
                return false;
            }
        }

        /// <summary>
        /// 检测SqlServer数据表是否存在
        /// </summary>
        public bool CheckSqlTableSqlServer<T>(Dictionary<T, string> dicExport, Dictionary<T, ExportEnum.DataTypes> dicDataType, string strTableName, string strChl, ExportEnum.ExportDataType exportDataType,
            bool bAutoCreateTable = false, bool bIsTemp = false)
        {
            // The check runs in two stages: make sure the table exists, creating it if allowed,
            // then check its columns and primary key. Any exception ends with a logged false.
            try
            {
                //判断表格是否存在
                if (!SqlServerHelper.TableExists(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, _sysConfig.ExportSql.SqlName, strTableName.ToLower()))
                {
                    // With auto-create off, a missing table is a hard failure reported as a
                    // first-level tip.
                    if (bAutoCreateTable)
                    {
                        // Temporary tables are created silently, so the user sees the auto-create
                        // tip only for real target tables.
                        if (!bIsTemp)
                        {
                            SendTip(Leaver.Second, string.Format(Resource1.Createtableauto, strTableName));
                        }
                        List<Tuple<string, string>> comments;
                        // Builds the CREATE TABLE text and, through the out parameter, the
                        // (column, description) pairs that are attached afterwards as column
                        // descriptions.
                        string sql = ExportEnum.CreateDataBaseTableSqlServer<T>(dicExport, strTableName, dicDataType, out comments, exportDataType);
                        LogFile.LogHit(string.Format(Resource2.Createtableauto, strTableName, sql));
                        bool bOk = false;
                        // Tries the CREATE up to 10 times with a 100 ms pause after each failed
                        // try. If every try fails, about one second of pauses has passed before
                        // the failure tip.
                        for (int i = 0; i < 10; i++)
                        {
                            // ExecuteNonQuerySqlServer returning -1 is treated as failure
                            // throughout this file; any other value counts as success.
                            if (ExecuteNonQuerySqlServer(sql) != -1)
                            {
                                bOk = true;
                                break;
                            }
                            Thread.Sleep(100);
                        }
                        if (!bOk)
                        {
                            SendTip(Leaver.First, string.Format(Resource1.Createtableautofail, strTableName));
                            return false;
                        }
                        else
                        {
                            // Descriptions are added only after the table exists. A failure there
                            // only raises a tip and does not fail the table check.
                            if(comments.Count > 0)
                            {
                                SetFieldsComment(strTableName, comments);
                            }
                        }
                    }
                    else
                    {
                        SendTip(Leaver.First, string.Format(Resource1.Tablenotexist, strTableName));
                        return false;
                    }
                }

                //查询字段是否存在
                if (!GetQueryColumnSqlServer(dicExport, dicDataType, strTableName, strChl, exportDataType, _sysConfig.ExportSql.AutoCreateTableColumn))
                {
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
        /// Sends every description statement in a single ExecuteNonQuerySqlServer call. Failure is
        /// reported as a tip and logged, never thrown, so the caller carries on.
        /// </summary>
        private void SetFieldsComment(string tablename, List<Tuple<string, string>> comments)
        {
            try
            {
                List<string> sqls = GetCommentSqls(tablename, comments);
                if(ExecuteNonQuerySqlServer(sqls) == -1)
                {
                    SendTip(Leaver.First, string.Format(Resource1.tableAddFiledCommentFailed, tablename));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one sp_addextendedproperty call per (column, description) tuple, setting
        /// MS_Description on dbo.tablename.column. Item1 is the column name and Item2 the
        /// description text. An empty list gives an empty result.
        /// </summary>
        private List<string> GetCommentSqls(string tablename, List<Tuple<string, string>> comments)
        {
            List<string> sqls = new List<string>();
            try
            {
                foreach (Tuple<string, string> comment in comments)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("EXEC sp_addextendedproperty");
                    sb.AppendLine(" @name = N'MS_Description',");
                    // Each value is put inside a quoted literal, so quotes are doubled first. A
                    // description of "it's" becomes N'it''s'.
                    sb.AppendLine(" @value = N'" + EscapeSqlLiteral(comment.Item2) + "', ");
                    sb.AppendLine(" @level0type = N'SCHEMA', @level0name = 'dbo',");
                    sb.AppendLine(" @level1type = N'TABLE',  @level1name = '" + EscapeSqlLiteral(tablename) + "',");
                    sb.AppendLine(" @level2type = N'COLUMN', @level2name = '" + EscapeSqlLiteral(comment.Item1) + "';");
                    sqls.Add(sb.ToString());
                    // The builder is created anew on each pass, so this Clear does not affect the
                    // next statement.
                    sb.Clear();
                }
                return sqls;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // If an exception occurs partway through, the statements built so far are still
                // returned.
                return sqls;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Null is passed through unchanged. When the result is concatenated into a statement,
            // C# treats the null as an empty string.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 检测SqlServer字段映射情况
        /// </summary>
        public bool GetQueryColumnSqlServer<T>(Dictionary<T, string> dicExport, Dictionary<T, ExportEnum.DataTypes> dicDataType, string strTableName,string strChl,ExportEnum.ExportDataType exportDataType,bool bAutoCreate = false)
        {
            // The table must already exist. The method reads its columns, checks that the key
            // columns for exportDataType are all in the primary key, then reports or adds any
            // export column the table lacks.
            try
            {
                //获取数据表字段
                string strSql = string.Format("select * from syscolumns where id=OBJECT_ID('{0}')", EscapeSqlLiteral(strTableName.ToLower()));

                DataView dataView = null;
                // Retries up to three times with no pause. ExecuteSqlServer returns an empty view
                // on error, so a failed query and a table without columns both lead to another
                // try.
                for (int i = 0; i < 3; i++)
                {
                    dataView = ExecuteSqlServer(strSql);
                    if(dataView != null && dataView.Count > 0)
                    {
                        break;
                    }
                }

                // After three empty results the table is treated as unreadable and the check
                // fails.
                if (dataView == null || dataView.Count == 0)
                {
                    SendTip(Leaver.First, string.Format(Resource1.Checkstatementfail, strTableName));
                    return false;
                }

                //关键字段
                List<string> lstTilte = new List<string>();
                if (exportDataType == ExportEnum.ExportDataType.ChlStatus)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.PC_Name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.DevId]);
                    lstTilte.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.UnitId]);
                    lstTilte.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.ChlId]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.StepSet)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl]);
                    lstTilte.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID]);
                    lstTilte.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.StepLayer)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl]);
                    lstTilte.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID]);
                    lstTilte.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.RecordLayer)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl]);
                    lstTilte.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID]);
                    lstTilte.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.CycleLayer)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                    lstTilte.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]);
                    lstTilte.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.Log)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl]);
                    lstTilte.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID]);
                    lstTilte.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No]);
                }
                else if (exportDataType == ExportEnum.ExportDataType.DevInfo)
                {
                    lstTilte.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.PC_Name]);
                    lstTilte.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.Device_Code]);
                    lstTilte.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.Median_IP]);
                }

                int nDataCount = dataView.Count;
                List<string> lstColumnName = new List<string>();
                List<string> lstColumnType = new List<string>();
                List<Tuple<string, string>> lstPrimaryKey = new List<Tuple<string, string>>();
                // Builds two parallel lists indexed by row: column names, and type names converted
                // from the numeric xtype through ExportEnum.ToSqlServerType. The key lookup below
                // uses an index into the name list to find the matching type.
                for (int i = 0; i < nDataCount; i++)
                {
                    lstColumnName.Add(Sql.ParseStr(dataView, i, "name"));
                    lstColumnType.Add(ExportEnum.ToSqlServerType(Sql.ParseInt32(dataView, i, "xtype")));
                }
                
                //查询主键
                DataView dataView2 = null;
                // Finds the primary-key columns. It joins the table's PK constraint in sysobjects
                // to the index of the same name in sysindexes, then to that index's key columns in
                // sysindexkeys for the same table id, and col_name turns each colid into a name.
                string strSql2 = @"DECLARE @objectid INT
SET @objectid = OBJECT_ID('" + EscapeSqlLiteral(strTableName.ToLower()) + @"')
SELECT col_name(@objectid, colid) as 'colname'
FROM sysobjects  AS o
INNER JOIN sysindexes AS i ON i.name = o.name
INNER JOIN sysindexkeys AS k ON k.indid = i.indid
WHERE o.xtype = 'PK' AND parent_obj = @objectid AND k.id = @objectid";

                // The same three quick retries as the column query. A table with no primary key
                // returns no rows each time, which leaves lstPrimaryKey empty.
                for (int i = 0; i < 3; i++)
                {
                    dataView2 = ExecuteSqlServer(strSql2);
                    if (dataView2 != null && dataView2.Count > 0)
                    {
                        break;
                    }
                }
                // Key columns that are not found in the column list are skipped, so only known
                // columns, with their types, go into lstPrimaryKey.
                for (int i = 0; i < dataView2.Count; i++)
                {
                    string strKeyColumn = Sql.ParseStr(dataView2, i, "colname");
                    int nColumnIndex = lstColumnName.IndexOf(strKeyColumn);
                    if(nColumnIndex >= 0)
                    {
                        lstPrimaryKey.Add(new Tuple<string, string>(strKeyColumn, lstColumnType[nColumnIndex]));
                    }
                }
                List<string> lstExitsKeyId = new List<string>();
                // Collects every expected key column that is not in the primary key. The
                // comparison is exact and case-sensitive, unlike the missing-column check further
                // down.
                for (int i = 0; i < lstTilte.Count; i++)
                {
                    string strKeyId = lstTilte[i];

                    int nBl = lstPrimaryKey.FindIndex(p => p.Item1.Equals(strKeyId));
                    if(nBl == -1)
                    {
                        lstExitsKeyId.Add(strKeyId);
                    }
                }

                // A primary key that lacks any expected key column fails the check and lists the
                // absent keys joined by commas. For example, a primary key of only PC_Name and Chl
                // against four expected keys reports the other two.
                if(lstExitsKeyId.Count > 0)
                {
                    SendTip(Leaver.First, string.Format(Resource2.Lackprimarykey, strTableName, String.Join(",", lstExitsKeyId)));
                    return false;
                }

                //查询数据库是否缺少字段
                List<Tuple<string, string , string>> lstAddTitle = new List<Tuple<string, string, string>>();
                // An export column counts as present if the table has it in lowercase or exactly
                // as configured. For example, "Voltage" matches either "voltage" or "Voltage".
                foreach (var item in dicExport)
                {
                    if (!lstColumnName.Contains(item.Value.ToLower()) && !lstColumnName.Contains(item.Value))
                    {
                        // Fields with no entry in dicDataType default to String before the mapping
                        // to a SQL Server type.
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            dataType = dicDataType[item.Key];
                        }

                        string sqlDataType = ExportEnum.ToSqlServerType(dataType);
                        string strComment = string.Empty;
                        // The description text is taken from the enum that T is. For any other T,
                        // DevInfo included, it stays empty.
                        if (typeof(T) == typeof(ExportEnum.ChlStatus))
                        {
                            strComment = ExportEnum.Text((ExportEnum.ChlStatus)Convert.ToInt32(item.Key));
                        }else if(typeof(T) == typeof(ExportEnum.StepSet))
                        {
                            strComment = ExportEnum.Text((ExportEnum.StepSet)Convert.ToInt32(item.Key));
                        }
                        else if (typeof(T) == typeof(ExportEnum.DfType))
                        {
                            strComment = ExportEnum.Text((ExportEnum.DfType)Convert.ToInt32(item.Key));
                        }
                        else if (typeof(T) == typeof(ExportEnum.Log))
                        {
                            strComment = ExportEnum.Text((ExportEnum.Log)Convert.ToInt32(item.Key));
                        }
                        lstAddTitle.Add(new Tuple<string, string, string>(item.Value, sqlDataType, strComment));
                    }
                }
                if (lstAddTitle.Count > 0)
                {
                    if (bAutoCreate)
                    {
                        foreach (var item in lstAddTitle)
                        {
                            // Each missing column is added as nullable with a NULL default, so
                            // existing rows keep a valid value. The table and column names are
                            // wrapped in brackets.
                            string strSqlAdd = "ALTER TABLE [" + strTableName + "] ADD [" + item.Item1 + "] " + item.Item2 + " DEFAULT NULL";
                            SendTip(Leaver.Second, string.Format(Common.Resource.Resource2.Addstatementauto, strTableName, item.Item1));

                            bool bOk = false;
                            // Like table creation, each ALTER gets up to 10 tries with 100 ms
                            // pauses between them.
                            for (int i = 0; i < 10; i++)
                            {
                                if (ExecuteNonQuerySqlServer(strSqlAdd) != -1)
                                {
                                    bOk = true;
                                    break;
                                }
                                Thread.Sleep(100);
                            }
                            if (bOk)
                            {
                                LogFile.LogHit(string.Format("数据库表{0}新增字段{1}:{2}", strTableName, item.Item1, strSqlAdd));
                            }
                            else
                            {
                                SendTip(Leaver.First, string.Format(Common.Resource.Resource2.Addstatementautofail, strTableName, item.Item1));
                            }
                        }
                        // After auto-adding, the method returns true even if some ALTERs failed;
                        // those failures appear only as first-level tips.
                        return true;
                    }
                    else
                    {
                        // With auto-add off, every missing column is listed in one tip and the
                        // check fails.
                        SendTip(Leaver.First, string.Format(Common.Resource.Resource2.Lackstatement, strTableName, string.Join(",", lstAddTitle.Select(p => p.Item1))));
                        return false;
                    }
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
        /// 合并临时表和主表语句
        /// </summary>
        public string UpdateTempToMainSqlServer(string tempTablename, string targetTablename, ExportEnum.ExportDataType exportDataType)
        {
            // Returns MERGE text that upserts every row of the temp table into the target. Rows
            // are matched on the key columns for exportDataType: matches get all exported columns
            // updated and the rest are inserted. The method builds the text and does not run it.
            List<string> allOptions = new List<string>();
            // The column list comes from the field map that this object holds for each export
            // type, so it must match the columns of both the temp table and the target table.
            if (exportDataType == ExportEnum.ExportDataType.ChlStatus)
            {
                allOptions.AddRange(this.m_DicChlStatusExport.Values.ToList());
            }
            else if (exportDataType == ExportEnum.ExportDataType.CycleLayer)
            {
                allOptions.AddRange(this.m_DicCycleExport.Values.ToList());
            }
            else if (exportDataType == ExportEnum.ExportDataType.StepLayer)
            {
                allOptions.AddRange(this.m_DicStepExport.Values.ToList());
            }
            else if (exportDataType == ExportEnum.ExportDataType.RecordLayer)
            {
                allOptions.AddRange(this.m_DicRecordExport.Values.ToList());
            }
            else if (exportDataType == ExportEnum.ExportDataType.StepSet)
            {
                allOptions.AddRange(this.m_DicStepSetExport.Values.ToList());
            }
            else if (exportDataType == ExportEnum.ExportDataType.Log)
            {
                allOptions.AddRange(this.m_DicLogExport.Values.ToList());
            }
            else if (exportDataType == ExportEnum.ExportDataType.DevInfo)
            {
                allOptions.AddRange(this.m_DicDevInfoExport.Values.ToList());
            }

            List<string> lstT = new List<string>();
            // The match keys are the same display titles that GetQueryColumnSqlServer requires in
            // the primary key, here in a different order, which does not change how MERGE matches
            // rows. For a type not listed, both lists stay empty.
            if (exportDataType == ExportEnum.ExportDataType.ChlStatus)
            {
                lstT.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.DevId]);
                lstT.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.UnitId]);
                lstT.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.ChlId]);
                lstT.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.PC_Name]);
            }
            else if (exportDataType == ExportEnum.ExportDataType.CycleLayer)
            {
                lstT.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                lstT.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                lstT.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]);
                lstT.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]);
            }
            else if (exportDataType == ExportEnum.ExportDataType.StepLayer)
            {
                lstT.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl]);
                lstT.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);
                lstT.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID]);
                lstT.Add(_sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID]);
            }
            else if (exportDataType == ExportEnum.ExportDataType.RecordLayer)
            {
                lstT.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl]);
                lstT.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                lstT.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID]);
                lstT.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID]);
            }
            else if (exportDataType == ExportEnum.ExportDataType.StepSet)
            {
                lstT.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl]);
                lstT.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                lstT.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID]);
                lstT.Add(_sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no]);
            }
            else if (exportDataType == ExportEnum.ExportDataType.Log)
            {
                lstT.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl]);
                lstT.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                lstT.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID]);
                lstT.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No]);
            }
            else if (exportDataType == ExportEnum.ExportDataType.DevInfo)
            {
                lstT.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.Device_Code]);
                lstT.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.PC_Name]);
                lstT.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[ExportEnum.DevInfo.Median_IP]);
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("MERGE [" + targetTablename + "] AS T\r\n");
            sb.Append("USING [" + tempTablename + "] AS S\r\n");
            sb.Append("ON (");
            // Joins the key conditions with AND. With keys Chl and PC_Name this gives ON
            // (T.[Chl]=S.[Chl] AND T.[PC_Name]=S.[PC_Name]).
            for (int i = 0; i < lstT.Count; i++)
            {
                string tt = lstT[i];
                sb.Append("T.[" + tt + "]=S.[" + tt + "]");
                if (i < lstT.Count - 1)
                {
                    sb.Append(" AND ");
                }
            }
            sb.Append(")\r\n");
            sb.Append("WHEN MATCHED THEN\r\n");
            sb.Append("UPDATE SET\r\n");
            // Key columns are also in allOptions, so they are assigned their own matched values as
            // well; every exported column is copied from source to target.
            for (int i = 0; i < allOptions.Count; i++)
            {
                string k = allOptions[i];
                sb.Append("T.[" + k + "]=S.[" + k + "]");

                if (i < allOptions.Count - 1)
                {
                    sb.Append(",");
                }
                sb.Append("\r\n");
            }
            sb.Append("WHEN NOT MATCHED THEN\r\n");
            // The INSERT column list and the VALUES list below are built from allOptions in the
            // same order, so each value lines up with its column. With columns A and B this gives
            // INSERT ([A],[B]) VALUES (S.[A],S.[B]).
            sb.Append("INSERT ([");
            sb.Append(string.Join("],[", allOptions));
            sb.Append("])\r\n");
            sb.Append("VALUES (");
            for (int i = 0; i < allOptions.Count; i++)
            {
                string k = allOptions[i];
                sb.Append("S.[" + k + "]");
                if (i < allOptions.Count - 1)
                {
                    sb.Append(",");
                }
            }
            // MERGE must end with a semicolon in SQL Server, so the terminator is required.
            sb.Append(");");

            return sb.ToString();
        }

        /// <summary>
        /// Maps each export type to the temp-table name held in its field. Any type not listed gets
        /// an empty string.
        /// </summary>
        public string GetSqlServerTempTableName(ExportEnum.ExportDataType exportDataType)
        {
            if (exportDataType == ExportEnum.ExportDataType.CycleLayer)
            {
                return _sqlServerCycleTemp;
            }
            else if (exportDataType == ExportEnum.ExportDataType.StepLayer)
            {
                return _sqlServerStepTemp;
            }
            else if (exportDataType == ExportEnum.ExportDataType.RecordLayer)
            {
                return _sqlServerRecordTemp;
            }else if (exportDataType == ExportEnum.ExportDataType.ChlStatus)
            {
                return _sqlServerChlStatusTemp;
            }
            else if (exportDataType == ExportEnum.ExportDataType.StepSet)
            {
                return _sqlServerStepSetTemp;
            }
            else if (exportDataType == ExportEnum.ExportDataType.Log)
            {
                return _sqlServerLogTemp;
            }
            else if (exportDataType == ExportEnum.ExportDataType.DevInfo)
            {
                return _sqlServerDevInfoTemp;
            }
            return string.Empty;
        }

        public string GetTableFromSqlStr(string sql)
        {
            // Returns the text between the first '[' and the first ']'. For "MERGE [cycle_main] AS
            // T" it returns "cycle_main", which in text from UpdateTempToMainSqlServer is the
            // target table.
            int nFirst = sql.IndexOf('[');
            int nLast = sql.IndexOf(']');
            // The text needs a '[' before its first ']'. With no '[' at all, Substring gets a
            // negative length and throws ArgumentOutOfRangeException.
            return sql.Substring(nFirst + 1, nLast - nFirst - 1);
        }

        private void DropTempTable()
        {
            // Each temp table is dropped only when export of its data type is enabled, and each
            // DROP is a separate statement. Results are not checked, so one failure does not stop
            // the drops that follow.
            if (_sysConfig.ExportSql.HasChlStatus)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerChlStatusTemp + "];");
            }
            if (_sysConfig.ExportSql.HasCycle)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerCycleTemp + "];");
            }
            if (_sysConfig.ExportSql.HasStep)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerStepTemp + "];");
            }
            if (_sysConfig.ExportSql.HasRecord)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerRecordTemp + "];");
            }
            if (_sysConfig.ExportSql.HasStepSet)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerStepSetTemp + "];");
            }
            if (_sysConfig.ExportSql.HasLog)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerLogTemp + "];");
            }
            if (_sysConfig.ExportSql.HasDevInfo)
            {
                ExecuteNonQuerySqlServer("Drop table if exists [" + _sqlServerDevInfoTemp + "];");
            }
        }


        public void ExportStep(ChlTestData item, Common.Ndc.NdcFile ndc, Common.Nda.Curve.CycleParam cycleItem, Common.Nda.Curve.StepParam stepData, uint nSeqId, uint nLastSeq, List<CalcAuxData> ListAuxData,
            Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, 
            Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportEnum.ExportDataType, List<object> > dicExportMongoDbData, Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData,
            Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult,
            Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName,
            Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo)
        {
            // Sends one step to the writer for the configured target. The buffer dictionaries
            // passed in are filled, and flushed by the writers, across calls, and any leftover is
            // pushed out later by PushStepTailData.
            try
            {
                // For database export the database type picks the writer, and each writer gets
                // only its own buffer. An export type or database type not listed here does
                // nothing.
                if (_sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.ExportSql)
                {
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        // The MySQL and TDengine writers buffer SQL text and use dicSqlHead.
                        // MongoDB buffers objects, and SQL Server buffers DataTables, which fit
                        // ExecuteBulkCopySqlServer.
                        ExportStepExportSql(item, ndc, cycleItem,stepData, nSeqId, nLastSeq,ListAuxData, dicSpecialValue, step, dicExportMysqlData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        ExportStepMongoDB(item, ndc, cycleItem, stepData, nSeqId, nLastSeq,ListAuxData, dicSpecialValue, step, dicExportMongoDbData, dicEndSeqId, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        ExportStepExportSqlServer(item, ndc, cycleItem,stepData, nSeqId, nLastSeq,ListAuxData, dicSpecialValue, step, dicExportSqlServerData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        ExportStepTDengine(item, ndc, cycleItem,stepData, nSeqId, nLastSeq, ListAuxData, dicSpecialValue, step, dicExportTDengineData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo);
                    }
                    
                }
                else if (_sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    // Interface upload gathers rows into exportResult and gets no table names or
                    // SQL headers.
                    ExportStepInterfaceUpload(item, ndc, cycleItem,stepData, nSeqId, nLastSeq,ListAuxData, dicSpecialValue, step, exportResult, dicEndSeqId, dicExportInfo);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so one failed step does not stop the caller's
                // loop over steps.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The tail of the buffered data is flushed according to StepExportType. Nothing is
        /// flushed here for interface upload.
        /// </summary>
        private void PushStepTailData(Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData, 
            Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData, 
            Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData, 
            Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData,
            Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult,
            Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName,
            Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
            ChlTestData item)
        {
            try
            {
                // Uses the same dispatch as ExportStep, so the tail goes to the same writer and
                // buffers the steps were sent to.
                if (_sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.ExportSql)
                {
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        PushStepTailDataMysql(dicExportMysqlData, dicSqlHead, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        PushStepTailDataMongoDB(dicExportMongoDbData, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        PushStepTailDataSqlServer(dicExportSqlServerData, dicSqlHead, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        // Only the TDengine flush also receives the channel's ChlTestData item.
                        PushStepTailDataTDengine(dicExportTDengineData, dicSqlHead, dicTableName, dicExportInfo, item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
