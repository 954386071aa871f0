/*
 * Shapes one test record at a time into export data for three back ends and buffers it until it
 * can be sent. GetDicValueRecordData supplies a map from DfType to string for each record. That
 * map becomes a column-to-value map for MongoDB, a positional object row for a SQL Server
 * DataTable, or a parenthesized value tuple for TDengine. The two Export methods append to buffers
 * the caller owns, keyed by ExportDataType.RecordLayer. They hand a batch to the upload queue when
 * the dated table name changes or when 1000 entries have built up, and the PushRecordTail methods
 * send what is left at the end. The table name, SQL header, start and end sequence ids and last
 * sequence id live in caller dictionaries and carry over from call to call, while exceptions are
 * logged and end the current call.
 */
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// Sends the buffered MongoDB record documents, if there are any. The collection is checked
        /// with a compound index list of four display titles: test id, PC name, channel and record
        /// id. Each configured record column that GetIsIndex accepts then gets its own index. The
        /// whole list is queued in "replace" mode with the collection name and a cloned export
        /// info. The list object from dicExportMongoDbData is passed as it is, and this method does
        /// not clear it.
        /// </summary>
        private void PushRecordTailDataMongoDB(Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, DataProcess.ExportDataInfo> dicExportInfo)
        {
            try
            {
                // The dictionary indexers throw if RecordLayer has no entry, so every dictionary
                // passed in must already hold that key. Any throw lands in the catch below and is
                // only logged.
                if (dicExportMongoDbData[ExportEnum.ExportDataType.RecordLayer].Count > 0)
                {
                    // The order here is test id, PC name, channel, record id, and it is the order
                    // the titles are handed to CheckTableMongo.
                    List<string> idxs = new List<string>();
                    idxs.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Test_ID]);
                    idxs.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.PC_Name]);
                    idxs.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl]);
                    idxs.Add(_sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.RecordID]);
                    CheckTableMongo(dicTableName[ExportEnum.ExportDataType.RecordLayer], idxs);
                    // Walks every configured record column, not only those that appear in the
                    // buffered documents.
                    foreach (KeyValuePair<ExportEnum.DfType, string> item in m_DicRecordExport)
                    {
                        string colName = item.Value;
                        if (GetIsIndex(colName))
                        {
                            CreateOneIndexMongo(dicTableName[ExportEnum.ExportDataType.RecordLayer], colName);
                        }
                    }
                    // One tuple holds the export info, the target collection, the write mode and
                    // the documents. The same shape is used by AddUploadMongoDbData.
                    List<Tuple<ExportDataInfo, string, string, List<object>>> tupleExportInfo = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    tupleExportInfo.Add(new Tuple<ExportDataInfo, string, string, List<object>>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), dicTableName[ExportEnum.ExportDataType.RecordLayer], "replace", dicExportMongoDbData[ExportEnum.ExportDataType.RecordLayer]));
                    AddUploadMongoDbData(tupleExportInfo);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取行程导出用到的数据
        /// </summary>
        /// <param name="ndc">NDCFile对象</param>
        /// <param name="nCycle">循环号</param>
        /// <param name="nStepIndex">工步索引</param>
        /// <param name="dicAuxData">辅助数据</param>
        /// <returns>行程数据</returns>
        public Dictionary<string, object> GetDicRecordData(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            // Builds the record as export column name to value, for callers that need named fields
            // such as MongoDB documents. On no data or an exception the dictionary is returned
            // empty or partly filled, never null.
            Dictionary<string, object> dicRecordData = new Dictionary<string, object>();
            try
            {
                long d = 0;
                // The long written to d is not used by this method. Only the DfType-to-string map
                // matters here.
                Dictionary<ExportEnum.DfType, string> dicValueRecordData = GetDicValueRecordData(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp, dicSpecialValue, out d, step, listAllDbc);
                if (dicValueRecordData == null || dicValueRecordData.Count <= 0)
                {
                    return dicRecordData;
                }
                foreach (KeyValuePair<ExportEnum.DfType, string> item in dicValueRecordData)
                {
                    // Only DfTypes that have an entry in m_DicRecordExport with a non-blank column
                    // name reach the output. Other values are dropped. If two DfTypes map to the
                    // same column name, the later one in enumeration order overwrites the earlier.
                    if (m_DicRecordExport.ContainsKey(item.Key))
                    {
                        string colName = m_DicRecordExport[item.Key];
                        if (!string.IsNullOrWhiteSpace(colName))
                        {
                            dicRecordData[colName] = item.Value;

                            // With no type map configured, each value stays the raw string. For
                            // example, "3.65" is stored as the text "3.65".
                            if (m_DicRecordDataType.Count <= 0)
                            {
                                dicRecordData[colName] = item.Value;
                                continue;
                            }
                            // DfTypes that are missing from the type map default to String.
                            ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                            if (m_DicRecordDataType.ContainsKey(item.Key))
                            {
                                dataType = m_DicRecordDataType[item.Key];
                            }
                            object tempValue;
                            // The bool returned by TryParse is not checked. Whatever it writes to
                            // tempValue, including on a failed parse, replaces the string stored
                            // just above.
                            ExportEnum.TryParse(dataType, item.Value, out tempValue);
                            dicRecordData[colName] = tempValue;
                        }
                    }
                }
                return dicRecordData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicRecordData;
            }
        }

        /// <summary>
        /// Adds one record row to the SQL Server buffer, which is a DataTable per export type. The
        /// row is added after any needed table rollover, and the batch is flushed once it reaches
        /// 1000 rows. It also tracks the sequence id range of the pending batch in dicExportInfo
        /// and the last sequence id seen in dicEndSeqId.
        /// </summary>
        public void ExportRecordExportSqlServer(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepItem, uint nSeqId, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, Dictionary<ExportEnum.ExportDataType, System.Data.DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, DataProcess.ExportDataInfo> dicExportInfo, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            try
            {
                // With auto-create on and a defined table type, the table name is the configured
                // base name plus a suffix from DateTimeToStr of the record time ndc.ATime().
                // Records from different periods therefore land in different tables. Otherwise the
                // fixed base name is used.
                string curTableName = string.Empty;
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.RecordTableType != ExportEnum.TableType.Undefine)
                {
                    curTableName = string.Format("{0}{1}", _sysConfig.ExportSql.RecordTableName, ExportEnum.DateTimeToStr(ndc.ATime(), _sysConfig.ExportSql.RecordTableType));
                }
                else
                {
                    curTableName = _sysConfig.ExportSql.RecordTableName;
                }
                // Any change from the stored name, including a blank stored name on the first
                // record, is reported to UpdateSetHistoryTableName with the current sequence id
                // and the new table name.
                if (!dicTableName[ExportEnum.ExportDataType.RecordLayer].Equals(curTableName))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.RecordLayer, nSeqId, curTableName, dicExportInfo[ExportEnum.ExportDataType.RecordLayer].IsHistoryTask);
                }

                // Columns are added once, from the export column map and type map. Clear() further
                // down removes only rows, so this runs only for a table that has no columns yet.
                if (dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Columns.Count == 0)
                {
                    ExportEnum.DataTableAddColumns(dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer], m_DicRecordExport, m_DicRecordDataType);
                }

                // Table rollover. Rows already buffered belong to the old table, so they are
                // copied, the buffer is cleared, and the header and table check are built for the
                // old name. The copy is then queued under the old name. If the stored name is
                // blank, this block is skipped and any buffered rows stay in the buffer, to be
                // written under the new name.
                if (dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Rows.Count > 0 && !dicTableName[ExportEnum.ExportDataType.RecordLayer].Equals(curTableName) && !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.RecordLayer]))
                {
                    // DataTable.Copy duplicates both schema and rows. The queued table therefore
                    // keeps its rows after the live buffer is cleared on the next line.
                    System.Data.DataTable oldRecord = dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Copy();
                    dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Clear();
                    dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = GetSqlStrHeadSqlServer(m_DicRecordExport, dicTableName[ExportEnum.ExportDataType.RecordLayer], true);
                    CheckSqlTableSqlServer(m_DicRecordExport, m_DicRecordDataType, dicTableName[ExportEnum.ExportDataType.RecordLayer], _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    List<Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>> tupleExportInfoTemp = new List<Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>>();
                    // The clone of the export info is taken before StartIndex is reset below, so
                    // the queued item still holds the old batch's start and end ids.
                    tupleExportInfoTemp.Add(new Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), dicTableName[ExportEnum.ExportDataType.RecordLayer], oldRecord, ExportEnum.ExportDataType.RecordLayer));
                    AddUploadSqlSqlServer(tupleExportInfoTemp);
                    dicTableName[ExportEnum.ExportDataType.RecordLayer] = curTableName;
                    // A StartIndex of zero marks "no batch open". The check further down then
                    // starts the new batch at this record's sequence id.
                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex = 0;
                }

                // An empty array means no data or a failure while building the row. Such a record
                // adds no row but still updates the sequence ids below.
                object[] mixRecordData = GetRecordSqlArray(item, ndc, cycleItem.CycleID, stepItem.StepIndex, dicAuxData, listAuxTemp, dicSpecialValue, step, listAllDbc);
                if (mixRecordData.Length != 0)
                {
                    dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Rows.Add(mixRecordData);
                }

                // Opens a batch at the first record after a flush. For example, ids 1 to 1000 give
                // StartIndex 1 and EndIndex 1000 at the flush, and id 1001 then sets StartIndex
                // 1001. A sequence id of 0 leaves StartIndex at 0, so the next record replaces it.
                if (dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex <= 0)
                {
                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportEnum.ExportDataType.RecordLayer].EndIndex = nSeqId;

                // Batch size limit. Rows are counted, not records, so records that produced no row
                // do not bring the flush closer.
                if (dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Rows.Count >= 1000)
                {
                    System.Data.DataTable oldRecordEx = dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Copy();
                    dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Clear();
                    // The header and table check use the current table name, because after any
                    // rollover above every buffered row belongs to it.
                    dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = GetSqlStrHeadSqlServer(m_DicRecordExport, curTableName, true);
                    CheckSqlTableSqlServer(m_DicRecordExport, m_DicRecordDataType, curTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    List<Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>> tupleExportInfoTemp = new List<Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>>();
                    tupleExportInfoTemp.Add(new Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), curTableName, oldRecordEx, ExportEnum.ExportDataType.RecordLayer));
                    AddUploadSqlSqlServer(tupleExportInfoTemp);

                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex = 0;
                }

                // Stored on every call, so the next call compares its dated name against this
                // record's table.
                dicTableName[ExportEnum.ExportDataType.RecordLayer] = curTableName;

                // Records the last sequence id handled, even when this record added no row.
                dicEndSeqId[ExportEnum.ExportDataType.RecordLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Flushes the remaining SQL Server rows at the end. The table check and header run if no
        /// header was built yet, or if the stored header was built for another table.
        /// </summary>
        private void PushRecordTailDataSqlServer(Dictionary<ExportEnum.ExportDataType, System.Data.DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, DataProcess.ExportDataInfo> dicExportInfo)
        {
            try
            {
                // With nothing buffered there is nothing to send, and the header is not touched.
                if (dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Rows.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportEnum.ExportDataType.RecordLayer]) || !dicSqlHead[ExportEnum.ExportDataType.RecordLayer].Equals(GetSqlStrHeadSqlServer(m_DicRecordExport, dicTableName[ExportEnum.ExportDataType.RecordLayer], true)))
                    {
                        CheckSqlTableSqlServer(m_DicRecordExport, m_DicRecordDataType, dicTableName[ExportEnum.ExportDataType.RecordLayer], _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                        dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = GetSqlStrHeadSqlServer(m_DicRecordExport, dicTableName[ExportEnum.ExportDataType.RecordLayer], true);
                    }
                    // The rows are copied and then cleared, as in the batch flush. Unlike that
                    // flush, StartIndex and dicEndSeqId are left unchanged here.
                    System.Data.DataTable oldRecordTail = dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Copy();
                    dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer].Clear();
                    List<Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>> tupleExportInfoTemp = new List<Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>>();
                    tupleExportInfoTemp.Add(new Tuple<ExportDataInfo, string, System.Data.DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), dicTableName[ExportEnum.ExportDataType.RecordLayer], oldRecordTail, ExportEnum.ExportDataType.RecordLayer));
                    AddUploadSqlSqlServer(tupleExportInfoTemp);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取行程SQLServer导出用到的数据
        /// </summary>
        /// <param name="ndc">NDCFile对象</param>
        /// <param name="nCycle">循环号</param>
        /// <param name="nStepIndex">工步索引</param>
        /// <param name="dicAuxData">辅助数据</param>
        /// <returns>Sql数据</returns>
        public object[] GetRecordSqlArray(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            // Turns the value list from GetRecordDataArray into an object array for
            // DataTable.Rows.Add. On no data or an exception it returns an empty array, which
            // ExportRecordExportSqlServer skips.
            List<object> listRecordData = new List<object>();
            try
            {
                List<object> recordDataList = GetRecordDataArray(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp, dicSpecialValue, step, listAllDbc);
                if (recordDataList.Count == 0)
                {
                    return listRecordData.ToArray();
                }
                listRecordData.AddRange(recordDataList);
                return listRecordData.ToArray();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listRecordData.ToArray();
            }
        }

        /// <summary>
        /// 获取行程导出用到的数据
        /// </summary>
        /// <param name="ndc">NDCFile对象</param>
        /// <param name="nCycle">循环号</param>
        /// <param name="nStepIndex">工步索引</param>
        /// <param name="dicAuxData">辅助数据</param>
        /// <returns>行程数据</returns>
        public List<object> GetRecordDataArray(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            // Builds the SQL Server row values in the enumeration order of the map from
            // GetDicValueRecordData. Rows.Add fills columns by position, so this order and count
            // have to line up with the columns DataTableAddColumns created. Unlike
            // GetDicRecordData, values are not filtered through m_DicRecordExport.
            List<object> listRecordData = new List<object>();
            try
            {
                long d = 0;
                Dictionary<ExportEnum.DfType, string> dicValueRecordData = GetDicValueRecordData(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp, dicSpecialValue, out d, step, listAllDbc);
                if (dicValueRecordData == null || dicValueRecordData.Count <= 0)
                {
                    return listRecordData;
                }

                // With no type map, every value goes in as its raw string.
                if (m_DicRecordDataType == null || m_DicRecordDataType.Count <= 0)
                {
                    listRecordData.AddRange(dicValueRecordData.Values);
                }
                else
                {
                    foreach (KeyValuePair<ExportEnum.DfType, string> item in dicValueRecordData)
                    {
                        // DfTypes that are missing from the type map are treated as String and
                        // added unchanged.
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicRecordDataType.ContainsKey(item.Key))
                        {
                            dataType = m_DicRecordDataType[item.Key];
                        }

                        switch (dataType)
                        {
                            case ExportEnum.DataTypes.String:
                                {
                                    listRecordData.Add(item.Value);
                                }
                                break;
                            // Json values are wrapped in single quotes inside the value itself. A
                            // blank value becomes the four-character text '{}' including the
                            // quotes.
                            case ExportEnum.DataTypes.Json:
                                {
                                    if (string.IsNullOrWhiteSpace(item.Value))
                                    {
                                        listRecordData.Add("'{}'");
                                    }
                                    else
                                    {
                                        listRecordData.Add("'" + item.Value + "'");
                                    }
                                }
                                break;
                            case ExportEnum.DataTypes.DateTime:
                                {
                                    // An empty or invalid value is written as DBNull, so the row
                                    // keeps one value per column.
                                    DateTime dtValue;
                                    if (DateTime.TryParse(item.Value, out dtValue))
                                    {
                                        listRecordData.Add(dtValue);
                                    }
                                    else
                                    {
                                        listRecordData.Add(DBNull.Value);
                                    }
                                }
                                break;
                            // Blank values in other typed columns become the int 0.
                            default:
                                if (string.IsNullOrWhiteSpace(item.Value))
                                {
                                    listRecordData.Add(0);
                                    break;
                                }
                                // The converter is picked by the SQL Server type that
                                // ToSqlServerDTType maps the export type to, and it parses the
                                // string. Text the converter cannot parse throws. The catch below
                                // then returns the values gathered so far.
                                System.ComponentModel.TypeConverter typeConvert = System.ComponentModel.TypeDescriptor.GetConverter(ExportEnum.ToSqlServerDTType(dataType));
                                // When the converter cannot take a string, no value is added for
                                // this key.
                                if (typeConvert.CanConvertFrom(item.Value.GetType()))
                                {
                                    listRecordData.Add(typeConvert.ConvertFrom(item.Value));
                                }
                                break;
                        }
                    }
                }
                return listRecordData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listRecordData;
            }
        }


        /// <summary>
        /// Adds one record to the TDengine buffer, where each entry is a "(...)" value tuple.
        /// Rollover on a table name change and the 1000-entry flush follow the same steps as the
        /// SQL Server path. Here the queued item carries a header built by GetSqlStrHeadTDengine
        /// instead of a table name. The header takes the per-period name from dicTableName, the
        /// base RecordTableName and the channel data in item. The table check uses the base
        /// RecordTableName.
        /// </summary>
        public void ExportRecordTDengine(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepItem, uint nSeqId, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp,Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, DataProcess.ExportDataInfo> dicExportInfo, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            try
            {
                // Same name rule as the SQL Server path: base name plus a time suffix from
                // ndc.ATime() when auto-create is on with a defined table type.
                string curTableName = string.Empty;
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.RecordTableType != ExportEnum.TableType.Undefine)
                {
                    curTableName = string.Format("{0}{1}", _sysConfig.ExportSql.RecordTableName, ExportEnum.DateTimeToStr(ndc.ATime(), _sysConfig.ExportSql.RecordTableType));
                }
                else
                {
                    curTableName = _sysConfig.ExportSql.RecordTableName;
                }
                if (!dicTableName[ExportEnum.ExportDataType.RecordLayer].Equals(curTableName))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.RecordLayer, nSeqId, curTableName, dicExportInfo[ExportEnum.ExportDataType.RecordLayer].IsHistoryTask);
                }

                // Entries from before the name change are moved to a new list before the buffer is
                // cleared, so the queued list keeps them. They are sent with a header built for
                // the old name.
                if (dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Count > 0 && !dicTableName[ExportEnum.ExportDataType.RecordLayer].Equals(curTableName) && !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.RecordLayer]))
                {
                    List<string> oldRecord = new List<string>();
                    oldRecord.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Clear();
                    dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = GetSqlStrHeadTDengine(m_DicRecordExport, dicTableName[ExportEnum.ExportDataType.RecordLayer], _sysConfig.ExportSql.RecordTableName, item, null, null);
                    CheckSqlTableTDengine(m_DicRecordExport, m_DicRecordDataType, _sysConfig.ExportSql.RecordTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleExportInfo_1_1 = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tupleExportInfo_1_1.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.RecordLayer], oldRecord));
                    AddUploadSqlTDengine(tupleExportInfo_1_1);

                    dicTableName[ExportEnum.ExportDataType.RecordLayer] = curTableName;

                    // A zero StartIndex lets the next step restart the batch range at this
                    // record's sequence id.
                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex = 0;
                }

                // A blank result, meaning no data or an error, adds nothing to the buffer. The
                // sequence id bookkeeping below still runs.
                string tdengineSql = GetRecordSqlStrTDengine(item, ndc, cycleItem.CycleID, stepItem.StepIndex, dicAuxData, listAuxTemp,dicSpecialValue, step, listAllDbc);
                if (!string.IsNullOrWhiteSpace(tdengineSql))
                {
                    dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Add(tdengineSql);
                }

                if (dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex <= 0)
                {
                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportEnum.ExportDataType.RecordLayer].EndIndex = nSeqId;

                // Entries are counted, one per record, and the flush uses a header for the current
                // name, since after rollover every buffered entry belongs to it.
                if (dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Count >= 1000)
                {
                    List<string> oldRecordEx = new List<string>();
                    oldRecordEx.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Clear();
                    dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = GetSqlStrHeadTDengine(m_DicRecordExport, curTableName, _sysConfig.ExportSql.RecordTableName, item, null, null);
                    CheckSqlTableTDengine(m_DicRecordExport, m_DicRecordDataType, _sysConfig.ExportSql.RecordTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleExportInfo_1_1 = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tupleExportInfo_1_1.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.RecordLayer], oldRecordEx));
                    AddUploadSqlTDengine(tupleExportInfo_1_1);

                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer].StartIndex = 0;
                }

                // Saved on every call so that the next record can detect a table change.
                dicTableName[ExportEnum.ExportDataType.RecordLayer] = curTableName;

                dicEndSeqId[ExportEnum.ExportDataType.RecordLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// End-of-test flush for TDengine. The header is built if no earlier batch built it or if
        /// it was built for another subtable, and it always uses the current dicTableName.
        /// </summary>
        private void PushRecordTailDataTDengine(Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, DataProcess.ExportDataInfo> dicExportInfo,ChlTestData item)
        {
            try
            {
                // Runs only when entries are pending. Sequence ids are not reset at this flush.
                if (dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportEnum.ExportDataType.RecordLayer]) || !dicSqlHead[ExportEnum.ExportDataType.RecordLayer].Equals(GetSqlStrHeadTDengine(m_DicRecordExport, dicTableName[ExportEnum.ExportDataType.RecordLayer], _sysConfig.ExportSql.RecordTableName, item, null, null)))
                    {
                        CheckSqlTableTDengine(m_DicRecordExport, m_DicRecordDataType, _sysConfig.ExportSql.RecordTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                        dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = GetSqlStrHeadTDengine(m_DicRecordExport, dicTableName[ExportEnum.ExportDataType.RecordLayer], _sysConfig.ExportSql.RecordTableName, item, null, null);
                    }
                    // The pending entries are copied into a new list before clearing, so the
                    // queued list is not emptied along with the buffer.
                    List<string> oldRecordTail = new List<string>();
                    oldRecordTail.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer].Clear();
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleExportInfoTemp = new List<Tuple<ExportDataInfo,string,List<string>>>();
                    tupleExportInfoTemp.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.RecordLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.RecordLayer], oldRecordTail));
                    AddUploadSqlTDengine(tupleExportInfoTemp);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取TDengine格式的行程导出数据
        /// </summary>
        /// <param name="ndc">NDCFile对象</param>
        /// <param name="nCycle">循环号</param>
        /// <param name="nStepIndex">工步索引</param>
        /// <param name="dicAuxData">辅助数据</param>
        /// <returns>Sql数据</returns>
        public string GetRecordSqlStrTDengine(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            // Wraps the values from GetRecordDataTDengine as "(" + values + ") ". For example,
            // 5,'a',3.2 becomes "(5,'a',3.2) " with a trailing space. A blank value string, from
            // no data or an error, gives an empty result instead of "() ".
            string sqlStr = string.Empty;
            try
            {
                System.Text.StringBuilder value = new System.Text.StringBuilder("(");
                string temp = GetRecordDataTDengine(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp,dicSpecialValue, step, listAllDbc);
                if (string.IsNullOrWhiteSpace(temp))
                {
                    return sqlStr;
                }
                value.Append(temp);
                value.Append(") ");
                sqlStr = value.ToString();

                return sqlStr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return sqlStr;
            }
        }

        /// <summary>
        /// 获取TDengine格式的行程导出数据值
        /// </summary>
        /// <param name="ndc">NDCFile对象</param>
        /// <param name="nCycle">循环号</param>
        /// <param name="nStepIndex">工步索引</param>
        /// <param name="dicAuxData">辅助数据</param>
        /// <returns>Sql数据</returns>
        public string GetRecordDataTDengine(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp,Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            // Builds the comma-separated TDengine values for one record. The first value is the
            // long d from GetDicValueRecordData, and the record's remaining fields follow. Channel
            // and PC name are taken out of the value list. On no data or an exception it returns
            // the empty string, because valueStr is only assigned once the list is complete.
            string valueStr = string.Empty;
            try
            {
                long d = 0;
                Dictionary<ExportEnum.DfType, string> dicValueRecordData = GetDicValueRecordData(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp,dicSpecialValue, out d, step, listAllDbc);
                if (dicValueRecordData == null || dicValueRecordData.Count <= 0)
                {
                    return valueStr;
                }
                // This removes the entries from the dictionary GetDicValueRecordData returned, not
                // from a copy made here.
                dicValueRecordData.Remove(ExportEnum.DfType.Chl);
                dicValueRecordData.Remove(ExportEnum.DfType.PC_Name);

                if (m_DicRecordDataType == null || m_DicRecordDataType.Count <= 0)
                {
                    // Untyped path: every value is quoted with single quotes doubled, and
                    // string.Join writes a null as nothing. For example, d = 5 with values a'b and
                    // 2 gives 5,'a''b','2'.
                    valueStr = string.Format("{0},'{1}'", d, string.Join("','", dicValueRecordData.Values.Select(v => v == null ? v : v.Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> recordData = new List<string>();
                    recordData.Add(d.ToString());
                    foreach (KeyValuePair<ExportEnum.DfType, string> item in dicValueRecordData)
                    {
                        if (item.Key == ExportEnum.DfType.Chl)
                        {
                            continue;
                        }
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicRecordDataType.ContainsKey(item.Key))
                        {
                            dataType = m_DicRecordDataType[item.Key];
                        }

                        switch (dataType)
                        {
                            case ExportEnum.DataTypes.String:
                                {
                                    // Replace on a null value throws here. The catch then makes
                                    // the whole record return an empty string, and the caller does
                                    // not buffer it.
                                    string valTemp = item.Value.Replace("'", "''");
                                    recordData.Add("'" + valTemp + "'");
                                }
                                break;
                            case ExportEnum.DataTypes.DateTime:
                                {
                                    // DateTime values are only quoted and escaped, not parsed, and
                                    // a null value becomes ''.
                                    recordData.Add("'" + (item.Value == null ? item.Value : item.Value.Replace("'", "''")) + "'");
                                }
                                break;
                            default:
                                if (string.IsNullOrWhiteSpace(item.Value))
                                {
                                    // Blank numeric values become the literal 0. A number is
                                    // inserted unquoted as it stands; other text is quoted as the
                                    // string columns are.
                                    recordData.Add(0.ToString());
                                    break;
                                }
                                // Whether a value goes in unquoted depends entirely on
                                // IsSqlNumber. For example, 12.5 is written bare if IsSqlNumber
                                // accepts it, and anything else is written as a quoted, escaped
                                // string.
                                recordData.Add(IsSqlNumber(item.Value) ? item.Value : "'" + item.Value.Replace("'", "''") + "'");
                                break;
                        }
                    }
                    valueStr = string.Join(",", recordData);
                }
                return valueStr;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return valueStr;
            }
        }

        /// <summary>
        /// Runs one statement with the SQL Server connection settings from config and returns the
        /// helper's result. The port string is parsed with int.Parse on every call, so a
        /// non-numeric port throws. That throw, like any other exception, is logged and turns into
        /// -1.
        /// </summary>
        public int ExecuteNonQuerySqlServer(string strSql)
        {
            try
            {
                return SqlServerHelper.ExecuteNonQuery(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, int.Parse(_sysConfig.ExportSql.SqlPort), strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Overload for a list of statements, with the same connection settings, port parsing and
        /// -1 on any exception as the single-statement version.
        /// </summary>
        public int ExecuteNonQuerySqlServer(List<string> strSql)
        {
            try
            {
                return SqlServerHelper.ExecuteNonQuery(_sysConfig.ExportSql.SqlIP, _sysConfig.ExportSql.SqlName, _sysConfig.ExportSql.SqlUser, _sysConfig.ExportSql.SqlPwd, int.Parse(_sysConfig.ExportSql.SqlPort), strSql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return -1;
            }
        }
    }
}
