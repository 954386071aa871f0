/*
 * Exports device log records from an NDC data file to one configured destination (MySQL, MongoDB,
 * SQL Server, TDengine or an interface upload) and remembers how far each channel's export has
 * got. GetLogData drives the run: it opens the file, finds how many log items were already
 * exported through GetLogSeq, and passes each newer item to GetLogItemData. GetLogItemData hands
 * the item to the builder for the active backend, which adds one row to that backend's collection.
 * ExportLogData then picks the target table, hands the collection to the matching exporter and
 * writes the new end index with ReplaceIntoPelvitoInfo. Per-channel progress lives in
 * _dicExportChlReqId, keyed by the channel string, and the field list and field types come from
 * m_DicLogExport and m_DicLogDataType.
 */
using Common;
using Common.Ndc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// Reads the saved export_index for one channel and data type from the MySQL server at
        /// 127.0.0.1. A return of 0 means no row was found or the query threw, so callers cannot
        /// tell "nothing exported" from a failure. For example, dev 5, unit 1, channel 3, test 7 of
        /// type Log gives WHERE dev_uid = 5 AND unit_id = 1 AND chl_id = 3 AND test_id = 7 AND
        /// data_type = (int)Log.
        /// </summary>
        public uint GetIndexFromPelvitoInfo(uint nDevUid, byte nUnitID, int nChlID, uint nTestID, string strChl, ExportEnum.ExportDataType t, bool bHisTask = false,bool bIsChlStatus = false)
        {
            uint ret = 0;
            try
            {
                string strDataInfoName = "pelvito_info";
                // Historical tasks keep their progress rows in pelvito_h_info, so both tables are
                // read with the same columns.
                if (bHisTask)
                {
                    strDataInfoName = "pelvito_h_info";
                }
                string strSql;
                // With bIsChlStatus the test_id filter is left out, so any row for the channel and
                // data type matches and nTestID is ignored.
                if (bIsChlStatus==true)
                {
                    strSql = string.Format("SELECT export_index FROM `{0}` WHERE dev_uid = {1} AND unit_id = {2} AND chl_id = {3} AND data_type = {4}", strDataInfoName, nDevUid, nUnitID, nChlID, (int)t);
                }
                else
                {
                    strSql = string.Format("SELECT export_index FROM `{0}` WHERE dev_uid = {1} AND unit_id = {2} AND chl_id = {3} AND test_id = {4} AND data_type = {5}", strDataInfoName, nDevUid, nUnitID, nChlID, nTestID, (int)t);
                }
                // The query runs inside a FuncTime scope labelled with the channel string. The
                // using block disposes the scope whether the query returns, exits early or throws.
                using (new FuncTime(string.Format(Common.Resource.Resource1.Channelqueryno, strChl), 1000))
                {
                    DataView dvLogUploadInfo = Common.MySqlHelper.Execute("127.0.0.1", strSql);
                    if (dvLogUploadInfo == null || dvLogUploadInfo.Count == 0)
                    {
                        return 0;
                    }
                    // Only the first row is read, so if several rows match, the others are
                    // ignored.
                    ret = Sql.ParseUInt32(dvLogUploadInfo, 0, "export_index");
                }
                return ret;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return ret;
            }
        }
        /// <summary>
        /// 如果是上传到数据库需要额外判断数据表是不是存在
        /// </summary>
        /// <param name="strTable"></param>
        /// <returns></returns>
        public bool GetSqlTableIsUpload(string strTable = "")
        {
            try
            {
                // An empty or whitespace table name skips every check and returns true. Database
                // types other than MySQL and MongoDB also return true without being checked.
                uint count = 0;
                if (!string.IsNullOrWhiteSpace(strTable))
                {
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        // For MySQL only a failed count query blocks the upload; a table that
                        // exists but has 0 rows still returns true. The count written to count is
                        // not used here.
                        if (!GetSqlTableCount(strTable, ref count))
                        {
                            return false;
                        }
                    }else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        // For MongoDB a zero count from GetTableCountMongo is treated as "not
                        // available", so an empty collection also returns false.
                        if (GetTableCountMongo(strTable) == 0)
                        {
                            return false;
                        }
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
        /// 获取表的数据长度
        /// </summary>
        /// <param name="strTable"></param>
        /// <returns></returns>
        public bool GetSqlTableCount(string strTable,ref uint nCount)
        {
            try
            {
                string strSql = string.Format("SELECT COUNT(*) FROM  {0}", strTable);
                DataView dv = Common.MySqlHelper.Execute(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd,_sysConfig.ExportSql.SqlPort, strSql);
                // No result view or no rows returns false and leaves nCount as the caller passed
                // it.
                if (dv == null || dv.Count == 0)
                {
                    return false;
                }
                // The column is read by the literal header name "COUNT(*)" that MySQL gives an
                // unaliased count.
                nCount = Sql.ParseUInt32(dv, 0, "COUNT(*)");
                // Past ten million rows a warning is sent that carries the count and the whole
                // number of ten-million blocks. For example, 25,000,000 rows gives 25000000 /
                // 10000000 = 2. The method still returns true, so a large table only warns and
                // never stops the export.
                if (nCount > 10 * 1000 * 1000)
                {
                    SendTip(Log.Leaver.Warning, string.Format(Common.Resource.ResourceN.Datanotoolarge, strTable, nCount, (nCount / (10 * 1000 * 1000)).ToString()));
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
        /// 获取Log数据
        /// </summary>
        public void GetLogData(ChlTestData chlTestData, Common.Channel chl, Step step, string strChlLog, Common.Nda.IBTSFile file, bool bHisTask = false)
        {
            try
            {
                // Only NdcFile inputs are handled. Any other IBTSFile, or log export being turned
                // off in the config, ends the call with nothing exported and no progress changed.
                NdcFile ndcFile = file as NdcFile;
                if (!_sysConfig.ExportSql.HasLog || ndcFile == null)
                {
                    return;
                }
                // The file is opened only when needed. If opening fails the call returns quietly,
                // without logging.
                if (!ndcFile.IsOpened)
                {
                    if (!ndcFile.OpenFile())
                    {
                        return;
                    }
                }
                // An empty file records no progress, because the return comes before the ExportReq
                // entry is touched.
                if (ndcFile.DataCount() == 0)
                {
                    return;
                }
                // 最后一步需要上传掉电记录
                string strChlbackuptag = chlTestData.DevUidUnitChl_ID_ToString();
                // IsNdcUploadFinsh runs in two cases. One is when the DataUploadTag type is
                // configured and this channel's entry is marked finished. The other is when the
                // entry is not finished and the channel's work type is S.
                if ((_sysConfig.ExportSql.Contains(ExportEnum.DfType.DataUploadTag) && _dicTestDataChlInfo.ContainsKey(strChlbackuptag) && _dicTestDataChlInfo[strChlbackuptag].IsFinsh == true) || (_dicTestDataChlInfo[strChlbackuptag].IsFinsh == false && chl.WorkTypee == Common.WorkType.type.S))
                {
                    MySql.IsNdcUploadFinsh(ndcFile, strChlbackuptag, chl.SvrIP, chl.DevType);
                }
                // While the channel's test is not finished, the client is asked to flush data for
                // this device with SendFlushDf before the log items are read.
                if (_dicTestDataChlInfo[strChlbackuptag].IsFinsh == false)
                {
                    _client.SendFlushDf(chl.DevType,chl.DevID);
                }
                // Each channel key has one ExportReq. A new test ID on an existing entry first
                // calls InitSeq, and then TestID is set, so the ExportReq always names the test
                // being exported.
                if (!_dicExportChlReqId.ContainsKey(strChlbackuptag))
                {
                    _dicExportChlReqId[strChlbackuptag] = new ExportReq();
                }
                else if (_dicExportChlReqId[strChlbackuptag].TestID != chlTestData.TestID)
                {
                    _dicExportChlReqId[strChlbackuptag].InitSeq();
                }
                _dicExportChlReqId[strChlbackuptag].TestID = chlTestData.TestID;
                // All five collections are created, but only the one for the configured backend is
                // filled by GetLogItemData. The rest stay empty and are passed through to
                // ExportLogData unused.
                List<string> listMysqlData = new List<string>();
                List<object> listMongoDB = new List<object>();
                DataTable listSqlServer = new DataTable();
                List<string> listTDengineData = new List<string>();
                List<Dictionary<string, object>> listWeb = new List<Dictionary<string, object>>();
                uint nTestID = chlTestData.TestID;
                // Barcode, start time and end time are looked up once per call and reused for
                // every log item.
                string strBarcode = MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
                string strStartTime = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, StartTimeIsShowMs());
                string strEndTime = GetChlEndTime(chlTestData, chl);
                Dictionary<ExportEnum.Log, string> dicSpecialValue = new Dictionary<ExportEnum.Log, string>();
                // The Test_Code column takes the step's SN from this map. GetDicValueLogData
                // indexes the map directly for that field, so this entry must exist before any
                // item is built.
                dicSpecialValue[ExportEnum.Log.Test_Code] = step.SN;
                ExportDataInfo LogDataInfo = new ExportDataInfo(chlTestData.DevType, chlTestData.DevID, chlTestData.UnitID, chlTestData.ChlID, chlTestData.TestID,
                    ExportEnum.ExportDataType.Log, bHisTask);

                // The SQL Server DataTable gets its columns from m_DicLogExport and
                // m_DicLogDataType before any row is added. GetLogItemDataSqlServer adds rows by
                // position, so the columns must already be in this order.
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                {
                    if(listSqlServer.Columns.Count == 0)
                    {
                        ExportEnum.DataTableAddColumns(listSqlServer, m_DicLogExport, m_DicLogDataType);
                    }
                }
                // nLogSeqID is the number of items already exported. Items whose 1-based position
                // is at or below it are skipped.
                uint nLogSeqID = GetLogSeq(chlTestData, strChlbackuptag, bHisTask);
                List<LogData> listLogData = NdcFile.GetLogData(file, false);
                uint nLogIndex = 0;

                // Example: with nLogSeqID 40 and 45 items in the file, items 41 to 45 are built,
                // StartIndex becomes 41 and EndIndex becomes 45.
                foreach (LogData logItem in listLogData)
                {
                    nLogIndex++;
                    if (nLogIndex > nLogSeqID)
                    {
                        GetLogItemData(chlTestData, nTestID, step, file,
                            logItem, strBarcode, strStartTime, strEndTime, nLogIndex, dicSpecialValue,
                            listMysqlData, listMongoDB, listSqlServer, listTDengineData, listWeb);
                        // StartIndex 0 means "not set yet", which works because nLogIndex is
                        // incremented before use and so is never 0 here.
                        if (LogDataInfo.StartIndex == 0)
                        {
                            LogDataInfo.StartIndex = nLogIndex;
                        }
                        LogDataInfo.EndIndex = nLogIndex;
                    }
                }
                // If no new item was built, both indexes are set to the total item count, for
                // example 40 and 40. The progress row written later then still holds the full
                // count instead of 0.
                if (LogDataInfo.StartIndex == 0 && LogDataInfo.EndIndex == 0)
                {
                    LogDataInfo.StartIndex = LogDataInfo.EndIndex = nLogIndex;
                }
                // Export runs even when every collection is empty, so the progress row is still
                // rewritten with EndIndex.
                ExportLogData(strStartTime, listMysqlData, listMongoDB, listSqlServer, listTDengineData, listWeb, LogDataInfo, chlTestData, bHisTask);
                if (!_dicExportChlReqId.ContainsKey(strChlbackuptag))
                {
                    _dicExportChlReqId = new Dictionary<string, ExportReq>();
                    _dicExportChlReqId[strChlbackuptag].TestID = chlTestData.TestID;
                }
                // LogSeq stores the number of items walked in this call. GetLogSeq uses it on the
                // next call only while the TestID still matches and CycleSeq is non-zero.
                _dicExportChlReqId[strChlbackuptag].LogSeq = nLogIndex;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 通道的当前log ID
        /// </summary>
        /// <param name="item"></param>
        /// <param name="strChl"></param>
        /// <returns></returns>
        public uint GetLogSeq(ChlTestData item, string strChl, bool bHisTask = false)
        {
            // Returns the count of items already exported, which GetLogData uses as the number of
            // items to skip. A return of 0 means start from the first item.
            string devUnitChl_ID = item.devUnitChl_ID_ToString();
            uint nCurrSeq = 0;
            // With log export off, or with historical data being exported, the result is 0, so
            // every item in the file is exported again.
            if (!_sysConfig.ExportSql.HasLog)
            {
                return nCurrSeq;
            }
            if (_sysConfig.IsExportHisData)
            {
                return nCurrSeq;
            }
            // The in-memory LogSeq is trusted only when the entry belongs to the same test and its
            // CycleSeq is non-zero. Otherwise the stored value is fetched with GetLastReqID.
            if (_dicExportChlReqId.ContainsKey(strChl) && _dicExportChlReqId[strChl].TestID == item.TestID && _dicExportChlReqId[strChl].CycleSeq != 0)
            {
                nCurrSeq = _dicExportChlReqId[strChl].LogSeq;
            }
            else
            {
                // The dictionary is looked up with the caller's strChl, while GetLastReqID
                // receives the item's devUnitChl_ID string.
                nCurrSeq = GetLastReqID(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.Log, devUnitChl_ID, bHisTask);
            }
            return nCurrSeq;
        }
        /// <summary>
        /// 获取Log单个item
        /// </summary>
        private void GetLogItemData(ChlTestData chlTestData,
            uint nTestID, Step step, Common.Nda.IBTSFile file, LogData logItem,
            string strBarcode, string strStartTime, string strEndTime, uint nIndex, Dictionary<ExportEnum.Log, string> dicSpecialValue,
            List<string> listMysqlData, List<object> listMongoDB, DataTable listSqlServer, List<string> listTDengineData, List<Dictionary<string, object>> listWeb)
        {
            // Dispatches on the log export type and then on the database type, and each builder
            // gets only its own collection. Any other combination adds nothing, so the item is
            // silently dropped.
            try
            {
                if (_sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.ExportSql)
                {
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        GetLogItemDataMysql(chlTestData, nTestID, step, file, logItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listMysqlData);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        GetLogItemDataMongoDB(chlTestData, nTestID, step, file, logItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listMongoDB);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        GetLogItemDataSqlServer(chlTestData, nTestID, step, file, logItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listSqlServer);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        GetLogItemDataTDengine(chlTestData, nTestID, step, file, logItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listTDengineData);
                    }
                }
                else if (_sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    GetLogItemDataInterfaceUpload(chlTestData, nTestID, step, file, logItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listWeb);
                }
            }
            catch (Exception ex)
            {
                // A failure on one item is logged and swallowed, so GetLogData's loop goes on with
                // the next item.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Log获取字典
        /// </summary>
        /// <returns></returns>
        public Dictionary<ExportEnum.Log, string> GetDicValueLogData(ChlTestData chlTestInfo, Step step, Common.Nda.IBTSFile file, LogData logItem, string strBarcode,
            string strStartTime, string strEndTime, Dictionary<ExportEnum.Log, string> dicSpecialValue, out long timeStamp)
        {
            // Builds one string for each key in m_DicLogExport, so the result's keys and order
            // follow that map. Keys without a case get an empty string.
            Dictionary<ExportEnum.Log, string> dicValue = new Dictionary<ExportEnum.Log, string>();
            timeStamp = 0;
            try
            {
                // The stamp is the log time, as a long from TaosHelper, plus LogIndex. Two items
                // with the same Time but LogIndex 3 and 4 therefore get different stamps. It stays
                // 0 if an exception comes first.
                timeStamp = TaosHelper.GetDateTimeToLong(logItem.Time) + logItem.LogIndex;
                // ndcFile is null when the file is not an NdcFile, and the Smbus branches check
                // for that before using it.
                NdcFile ndcFile = file as NdcFile;
                foreach (var item in m_DicLogExport)
                {
                    ExportEnum.Log key = item.Key;
                    switch (key)
                    {
                        case ExportEnum.Log.Chl:
                            dicValue[key] = chlTestInfo.devUnitChl_ID_ToString();
                            break;
                        case ExportEnum.Log.Barcode:
                            dicValue[key] = strBarcode;
                            break;
                        case ExportEnum.Log.DateTime:
                            // The time is formatted with the unit configured for this field; see
                            // GetAbsTimeStr.
                            dicValue[key] = GetAbsTimeStr(key, logItem.Time);
                            break;
                        case ExportEnum.Log.LogCode:
                            // Plus-version codes are written in decimal. Other codes are written
                            // as 8-digit hex, so code 26 becomes 0x0000001A.
                            if (NdcDefine.IsPlus(logItem.NdcVersion))
                            {
                                dicValue[key] = string.Format("{0}", logItem.LogCode);
                            }
                            else
                            {
                                dicValue[key] = string.Format("0x{0:X8}", logItem.LogCode);
                            }
                            break;
                        case ExportEnum.Log.Level:
                            // The level comes from the first table that applies: the Plus table,
                            // then the 9s table for Is9s files, then the general table, and
                            // finally Smbus codes, which map to Warning. A Plus or 9s code missing
                            // from its own table does not fall through to the later tables, so the
                            // value stays empty.
                            string l = string.Empty;
                            if (NdcDefine.IsPlus(logItem.NdcVersion))
                            {
                                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(logItem.LogCode))
                                {
                                    l = ((int)DevLog.GetInstance().DicLogsPlus[logItem.LogCode].LogLeaverr).ToString();
                                }
                            }
                            else if (file.Is9s())
                            {
                                if (DevLog.GetInstance().DicLogs9.ContainsKey(logItem.LogCode))
                                {
                                    l = ((int)DevLog.GetInstance().DicLogs9[logItem.LogCode].LogLeaverr).ToString();
                                }
                            }
                            else if (DevLog.GetInstance().DicLogs.ContainsKey(logItem.LogCode))
                            {
                                l = ((int)DevLog.GetInstance().DicLogs[logItem.LogCode].LogLeaverr).ToString();
                            }
                            else if (ndcFile != null && ndcFile.Smbus.Exists(logItem.LogCode))
                            {
                                l = ((int)Common.Log.Leaver.Warning).ToString();
                            }
                            dicValue[key] = l;
                            break;
                        case ExportEnum.Log.Event:
                            string strevent = string.Empty;
                            uint nLogCode = logItem.LogCode;
                            // Event text follows the same table order as the level. Plus texts are
                            // filled from Value1 to Value5, and general texts from CEng, DEng,
                            // Volt and Curr.
                            if (NdcDefine.IsPlus(logItem.NdcVersion))
                            {
                                if (DevLog.GetInstance().DicLogsPlus.ContainsKey(nLogCode))
                                {
                                    strevent = DevLog.GetInstance().DicLogsPlus[nLogCode].Text(nLogCode, _sysConfig.Language, logItem.Value1, logItem.Value2, logItem.Value3, logItem.Value4, logItem.Value5, SystemSet.StartMode.Normal);
                                }
                                else
                                {
                                    // An unknown Plus code gets the undefined-log text followed by
                                    // a full-width colon and the code in decimal. The 9s and
                                    // general fallbacks below write the code in hex instead, so
                                    // code 255 becomes "：0xFF".
                                    strevent = string.Format("{0}：{1}", Common.Resource.Resource.undefineLog, nLogCode);
                                }
                            }
                            else if (file.Is9s())
                            {
                                if (DevLog.GetInstance().DicLogs9.ContainsKey(nLogCode))
                                {
                                    strevent = DevLog.GetInstance().DicLogs9[nLogCode].Text(_sysConfig.Language);
                                }
                                else if (string.IsNullOrWhiteSpace(strevent))
                                {
                                    strevent = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, nLogCode);
                                }
                            }
                            else if (DevLog.GetInstance().DicLogs.ContainsKey(nLogCode))
                            {
                                strevent = DevLog.GetInstance().DicLogs[nLogCode].Text(nLogCode, _sysConfig.Language, logItem.CEng, logItem.DEng,
                                    logItem.Volt, logItem.Curr, true, WorkType.type.BTS, SystemSet.StartMode.Normal);
                            }
                            else
                            {
                                // For codes in no table, an Smbus entry's text is tried first. If
                                // that is blank or missing, the undefined-log hex text is used.
                                if (ndcFile != null && ndcFile.Smbus.Exists(logItem.LogCode))
                                {
                                    strevent = ndcFile.SmbusStingValue(logItem.LogCode, logItem.RealID);
                                }
                                if (string.IsNullOrWhiteSpace(strevent))
                                {
                                    strevent = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, nLogCode);
                                }
                            }
                            dicValue[key] = strevent;
                            break;
                        case ExportEnum.Log.UploadTime:
                            // UploadTime is the moment the row is built, not the time of the log
                            // record.
                            dicValue[key] = GetAbsTimeStr(key, DateTime.Now);
                            break;
                        case ExportEnum.Log.AppId:
                            dicValue[key] = Common.Resource.Resource.xinwei;
                            break;
                        case ExportEnum.Log.Device_Code:
                            dicValue[key] = chlTestInfo.DevID.ToString();
                            break;
                        case ExportEnum.Log.Unit_Code:
                            // Unit and channel use their display IDs here, while the Chl field
                            // uses the raw dev/unit/chl string.
                            dicValue[key] = chlTestInfo.UnitIDDisplay.ToString();
                            break;
                        case ExportEnum.Log.Channel_Code:
                            dicValue[key] = chlTestInfo.ChlIDDisplay.ToString();
                            break;
                        case ExportEnum.Log.Test_Code:
                            // A missing Test_Code entry throws KeyNotFoundException. The catch
                            // below then returns only the fields filled so far.
                            dicValue[key] = dicSpecialValue[key];
                            break;
                        case ExportEnum.Log.Test_ID:
                            dicValue[key] = chlTestInfo.TestID.ToString();
                            break;
                        case ExportEnum.Log.Log_Number:
                            // Log_Number is the record's own SeqID and Data_No is its LogIndex.
                            // Neither is the file position that GetLogData uses to track export
                            // progress.
                            dicValue[key] = logItem.SeqID.ToString();
                            break;
                        case ExportEnum.Log.Data_No:
                            dicValue[key] = logItem.LogIndex.ToString();
                            break;
                        case ExportEnum.Log.PC_name:
                            dicValue[key] = strHostName;
                            break;
                        default:
                            dicValue[key] = string.Empty;
                            break;
                    }
                }
                return dicValue;
            }
            catch (Exception ex)
            {
                // On any exception the partly filled map is returned, not null, so callers see
                // fewer fields rather than a failure.
                Common.LogFile.LogErr(ex.ToString());
                return dicValue;
            }
        }
        /// <summary>
        /// Formats a time with the unit configured for this log field in DicLogUnit, or in seconds
        /// when the field has no entry.
        /// </summary>
        public string GetAbsTimeStr(ExportEnum.Log t, DateTime dt)
        {
            Unit.UnitIndex enumUnit = Unit.UnitIndex.Second;
            if (_sysConfig.ExportSql.DicLogUnit.ContainsKey(t))
            {
                enumUnit = _sysConfig.ExportSql.DicLogUnit[t];
            }
            return ToAbsTimeStr(dt, enumUnit);
        }
        /// <summary>
        /// 导出Log数据
        /// </summary>
        private void ExportLogData(string strStartTime, List<string> listMysqlData, List<object> listMongoDB, DataTable listSqlServer, List<string> listTDengineData, List<Dictionary<string, object>> listWeb,
            ExportDataInfo LogDataInfo, ChlTestData item, bool bHisTask)
        {
            try
            {
                // After the export, the table name and LogDataInfo.EndIndex are saved with
                // ReplaceIntoPelvitoInfo. For interface upload the table name is still empty when
                // it is saved.
                string strTableName = string.Empty;
                if (_sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.ExportSql)
                {
                    strTableName = _sysConfig.ExportSql.LogTableName;
                    // With auto-create on and a defined table type, the table name gets a date
                    // suffix taken from the test start time. One test's logs therefore go to the
                    // table of the period in which the test started.
                    if (_sysConfig.ExportSql.AutoCreateTable)
                    {
                        if (_sysConfig.ExportSql.LogTableType != ExportEnum.TableType.Undefine)
                        {
                            DateTime dt = DateTime.Now;
                            DateTime.TryParse(strStartTime, out dt);
                            strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.LogTableName, ExportEnum.DateTimeToStr(dt, _sysConfig.ExportSql.LogTableType));
                        }
                    }
                    // Each database exporter is given the same table name. Only the collection
                    // that GetLogItemData filled for that type holds rows.
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        ExportLogDataMysql(strTableName, listMysqlData, LogDataInfo);
                    }else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        ExportLogDataMongoDB(strTableName, listMongoDB, LogDataInfo);
                    }else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        ExportLogDataSqlServer(strTableName, listSqlServer, LogDataInfo);
                    }else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        ExportLogDataTDengine(strTableName, listTDengineData, LogDataInfo, item);
                    }
                }
                else if (_sysConfig.ExportSql.LogExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    ExportLogDataInterfaceUpload(listWeb, LogDataInfo);
                }
                // 导出文件记录
                ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.Log, _sysConfig.ExportSql.LogTableType, strTableName, LogDataInfo.EndIndex, bHisTask);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 导出log mysql
        /// </summary>
        private void ExportLogDataMysql(string strTableName, List<string> listMysqlData, ExportDataInfo logDataInfo)
        {
            try
            {
                // The INSERT head is built from m_DicLogExport, the same map that set the order of
                // each row's values.
                string strSqlHead = GetSqlStrHead(m_DicLogExport, strTableName, false);
                // The table is checked, or created when AutoCreateTable is set, using the Chl
                // field's display title and the log field types before the rows are queued.
                CheckSqlTable(m_DicLogExport, m_DicLogDataType,strTableName, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl], ExportEnum.ExportDataType.Log, _sysConfig.ExportSql.AutoCreateTable);
                List<Tuple<ExportDataInfo, string, List<string>>> lsAdd = new List<Tuple<ExportDataInfo, string, List<string>>>();
                // A clone of LogDataInfo is queued together with the head and the row strings, and
                // AddUploadSql takes the whole batch as a single entry.
                lsAdd.Add(new Tuple<ExportDataInfo,string, List<string>>(logDataInfo.Clone(), strSqlHead, listMysqlData));
                AddUploadSql(lsAdd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取Log单个item数据sql
        /// </summary>
        private void GetLogItemDataMysql(ChlTestData chlTestData,
            uint nTestID, Step step, Common.Nda.IBTSFile file, LogData logItem,
            string strBarcode, string strStartTime, string strEndTime, uint nIndex, Dictionary<ExportEnum.Log, string> dicSpecialValue,
            List<string> listMysqlData)
        {
            try
            {
                // 生成ChlLogData数据
                StringBuilder strLogData = new StringBuilder("(");
                // Each row becomes "(v1,v2,...) ", ready to follow the head built in
                // ExportLogDataMysql.
                strLogData.Append(GetLogData(chlTestData,
                     step, file, logItem,
                        strBarcode, strStartTime, strEndTime, dicSpecialValue));
                strLogData.Append(") ");
                listMysqlData.Add(strLogData.ToString());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 生成Log数据
        /// </summary>
        /// <returns></returns>
        public string GetLogData(ChlTestData chlTestData, Step step, Common.Nda.IBTSFile file, LogData logItem,
            string strBarcode, string strStartTime, string strEndTime, Dictionary<ExportEnum.Log, string> dicSpecialValue)
        {
            // Turns one log item into a SQL value list, with values in m_DicLogExport's order. An
            // empty map or an exception gives an empty string.
            string strLogData = string.Empty;
            try
            {
                long timeStamp;
                Dictionary<ExportEnum.Log, string> dicValue = GetDicValueLogData(chlTestData,
                     step, file, logItem,
                        strBarcode, strStartTime, strEndTime, dicSpecialValue, out timeStamp);
                if (dicValue == null || dicValue.Count <= 0)
                {
                    return strLogData;
                }
                // With no type map every value is quoted and single quotes are doubled, so O'Neil
                // becomes 'O''Neil'.
                if (m_DicLogDataType == null || m_DicLogDataType.Count <= 0)
                {
                    strLogData = string.Format("'{0}'", string.Join("','", dicValue.Values.Select(v => (v ?? string.Empty).Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> lsValueData = new List<string>();
                    foreach (var item in dicValue)
                    {
                        // Fields missing from the type map are treated as strings and quoted.
                        ExportEnum.DataTypes t = ExportEnum.DataTypes.String;
                        if (m_DicLogDataType.ContainsKey(item.Key))
                        {
                            t = m_DicLogDataType[item.Key];
                        }
                        if (t == ExportEnum.DataTypes.String)
                        {
                            string strItemValue = item.Value.Replace("'", "''");
                            lsValueData.Add("'" + strItemValue + "'");
                        }else if (t == ExportEnum.DataTypes.DateTime)
                        {
                            lsValueData.Add("'" + (item.Value ?? string.Empty).Replace("'", "''") + "'");
                        }else if(string.IsNullOrWhiteSpace(item.Value))
                        {
                            lsValueData.Add("0");
                        }
                        else if (IsSqlNumber(item.Value))
                        {
                            lsValueData.Add(item.Value);
                        }
                        else
                        {
                            // Text that is not a number is quoted as the string columns are.
                            lsValueData.Add("'" + item.Value.Replace("'", "''") + "'");
                        }
                    }
                    strLogData = string.Join(",", lsValueData);
                }
                return strLogData;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strLogData;
            }
        }
        /// <summary>
        /// 导出log mongodb
        /// </summary>
        private void ExportLogDataMongoDB(string strTableName, List<object> listObj, ExportDataInfo logDataInfo)
        {
            try
            {
                // An empty batch returns before the collection check, index creation or queueing.
                if (listObj == null || listObj.Count == 0)
                {
                    return;
                }
                // Test_ID, Data_No, PC_name and Chl, by their display titles, are passed to
                // CheckTableMongo as the collection's id fields.
                List<string> lsIdName = new List<string>();
                lsIdName.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID]);
                lsIdName.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No]);
                lsIdName.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]);
                lsIdName.Add(_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl]);
                CheckTableMongo(strTableName, lsIdName);
                // A single-field index is created for every exported field whose display name
                // GetIsIndex selects.
                foreach (var item in m_DicLogExport)
                {
                    string name = item.Value;
                    if (GetIsIndex(name))
                    {
                        CreateOneIndexMongo(strTableName, name);
                    }
                }
                List<Tuple<ExportDataInfo, string, string, List<object>>> lsAdd = new List<Tuple<ExportDataInfo, string, string,List<object>>>();
                // The batch is queued in "replace" mode with a clone of LogDataInfo.
                lsAdd.Add(new Tuple<ExportDataInfo, string, string, List<object>>(logDataInfo.Clone(), strTableName, "replace",listObj));
                AddUploadMongoDbData(lsAdd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取Log单个item数据mongodb
        /// </summary>
        private void GetLogItemDataMongoDB(ChlTestData chlTestData,
            uint nTestID, Step step, Common.Nda.IBTSFile file, LogData logItem,
            string strBarcode, string strStartTime, string strEndTime, uint nIndex, Dictionary<ExportEnum.Log, string> dicSpecialValue,
            List<object> listMongoDB)
        {
            try
            {
                // The base fields are the test ID as a number, the item's 1-based position in the
                // file as Data_No, and the host name. These are merged with the mapped fields
                // below.
                Dictionary<string, object> dicBase = new Dictionary<string, object>();
                dicBase[_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Test_ID]] = nTestID;
                dicBase[_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Data_No]] = nIndex;
                dicBase[_sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.PC_name]] = strHostName;
                // 生成ChlLogData数据
                Dictionary<string, object> dicData = GetDicLogData(chlTestData,
                    step, file, logItem,
                     strBarcode, strStartTime, strEndTime, dicSpecialValue);
                // GetObjectDicData builds the document from both maps. A null result means the
                // item is left out of the batch.
                Object obj = GetObjectDicData(dicBase, dicData);
                if (obj != null)
                {
                    listMongoDB.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 生成Log数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> GetDicLogData(ChlTestData chlTestData, Step step, Common.Nda.IBTSFile file, LogData logItem,
            string strBarcode, string strStartTime, string strEndTime, Dictionary<ExportEnum.Log, string> dicSpecialValue)
        {
            // Renames each value to its display name from m_DicLogExport and drops fields whose
            // display name is blank.
            Dictionary<string, object> dicLogData = new Dictionary<string, object>();
            try
            {
                long timeStamp;
                Dictionary<ExportEnum.Log, string> dicValue = GetDicValueLogData(chlTestData,
                     step, file, logItem,
                        strBarcode, strStartTime, strEndTime, dicSpecialValue, out timeStamp);
                if (dicValue == null && dicValue.Count <= 0)
                {
                    return dicLogData;
                }
                foreach (var item in dicValue)
                {
                    if (m_DicLogExport.ContainsKey(item.Key))
                    {
                        string strKeyName = m_DicLogExport[item.Key];
                        if (!string.IsNullOrWhiteSpace(strKeyName))
                        {
                            // With no type map the values stay strings. Otherwise
                            // ExportEnum.TryParse converts each one by its type, with String used
                            // for fields the map lacks.
                            if (m_DicLogDataType.Count <= 0)
                            {
                                dicLogData[strKeyName] = item.Value;
                            }
                            else
                            {
                                ExportEnum.DataTypes t = ExportEnum.DataTypes.String;
                                if (m_DicLogDataType.ContainsKey(item.Key))
                                {
                                    t = m_DicLogDataType[item.Key];
                                }
                                object objValue;
                                ExportEnum.TryParse(t, item.Value, out objValue);
                                dicLogData[strKeyName] = objValue;
                            }
                        }
                    }
                }
                return dicLogData;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicLogData;
            }
        }
        /// <summary>
        /// 导出log数据库
        /// </summary>
        private void ExportLogDataSqlServer(string strTableName, DataTable listSqlServer, ExportDataInfo logDataInfo)
        {
            try
            {
                // Builds the SQL Server head and checks or creates the table with the Chl display
                // title. A clone of LogDataInfo is then queued with the table name and the filled
                // DataTable.
                string strSqlHead = GetSqlStrHeadSqlServer(m_DicLogExport, strTableName, false);
                CheckSqlTableSqlServer(m_DicLogExport, m_DicLogDataType, strTableName, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl], ExportEnum.ExportDataType.Log, _sysConfig.ExportSql.AutoCreateTable,false);
                List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> lsAdd = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                lsAdd.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(logDataInfo.Clone(), strTableName, listSqlServer, ExportEnum.ExportDataType.Log));
                AddUploadSqlSqlServer(lsAdd);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取Log单个item数据数据库
        /// </summary>
        private void GetLogItemDataSqlServer(ChlTestData chlTestData,
            uint nTestID, Step step, Common.Nda.IBTSFile file, LogData logItem,
            string strBarcode, string strStartTime, string strEndTime, uint nIndex, Dictionary<ExportEnum.Log, string> dicSpecialValue,
            DataTable listSqlServerData)
        {
            try
            {
                List<object> lsData = new List<object>();
                // Rows.Add assigns values by position, so this array must follow the column order
                // that DataTableAddColumns set from the same two maps.
                List<object> lsDatas = GetLogDataArray(chlTestData,
                     step, file, logItem,
                        strBarcode, strStartTime, strEndTime, dicSpecialValue);
                // No values, or building them failed: no row is added.
                if (lsDatas.Count != 0)
                {
                    lsData.AddRange(lsDatas);
                    listSqlServerData.Rows.Add(lsData.ToArray());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
