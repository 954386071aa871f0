/*
 * Turns one sequence-id record of an NdcFile into export output: a quoted SQL VALUES tuple, a
 * MongoDB document, or a dictionary for an interface upload. GetAuxCustomAllData fills the
 * auxiliary-value map, and GetAuxTemp and GetDBCValue turn auxiliary temperatures and DBC signals
 * into text. GetRecordData and GetRecordSqlStr build the SQL row. The export methods share
 * per-ExportDataType state that the caller owns and passes in each time: buffered rows, the
 * current table name, the SQL head, the last sequence id and the StartIndex/EndIndex range. Rows
 * are queued when 1000 are buffered or the table name changes, and PushRecordTailDataMysql queues
 * what is left. Every method catches and logs its own exceptions.
 */
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using static DravoTor.ExportEnum;
using AuxDataType = DravoTor.ExportEnum.AuxDataType;
using MongoDB.Bson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// Fills dicData with auxiliary custom values for the record at nSeqID, keeping only values
        /// whose unit type matches an entry of listExport. Values are appended to the lists already
        /// in dicData, so the caller clears the map between records if it wants one record's
        /// values.
        /// </summary>
        private void GetAuxCustomAllData(NdcFile ndc, uint nSeqID, Dictionary<AuxDataType, List<double>> dicData, List<AuxDataType> listExport)
        {
            try
            {
                // With nothing requested there is nothing to match, so the file is not read at
                // all.
                if (listExport.Count == 0)
                {
                    return;
                }

                //获取所有的auxcustom值
                var listAllCustom = ndc.GetAllCustom();
                var listAllCustomD = ndc.GetAllCustomD();

                // Grouping by AuxID lets the file be sought once per auxiliary channel instead of
                // once per custom item.
                var dicAuxData = listAllCustom.GroupBy(p => p.AuxID).ToDictionary(q => q.Key, q => q.ToList());
                if (dicAuxData != null && dicAuxData.Count > 0)
                {
                    foreach (var auxPair in dicAuxData)
                    {
                        // bOk records whether this aux channel has already been sought for nSeqID.
                        // It is reset for each group, so every channel gets its own Seek.
                        bool bOk = false;
                        foreach (var customItem in auxPair.Value)
                        {
                            Common.Unit.type unitType = DataFlag.GetUnitType(customItem.T);
                            // Picks the first export entry with the same unit type. If two entries
                            // share a unit type, only the first one ever receives values.
                            int unitIndexType=listExport.FindIndex(p => ExportEnum.GetUnitType(p) == unitType);
                            if (unitIndexType != -1)
                            {
                                //只有匹配的才查找
                                if (!bOk)
                                {
                                    // The Seek happens only once a matching item is found, so
                                    // channels with no requested unit type are never positioned.
                                    ndc.Seek(customItem.AuxID, nSeqID);
                                    if (!ndc.IsOK())
                                    {
                                        // A failed seek ends this channel's items only. The outer
                                        // loop goes on with the next AuxID, and nothing is added
                                        // for the failed one.
                                        break;
                                    }
                                    bOk = true;
                                }

                                var auxInfo = listExport[unitIndexType];
                                // The list is created on first use. Several channels with the same
                                // unit type append to one list, for example two temperature
                                // channels give a list of two values.
                                if (!dicData.ContainsKey(auxInfo))
                                {
                                    dicData[auxInfo] = new List<double>();
                                }

                                // These values are read with the data type taken from the item's
                                // flag T and are added without any unit conversion.
                                dicData[auxInfo].Add(ndc.GetCustomValue(customItem.CustomType, DataFlag.ToDataType(customItem.T)));
                            }

                        }
                    }
                }

                // Second pass over the values from GetAllCustomD, with the same grouping, seek and
                // matching rules as the first pass.
                var dicAuxDataD = listAllCustomD.GroupBy(p => p.AuxID).ToDictionary(q => q.Key, q => q.ToList());
                if (dicAuxDataD != null && dicAuxDataD.Count > 0)
                {
                    foreach (var auxPair in dicAuxDataD)
                    {
                        bool bOk = false;
                        foreach (var customItem in auxPair.Value)
                        {
                            Common.Unit.type unitType = DataFlag.GetUnitType(customItem.T);
                            int unitIndexType = listExport.FindIndex(p => ExportEnum.GetUnitType(p) == unitType);
                            if (unitIndexType != -1)
                            {
                                //只有匹配的才查找
                                if (!bOk)
                                {
                                    ndc.Seek(customItem.AuxID, nSeqID);
                                    if (!ndc.IsOK())
                                    {
                                        break;
                                    }
                                    bOk = true;
                                }

                                var auxInfo = listExport[unitIndexType];
                                if(!dicData.ContainsKey(auxInfo))
                                {
                                    dicData[auxInfo] = new List<double>();
                                }

                                Common.Unit.UnitIndex unitIndex= DataFlag.GetUnit(customItem.T);
                                // Unlike the first pass, each value is converted to the base unit
                                // given by the item's flag before it is stored, so both passes add
                                // values to the same lists.
                                dicData[auxInfo].Add(SystemUnit.ToBaseValue(ndc.GetCustomD(customItem.CustomType), unitIndex));
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // On an exception, the values already added stay in dicData, so the map can hold
                // part of a record.
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Formats every auxiliary temperature through GetValue, which is given the ratio and unit
        /// maps, and joins the results with commas. For example, two readings give "a,b", where a
        /// and b are the formatted texts.
        /// </summary>
        public string GetAuxTemp(DfType t,List<double> listAuxTemp, Dictionary<DfType, string> dciRadio, Dictionary<DfType, Common.Unit.UnitIndex> dicUnit)
        {
            string strAuxTemp = string.Empty;
            try
            {
                int nAuxTemp = listAuxTemp.Count;
                List<string> listValue = new List<string>();
                for (int i = 0; i < nAuxTemp; i++)
                {
                    listValue.Add(GetValue(t, dciRadio, dicUnit, listAuxTemp[i]));
                }
                // An empty input list, or an exception, gives an empty string rather than any
                // placeholder.
                if (listValue.Count > 0)
                {
                    strAuxTemp = string.Join(",", listValue);
                }

                return strAuxTemp;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return strAuxTemp;
            }
        }

        /// <summary>
        /// Reads every DBC signal at the current record and returns a JSON object that maps each
        /// signal name to its value, such as {"name":1.5}.
        /// </summary>
        public string GetDBCValue(NdcFile ndc, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc, Dictionary<DfType, string> dciRadio, Dictionary<DfType, Common.Unit.UnitIndex> dicUnit)
        {
            string strDBCValueJson = string.Empty;
            try
            {
                uint nSeqID = ndc.SeqID(true);
                // The file is positioned at the current sequence id before the list is checked, so
                // the Seek also runs when there are no signals.
                ndc.Seek(0L, nSeqID);
                if (listAllDbc.Count == 0)
                {
                    return strDBCValueJson;
                }

                Dictionary<string, double> dicValue = new Dictionary<string, double>();
                foreach (var dbcItem in listAllDbc)
                {
                    string strDbcName = dbcItem.Item3.strName;
                    double dDbcValue = ndc.DbcValue(dbcItem, nSeqID);

                    // Indexing by name means that when two signals share a name, the value read
                    // last is the one kept.
                    dicValue[strDbcName] = dDbcValue;
                    
                }

                // Only a non-empty list reaches here. No signals gives an empty string, not "{}".
                strDBCValueJson = JsonConvert.SerializeObject(dicValue);

                return strDBCValueJson;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return strDBCValueJson;
            }

        }

        /// <summary>
        /// Builds the comma-separated values of one SQL row from the field map returned by
        /// GetDicValueRecordData. The values keep that map's enumeration order, and each is quoted
        /// or not according to its column type.
        /// </summary>
        public string GetRecordData(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            string strDataInfo = string.Empty;
            try
            {
                Dictionary<DfType, string> dicItems= GetDicValueRecordData(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp, dicSpecialValue, out long nspan, step, listAllDbc);
                // An empty string tells GetRecordSqlStr, and through it the export method, that
                // this record has no row.
                if(dicItems==null || dicItems.Count<=0)
                {
                    return strDataInfo;
                }
              
                if (m_DicRecordDataType == null || m_DicRecordDataType.Count <= 0)
                {
                    // Without a type map every value is quoted. Null becomes '' and single quotes
                    // are doubled, so O'Brien is written as 'O''Brien'.
                    strDataInfo = string.Format("'{0}'", string.Join("','", dicItems.Values.Select(v => (v ?? string.Empty).Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> listValue = new List<string>();
                    foreach(var val in dicItems)
                    {
                        // Columns that have no entry in m_DicRecordDataType are treated as
                        // strings.
                        DataTypes dataType = DataTypes.String;
                        if(m_DicRecordDataType.ContainsKey(val.Key))
                        {
                            dataType = m_DicRecordDataType[val.Key];
                        }

                        if (dataType == DataTypes.String)
                        {
                            // Doubling single quotes keeps a value such as it's inside its quotes
                            // as 'it''s'.
                            var strData = val.Value.Replace("'", "''");
                            listValue.Add("'" + strData + "'");
                        }
                        else if(dataType==DataTypes.DateTime)
                        {
                            listValue.Add("'" + (val.Value ?? string.Empty).Replace("'", "''") + "'");
                        }
                        else if (dataType == DataTypes.Json)
                        {
                            // A blank JSON column is written as an empty object '{}' instead of an
                            // empty string.
                            if (string.IsNullOrWhiteSpace(val.Value))
                            {
                                listValue.Add("'{}'");
                            }
                            else
                            {
                                listValue.Add("'" + val.Value.Replace("'", "''") + "'");
                            }
                        }
                        else
                        {
                            // Numeric columns are written without quotes, and blanks become 0 so
                            // the VALUES list keeps its column count. For example, the values 3.2,
                            // "" and 1 give 3.2,0,1. Text that is not a number is quoted as the
                            // string columns are.
                            if(string.IsNullOrWhiteSpace(val.Value))
                            {
                                listValue.Add(0.ToString());
                            }
                            else if (IsSqlNumber(val.Value))
                            {
                                listValue.Add(val.Value);
                            }
                            else
                            {
                                listValue.Add("'" + val.Value.Replace("'", "''") + "'");
                            }
                        }
                    }
                    // No parentheses are added here. GetRecordSqlStr wraps the result.
                    strDataInfo = string.Join(",", listValue);
                }

                return strDataInfo;
            }
            catch(Exception e)
            {
                LogFile.LogErr(e.ToString());
                return strDataInfo;
            }
        }

        /// <summary>
        /// Wraps the row values in parentheses with a trailing space, so 1,'a' becomes "(1,'a') ",
        /// the form kept in the SQL buffer. A blank row gives an empty string.
        /// </summary>
        public string GetRecordSqlStr(ChlTestData chlTestInfo, NdcFile ndc,uint nCycle,int nStepIndex, Dictionary<AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<DfType, string> dicSpecialValue, Step step, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            string strDataInfo = string.Empty;
            try
            {
                StringBuilder strData = new StringBuilder("(");

                string strItem = GetRecordData(chlTestInfo, ndc, nCycle, nStepIndex, dicAuxData, listAuxTemp, dicSpecialValue, step, listAllDbc);
                if (string.IsNullOrWhiteSpace(strItem))
                {
                    return strDataInfo;
                }

                strData.Append(strItem);
                // The trailing space is part of every buffered item.
                strData.Append(") ");
                strDataInfo = strData.ToString();
                return strDataInfo;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return strDataInfo;
            }
        }

        /// <summary>
        /// Adds one record to the SQL buffer for the record layer. The buffer is queued for upload
        /// when the target table changes or 1000 rows have built up, and the shared
        /// StartIndex/EndIndex range is kept for each batch.
        /// </summary>
        public void ExportRecordExportSql(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepItem, uint nSeqId, Dictionary<AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<DfType, string> dicSpecialValue, Step step, Dictionary<ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportDataType, string> dicSqlHead, Dictionary<ExportDataType, uint> dicEndSeqId, Dictionary<ExportDataType, string> dicTableName, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            try
            {
                string strTableName = string.Empty;
                // With auto-create on and a table type set, the table name gets a suffix made by
                // ExportEnum.DateTimeToStr from the record's ATime, so records can go to a
                // different table than earlier ones. Otherwise the fixed configured name is used.
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.RecordTableType != ExportEnum.TableType.Undefine)
                {
                    strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.RecordTableName, ExportEnum.DateTimeToStr(ndc.ATime(), _sysConfig.ExportSql.RecordTableType));
                }
                else
                {
                    strTableName = _sysConfig.ExportSql.RecordTableName;
                }

                // The history entry is updated whenever the computed name differs from the last
                // stored one, and also when nothing has been buffered.
                if (!dicTableName[ExportDataType.RecordLayer].Equals(strTableName))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportDataType.RecordLayer, nSeqId, strTableName, dicExportInfo[ExportDataType.RecordLayer].IsHistoryTask);
                }

                // On a table change, the rows already buffered belong to the previous table, so
                // they are queued under the old name first. When the stored name is blank, nothing
                // is flushed here.
                if (dicExportMysqlData[ExportDataType.RecordLayer].Count > 0 && !dicTableName[ExportDataType.RecordLayer].Equals(strTableName) && !string.IsNullOrWhiteSpace(dicTableName[ExportDataType.RecordLayer]))
                {
                    List<string> listItems = new List<string>();
                    // The rows are copied before Clear, since clearing the shared buffer would
                    // otherwise empty the list being queued.
                    listItems.AddRange(dicExportMysqlData[ExportDataType.RecordLayer]);
                    dicExportMysqlData[ExportDataType.RecordLayer].Clear();
                    // The head and the table check use the old table name, which matches the rows
                    // being flushed.
                    dicSqlHead[ExportDataType.RecordLayer] = GetSqlStrHead(m_DicRecordExport, dicTableName[ExportDataType.RecordLayer], true);
                    CheckSqlTable(m_DicRecordExport, m_DicRecordDataType, dicTableName[ExportDataType.RecordLayer], _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Chl], ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable);
                    List<Tuple<ExportDataInfo, string, List<string>>> listData = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    listData.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.RecordLayer].Clone(), dicSqlHead[ExportDataType.RecordLayer], listItems));
                    AddUploadSql(listData);

                    dicTableName[ExportDataType.RecordLayer] = strTableName;
                    // A StartIndex of 0 marks that no batch is open, so the current record below
                    // starts the next batch for the new table.
                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = 0;
                }

                // The row is built only after any flush, so it always goes into the batch for
                // strTableName.
                string strDataInfo=GetRecordSqlStr(item, ndc, cycleItem.CycleID, stepItem.StepIndex, dicAuxData, listAuxTemp, dicSpecialValue, step, listAllDbc);
                if(!string.IsNullOrWhiteSpace(strDataInfo))
                {
                    dicExportMysqlData[ExportDataType.RecordLayer].Add(strDataInfo);
                }

                // The first record after a flush sets the batch start, and every record moves
                // EndIndex forward. For example, records 501 to 1500 give the range 501 to 1500.
                if(dicExportInfo[ExportDataType.RecordLayer].StartIndex==0)
                {
                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportDataType.RecordLayer].EndIndex = nSeqId;

                // At 1000 buffered rows the batch is queued for the current table and a new range
                // is started.
                if (dicExportMysqlData[ExportDataType.RecordLayer].Count >= 1000)
                {
                    List<string> listItems = new List<string>();
                    listItems.AddRange(dicExportMysqlData[ExportDataType.RecordLayer]);
                    dicExportMysqlData[ExportDataType.RecordLayer].Clear();
                    dicSqlHead[ExportDataType.RecordLayer] = GetSqlStrHead(m_DicRecordExport, strTableName, true);
                    CheckSqlTable(m_DicRecordExport, m_DicRecordDataType, strTableName, _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Chl], ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable);
                    List<Tuple<ExportDataInfo, string, List<string>>> listData = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    listData.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.RecordLayer].Clone(), dicSqlHead[ExportDataType.RecordLayer], listItems));
                    AddUploadSql(listData);

                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = 0;
                }

                // These are stored last, so the next call compares against this record's table and
                // the tail push knows where export ended.
                dicTableName[ExportDataType.RecordLayer] = strTableName;
                dicEndSeqId[ExportDataType.RecordLayer] = nSeqId;

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 推送逐条数据的尾部数据
        /// </summary>
        private void PushRecordTailDataMysql(Dictionary<ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportDataType, string> dicSqlHead, Dictionary<ExportDataType, string> dicTableName, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo)
        {
            try
            {
                // Queues the rows still buffered for the record layer at the end of export.
                // StartIndex is not reset here.
                if(dicExportMysqlData[ExportDataType.RecordLayer].Count>0)
                {
                    // The head is rebuilt, and the table checked, only when no head is stored yet
                    // or the stored one does not match the current table. This covers a run that
                    // never reached the 1000-row flush.
                    if(string.IsNullOrWhiteSpace(dicSqlHead[ExportDataType.RecordLayer]) || !dicSqlHead[ExportDataType.RecordLayer].Equals(GetSqlStrHead(m_DicRecordExport, dicTableName[ExportDataType.RecordLayer], true)))
                    {
                        CheckSqlTable(m_DicRecordExport, m_DicRecordDataType, dicTableName[ExportDataType.RecordLayer], _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Chl], ExportDataType.RecordLayer, _sysConfig.ExportSql.AutoCreateTable);
                        dicSqlHead[ExportDataType.RecordLayer] = GetSqlStrHead(m_DicRecordExport, dicTableName[ExportDataType.RecordLayer], true);
                    }

                    List<string> listItems = new List<string>();
                    listItems.AddRange(dicExportMysqlData[ExportDataType.RecordLayer]);
                    dicExportMysqlData[ExportDataType.RecordLayer].Clear();

                    List<Tuple<ExportDataInfo, string, List<string>>> listData = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    listData.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportDataType.RecordLayer].Clone(), dicSqlHead[ExportDataType.RecordLayer], listItems));
                    AddUploadSql(listData);
                }
            }
            catch(Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Builds the field map for one record and passes it to ProcessExportData. Unlike the SQL
        /// and MongoDB paths, no table name is computed and nothing is buffered here.
        /// </summary>
        public void ExportRecordInterfaceUpload(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepItem, uint nSeqId, Dictionary<AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<DfType, string> dicSpecialValue, Step step, Dictionary<ExportDataType, List<Dictionary<string, object>>>  exportResult, Dictionary<ExportDataType, uint> dicEndSeqId, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo, List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            try
            {
                var dicRecord = GetDicRecordData(item, ndc, cycleItem.CycleID, stepItem.StepIndex, dicAuxData, listAuxTemp, dicSpecialValue, step, listAllDbc);
                dicEndSeqId[ExportDataType.RecordLayer] = nSeqId;
                if (dicExportInfo[ExportDataType.RecordLayer].StartIndex == 0)
                {
                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportDataType.RecordLayer].EndIndex = nSeqId;
                // The range is set before ProcessExportData is called, so that call sees EndIndex
                // already at this record.
                ProcessExportData(exportResult, dicExportInfo, dicRecord, ExportDataType.RecordLayer, false);

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }

        }

        /// <summary>
        /// MongoDB version of ExportRecordExportSql. It uses the same table naming, history update,
        /// rollover flush, 1000-document batching and StartIndex/EndIndex rules, but buffers
        /// documents instead of SQL rows.
        /// </summary>
        public void ExportRecordMongoDB(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepItem, uint nSeqId, Dictionary<AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<DfType, string> dicSpecialValue, Step step, Dictionary<ExportDataType, List<object>> dicExportMongoDbData, Dictionary<ExportDataType, uint> dicEndSeqId, Dictionary<ExportDataType, string> dicTableName, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo,  List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc)
        {
            try
            {
                string strTableName = string.Empty;
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.RecordTableType != ExportEnum.TableType.Undefine)
                {
                    strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.RecordTableName, ExportEnum.DateTimeToStr(ndc.ATime(), _sysConfig.ExportSql.RecordTableType));
                }
                else
                {
                    strTableName = _sysConfig.ExportSql.RecordTableName;
                }

                if (!dicTableName[ExportDataType.RecordLayer].Equals(strTableName))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportDataType.RecordLayer, nSeqId, strTableName, dicExportInfo[ExportDataType.RecordLayer].IsHistoryTask);
                }

                if (dicExportMongoDbData[ExportDataType.RecordLayer].Count > 0 && !dicTableName[ExportDataType.RecordLayer].Equals(strTableName) && !string.IsNullOrWhiteSpace(dicTableName[ExportDataType.RecordLayer]))
                {
                    List<object> listItems = new List<object>();
                    listItems.AddRange(dicExportMongoDbData[ExportDataType.RecordLayer]);
                    dicExportMongoDbData[ExportDataType.RecordLayer].Clear();

                    // The four display titles for test id, PC name, channel and record id are
                    // passed to CheckTableMongo together with the collection name.
                    var lisKey = new List<string>() {
                        _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Test_ID],
                       _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.PC_Name],
                       _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Chl],
                       _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.RecordID]
                    };
                    CheckTableMongo(dicTableName[ExportDataType.RecordLayer], lisKey);
                    // Each export column for which GetIsIndex is true gets its own index through
                    // CreateOneIndexMongo.
                    foreach (var pair in m_DicRecordExport)
                    {
                        string strKey = pair.Value;
                        if (GetIsIndex(strKey))
                        {
                            CreateOneIndexMongo(strTableName, strKey);
                        }
                    }

                    List<Tuple<ExportDataInfo, string, string, List<object>>> listData = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    // Each queued batch carries a copy of the export info, the collection name,
                    // the mode string "replace" and the documents.
                    listData.Add(new Tuple<ExportDataInfo, string, string, List<object>>(dicExportInfo[ExportDataType.RecordLayer].Clone(), dicTableName[ExportDataType.RecordLayer], "replace", listItems));
                    AddUploadMongoDbData(listData);

                    dicTableName[ExportDataType.RecordLayer] = strTableName;
                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = 0;
                }
               
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // Every document starts with the test id, the record's sequence id and strHostName
                // under their configured titles, and is then merged with the record fields by
                // GetObjectDicData.
                dic[_sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Test_ID]] = item.TestID;
                dic[_sysConfig.ExportSql.DicRecordDisplayTitle[DfType.RecordID]] = ndc.SeqID(true);
                dic[_sysConfig.ExportSql.DicRecordDisplayTitle[DfType.PC_Name]] = strHostName;
                var dicValue = GetDicRecordData(item, ndc, cycleItem.CycleID, stepItem.StepIndex, dicAuxData, listAuxTemp, dicSpecialValue, step, listAllDbc);               
                object obj = GetObjectDicData(dic, dicValue);
                // A record for which GetObjectDicData returns null is not buffered, but it still
                // moves the StartIndex/EndIndex range.
                if (obj != null)
                {
                    dicExportMongoDbData[ExportDataType.RecordLayer].Add(obj);
                }
                if (dicExportInfo[ExportDataType.RecordLayer].StartIndex == 0)
                {
                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportDataType.RecordLayer].EndIndex = nSeqId;
              

                // Same 1000-item threshold as the SQL path. The batch goes to the current
                // collection, and a new range is started.
                if (dicExportMongoDbData[ExportDataType.RecordLayer].Count >= 1000)
                {
                    List<object> listItems = new List<object>();
                    listItems.AddRange(dicExportMongoDbData[ExportDataType.RecordLayer]);
                    dicExportMongoDbData[ExportDataType.RecordLayer].Clear();

                    var lisKey = new List<string>() {
                        _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Test_ID],
                       _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.PC_Name],
                       _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.Chl],
                       _sysConfig.ExportSql.DicRecordDisplayTitle[DfType.RecordID]
                    };
                    CheckTableMongo(strTableName, lisKey);
                    foreach (var pair in m_DicRecordExport)
                    {
                        string strKey = pair.Value;
                        if (GetIsIndex(strKey))
                        {
                            CreateOneIndexMongo(strTableName, strKey);
                        }
                    }
                    List<Tuple<ExportDataInfo, string, string, List<object>>> listData = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    listData.Add(new Tuple<ExportDataInfo, string, string, List<object>>(dicExportInfo[ExportDataType.RecordLayer].Clone(), strTableName, "replace", listItems));
                    AddUploadMongoDbData(listData);
                    dicExportInfo[ExportDataType.RecordLayer].StartIndex = 0;
                }

                // These are stored for the next call's collection-change check and for the last
                // exported sequence id.
                dicTableName[ExportDataType.RecordLayer] = strTableName;
                dicEndSeqId[ExportDataType.RecordLayer] = nSeqId;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

    }
}
