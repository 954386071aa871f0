/*
 * Works out where the export of each data type for one channel test should resume, and records
 * that progress for later runs. GetLastReqID first checks the export mode. Interface uploads and
 * historical tasks read their position from the pelvito_info or pelvito_h_info bookkeeping.
 * Database exports with a fixed table query that table directly. Auto-created tables are found
 * through GetTableName, then queried with the per-database GetLastReqID overload, falling back to
 * or adding in older time-partitioned tables from GetExportHistoryTableName or GetLastTableName.
 * ReplaceIntoPelvitoInfo writes table name, create type, index and table history back into the
 * bookkeeping table that GetTableName reads, and FilterErrSendTip uses _dicErrLog to throttle
 * repeated warnings per data type.
 */
using Common;
using Common.Log;
using Common.Resource;
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region 公共方法

        /// <summary>
        /// 过滤重复量错误，并发送
        /// </summary>
        /// <param name="exportDataType"></param>
        /// <param name="leaver"></param>
        /// <param name="str"></param>
        public void FilterErrSendTip(ExportEnum.ExportDataType exportDataType, Leaver leaver, string str)
        {
            // _dicErrLog holds one entry per data type: the last message sent and when it was
            // sent. A data type that has never warned before always gets its message sent.
            if (!_dicErrLog.ContainsKey(exportDataType))                    //不存在 加入并发送
            {
                // The tip is sent before the entry is stored, and it is always sent at Warning
                // level.
                this.SendTip(Leaver.Warning, str);
                // Recording the send time here starts the five-minute quiet window for this
                // message.
                _dicErrLog[exportDataType] = new Tuple<string, DateTime>(str, DateTime.Now);
            }
            else                                              //存在
            {
                // A different message for the same data type replaces the stored one, so only the
                // latest reason is tracked per type.
                if (!_dicErrLog[exportDataType].Item1.Equals(str))            //出错原因不一样
                {
                    // Replacing the entry resets the timer, so a new reason goes out at once
                    // rather than waiting out the previous message's window.
                    _dicErrLog[exportDataType] = new Tuple<string, DateTime>(str, DateTime.Now);
                    this.SendTip(Leaver.Warning, str);
                }
                else                                        //出错原因一样
                {
                    // The same message is repeated only after strictly more than five minutes. For
                    // example, a send at 10:00 suppresses repeats at 10:03 and at exactly 10:05,
                    // and the next repeat goes out at 10:06, which then becomes the new reference
                    // time.
                    if ((DateTime.Now - _dicErrLog[exportDataType].Item2).TotalMinutes > 5)              //超过5分钟
                    {
                        this.SendTip(Leaver.Warning, str);
                        // The timestamp is refreshed only when a tip is actually sent, so
                        // suppressed repeats do not push the window forward.
                        _dicErrLog[exportDataType] = new Tuple<string, DateTime>(str, DateTime.Now);
                    }
                }
            }
        }

        #endregion 公共方法

        #region 私有方法

        /// <summary>
        /// 获取dbwb_info表中的最后sqlid
        /// </summary>
        private uint GetLastReqID(uint nDevUid, byte nUnitID, int nChlID, uint nTestID, ExportEnum.ExportDataType t, string strChl, bool bHisTask = false)
        {
            // Zero is the fallback result: it is returned when no position is found, when a table
            // is missing, and when any exception is caught below.
            uint lastReqID = 0;
            try
            {
                string strTableName = string.Empty;

                // ChlStatus has only the interface and historical branch. For database export of
                // channel status, control falls through to the final return and yields 0.
                if (t == ExportEnum.ExportDataType.ChlStatus)
                {
                    // For interface uploads and for historical tasks, progress comes only from the
                    // local pelvito_info or pelvito_h_info bookkeeping, never from the target database.
                    if (_sysConfig.ExportSql.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload
                        || bHisTask)
                    {
                        // ChlStatus passes true as the last argument to GetIndexFromPelvitoInfo,
                        // while every other data type passes false.
                        lastReqID =  GetIndexFromPelvitoInfo(nDevUid, nUnitID, nChlID, nTestID, strChl, t, bHisTask, true);               
                        return lastReqID;
                    }
                }
                else if (t == ExportEnum.ExportDataType.StepSet)
                {
                    if (_sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.InterfaceUpload
                        || bHisTask)
                    {
                        // The position is taken from the bookkeeping row rather than from the
                        // exported data.
                        lastReqID = GetIndexFromPelvitoInfo(nDevUid, nUnitID, nChlID, nTestID, strChl, t, bHisTask, false);
                        return lastReqID;
                    }
                    else
                    {
                        // Without AutoCreateTable there is a single configured step-set table. It
                        // is queried directly, with no bookkeeping lookup and no history of older
                        // tables.
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            // Column titles come from DicStepSetDisplayTitle, so the query follows
                            // whatever column names the user configured. data_no is the column
                            // whose highest value becomes the resume position.
                            lastReqID = GetLastReqID(_sysConfig.ExportSql.StepSetTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID],
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no],
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                            return lastReqID;
                        }

                        // Starts as Undefine so that the history and fallback logic further down
                        // can tell whether GetTableName found a row.
                        ExportEnum.TableType createType = ExportEnum.TableType.Undefine;
                        // createType is filled in only when a pelvito_info row exists. If it stays
                        // Undefine, no previous-table lookup is done below.
                        strTableName = GetTableName(nDevUid, nUnitID, nChlID, nTestID, t, ref createType, bHisTask);

                        // TDengine always writes to the configured table name, whatever name
                        // pelvito_info recorded. This override must come after GetTableName so that
                        // createType is still captured.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            strTableName = _sysConfig.ExportSql.StepSetTableName;
                        }

                        // GetTableName returns an empty name when pelvito_info has no row for this
                        // key or the lookup failed. Without a table there is nothing to query, so
                        // export starts from 0.
                        if (string.IsNullOrWhiteSpace(strTableName))
                        {
                            return 0;
                        }

                        // First, look for the last position in the table currently recorded for
                        // this test.
                        lastReqID = GetLastReqID(strTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID],
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no],
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                        // The older-table logic runs only for time-partitioned tables whose create
                        // type was found in pelvito_info.
                        if (createType != ExportEnum.TableType.Undefine)
                        {
                            //查询出所有表
                            List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                            // Only MySQL and SQL Server fall back to an older table, and only when
                            // the current table has no matching rows, for example after a new
                            // period's table has just been created.
                            if (lastReqID == 0)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql
                                    || _sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                                {
                                    string strLastTableName = string.Empty;
                                    // With at most one recorded table, the previous period's name
                                    // is derived from the current name. For example, a Month table
                                    // ending in 202403 with index 1 gives the same prefix ending
                                    // in 202402.
                                    if (listTable.Count <= 1)
                                    {
                                        strLastTableName = GetLastTableName(strTableName, createType, 1);
                                    }
                                    else
                                    {
                                        // With two or more recorded tables, the second entry of
                                        // the history list is used as the previous table.
                                        strLastTableName = listTable[1];
                                    }

                                    lastReqID = GetLastReqID(strLastTableName,
                                        nTestID,
                                        _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID],
                                        _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no],
                                        _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl],
                                        strChl,
                                        _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                                }
                            }
                            // For MongoDB, the values from every history entry except index 0 are
                            // added to the current table's value. For example, a current 120 and
                            // two older entries returning 500 and 300 give 920.
                            if (listTable.Count() > 1)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                                {
                                    // The loop walks from the last entry down to index 1, so the
                                    // first history entry is never added here.
                                    for (int i = listTable.Count() - 1; i > 0; i--)
                                    {
                                        lastReqID += GetLastReqID(listTable[i],
                                            nTestID,
                                            _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID],
                                            _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no],
                                            _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl],
                                            strChl,
                                            _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.CycleLayer)
                {
                    // The cycle branch follows the same steps as StepSet, with CycleExportType,
                    // CycleTableName and the DicCycleDisplayTitle columns keyed by DfType.
                    if (_sysConfig.ExportSql.CycleExportType == ExportEnum.ExportType.InterfaceUpload
                        || bHisTask)
                    {
                        lastReqID = GetIndexFromPelvitoInfo(nDevUid, nUnitID, nChlID, nTestID, strChl, t, bHisTask, false);                
                        return lastReqID;
                    }
                    else
                    {
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            // seqID is the cycle column whose highest value is read as the resume
                            // position.
                            lastReqID = GetLastReqID(_sysConfig.ExportSql.CycleTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID],
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID],
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                            return lastReqID;
                        }
                        // Reset per branch, so each data type looks up its own pelvito_info row by
                        // its data type value.
                        ExportEnum.TableType createType = ExportEnum.TableType.Undefine;
                        strTableName = GetTableName(nDevUid, nUnitID, nChlID, nTestID, t, ref createType, bHisTask);

                        // TDengine queries the configured cycle table, whatever name pelvito_info
                        // holds.
                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            strTableName = _sysConfig.ExportSql.CycleTableName;
                        }

                        if (string.IsNullOrWhiteSpace(strTableName))
                        {
                            return 0;
                        }

                        // The same current-table, previous-table and MongoDB-sum sequence as
                        // StepSet follows, using the cycle titles.
                        lastReqID = GetLastReqID(strTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID],
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID],
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);


                        if (createType != ExportEnum.TableType.Undefine)
                        {
                            //查询出所有表
                            List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                            // A zero on MySQL or SQL Server means no matching row in the current
                            // cycle table, so one table back is tried.
                            if (lastReqID == 0)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql
                                    || _sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                                {
                                    string strLastTableName = string.Empty;
                                    if (listTable.Count <= 1)
                                    {
                                        strLastTableName = GetLastTableName(strTableName, createType, 1);
                                    }
                                    else
                                    {
                                        strLastTableName = listTable[1];
                                    }

                                    lastReqID = GetLastReqID(strLastTableName,
                                        nTestID,
                                        _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID],
                                        _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID],
                                        _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                                        strChl,
                                        _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                                }
                            }
                            if (listTable.Count() > 1)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                                {
                                    // The MongoDB cycle values from older tables are added to the
                                    // current value in the same way as for step sets.
                                    for (int i = listTable.Count() - 1; i > 0; i--)
                                    {
                                        lastReqID += GetLastReqID(listTable[i],
                                            nTestID,
                                            _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID],
                                            _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID],
                                            _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                                            strChl,
                                            _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.StepLayer)
                {
                    // Step layer data uses StepExportType and the DicStepDisplayTitle columns,
                    // again with seqID as the sequence column.
                    if (_sysConfig.ExportSql.StepExportType == ExportEnum.ExportType.InterfaceUpload
                        || bHisTask)
                    {
                        lastReqID = GetIndexFromPelvitoInfo(nDevUid, nUnitID, nChlID, nTestID, strChl, t, bHisTask, false);                
                        return lastReqID;
                    }
                    else
                    {
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            // In fixed-table mode the configured StepTableName is queried once and
                            // its result returned as is.
                            lastReqID = GetLastReqID(_sysConfig.ExportSql.StepTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID],
                                _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID],
                                _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);
                            return lastReqID;
                        }

                        ExportEnum.TableType createType = ExportEnum.TableType.Undefine;
                        strTableName = GetTableName(nDevUid, nUnitID, nChlID, nTestID, t, ref createType, bHisTask);

                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            strTableName = _sysConfig.ExportSql.StepTableName;
                        }

                        // A blank table name here means no bookkeeping row, unless TDengine has
                        // just replaced it with the configured name.
                        if (string.IsNullOrWhiteSpace(strTableName))
                        {
                            return 0;
                        }

                        lastReqID = GetLastReqID(strTableName,
                            nTestID,
                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID],
                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID],
                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl],
                            strChl,
                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);

                        // Older step tables are considered only when pelvito_info recorded a
                        // time-partitioned create type.
                        if (createType != ExportEnum.TableType.Undefine)
                        {
                            //查询出所有表
                            List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                            // MySQL and SQL Server fall back to one previous step table when the
                            // current one yields nothing.
                            if (lastReqID == 0)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql
                                    || _sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                                {
                                    string strLastTableName = string.Empty;
                                    if (listTable.Count <= 1)
                                    {
                                        strLastTableName = GetLastTableName(strTableName, createType, 1);
                                    }
                                    else
                                    {
                                        strLastTableName = listTable[1];
                                    }

                                    lastReqID = GetLastReqID(strLastTableName,
                                        nTestID,
                                        _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID],
                                        _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID],
                                        _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl],
                                        strChl,
                                        _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);
                                }
                            }
                            if (listTable.Count() > 1)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                                {
                                    for (int i = listTable.Count() - 1; i > 0; i--)
                                    {
                                        lastReqID += GetLastReqID(listTable[i],
                                            nTestID,
                                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Test_ID],
                                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.seqID],
                                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl],
                                            strChl,
                                            _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.PC_Name]);
                                    }
                                }
                            }
                        }
                    }

                }
                else if (t == ExportEnum.ExportDataType.RecordLayer)
                {
                    // Record layer data uses RecordExportType and DicRecordDisplayTitle, and reads
                    // its position from the RecordID column instead of seqID.
                    if (_sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.InterfaceUpload
                        || bHisTask)
                    {
                        lastReqID = GetIndexFromPelvitoInfo(nDevUid, nUnitID, nChlID, nTestID, strChl, t, bHisTask, false);                
                        return lastReqID;
                    }
                    else
                    {
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            // With AutoCreateTable off, the single RecordTableName is queried for
                            // the highest RecordID of this test, host and channel.
                            lastReqID = GetLastReqID(_sysConfig.ExportSql.RecordTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID],
                                _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID],
                                _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                            return lastReqID;
                        }

                        ExportEnum.TableType createType = ExportEnum.TableType.Undefine;
                        // The pelvito_info row for the record data type supplies the current table
                        // and its create type.
                        strTableName = GetTableName(nDevUid, nUnitID, nChlID, nTestID, t, ref createType, bHisTask);

                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            strTableName = _sysConfig.ExportSql.RecordTableName;
                        }

                        if (string.IsNullOrWhiteSpace(strTableName))
                        {
                            return 0;
                        }

                        lastReqID = GetLastReqID(strTableName,
                            nTestID,
                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID],
                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID],
                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl],
                            strChl,
                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);

                        // The older-table handling repeats the StepSet logic with the record
                        // column titles.
                        if (createType != ExportEnum.TableType.Undefine)
                        {
                            //查询出所有表
                            List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                            // A zero from the current record table on MySQL or SQL Server leads to
                            // a lookup in the previous table.
                            if (lastReqID == 0)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql
                                    || _sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                                {
                                    string strLastTableName = string.Empty;
                                    if (listTable.Count <= 1)
                                    {
                                        strLastTableName = GetLastTableName(strTableName, createType, 1);
                                    }
                                    else
                                    {
                                        strLastTableName = listTable[1];
                                    }

                                    lastReqID = GetLastReqID(strLastTableName,
                                        nTestID,
                                        _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID],
                                        _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID],
                                        _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl],
                                        strChl,
                                        _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                                }
                            }
                            if (listTable.Count() > 1)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                                {
                                    for (int i = listTable.Count() - 1; i > 0; i--)
                                    {
                                        lastReqID += GetLastReqID(listTable[i],
                                            nTestID,
                                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID],
                                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID],
                                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl],
                                            strChl,
                                            _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.Log)
                {
                    // Log export uses LogExportType and DicLogDisplayTitle keyed by
                    // ExportEnum.Log. Data_No is the sequence column and PC_name the host column.
                    if (_sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.InterfaceUpload
                        || bHisTask)
                    {
                        lastReqID = GetIndexFromPelvitoInfo(nDevUid, nUnitID, nChlID, nTestID, strChl, t, bHisTask, false);                
                        return lastReqID;
                    }
                    else
                    {
                        if (!_sysConfig.ExportSql.AutoCreateTable)
                        {
                            // Fixed-table log export queries the configured LogTableName directly.
                            lastReqID = GetLastReqID(_sysConfig.ExportSql.LogTableName,
                                nTestID,
                                _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID],
                                _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No],
                                _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl],
                                strChl,
                                _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                            return lastReqID;
                        }

                        ExportEnum.TableType createType = ExportEnum.TableType.Undefine;
                        // The log table name and create type come from the bookkeeping row for the
                        // Log data type.
                        strTableName = GetTableName(nDevUid, nUnitID, nChlID, nTestID, t, ref createType, bHisTask);

                        if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            strTableName = _sysConfig.ExportSql.LogTableName;
                        }

                        if (string.IsNullOrWhiteSpace(strTableName))
                        {
                            return 0;
                        }

                        lastReqID = GetLastReqID(strTableName,
                            nTestID,
                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID],
                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No],
                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl],
                            strChl,
                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);

                        // The log branch ends with the same previous-table fallback and MongoDB
                        // summing as the other data types.
                        if (createType != ExportEnum.TableType.Undefine)
                        {
                            //查询出所有表
                            List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                            if (lastReqID == 0)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql
                                    || _sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                                {
                                    string strLastTableName = string.Empty;
                                    if (listTable.Count <= 1)
                                    {
                                        strLastTableName = GetLastTableName(strTableName, createType, 1);
                                    }
                                    else
                                    {
                                        strLastTableName = listTable[1];
                                    }

                                    lastReqID = GetLastReqID(strLastTableName,
                                        nTestID,
                                        _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID],
                                        _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No],
                                        _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl],
                                        strChl,
                                        _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                                }
                            }
                            if (listTable.Count() > 1)
                            {
                                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                                {
                                    for (int i = listTable.Count() - 1; i > 0; i--)
                                    {
                                        lastReqID += GetLastReqID(listTable[i],
                                            nTestID,
                                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID],
                                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No],
                                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl],
                                            strChl,
                                            _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached by every branch that did not return early. This includes ChlStatus in
                // database mode, which still holds 0 here.
                return lastReqID;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as 0, so callers cannot tell an error apart
                // from a test with nothing exported yet.
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Returns nsqlid as passed in, unless the history lookup throws, in which case the error
        /// is logged and 0 is returned.
        /// </summary>
        private uint GetLastReqID_MongoDb(uint nsqlid, uint nDevUid, byte nUnitID, int nChlID, uint nTestID, ExportEnum.ExportDataType t, string strChl, bool bHisTask = false)
        {
            try
            {
                List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                for (int i = 0; i < listTable.Count; i++)
                {
                }

                return nsqlid;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 获取请求自增ID
        /// </summary>
        /// <param name="nTestID"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        private uint GetLastReqID(string strTableName, uint nTestID, string strTestIDTitle, string strSeqIDTitle, string strChlTitle, string strChl, string strPCNameTitle)
        {
            try
            {
                // A table that does not exist yet gives 0 without querying, so export starts from
                // the beginning.
                if (!ExistsSqlTable(strTableName))
                {
                    return 0;
                }

                string strSql = string.Empty;

                uint lastReqID = 0;

                // Single quotes are doubled because host and channel are placed inside quoted SQL
                // literals. For example, a channel A'1 becomes A''1.
                string strHostNameSql = (strHostName ?? string.Empty).Replace("'", "''");
                string strChlSql = (strChl ?? string.Empty).Replace("'", "''");

                // Each database type builds its own query: latest sequence value for this test ID,
                // host name and channel.
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                {
                    //查询数据库中最后记录的序号
                    StringBuilder sb = new StringBuilder();
                    // Column and table names are concatenated from configuration without quoting.
                    // Only the host and channel values are quoted and escaped.
                    sb.Append(" select " + strSeqIDTitle + " from ");
                    sb.Append(" " +strTableName+ " where ");
                    sb.Append($" {strTestIDTitle} = {nTestID} ");
                    sb.Append(" and " + strPCNameTitle + " = '" + strHostNameSql + "' ");
                    sb.Append(" and " + strChlTitle + " = '" + strChlSql + "' ");
                    // CONVERT to UNSIGNED sorts numerically, so a text value 10 ranks above 9.
                    // Plain text ordering would put 9 first.
                    sb.Append(" order by CONVERT(" + strSeqIDTitle + ",UNSIGNED) desc limit 1");
                    strSql = sb.ToString();
                    DataView dt = null;
                    // The query runs inside a FuncTime scope labelled with the channel, built from
                    // the Channelqueryno resource.
                    using (new FuncTime(string.Format(Resource1.Channelqueryno,strChl), 1000, true))
                    {
                        dt = MySqlHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, _sysConfig.ExportSql.SqlPort, strSql, "");
                        // No rows means this host and channel have written nothing for the test in
                        // this table, so 0 is returned.
                        if (dt == null || dt.Count == 0)
                        {
                            return 0;
                        }
                    }
                    // Only the first row is read, which after the descending order and limit is
                    // the highest sequence value.
                    lastReqID = Sql.ParseUInt32(dt, 0, strSeqIDTitle);
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                {
                    // MongoDB takes a field-to-value filter instead of SQL text. The test ID is
                    // stored as a string, and host and channel are passed without quote doubling
                    // because they are not part of SQL text.
                    Dictionary<string, object> dicMongo = new Dictionary<string, object>();
                    dicMongo[strTestIDTitle] = nTestID.ToString();
                    dicMongo[strPCNameTitle] = strHostName;
                    dicMongo[strChlTitle] = strChl;
                    // ExecuteSqlidMongo turns the filter and collection name into the returned
                    // value.
                    lastReqID = ExecuteSqlidMongo(strTableName, dicMongo);
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                {
                    //查询数据库中最后记录的序号
                    StringBuilder sb = new StringBuilder();
                    // SQL Server uses bracketed identifiers and TOP 1 instead of LIMIT.
                    sb.Append(" select top 1 [" + strSeqIDTitle + "] from ");
                    sb.Append(" [" + strTableName + "] where ");
                    sb.Append($" [{strTestIDTitle}] = {nTestID} ");
                    sb.Append(" and [" + strPCNameTitle + "] = '" + strHostNameSql + "' ");
                    sb.Append(" and [" + strChlTitle + "] = '" + strChlSql + "' ");
                    // Adding 0 forces numeric ordering of the sequence column, matching the
                    // CONVERT used for MySQL.
                    sb.Append(" order by [" + strSeqIDTitle + "]+0 desc");
                    strSql = sb.ToString();
                    DataView dt = null;
                    using (new FuncTime(string.Format(Resource1.Channelqueryno, strChl), 1000, true))
                    {
                        // ExecuteSqlServer supplies the connection, so only the SQL text is
                        // passed.
                        dt = ExecuteSqlServer(strSql);
                        if (dt == null || dt.Count == 0)
                        {
                            return 0;
                        }
                    }
                    lastReqID = Sql.ParseUInt32(dt, 0, strSeqIDTitle);
                }
                else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                {
                    // TDengine selects the same column but orders by the ts timestamp column. The
                    // value returned is from the newest row, not necessarily the largest sequence
                    // number.
                    StringBuilder sb = new StringBuilder();
                    sb.Append(" select " + strSeqIDTitle + " from ");
                    sb.Append(" " + strTableName + " where ");
                    sb.Append($" {strTestIDTitle} = {nTestID} ");
                    sb.Append(" and " + strPCNameTitle + " = '" + strHostNameSql + "' ");
                    sb.Append(" and " + strChlTitle + " = '" + strChlSql + "' ");
                    sb.Append(" order by ts desc limit 1");
                    strSql = sb.ToString();
                    List<TaosHelper.TDengineData> dt = null;
                    using (new FuncTime(string.Format(Resource1.Channelqueryno, strChl), 1000, true))
                    {
                        // The TDengine result is a list of TDengineData, so emptiness is checked
                        // by Count as with the DataView.
                        dt = ExecuteTDengine(strSql);
                        if (dt == null || dt.Count == 0)
                        {
                            return 0;
                        }
                    }
                    // TaosHelper.ParseUInt32 reads the sequence column from the first row of the
                    // TDengine result.
                    lastReqID = TaosHelper.ParseUInt32(dt, 0, strSeqIDTitle);
                }

                return lastReqID;
            }
            catch (Exception ex)
            {
                // Errors from the existence check or the query are logged and give 0.
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 获取表名
        /// </summary>
        /// <param name="nDevUid"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="t"></param>
        /// <param name="createType"></param>
        /// <param name="bHisTask"></param>
        /// <returns></returns>
        public string GetTableName(uint nDevUid, byte nUnitID, int nChlID, uint nTestID, ExportEnum.ExportDataType t, ref ExportEnum.TableType createType, bool bHisTask = false)
        {
            // The result stays empty when no row matches or an exception occurs, and callers test
            // it with IsNullOrWhiteSpace.
            string tableName = string.Empty;

            try
            {
                string strPelvitoInfo = "pelvito_info";
                // Historical tasks keep their progress in pelvito_h_info, separate from live tasks,
                // so the two never overwrite each other's rows.
                if (bHisTask)
                {
                    strPelvitoInfo = "pelvito_h_info";
                }

                // The row is identified by device, unit, channel, data type and test. The data
                // type is stored as its integer enum value. All five are numbers, so nothing is
                // quoted.
                string strSql = string.Format($" SELECT table_name, create_type FROM {strPelvitoInfo} WHERE dev_uid = {nDevUid} " +
                    $"AND unit_id = {nUnitID} AND chl_id = {nChlID} AND Data_type = {(int)t} AND test_id = {nTestID}");

                // The bookkeeping table is queried through the host-only MySqlHelper.Execute
                // overload, not the configured export database.
                DataView dv = MySqlHelper.Execute("127.0.0.1", strSql, false);

                // createType is only assigned when a row is found, so on no row the caller's
                // value, normally Undefine, stays unchanged.
                if (dv == null || dv.Count == 0)
                {
                    return tableName;
                }

                // Only the first matching row is used.
                tableName = Sql.ParseStr(dv, 0, "table_name");

                // create_type is stored as an integer and cast back to TableType. This is what
                // lets GetLastReqID decide on older-table lookups.
                createType = (ExportEnum.TableType)Sql.ParseUInt32(dv, 0, "create_type");

                return tableName;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return tableName;
            }
        }

        /// <summary>
        /// 根据时间戳创建时间
        /// </summary>
        /// <param name="strTableNameNow"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public string GetLastTableName(string strTableNameNow, ExportEnum.TableType t, int nLastIndex)
        {
            string lastTableName = string.Empty;

            try
            {
                // Undefine tables have no date suffix, and a non-positive step means no offset, so
                // the name is returned unchanged in both cases.
                if (t == ExportEnum.TableType.Undefine || nLastIndex <= 0)
                {
                    return strTableNameNow;
                }

                //生成日期
                DateTime time = DateTime.Now;

                // The name is split into a prefix and a trailing date string whose length depends
                // on the table type. For example, a Month name ending in 202401 gives the prefix
                // plus 202401.
                string strCreate = strTableNameNow.Substring(0, strTableNameNow.Length - ExportEnum.DateTimeStrLength(t));

                string strTime = strTableNameNow.Substring(strTableNameNow.Length - ExportEnum.DateTimeStrLength(t));

                // Year, Month, Day and Hour parse the suffix with an exact format, so a suffix
                // that does not match throws and the catch returns an empty name.
                if (t == ExportEnum.TableType.Year)
                {
                    time = DateTime.ParseExact(strTime, "yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    // For example, suffix 2024 with index 1 becomes 2023.
                    lastTableName = strCreate + time.AddYears(-nLastIndex).ToString("yyyy");
                }
                else if (t == ExportEnum.TableType.Month)
                {
                    time = DateTime.ParseExact(strTime, "yyyyMM", System.Globalization.CultureInfo.CurrentCulture);
                    // AddMonths handles year rollover: 202401 with index 1 becomes 202312.
                    lastTableName = strCreate + time.AddMonths(-nLastIndex).ToString("yyyyMM");
                }
                else if (t == ExportEnum.TableType.Week)
                {
                    // Week suffixes are a four-digit year followed by a week number, handled by
                    // hand because DateTime has no week parsing. TryParse leaves 0 for unreadable
                    // digits.
                    int tabY = 0;
                    int tabW = 0;

                    int.TryParse(strTime.Substring(0, 4), out tabY);
                    int.TryParse(strTime.Substring(4), out tabW);

                    int tabId = tabY;
                    int tabIndex = tabW;
                    // Going back past week 1 wraps into earlier years, counting every year as 53
                    // weeks. From 202402: index 1 gives 202401, index 2 gives 202353, index 3
                    // gives 202352.
                    if (tabW <= nLastIndex)
                    {
                        // Years to step back: 1 for offsets of 0 to 52 past the current week, 2
                        // for 53 to 105, and so on.
                        tabId = tabY - ((nLastIndex - tabW) / 53 + 1);
                        tabIndex = 53 - (nLastIndex - tabW) % 53;
                    }
                    else
                    {
                        // Staying within the same year, only the week number decreases.
                        tabIndex = tabW - nLastIndex;
                    }

                    // Year and week are zero-padded, so week 5 of 2023 becomes 202305 and matches
                    // the suffix format that is parsed.
                    lastTableName = strCreate + string.Format("{0:D4}{1:D2}", tabId, tabIndex);
                }
                else if (t == ExportEnum.TableType.Day)
                {
                    time = DateTime.ParseExact(strTime, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                    // Day tables step back by calendar days, so 20240301 with index 1 becomes
                    // 20240229.
                    lastTableName = strCreate + time.AddDays(-nLastIndex).ToString("yyyyMMdd");
                }
                else if (t == ExportEnum.TableType.Hour)
                {
                    time = DateTime.ParseExact(strTime, "yyyyMMddHH", System.Globalization.CultureInfo.CurrentCulture);
                    // Hour tables step back across day boundaries, so 2024030100 with index 1
                    // becomes 2024022923.
                    lastTableName = strCreate + time.AddHours(-nLastIndex).ToString("yyyyMMddHH");
                }

                // A TableType not matched above falls through with an empty name.
                return lastTableName;
            }
            catch (Exception ex)
            {
                // Parse failures are logged, and whatever was assigned so far, normally empty, is
                // returned.
                LogFile.LogErr(ex.ToString());
                return lastTableName;
            }
        }

        /// <summary>
        /// 插入或替换数据到dbwb_info表
        /// </summary>
        /// <param name="t"></param>
        /// <param name="createType"></param>
        /// <param name="strTableName"></param>
        /// <param name="nIndex"></param>
        /// <param name="bHaveTableName"></param>
        public void ReplaceIntoPelvitoInfo(uint nDevUid, byte nUnitID, int nChlID, uint nTestID,
            ExportEnum.ExportDataType t, ExportEnum.TableType createType, string strTableName,
            uint nIndex, bool bHaveTableName = true, bool bHisTask = false)
        {
            try
            {
                // When a table name is expected but blank, nothing is written, which leaves any
                // existing bookkeeping row as it was.
                if (string.IsNullOrWhiteSpace(strTableName) & bHaveTableName)
                {
                    return;
                }

                // h_table stays empty when bHaveTableName is false, so such rows record no table
                // history.
                string h_table = string.Empty;

                // The history of tables used so far is stored alongside the current table, as the
                // comma-separated list that GetExportHistoryTableName is expected to return.
                if (bHaveTableName)
                {
                    //查询出所有表
                    List<string> listTable = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);

                    // With an empty history, the current table alone is recorded as the history.
                    if (listTable == null || listTable.Count == 0)
                    {
                        listTable.Add(strTableName);
                    }
                    // For example, two tables rec_202403 and rec_202402 are stored as
                    // rec_202403,rec_202402.
                    h_table = string.Join(",", listTable);
                }

                // Live and historical tasks write to different tables, matching the split used
                // when reading in GetTableName.
                string strPelvitoInfo = "pelvito_info";
                if (bHisTask)
                {
                    strPelvitoInfo = "pelvito_h_info";
                }

                // REPLACE INTO keeps one row per key, with the latest index and table replacing
                // any earlier row. This relies on a unique key in pelvito_info over the identifying
                // columns.
                StringBuilder sb = new StringBuilder($"REPLACE INTO {strPelvitoInfo}"
                    + "(dev_uid, unit_id, chl_id, data_type, test_id, create_type, table_name, export_index, h_table) "
                    + "VALUES");
                // Numeric columns are written unquoted. The table name and history are quoted with
                // single quotes doubled.
                sb.Append(string.Format(
                    "({0}, {1}, {2}, {3}, {4},{5},'{6}',{7},'{8}')",
                    nDevUid, nUnitID, nChlID, (int)t, nTestID,
                    (int)createType, (strTableName ?? string.Empty).Replace("'", "''"), nIndex, h_table.Replace("'", "''")));

                int r = -1;

                // The write is attempted up to ten times, and stops at the first result other than
                // -1, which is treated as failure.
                for (int i = 0; i < 10; i++)
                {
                    r = MySqlHelper.ExecuteNonQuery("127.0.0.1", sb.ToString());
                    if (r != -1)
                    {
                        break;
                    }
                }

                // Only after all ten attempts fail is the Updatedbwbfail resource message logged.
                // The caller is not told.
                if (r == -1)
                {
                    LogFile.LogErr(Resource.Updatedbwbfail);
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the history lookup or the write are logged and not rethrown.
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion 私有方法
    }
}
