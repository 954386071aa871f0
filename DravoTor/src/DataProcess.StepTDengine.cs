/*
 * Turns a channel's step records into TDengine value tuples, buffers them and queues batches for
 * upload. It also collects a test's step-setting items and sends them to the configured database
 * or upload interface. ExportStepTDengine runs once per step: it builds a row through
 * GetStepSqlStrTDengine and GetStepDataTDengine, and flushes when the table name changes, at the
 * last step or at 1000 rows. PushStepTailDataTDengine flushes whatever is left. The caller owns
 * the dictionaries keyed by export type, and only their StepLayer entries are used here.
 * GetStepSetData loads the step plan when needed, gathers unexported items and passes them to
 * ExportStepSetData, which writes them and stores the resume index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using MongoDB.Bson;
using Common;
using Network;
using static Common.Unit;
using DravoTor;
using Common.Nda.Curve;
using Common.Ndc;
using Proto;
using CommonCtrl;
using Newtonsoft.Json;
using DBC.Net;
using Common.Resource;
using static Common.Nda.Curve.CurveData;
using Newtonsoft.Json.Linq;


namespace DravoTor
{
    public partial class DataProcess
    {
        //---------------------------TDengine

        public void ExportStepTDengine(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepData, uint nSeqId, uint nLastSeq, List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Common.Step step, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo)
        {
            // Each call handles one step, in this order: it may flush rows buffered for the
            // previous table, appends the new row, moves the export info's Start/End index window,
            // and flushes again at the last step or at 1000 rows. The dictionaries persist across
            // calls for one test. The StepLayer entry must exist in every one of them before the
            // first call, or the lookup throws and the step is only logged.
            try
            {
                string strPrefix = string.Empty;
                if (this._sysConfig.ExportSql.AutoCreateTable && this._sysConfig.ExportSql.StepTableType != ExportEnum.TableType.Undefine)
                {
                    // With auto-create on and a table type set, the name gets a suffix from the
                    // step's start time via DateTimeToStr, so steps in different periods go to
                    // different tables. Otherwise every step uses the configured name unchanged.
                    strPrefix = string.Format("{0}{1}", this._sysConfig.ExportSql.StepTableName, ExportEnum.DateTimeToStr(stepData.StartATime, this._sysConfig.ExportSql.StepTableType));

                }
                else
                {
                    strPrefix = this._sysConfig.ExportSql.StepTableName;
                }
                // A new table name means the resume record must point at the new table before any
                // row is written to it. nSeqId is the position stored with it.
                if (!dicTableName[ExportEnum.ExportDataType.StepLayer].Equals(strPrefix))
                {
                    //断点续传-更新断点位置信息
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.StepLayer, nSeqId, strPrefix, dicExportInfo[ExportEnum.ExportDataType.StepLayer].IsHistoryTask);
                }

                // Rows already buffered belong to the old table, so they are flushed before the
                // new name is stored. A blank old name, as on the first call of a test, means no
                // rows belong to an earlier table, so nothing is flushed here.
                if (dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Count > 0 && !dicTableName[ExportEnum.ExportDataType.StepLayer].Equals(strPrefix) && !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.StepLayer]))
                {
                    // The batch gets its own list because the shared buffer is cleared right after
                    // and keeps being filled on later calls.
                    List<string> newStringList = new List<string>();
                    //把list中数据全部复制给新的list
                    newStringList.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.StepLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Clear();
                    // The header uses the old table name still held in dicTableName, because the
                    // buffered rows were built for that table.
                    dicSqlHead[ExportEnum.ExportDataType.StepLayer] = this.GetSqlStrHeadTDengine(this.m_DicStepExport, dicTableName[ExportEnum.ExportDataType.StepLayer], this._sysConfig.ExportSql.StepTableName, item, null, null);

                    // CheckSqlTableTDengine runs before each enqueue with the same arguments, so
                    // the super table is checked or created before rows for it are uploaded.
                    this.CheckSqlTableTDengine(this.m_DicStepExport, this.m_DicStepDataType, this._sysConfig.ExportSql.StepTableName, this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable, false);

                    List<Tuple<ExportDataInfo, string, List<string>>> list = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    // The export info is cloned so that resetting StartIndex below does not change
                    // the index window recorded with the queued batch.
                    list.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.StepLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.StepLayer], newStringList));
                    AddUploadSqlTDengine(list);
                    dicTableName[ExportEnum.ExportDataType.StepLayer] = strPrefix;
                    // StartIndex 0 marks the window as empty, and the next stored row sets it
                    // again.
                    dicExportInfo[ExportEnum.ExportDataType.StepLayer].StartIndex = 0u;
                }

                string sql;

                // An empty row (no values for this step, or an exception inside the builders) is
                // not buffered, but the index window below still advances to nSeqId.
                sql = GetStepSqlStrTDengine(item, ndc, stepData, (uint)stepData.StepIndex, ListAuxData, dicSpecialValue, step);

                if (!string.IsNullOrWhiteSpace(sql))
                {
                    dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Add(sql);
                }

                // Example: with StartIndex 0 and steps 5, 6 and 7 arriving, StartIndex becomes 5
                // and EndIndex ends at 7, so the queued batch covers 5 to 7. A nSeqId of 0 leaves
                // StartIndex at 0, so the next id takes its place.
                if (dicExportInfo[ExportEnum.ExportDataType.StepLayer].StartIndex == 0u)
                {
                    dicExportInfo[ExportEnum.ExportDataType.StepLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportEnum.ExportDataType.StepLayer].EndIndex = nSeqId;

                // The last step is found by comparing the step's own StepIndex, not nSeqId, with
                // nLastSeq. Its header uses the current prefix, which is also the name stored at
                // the end of this call.
                if (stepData.StepIndex == nLastSeq)
                {
                    //末尾数据，先上传数据
                    List<string> newList = new List<string>();
                    //把list中数据全部复制给新的list
                    newList.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.StepLayer]);
                    // Clearing the shared buffer here means PushStepTailDataTDengine later finds
                    // nothing left for this table.
                    dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportEnum.ExportDataType.StepLayer] = this.GetSqlStrHeadTDengine(this.m_DicStepExport, strPrefix, this._sysConfig.ExportSql.StepTableName, item, null, null);

                    this.CheckSqlTableTDengine(this.m_DicStepExport, this.m_DicStepDataType, this._sysConfig.ExportSql.StepTableName, this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable, false);

                    List<Tuple<ExportDataInfo, string, List<string>>> list = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    list.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.StepLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.StepLayer], newList));
                    AddUploadSqlTDengine(list);

                    dicExportInfo[ExportEnum.ExportDataType.StepLayer].StartIndex = 0u;
                }
                else if (dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Count >= 1000)
                {
                    //数据过多，先上传数据
                    List<string> newList = new List<string>();
                    //把list中数据全部复制给新的list
                    newList.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.StepLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Clear();
                    dicSqlHead[ExportEnum.ExportDataType.StepLayer] = this.GetSqlStrHeadTDengine(this.m_DicStepExport, strPrefix, this._sysConfig.ExportSql.StepTableName, item, null, null);

                    this.CheckSqlTableTDengine(this.m_DicStepExport, this.m_DicStepDataType, this._sysConfig.ExportSql.StepTableName, this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable, false);

                    List<Tuple<ExportDataInfo, string, List<string>>> list = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    list.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.StepLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.StepLayer], newList));
                    AddUploadSqlTDengine(list);
                    dicExportInfo[ExportEnum.ExportDataType.StepLayer].StartIndex = 0u;
                }
                // Storing the prefix after every step lets the next call detect a table change.
                // dicEndSeqId keeps the last sequence handled, whether or not its row was
                // buffered.
                dicTableName[ExportEnum.ExportDataType.StepLayer] = strPrefix;
                dicEndSeqId[ExportEnum.ExportDataType.StepLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing dictionary key, is only logged, and batches
                // already handed to AddUploadSqlTDengine stay queued.
                LogFile.LogErr(ex.ToString());
            }
        }

        // 测试数据结束时上传剩余测试数据
        private void PushStepTailDataTDengine(Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo, ChlTestData item)
        {
            // Called when a test's data ends. Only the StepLayer buffer is flushed, and unlike the
            // flushes in ExportStepTDengine, StartIndex is not reset afterwards.
            try
            {
                // An empty buffer means every row was already sent by ExportStepTDengine's
                // flushes, so nothing is queued.
                if (dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Count > 0)
                {
                    // The header is still empty when no batch has been flushed for this test yet, or
                    // names another subtable after a table change, so the table is checked and the
                    // header is built from the last table name.
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportEnum.ExportDataType.StepLayer]) || !dicSqlHead[ExportEnum.ExportDataType.StepLayer].Equals(this.GetSqlStrHeadTDengine(this.m_DicStepExport, dicTableName[ExportEnum.ExportDataType.StepLayer], this._sysConfig.ExportSql.StepTableName, item, null, null)))
                    {
                        this.CheckSqlTableTDengine(this.m_DicStepExport, this.m_DicStepDataType, this._sysConfig.ExportSql.StepTableName, this._sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.StepLayer, this._sysConfig.ExportSql.AutoCreateTable, false);

                        dicSqlHead[ExportEnum.ExportDataType.StepLayer] = this.GetSqlStrHeadTDengine(this.m_DicStepExport, dicTableName[ExportEnum.ExportDataType.StepLayer], this._sysConfig.ExportSql.StepTableName, item, null, null);
                    }

                    // This uses the same copy-then-clear as the per-step flushes, so the queued
                    // list is not emptied by later use of the shared buffer.
                    List<string> newList = new List<string>();
                    //把list中数据全部复制给新的list
                    newList.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.StepLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.StepLayer].Clear();
                   
                    List<Tuple<ExportDataInfo, string, List<string>>> list = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    // When the stored header already matches the one built from the last table
                    // name, it is reused as is and no table check is made.
                    list.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.StepLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.StepLayer], newList));
                    AddUploadSqlTDengine(list);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //获取导出工步数据 单个工步 添加括号 ()对 
        public string GetStepSqlStrTDengine(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, uint nSeq, List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Common.Step step)
        {
            // The result stays empty on a blank row or any exception, and ExportStepTDengine skips
            // empty results.
            string result = string.Empty;
            try
            {
                // Example: a row "123,'A',4" becomes "(123,'A',4) ", one complete value tuple
                // ending in a space.
                StringBuilder sbSql = new StringBuilder("(");
                string str = GetStepDataTDengine(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step, nSeq);
                if (string.IsNullOrWhiteSpace(str))
                {
                    return result;
                }

                sbSql.Append(str);
                sbSql.Append(") ");
                result = sbSql.ToString();
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return result;
            }
        }
        
        // 获取TDengine工步数据
        public string GetStepDataTDengine(ChlTestData chlTestInfo, NdcFile ndc, StepParam stepData, List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Common.Step step, uint nSeq)
        {
            // Builds the comma-separated value list of one step row. The time value comes first,
            // then each remaining column value in the enumeration order of the dictionary from
            // GetDicValueStepData.
            string result = string.Empty;
            try
            {
                long time;
                // The time arrives through the out parameter and is written unquoted as the first
                // value.
                Dictionary<ExportEnum.DfType, string> dicValue = this.GetDicValueStepData(chlTestInfo, ndc, stepData, ListAuxData, dicSpecialValue, step, out time);
                if (dicValue.Count == 0)
                {
                    return result;
                }

                // Channel and PC name are removed before formatting, so they never appear in the
                // value list.
                dicValue.Remove(ExportEnum.DfType.Chl);
                dicValue.Remove(ExportEnum.DfType.PC_Name);
                // Without a type map every value is quoted. Null values stay null and string.Join
                // writes them as empty text, giving ''. Example: time 5 with values a and O'K
                // gives 5,'a','O''K'.
                if (this.m_DicStepDataType == null || this.m_DicStepDataType.Count <= 0)
                {
                    // 没有数据类型，全部按常规字符串处理
                    result = string.Format("{0},'{1}'", time, string.Join("','", dicValue.Values.Select(v => v == null ? v : v.Replace("'", "''")).ToList()));
                }
                else
                {
                    List<string> sqlData = new List<string>();
                    sqlData.Add(time.ToString());

                    foreach (KeyValuePair<ExportEnum.DfType, string> pair in dicValue)
                    {
                        if (pair.Key == ExportEnum.DfType.Chl)
                        {
                            continue;
                        }
                        // A column missing from the type map is treated as a string.
                        ExportEnum.DataTypes tp = ExportEnum.DataTypes.String;
                        if (this.m_DicStepDataType.ContainsKey(pair.Key)) { tp = this.m_DicStepDataType[pair.Key]; }
                        if (tp == ExportEnum.DataTypes.String)
                        {
                            // Doubling single quotes keeps a value such as O'K inside its literal,
                            // as 'O''K'.
                            string value = pair.Value.Replace("'", "''");
                            sqlData.Add("'" + value + "'");
                        }
                        else if (tp == ExportEnum.DataTypes.DateTime)
                        {
                            // DateTime values are quoted as they are, without quote doubling.
                            sqlData.Add("'" + pair.Value + "'");
                        }
                        else
                        {
                            // A blank numeric value is written as 0 rather than as an empty
                            // literal.
                            if (string.IsNullOrWhiteSpace(pair.Value))
                            {
                                sqlData.Add("0");
                            }
                            else
                            {
                                string strValue = pair.Value;
                                switch (tp)
                                {
                                    case ExportEnum.DataTypes.Int32:
                                    case ExportEnum.DataTypes.Int64:
                                    case ExportEnum.DataTypes.Uint32:
                                    case ExportEnum.DataTypes.Uint64:
                                        // Integer columns are cut at the first dot without
                                        // rounding: "12.7" becomes 12 and "-3.9" becomes -3. Text
                                        // with no dot passes through whole.
                                        string[] ss = pair.Value.Split(new char[] { '.' });
                                        if (ss.Length > 0) { strValue = ss[0]; }
                                        break;
                                }
                                // Text that is not a number is quoted as the string columns are.
                                sqlData.Add(IsSqlNumber(strValue) ? strValue : "'" + strValue.Replace("'", "''") + "'");
                            }
                        }
                    }

                    // Example: time 7, a String column "x", an Int32 column "12.7" and a blank
                    // numeric column give 7,'x',12,0.
                    result = string.Join(",", sqlData);
                }

                return result;
            }
            catch (Exception ex)
            {
               LogFile.LogErr(ex.ToString());
                return result;
            }
        }

        // 获取工步记录设置数据
        public void GetStepSetData(ChlTestData chlTestData, Channel chl, Common.Step step, string strChlLog, bool bHisTask = false)
        {
            // Writes the step-setting items of one channel's test to the configured target. Items
            // already exported are skipped unless an end time is known.
            try
            {
                if (!this._sysConfig.ExportSql.HasStepSet)
                {
                    return;
                }
                // The same key indexes the channel info, the stored modify counts and the resume
                // lookup.
                string strKey = chlTestData.devUnitChl_ID_ToString();
                List<string> listMysqlData = new List<string>();
                List<object> listMongoDB = new List<object>();
                DataTable listSqlServer = new DataTable();
                List<string> listTDengineData = new List<string>();
                List<Dictionary<string, object>> listWeb = new List<Dictionary<string, object>>();
                uint nTestID = chlTestData.TestID;
                bool bEvent = false;
                int nModifyCount = 0;
                // A modify count is read only while the channel info for this key is on the same
                // test with a non-default work type. If the count equals the one stored for the
                // key, the method returns. A changed count raises a tip, and a first sighting only
                // records the count.
                if (this._dicTestDataChlInfo.ContainsKey(strKey) && this._dicTestDataChlInfo[strKey].TestID == nTestID && this._dicTestDataChlInfo.ContainsKey(strKey) && this._dicTestDataChlInfo[strKey].WorkType != (uint)default(WorkType.type))
                {
                    nModifyCount = MySql.GetModifyCount(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                    if (this._dicChlModify.ContainsKey(strKey))
                    {
                        if (this._dicChlModify[strKey] == nModifyCount)
                        {
                            return;
                        }
                        this.SendTip(string.Format(Resource1.channelresetstep, strChlLog));
                        bEvent = true;
                    }
                    else
                    {
                        bEvent = true;
                    }
                }
                if (step == null)
                {
                    // When no step is passed in, the plan is read from the database through
                    // GetChlTestStep.
                    step = this.GetChlTestStep(chlTestData, chl);
                }
                if (bEvent)
                {
                    // The count is stored before the export, so a later call with the same count
                    // returns early whatever the outcome of this export.
                    this._dicChlModify[strKey] = nModifyCount;
                }
                string strDevKey = string.Format("{0}_{1}_{2}", this._client.SvrIP, chl.DevType, chl.DevID);
                string strBarcode = MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                // The start time shows milliseconds only when the StartTime unit is
                // seconds-with-milliseconds. A non-empty end time below lets every item be
                // exported again.
                string strStartTime = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, this.StartTimeIsShowMs());
                string strEndTime = this.GetChlEndTime(chlTestData, chl);
                // These values are the same for every item, so they are gathered once and passed
                // to each row builder.
                Dictionary<ExportEnum.StepSet, string> dicSpecialValue = new Dictionary<ExportEnum.StepSet, string>();
                dicSpecialValue[ExportEnum.StepSet.Remark] = step.Remark;
                dicSpecialValue[ExportEnum.StepSet.Creator] = step.Creator;
                dicSpecialValue[ExportEnum.StepSet.SN] = step.SN;
                dicSpecialValue[ExportEnum.StepSet.BatteryMass] = this.GetBatteryMass(step);
                dicSpecialValue[ExportEnum.StepSet.DevRemark] = this.GetDevRemark(strDevKey, chl.DevID);
                ExportDataInfo stepSetDataInfo = new ExportDataInfo(chlTestData.DevType, chlTestData.DevID, chlTestData.UnitID, chlTestData.ChlID, chlTestData.TestID, ExportEnum.ExportDataType.StepSet, bHisTask);
                // The DataTable is new here, so for SQL Server its columns are always added before
                // any row is filled.
                if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer && listSqlServer.Columns.Count == 0)
                {
                    ExportEnum.DataTableAddColumns(listSqlServer, this.m_DicStepSetExport, this.m_DicStepSetDataType);
                }
                string chlKey = chlTestData.devUnitChl_ID_ToString();
                // nIndexMax is the last index recorded for this channel, test and StepSet type.
                // Items up to it count as already exported.
                uint nIndexMax = this.GetLastReqID(chlTestData.DevUid, chlTestData.UnitID, chlTestData.ChlID, chlTestData.TestID, ExportEnum.ExportDataType.StepSet, chlKey, bHisTask);
                uint nIndex = 0u;
                // Items are numbered from 1 in list order. Example: 10 items with nIndexMax 6 and
                // no end time export items 7 to 10, giving StartIndex 7 and EndIndex 10. Once an
                // end time exists, items 1 to 10 are all exported.
                foreach (StepItem item in step.ListStep)
                {
                    nIndex += 1u;
                    if (nIndex > nIndexMax || !string.IsNullOrWhiteSpace(strEndTime))
                    {
                        this.GetStepItemData(chl, nTestID, step, item, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listMysqlData, listMongoDB, listSqlServer, listTDengineData, listWeb, chlTestData);
                        if (stepSetDataInfo.StartIndex == 0u)
                        {
                            stepSetDataInfo.StartIndex = nIndex;
                        }
                        stepSetDataInfo.EndIndex = nIndex;
                    }
                }
                // When nothing was exported, both indexes become the item count, so the stored
                // resume point still names the last item. With 10 items and nIndexMax 10, both are
                // 10.
                if (stepSetDataInfo.StartIndex == 0u && stepSetDataInfo.EndIndex == 0u)
                {
                    stepSetDataInfo.StartIndex = (stepSetDataInfo.EndIndex = nIndex);
                }
                this.ExportStepSetData(strStartTime, listMysqlData, listMongoDB, listSqlServer, listTDengineData, listWeb, stepSetDataInfo, chlTestData, bHisTask, chlTestData);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        // 获取通道测试工步
        public Common.Step GetChlTestStep(ChlTestData chlTestData, Channel chl)
        {
            // Returns null when any load fails, since the exception is only logged.
            Common.Step result = null;
            try
            {
                uint nTestID = chlTestData.TestID;
                // A new Channel built from chl carries this test's ID for the range lookups, while
                // chl itself keeps its own TestID.
                Channel tmpChl = new Channel(chl);
                tmpChl.TestID = nTestID;
                Common.MySql.GetChlRange(tmpChl.SvrIP, tmpChl);
                tmpChl.ListStepRange = MySql.GetCurStepRange(tmpChl.SvrIP, tmpChl);
                tmpChl.ParallChls = MySql.GetParalChls(tmpChl.SvrIP, tmpChl);
                chlTestData.VoltRange = Common.MySql.GetVoltRange(tmpChl.SvrIP, (byte)tmpChl.DevType, tmpChl.DevID, tmpChl.UnitID, tmpChl.ChlID, tmpChl.TestID);
                // When no voltage range is stored for the test, the default from DBCommon is used.
                if (chlTestData.VoltRange == null)
                {
                    chlTestData.VoltRange = DBCommon.GetVoltRange();
                }
                // Each parallel channel takes the main channel's charge and discharge current
                // ranges and gets its step ranges appended to its own list.
                foreach(var item in tmpChl.ParallChls)
                {
                    item.ChgCurrRange = tmpChl.ChgCurrRange;
                    item.DchgCurrRange = tmpChl.DchgCurrRange;
                    item.ListStepRange.AddRange(tmpChl.ListStepRange);
                }
                List<SqlStep> lisSqlStep = Common.MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, -1);
                result = MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, -1);
                // The step's ListDbc, Smbus and CusVarGroup are handed to the DBC decoder.
                // StepFromProto then applies the raw step rows to the same step object, using the
                // parallel charge range.
                DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, result.ListDbc, result.Smbus, result.CusVarGroup, nTestID, -1);
                ProtoStep.StepFromProto(lisSqlStep, tmpChl.ChgParalRange, chl.DevType, result, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return result;
        }

        // 是否获取工步数据
        public bool IsGetStep()
        {
            // True when the step export map has CCPercent or MultCap, or the cycle export map has
            // any of the listed fading-rate, battery-mass or specific capacity and energy columns.
            // With no step export map, the answer is false without looking at the cycle map.
            if (this.m_DicStepExport != null)
            {
                if (this.m_DicStepExport.ContainsKey(ExportEnum.DfType.CCPercent) || this.m_DicStepExport.ContainsKey(ExportEnum.DfType.MultCap) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.CchgMultCapFadingRate) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.DchgMultCapFadingRate) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.BatteryMass) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.ChgSpecCap) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.DchgSpecCap) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.ChgSpecEng) || this.m_DicCycleExport.ContainsKey(ExportEnum.DfType.DchgSpecEng))
                {
                    return true;
                }
            }
            return false;
        }

        // 是否获取所有循环数据
        public bool GetAllCyc()
        {
            // True only when the step export map includes a fading-rate or MutatRate column. A
            // null map gives false.
            if (this.m_DicStepExport != null && (this.m_DicStepExport.ContainsKey(ExportEnum.DfType.CchgCapFadingRate) || this.m_DicStepExport.ContainsKey(ExportEnum.DfType.DchgCapFadingRate) || this.m_DicStepExport.ContainsKey(ExportEnum.DfType.CchgEngFadingRate) || this.m_DicStepExport.ContainsKey(ExportEnum.DfType.DchgEngFadingRate) || this.m_DicStepExport.ContainsKey(ExportEnum.DfType.MutatRate)))
            {
                return true;
            }
            return false;
        }

        // 导出工步记录设置数据
        private void ExportStepSetData(string strStartTime, List<string> listMysqlData, List<object> listMongoDB, DataTable listSqlServer, List<string> listTDengineData, List<Dictionary<string, object>> listWeb, ExportDataInfo stepSetDataInfo, ChlTestData item, bool bHisTask, ChlTestData chlTestInfo)
        {
            // Sends the collected rows from the one buffer matching the configured target, then
            // records the resume point for every export type.
            try
            {
                string tableName = string.Empty;
                // Only SQL export computes a table name. With auto-create on and a table type
                // other than Undefine, the test's start time picks the dated table, so all items
                // of one test land in one table.
                if (this._sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.ExportSql)
                {
                    tableName = this._sysConfig.ExportSql.StepSetTableName;
                    if (this._sysConfig.ExportSql.AutoCreateTable && this._sysConfig.ExportSql.StepSetTableType != ExportEnum.TableType.Undefine)
                    {
                        DateTime dt = DateTime.Now;
                        DateTime.TryParse(strStartTime, out dt);
                        tableName = string.Format("{0}{1}", this._sysConfig.ExportSql.StepSetTableName, ExportEnum.DateTimeToStr(dt, this._sysConfig.ExportSql.StepSetTableType));
                    }
                    if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        this.ExportStepSetDataMysql(tableName, listMysqlData, stepSetDataInfo);
                    }
                    else if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        this.ExportStepSetDataMongoDB(tableName, listMongoDB, stepSetDataInfo);
                    }
                    else if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        this.ExportStepSetDataSqlServer(tableName, listSqlServer, stepSetDataInfo);
                    }
                    else if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        this.ExportStepSetDataTDengine(tableName, listTDengineData, stepSetDataInfo, item);
                    }

                }
                else if (this._sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    this.ExportStepSetDataInterfaceUpload(listWeb, stepSetDataInfo);
                }
                
                // The resume record stores EndIndex together with the table name. For interface
                // upload the name stays empty.
                this.ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.StepSet, this._sysConfig.ExportSql.StepSetTableType, tableName, stepSetDataInfo.EndIndex, bHisTask, false);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        //获取小工步数据
        private void GetStepItemData(Channel chl, uint nTestID, Common.Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime, uint nIndex, Dictionary<ExportEnum.StepSet, string> dicSpecialValue, List<string> listMysqlData, List<object> listMongoDB, DataTable listSqlServer, List<string> listTDengineData, List<Dictionary<string, object>> listWeb, ChlTestData chlTestInfo)
        {
            // Each target has its own row builder and buffer. With an export type other than SQL
            // export or interface upload, the item adds nothing.
            try
            {
                if (this._sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.ExportSql)
                {
                    if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        this.GetStepItemDataMysql(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listMysqlData, chlTestInfo);
                    }
                    else if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        this.GetStepItemDataMongoDB(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listMongoDB, chlTestInfo);
                    }
                    else if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        this.GetStepItemDataSqlServer(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listSqlServer, chlTestInfo);
                    }
                    else if (this._sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        this.GetStepItemDataTDengine(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listTDengineData, chlTestInfo);
                    }
                }
                else if (this._sysConfig.ExportSql.StepSetExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    this.GetStepItemDataInterfaceUpload(chl, nTestID, step, stepItem, strBarcode, strStartTime, strEndTime, nIndex, dicSpecialValue, listWeb, chlTestInfo);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        public bool StartTimeIsShowMs()
        {
            // A StartTime unit absent from the configuration counts as Unit_None, so milliseconds
            // are shown only for an explicit seconds-with-milliseconds setting.
            UnitIndex unitIndex = UnitIndex.Unit_None;
            if (this._sysConfig.ExportSql.DicStepSetUnit.ContainsKey(ExportEnum.StepSet.StartTime))
            {
                unitIndex = this._sysConfig.ExportSql.DicStepSetUnit[ExportEnum.StepSet.StartTime];
            }
            return unitIndex == UnitIndex.Unit_Sec_Ms;
        }

        // 获取通道结束时间
        public string GetChlEndTime(ChlTestData chlTestData, Channel chl)
        {
            try
            {
                // The database end time is used when present. Otherwise one is taken from the last
                // record of the test's NDC file, but only when the channel is on another test or
                // its work type is the default value.
                uint nTestID = chlTestData.TestID;
                UnitIndex unitIndex = UnitIndex.Unit_None;
                if (this._sysConfig.ExportSql.DicStepSetUnit.ContainsKey(ExportEnum.StepSet.EndTime))
                {
                    unitIndex = this._sysConfig.ExportSql.DicStepSetUnit[ExportEnum.StepSet.EndTime];
                }
                bool bShowMs = unitIndex == UnitIndex.Unit_Sec_Ms;
                string strEndTime = MySql.GetEndTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, bShowMs);
                if (string.IsNullOrWhiteSpace(strEndTime))
                {
                    // A runtime test ID of 0 is treated as unknown and replaced by the channel's
                    // current test ID from the database.
                    uint rtTestID = chl.RtTestID;
                    if (rtTestID == 0u)
                    {
                        rtTestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    }
                    // If the channel is still on this test with a non-default work type, the empty
                    // database value is returned unchanged.
                    if (rtTestID != nTestID || (rtTestID == nTestID && chl.WorkTypee == default(WorkType.type)))
                    {
                        NdcFile ndc = new NdcFile();
                        ndc.FilePathMain = chlTestData.NdcPath;
                        if (!ndc.OpenFile(true, false))
                        {
                            ndc.CloseFile();
                        }
                        // A file with no records gives an empty end time.
                        if (ndc.DataCount(0L, 0u) <= 0u)
                        {
                            return string.Empty;
                        }
                        // The file is positioned at its record count, and the absolute time read
                        // there is formatted with the EndTime unit.
                        ndc.Seek(0L, ndc.DataCount(0L, 0u));
                        return ToAbsTimeStr(ndc.ATime(), unitIndex);
                    }
                }
                return strEndTime;
            }
            catch (Exception ex)
            {
                // Failures are logged and treated as having no end time.
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }
    }
}
