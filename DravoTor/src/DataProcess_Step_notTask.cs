/*
 * Turns one step record of a channel test into export data and batches it for three targets: an
 * interface upload, MongoDB and SQL Server. Each path starts from the DfType-to-text dictionary
 * returned by GetDicValueStepData, then maps it through m_DicStepExport and m_DicStepDataType into
 * a named, typed field dictionary or a positional row. The MongoDB and SQL Server paths keep
 * per-type buffers, table names, end sequences and ExportDataInfo index ranges in caller-owned
 * dictionaries shared across calls. A batch is queued when the target table name changes, when
 * 1000 rows accumulate, or (SQL Server only) at the step equal to nLastSeq. The private
 * PushStepTail methods queue whatever is still buffered, so they belong after the final step of a
 * run.
 */
using Common;
using Common.Nda;
using Common.Nda.Curve;
using Common.Ndc;
using Log;
using MongoDB.Bson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using static DravoTor.ExportEnum;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region Step上传

        /// <summary>
        /// 获取step示例
        /// </summary>
        /// <param name="chlTestInfo"></param>
        /// <param name="ndc"></param>
        /// <param name="stepData"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public string GetStepData(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step)
        {
            // Stays empty unless one of the two joins assigns it, so an empty step dictionary or
            // any exception yields an empty string.
            string strCurveData = string.Empty;
            try
            {
                long lSysTime;
                // Only the returned dictionary is used here; its enumeration order sets the order
                // of the values in the output string.
                Dictionary<DfType, string> dicStepData = GetDicValueStepData(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step, out lSysTime);
                if (dicStepData.Count == 0)
                {
                    return strCurveData;
                }

                // Without a type map every value is quoted and the values are joined by ','
                // between quotes, so the values a and 1 give 'a','1'.
                if (m_DicStepDataType == null || m_DicStepDataType.Count <= 0)
                {
                    strCurveData = string.Format("'{0}'", string.Join("','", dicStepData.Values.ToList()));
                }
                else
                {
                    List<string> dataSource = new List<string>();
                    foreach (var valueItem in dicStepData)
                    {
                        // A key absent from the type map is handled as a string.
                        DataTypes dataType = DataTypes.String;
                        if (m_DicStepDataType.ContainsKey(valueItem.Key))
                        {
                            dataType = m_DicStepDataType[valueItem.Key];
                        }
                        if (dataType == DataTypes.String)
                        {
                            // Single quotes are doubled for the SQL literal, so it's becomes
                            // 'it''s'.
                            string strData = valueItem.Value.Replace("'", "''");
                            dataSource.Add("'" + strData + "'");
                        }
                        else if (dataType == DataTypes.DateTime)
                        {
                            // Date and time text is wrapped in quotes as given.
                            dataSource.Add("'" + valueItem.Value + "'");
                        }
                        else
                        {
                            // For numeric types, blank text becomes a bare 0 so the list keeps one
                            // entry per field, and text that IsSqlNumber accepts is written
                            // unquoted.
                            if (string.IsNullOrWhiteSpace(valueItem.Value))
                            {
                                dataSource.Add("0");
                            }
                            else if (IsSqlNumber(valueItem.Value))
                            {
                                dataSource.Add(valueItem.Value);
                            }
                            else
                            {
                                // Text that is not a number is quoted as the string columns are.
                                dataSource.Add("'" + valueItem.Value.Replace("'", "''") + "'");
                            }
                        }
                    }
                    // With a type map the pieces are joined by a plain comma, e.g. a string abc, a
                    // blank number and 3.5 give 'abc',0,3.5 when IsSqlNumber accepts 3.5.
                    strCurveData = string.Join(",", dataSource);
                }

                return strCurveData;
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown; since the string is only assigned by the final
                // join, the caller gets an empty string on any failure.
                Common.LogFile.LogErr(ex.ToString());
                return strCurveData;
            }
        }

        /// <summary>
        /// 导出Step接口上传
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ndc"></param>
        /// <param name="cycleItem"></param>
        /// <param name="stepData"></param>
        /// <param name="nSeqId"></param>
        /// <param name="nLastSeq"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <param name="step"></param>
        /// <param name="exportResult"></param>
        /// <param name="dicEndSeqId"></param>
        /// <param name="dicExportInfo"></param>
        public void ExportStepInterfaceUpload(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepData,
                                                    uint nSeqId, uint nLastSeq, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step,
                                                    Dictionary<ExportDataType, List<Dictionary<string, object>>> exportResult,
                                                    Dictionary<ExportDataType, uint> dicEndSeqId, Dictionary<ExportDataType, ExportDataInfo> dicExportInfo)
        {
            // GetDicStepData builds the row as a named, typed field dictionary; an empty
            // dictionary is still passed on to ProcessExportData.
            try
            {
                //step数据点
                Dictionary<string, object> dicStepDataItem = GetDicStepData(item, ndc, stepData, ListAuxData, dicSpecialValue, step);

                // Interface uploads only record the index range, before ProcessExportData takes
                // the row into its batching.
                dicEndSeqId[ExportDataType.StepLayer] = nSeqId;

                // A StartIndex of 0 marks a range with no rows yet, so the first row fixes the
                // start and every row moves the end; steps 5, 6 and 7 leave StartIndex 5 and
                // EndIndex 7.
                if (dicExportInfo[ExportDataType.StepLayer].StartIndex == 0)
                {
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportDataType.StepLayer].EndIndex = nSeqId;
                ProcessExportData(exportResult, dicExportInfo, dicStepDataItem, ExportDataType.StepLayer, false);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the index range may already have moved
                // even when ProcessExportData did not finish.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 导出Step到MongoDB
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ndc"></param>
        /// <param name="cycleItem"></param>
        /// <param name="stepData"></param>
        /// <param name="nSeqId"></param>
        /// <param name="nLastSeq"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <param name="step"></param>
        /// <param name="dicExportMongoDbData"></param>
        /// <param name="dicEndSeqId"></param>
        /// <param name="dicTableName"></param>
        /// <param name="dicExportInfo"></param>
        public void ExportStepMongoDB(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepData, uint nSeqId, uint nLastSeq, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step,
                                                    Dictionary<ExportDataType, List<object>> dicExportMongoDbData,
                                                    Dictionary<ExportDataType, uint> dicEndSeqId,
                                                    Dictionary<ExportDataType, string> dicTableName,
                                                    Dictionary<ExportDataType, ExportDataInfo> dicExportInfo)

        {
            try
            {
                //step数据点
                string strTableName = string.Empty;
                // With automatic tables and a period type set, the name is StepTableName plus a
                // suffix that DateTimeToStr derives from the step's StartATime, so steps in
                // different periods go to different collections; otherwise all steps share
                // StepTableName.
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.StepTableType != ExportEnum.TableType.Undefine)
                {
                    strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.StepTableName,
                        ExportEnum.DateTimeToStr(stepData.StartATime, _sysConfig.ExportSql.StepTableType));
                }
                else
                {
                    strTableName = _sysConfig.ExportSql.StepTableName;
                }

                // A name that differs from the one stored by the previous call, including the
                // blank name before any step, is recorded through UpdateSetHistoryTableName for
                // this device, unit, channel and test, with the step index as position.
                if (!dicTableName[ExportDataType.StepLayer].Equals(strTableName))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID,
                    ExportDataType.StepLayer, (uint)stepData.StepIndex, strTableName, dicExportInfo[ExportDataType.StepLayer].IsHistoryTask);
                }

                // Buffered documents belong to the previous collection, so they are queued to it
                // before the first document for the new one is added; a blank previous name means
                // nothing has been stored under a name yet, so no flush happens.
                if (dicExportMongoDbData[ExportDataType.StepLayer].Count > 0
                    && !dicTableName[ExportDataType.StepLayer].Equals(strTableName) && !string.IsNullOrWhiteSpace(dicTableName[ExportDataType.StepLayer]))
                {
                    // The buffer is copied and then cleared, so the queued list is separate from
                    // the buffer that keeps filling.
                    List<object> list = new List<object>();
                    list.AddRange(dicExportMongoDbData[ExportDataType.StepLayer]);
                    dicExportMongoDbData[ExportDataType.StepLayer].Clear();
                    // The Test_ID, PC_Name, Chl and seqID display titles are passed to
                    // CheckTableMongo together with the collection name.
                    List<string> lst = new List<string>();
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Test_ID]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.PC_Name]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.seqID]);
                    CheckTableMongo(dicTableName[ExportDataType.StepLayer], lst);

                    // Each export field that GetIsIndex selects gets an index through
                    // CreateOneIndexMongo, here on the new name strTableName.
                    foreach (var item1 in m_DicStepExport)
                    {
                        var fieldName = item1.Value;
                        if (GetIsIndex(fieldName))
                        {
                            CreateOneIndexMongo(strTableName, fieldName);
                        }
                    }
                    List<Tuple<ExportDataInfo, string, string, List<Object>>> dicPars = new List<Tuple<ExportDataInfo, string, string, List<Object>>>();

                    // The tuple carries a cloned ExportDataInfo, the target collection, the mode
                    // text replace and the documents.
                    dicPars.Add(new Tuple<ExportDataInfo, string, string, List<Object>>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicTableName[ExportDataType.StepLayer], "replace", list));
                    AddUploadMongoDbData(dicPars);
                    dicTableName[ExportDataType.StepLayer] = strTableName;
                    // Resetting StartIndex to 0 lets the next document open a fresh range for the
                    // new collection.
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }

                // Each document starts with Test_ID, the step index as seqID and the host name;
                // GetObjectDicData then combines it with the mapped step fields.
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic[_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Test_ID]] = item.TestID;
                dic[_sysConfig.ExportSql.DicStepDisplayTitle[DfType.seqID]] = (uint)stepData.StepIndex;
                dic[_sysConfig.ExportSql.DicStepDisplayTitle[DfType.PC_Name]] = strHostName;
                Dictionary<string, object> dicStepDataItem = GetDicStepData(item, ndc, stepData, ListAuxData, dicSpecialValue, step);

                var objValue = GetObjectDicData(dic, dicStepDataItem);

                if (objValue != null)
                {
                    dicExportMongoDbData[ExportDataType.StepLayer].Add(objValue);
                    // nSeqId is replaced by the step index only when a document was added;
                    // otherwise the passed value is what the range and dicEndSeqId record below.
                    nSeqId = (uint)stepData.StepIndex;
                }
                else
                {
                    SendTip(Common.Log.Leaver.Yg, Common.Resource.Resource.objnull);
                }

                if (dicExportInfo[ExportDataType.StepLayer].StartIndex == 0)
                {
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportDataType.StepLayer].EndIndex = nSeqId;

                // At 1000 buffered documents the batch is queued to the current collection and
                // StartIndex reset, so the 1000th document added since the last flush triggers it
                // and the buffer restarts empty.
                if (dicExportMongoDbData[ExportDataType.StepLayer].Count >= 1000)
                {
                    List<object> list = new List<object>();
                    list.AddRange(dicExportMongoDbData[ExportDataType.StepLayer]);
                    dicExportMongoDbData[ExportDataType.StepLayer].Clear();
                    List<string> lst = new List<string>();
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Test_ID]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.PC_Name]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.seqID]);
                    CheckTableMongo(strTableName, lst);

                    foreach (var item1 in m_DicStepExport)
                    {
                        var fieldName = item1.Value;
                        if (GetIsIndex(fieldName))
                        {
                            CreateOneIndexMongo(strTableName, fieldName);
                        }
                    }
                    List<Tuple<ExportDataInfo, string, string, List<Object>>> dicPars = new List<Tuple<ExportDataInfo, string, string, List<Object>>>();

                    dicPars.Add(new Tuple<ExportDataInfo, string, string, List<Object>>(dicExportInfo[ExportDataType.StepLayer].Clone(), strTableName, "replace", list));
                    AddUploadMongoDbData(dicPars);
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }

                // These entries carry state to the next call: the stored name drives the change
                // test above, and dicEndSeqId records the last processed sequence.
                dicTableName[ExportDataType.StepLayer] = strTableName;
                dicEndSeqId[ExportDataType.StepLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 添加stpe尾部数据到MongoDB
        /// </summary>
        /// <param name="dicExportMongoDbData"></param>
        /// <param name="dicTableName"></param>
        /// <param name="dicExportInfo"></param>
        private void PushStepTailDataMongoDB(Dictionary<ExportDataType, List<object>> dicExportMongoDbData,
                                                   Dictionary<ExportDataType, string> dicTableName,
                                                   Dictionary<ExportDataType, ExportDataInfo> dicExportInfo)
        {
            try
            {
                // Only a non-empty buffer is queued; the collection is the last name stored by
                // ExportStepMongoDB.
                if (dicExportMongoDbData[ExportDataType.StepLayer].Count > 0)
                {
                    List<string> lst = new List<string>();
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Test_ID]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.PC_Name]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl]);
                    lst.Add(_sysConfig.ExportSql.DicStepDisplayTitle[DfType.seqID]);
                    CheckTableMongo(dicTableName[ExportDataType.StepLayer], lst);

                    foreach (var item2 in m_DicStepExport)
                    {
                        var fieldName = item2.Value;
                        if (GetIsIndex(fieldName))
                        {
                            CreateOneIndexMongo(dicTableName[ExportDataType.StepLayer], fieldName);
                        }
                    }

                    List<Tuple<ExportDataInfo, string, string, List<Object>>> dicPars = new List<Tuple<ExportDataInfo, string, string, List<Object>>>();

                    // The buffer list itself is queued here rather than a copy, and this method
                    // does not clear it.
                    dicPars.Add(new Tuple<ExportDataInfo, string, string, List<Object>>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicTableName[ExportDataType.StepLayer], "replace", dicExportMongoDbData[ExportDataType.StepLayer]));
                    AddUploadMongoDbData(dicPars);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        #region Step

        /// <summary>
        /// 获取Step数据字典
        /// </summary>
        /// <param name="chlTestInfo"></param>
        /// <param name="ndc"></param>
        /// <param name="stepData"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public Dictionary<string, object> GetDicStepData(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step)
        {
            // Returned empty when the step yields no values or when an exception occurs.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            try
            {
                long lSysTime;
                Dictionary<DfType, string> dicStepData = GetDicValueStepData(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step, out lSysTime);
                if (dicStepData == null || dicStepData.Count <= 0)
                {
                    SendTip(Common.Log.Leaver.Yg, Common.Resource.Resource.GetDicStepData1null);
                    return dic;
                }

                foreach (var valueItem in dicStepData)
                {
                    // Only DfType keys that m_DicStepExport maps to a non-blank field name are
                    // exported; the mapped name becomes the key, so two keys mapped to one name
                    // leave the later value.
                    if (m_DicStepExport.ContainsKey(valueItem.Key))
                    {
                        var strKey = m_DicStepExport[valueItem.Key];

                        if (!string.IsNullOrWhiteSpace(strKey))
                        {
                            dic[strKey] = valueItem.Value;

                            // With an empty type map the value stays text; otherwise
                            // ExportEnum.TryParse converts it to the mapped type, String when
                            // unmapped, and its output value replaces the text whatever TryParse
                            // returns.
                            if (m_DicStepDataType.Count <= 0)
                            {
                                dic[strKey] = valueItem.Value;
                            }
                            else
                            {
                                DataTypes dataType = DataTypes.String;
                                if (m_DicStepDataType.ContainsKey(valueItem.Key))
                                {
                                    dataType = m_DicStepDataType[valueItem.Key];
                                }

                                object dataValue;
                                ExportEnum.TryParse(dataType, valueItem.Value, out dataValue);
                                dic[strKey] = dataValue;
                            }
                        }
                    }
                }
                return dic;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 导出step到SQLServer
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ndc"></param>
        /// <param name="cycleItem">循环段参数（暂未用到）</param>
        /// <param name="stepData"></param>
        /// <param name="nSeqId"></param>
        /// <param name="nLastSeq"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <param name="step"></param>
        /// <param name="dicExportSqlServerData"></param>
        /// <param name="dicSqlHead"></param>
        /// <param name="dicEndSeqId"></param>
        /// <param name="dicTableName"></param>
        /// <param name="dicExportInfo"></param>
        public void ExportStepExportSqlServer(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepData, uint nSeqId, uint nLastSeq, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step,

                                                    Dictionary<ExportDataType, DataTable> dicExportSqlServerData,
                                                    Dictionary<ExportDataType, string> dicSqlHead,
                                                    Dictionary<ExportDataType, uint> dicEndSeqId,
                                                    Dictionary<ExportDataType, string> dicTableName,
                                                    Dictionary<ExportDataType, ExportDataInfo> dicExportInfo)
        {
            try
            {
                //step数据点
                string strTableName = string.Empty;
                // Table naming follows the same rule as the MongoDB path, based on the step's
                // StartATime.
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.StepTableType != ExportEnum.TableType.Undefine)
                {
                    strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.StepTableName,
                        ExportEnum.DateTimeToStr(stepData.StartATime, _sysConfig.ExportSql.StepTableType));
                }
                else
                {
                    strTableName = _sysConfig.ExportSql.StepTableName;
                }

                // Here the history table name is recorded with nSeqId as position, where the
                // MongoDB path passes the step index.
                if (!dicTableName[ExportDataType.StepLayer].Equals(strTableName))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID,
                    ExportDataType.StepLayer, nSeqId, strTableName, dicExportInfo[ExportDataType.StepLayer].IsHistoryTask);
                }

                //step列名
                if (dicExportSqlServerData[ExportDataType.StepLayer].Columns.Count == 0)
                {
                    // Columns are added once, while the shared DataTable has none; Rows.Add places
                    // values by position, so the value order from GetStepDataArray must follow
                    // these columns.
                    ExportEnum.DataTableAddColumns(dicExportSqlServerData[ExportDataType.StepLayer], m_DicStepExport, m_DicStepDataType);
                }

                // On a name change, rows buffered for the previous table are copied, cleared and
                // queued to it, after its header is built with the flag true and the table is
                // checked or created.
                if (dicExportSqlServerData[ExportDataType.StepLayer].Rows.Count > 0
                    && !dicTableName[ExportDataType.StepLayer].Equals(strTableName) && !string.IsNullOrWhiteSpace(dicTableName[ExportDataType.StepLayer]))
                {
                    DataTable dtStepData = dicExportSqlServerData[ExportDataType.StepLayer].Copy();
                    dicExportSqlServerData[ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportDataType.StepLayer] = this.GetSqlStrHeadSqlServer<DfType>(m_DicStepExport, dicTableName[ExportDataType.StepLayer], true);


                    //检查创建数据表
                    this.CheckSqlTableSqlServer<DfType>(m_DicStepExport, m_DicStepDataType, dicTableName[ExportDataType.StepLayer], _sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl], ExportDataType.StepLayer, _sysConfig.ExportSql.AutoCreateTable, false);

                    List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>> dicPars = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>();
                    dicPars.Add(new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicTableName[ExportDataType.StepLayer], dtStepData, ExportDataType.StepLayer));
                    AddUploadSqlSqlServer(dicPars);
                    // Switching the stored name and resetting StartIndex makes the next row open a
                    // range for the new table.
                    dicTableName[ExportDataType.StepLayer] = strTableName;
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }

                // The row is built for the step index; an empty array adds no row, but the index
                // range below still advances with nSeqId.
                object[] arrStepData = GetStepSqlArray(item, ndc, stepData, (uint)stepData.StepIndex, ListAuxData, dicSpecialValue, step);
                if (arrStepData.Length != 0)
                {
                    dicExportSqlServerData[ExportDataType.StepLayer].Rows.Add(arrStepData);
                }

                if (dicExportInfo[ExportDataType.StepLayer].StartIndex == 0)
                {
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportDataType.StepLayer].EndIndex = nSeqId;

                // At the step equal to nLastSeq the buffer is queued whatever its size, with the
                // header flag false; otherwise it is queued at 1000 rows with the flag true. If
                // steps 1 to 1500 arrive in order with no table change and nLastSeq is 1500, rows
                // flush at 1000 and the other 500 at step 1500.
                if (stepData.StepIndex == nLastSeq)
                {
                    DataTable dtStepData = dicExportSqlServerData[ExportDataType.StepLayer].Copy();
                    dicExportSqlServerData[ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportDataType.StepLayer] = this.GetSqlStrHeadSqlServer<DfType>(m_DicStepExport, strTableName, false);

                    //检查创建数据表
                    this.CheckSqlTableSqlServer<DfType>(m_DicStepExport, m_DicStepDataType, strTableName, _sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl], ExportDataType.StepLayer, _sysConfig.ExportSql.AutoCreateTable, false);

                    List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>> dicPars = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>();
                    dicPars.Add(new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(dicExportInfo[ExportDataType.StepLayer].Clone(), strTableName, dtStepData, ExportDataType.StepLayer));
                    AddUploadSqlSqlServer(dicPars);
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }
                else if (dicExportSqlServerData[ExportDataType.StepLayer].Rows.Count >= 1000)
                {
                    DataTable dtStepData = dicExportSqlServerData[ExportDataType.StepLayer].Copy();
                    dicExportSqlServerData[ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportDataType.StepLayer] = this.GetSqlStrHeadSqlServer<DfType>(m_DicStepExport, strTableName, true);

                    //检查创建数据表
                    this.CheckSqlTableSqlServer<DfType>(m_DicStepExport, m_DicStepDataType, strTableName, _sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl], ExportDataType.StepLayer, _sysConfig.ExportSql.AutoCreateTable, false);

                    List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>> dicPars = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>();

                    dicPars.Add(new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(dicExportInfo[ExportDataType.StepLayer].Clone(), strTableName, dtStepData, ExportDataType.StepLayer));
                    AddUploadSqlSqlServer(dicPars);
                    dicExportInfo[ExportDataType.StepLayer].StartIndex = 0;
                }

                // Stored for the next call: the name feeds the change test above and dicEndSeqId
                // keeps the last sequence handled.
                dicTableName[ExportDataType.StepLayer] = strTableName;
                dicEndSeqId[ExportDataType.StepLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 添加stpe尾部数据到SQLServer
        /// </summary>
        /// <param name="dicExportSqlServerData"></param>
        /// <param name="dicSqlHead"></param>
        /// <param name="dicTableName"></param>
        /// <param name="dicExportInfo"></param>
        private void PushStepTailDataSqlServer(Dictionary<ExportDataType, DataTable> dicExportSqlServerData,
                                                     Dictionary<ExportDataType, string> dicSqlHead,
                                                    Dictionary<ExportDataType, string> dicTableName,
                                                    Dictionary<ExportDataType, ExportDataInfo> dicExportInfo)
        {
            try
            {
                // Only runs when rows are left over, for example when no step equal to nLastSeq
                // was seen since the last flush.
                if (dicExportSqlServerData[ExportDataType.StepLayer].Rows.Count > 0)
                {
                    // The header may still be blank if no flush has happened yet, or name another
                    // table. In that case the table is checked and the header built before queuing
                    // the tail.
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportDataType.StepLayer]) || !dicSqlHead[ExportDataType.StepLayer].Equals(this.GetSqlStrHeadSqlServer<DfType>(m_DicStepExport, dicTableName[ExportDataType.StepLayer], true)))
                    {
                        //检查创建数据表
                        this.CheckSqlTableSqlServer<DfType>(m_DicStepExport, m_DicStepDataType, dicTableName[ExportDataType.StepLayer], _sysConfig.ExportSql.DicStepDisplayTitle[DfType.Chl], ExportDataType.StepLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                        dicSqlHead[ExportDataType.StepLayer] = this.GetSqlStrHeadSqlServer<DfType>(m_DicStepExport, dicTableName[ExportDataType.StepLayer], true);
                    }

                    // Copy then clear, so the queued table is separate from the buffer that later
                    // calls reuse.
                    DataTable dtStepData = dicExportSqlServerData[ExportDataType.StepLayer].Copy();
                    dicExportSqlServerData[ExportDataType.StepLayer].Clear();

                    List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>> dicPars = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>();
                    dicPars.Add(new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(dicExportInfo[ExportDataType.StepLayer].Clone(), dicTableName[ExportDataType.StepLayer], dtStepData, ExportDataType.StepLayer));
                    AddUploadSqlSqlServer(dicPars);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取Step导出数据
        /// </summary>
        /// <param name="chlTestInfo"></param>
        /// <param name="ndc"></param>
        /// <param name="stepData"></param>
        /// <param name="nSeq"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public object[] GetStepSqlArray(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, uint nSeq, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step)
        {
            // Wraps GetStepDataArray as an array for DataRowCollection.Add; an empty list or an
            // exception gives an empty array, which the SQL Server caller skips.
            List<object> obj = new List<object>();
            try
            {

                List<object> lstStepData = GetStepDataArray(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step);
                if (lstStepData.Count == 0)
                {
                    return obj.ToArray();
                }
                obj.AddRange(lstStepData);
                return obj.ToArray();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return obj.ToArray();
            }
        }

        /// <summary>
        /// 获取步次数据
        /// </summary>
        /// <param name="chlTestInfo">通道信息</param>
        /// <param name="ndc">物理信息</param>
        /// <param name="stepData">步次信息</param>
        /// <param name="ListAuxData">辅助通道列表</param>
        /// <param name="dicSpecialValue">特殊值</param>
        /// <param name="step">方案信息</param>
        /// <returns>步次数据列表</returns>
        public List<object> GetStepDataArray(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, List<CalcAuxData> ListAuxData, Dictionary<DfType, string> dicSpecialValue, Step step)
        {
            // Builds one SQL Server row as objects, in the enumeration order of the dictionary
            // from GetDicValueStepData, typed by m_DicStepDataType.
            List<object> obj = new List<object>();
            try
            {
                long lSysTime;
                Dictionary<DfType, string> dicStepData = GetDicValueStepData(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step, out lSysTime);
                if (dicStepData.Count == 0)
                {
                    return obj;
                }

                // Without a type map every value is passed as its text.
                if (m_DicStepDataType == null || m_DicStepDataType.Count <= 0)
                {
                    obj.AddRange(dicStepData.Values);
                }
                else
                {
                    foreach (var valueItem in dicStepData)
                    {
                        // Keys absent from the type map are handled as strings and passed as text.
                        DataTypes dataType = DataTypes.String;
                        if (m_DicStepDataType.ContainsKey(valueItem.Key))
                        {
                            dataType = m_DicStepDataType[valueItem.Key];
                        }
                        if (dataType == DataTypes.String)
                        {
                            obj.Add(valueItem.Value);
                        }
                        else if (dataType == DataTypes.DateTime)
                        {
                            // The text is parsed with the current culture, then the invariant
                            // culture. Blank or unparsable text becomes DBNull so the row keeps
                            // one value per field.
                            DateTime dtValue;
                            if (DateTime.TryParse(valueItem.Value, out dtValue)
                                || DateTime.TryParse(valueItem.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                            {
                                obj.Add(dtValue);
                            }
                            else
                            {
                                obj.Add(DBNull.Value);
                            }
                        }
                        else
                        {
                            // Blank numeric text becomes the int 0.
                            if (string.IsNullOrWhiteSpace(valueItem.Value))
                            {
                                obj.Add(0);
                            }
                            else
                            {
                                try
                                {
                                    // The converter is the one for the CLR type that
                                    // ToSqlServerDTType returns for the configured data type.
                                    TypeConverter typeConverter = TypeDescriptor.GetConverter(ExportEnum.ToSqlServerDTType(dataType));
                                    string strValue = valueItem.Value;
                                    // For integer types the text is cut at the first dot, so 12.7
                                    // becomes 12 and -3.9 becomes -3, truncating rather than
                                    // rounding; text like .5 leaves an empty string.
                                    if (dataType == DataTypes.Int32 || dataType == DataTypes.Int64
                                        || dataType == DataTypes.Uint32 || dataType == DataTypes.Uint64)
                                    {
                                        string[] strs = valueItem.Value.Split('.');
                                        if (strs.Length != 0)
                                        {
                                            strValue = strs[0];
                                        }
                                    }

                                    // When the converter cannot take a string, no value is added
                                    // for this field.
                                    if (typeConverter.CanConvertFrom(strValue.GetType()))
                                    {
                                        var resTemp = typeConverter.ConvertFrom(strValue);
                                        obj.Add(resTemp);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A conversion failure, such as letters in a numeric field, is
                                    // logged and the field gets 0 so the row keeps its position.
                                    Common.LogFile.LogErr(ex.ToString());
                                    obj.Add(0);
                                }
                            }
                        }
                    }
                }
                return obj;
            }
            catch (Exception ex)
            {
                // An outer failure returns the values added so far, which may be fewer than the
                // table's columns.
                Common.LogFile.LogErr(ex.ToString());
                return obj;
            }
        }

        #endregion
    }
}
