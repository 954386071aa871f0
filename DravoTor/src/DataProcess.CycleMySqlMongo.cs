/*
 * Builds one export record per cycle and batches these records for an SQL table upload, a MongoDB
 * upload or an interface upload. GetDicValueCycleData supplies the column values. GetCycleData and
 * GetCycleSqlStr turn them into a parenthesised SQL value tuple, and GetDicCycleData maps them to
 * export keys with typed values. For SQL and MongoDB, the export methods work out the target table
 * from config and the cycle start time. They flush buffered rows when that table changes, buffer
 * the current row, and flush again at a count threshold; the SQL path also flushes at the last
 * cycle. The caller-owned dictionaries (buffers, SQL head, table name, end sequence and
 * ExportDataInfo under CycleLayer) carry state from one call to the next. The per-cycle methods
 * are therefore called repeatedly, with PushCycleTailDataMysql or PushCycleTailDataMongoDB
 * afterwards to send what is still buffered.
 */
using Common;
using Common.Ndc;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// 获取插入值语句使用
        /// </summary>
        /// <returns></returns>
        public string GetCycleData(ChlTestData chlTestInfo, NdcFile ndc, Common.Nda.Curve.CycleParam cycleData,List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle, Common.Step step)
        {
            // strValue stays empty on an early exit or an exception; GetCycleSqlStr treats a blank
            // result as "no row" and buffers nothing.
            string strValue = string.Empty;
            try
            {
                long accDataTime;                
                // accDataTime is an out value that this method does not read.
                Dictionary<ExportEnum.DfType, string> dicValueCycle = GetDicValueCycleData(chlTestInfo,ndc, cycleData, ListAuxData, dicSpecialValue, dCycleBase, firstCycle, lastCycle, step, out accDataTime);           
                // No values for this cycle gives an empty string, so no row is produced.
                if (dicValueCycle.Count == 0) return strValue;
                //插入值
                if (m_DicCycleDataType != null && m_DicCycleDataType.Count > 0)
                {
                    // Values are appended in the enumeration order of dicValueCycle and carry no
                    // column names, so their position in the list is their only link to a column.
                    List<string> ListValues = new List<string>();
                    foreach (var tempValue in dicValueCycle)
                    {
                        // A key with no entry in m_DicCycleDataType falls back to String and is
                        // therefore quoted.
                        ExportEnum.DataTypes dType = ExportEnum.DataTypes.String;
                        if (m_DicCycleDataType.ContainsKey(tempValue.Key))
                            dType = m_DicCycleDataType[tempValue.Key];
                        if (dType == ExportEnum.DataTypes.String)
                        {
                            // Doubling single quotes escapes them inside an SQL string literal;
                            // for example ab'c becomes 'ab''c'.
                            string tempString = tempValue.Value.Replace("'", "''");
                            ListValues.Add("'" + tempString + "'");
                        }
                        else if (dType == ExportEnum.DataTypes.DateTime)
                        {
                            // DateTime values are quoted and escaped like strings; their text
                            // format is passed through unchanged.
                            ListValues.Add("'" + tempValue.Value.Replace("'", "''") + "'");
                        }
                        else
                        {
                            double dNumber;
                            // Numeric columns: blank text becomes 0. Text that parses as an
                            // invariant-culture float goes in unquoted and unchanged, so 1.5E3
                            // stays 1.5E3. Anything else is quoted, so N/A becomes 'N/A' and 1,5
                            // becomes '1,5', because NumberStyles.Float does not allow thousands
                            // separators.
                            if (string.IsNullOrWhiteSpace(tempValue.Value))
                                ListValues.Add("0");
                            else if (double.TryParse(tempValue.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out dNumber))
                                ListValues.Add(tempValue.Value);
                            else
                                ListValues.Add("'" + tempValue.Value.Replace("'", "''") + "'");
                        }
                    }
                    // Example: values A, 3.2 and blank, typed String, Double and Double, join to
                    // 'A',3.2,0.
                    strValue = string.Join(",", ListValues);
                }
                else
                {
                    // With no type map every value is quoted and escaped. A null value stays null
                    // in the Select, and string.Join writes it as empty text, so it becomes ''.
                    // Example: a and b'c give 'a','b''c'.
                    strValue = string.Format("'{0}'", string.Join("','", dicValueCycle.Values.Select(v => v == null ? v : v.Replace("'", "''")).ToList()));
                }
                return strValue;
            }
            catch (Exception ex)
            {
                // The exception is logged and the empty string returned, so the caller adds no row
                // for this cycle.
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }


        /// <summary>
        /// 当导出类型为Mysql时，导出循环及辅助数据
        /// </summary>
        /// <param name="item"></param>
        public void ExportCycleMysSql(ChlTestData item, NdcFile ndc, Common.Nda.Curve.CycleParam cycledata, uint nSeqId,uint nLastSeq,double dCycleBase,
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData,
            Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName,
            Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo, Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle, Common.Step step)
        {
            try
            {
                // With auto-create on and a defined table type, the name gets a suffix from
                // DateTimeToStr on the cycle start time, so cycles that fall into a different
                // period land in a different table; otherwise the fixed configured name is used.
                string strRateMetaTable = string.Empty;
                //1.确定表名
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.CycleTableType != ExportEnum.TableType.Undefine)
                    strRateMetaTable = string.Format("{0}{1}", _sysConfig.ExportSql.CycleTableName, ExportEnum.DateTimeToStr(cycledata.StartATime, _sysConfig.ExportSql.CycleTableType));
                else
                    strRateMetaTable = _sysConfig.ExportSql.CycleTableName;
                // Whenever the computed name differs from the last recorded one, including when
                // nothing is recorded yet, the new table name is recorded with nSeqId as the
                // sequence.
                if (!dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(strRateMetaTable))
                {
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer, nSeqId, strRateMetaTable, dicExportInfo[ExportEnum.ExportDataType.CycleLayer].IsHistoryTask);
                }
                //2.表变更时提前导出之前数据
                if (dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Count > 0 && !dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(strRateMetaTable) && !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.CycleLayer]))
                {
                    // Rows buffered for the old table are copied out and the shared buffer cleared
                    // before upload, so the current cycle's row starts a new batch. The condition
                    // also needs a non-blank old name, so a blank recorded name never triggers
                    // this flush.
                    List<string> ListCycle = new List<string>();
                    ListCycle.AddRange(dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    //检测表格是否存在或是否需要创建
                    CheckSqlTable(m_DicCycleExport, m_DicCycleDataType, dicTableName[ExportEnum.ExportDataType.CycleLayer], _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                        ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable);
                    // The head is built for the old table name, because the copied rows belong to
                    // it and dicTableName is switched only afterwards.
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHead(m_DicCycleExport,dicTableName[ExportEnum.ExportDataType.CycleLayer]);
                    List<Tuple<ExportDataInfo, string, List<string>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    // The ExportDataInfo goes into the batch through Clone() instead of the live
                    // object, which this method goes on to modify.
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer], ListCycle));
                    AddUploadSql(redis_umsAux);
                    // From here on the recorded table is the new one, so later calls compare
                    // against it.
                    dicTableName[ExportEnum.ExportDataType.CycleLayer] = strRateMetaTable;
                    // Resetting StartIndex to 0 marks the start of a new range. The check below
                    // then sets StartIndex to the current nSeqId.
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                   
                }

                //3.得到SQL
                string strSqlValue = GetCycleSqlStr(item,ndc,cycledata,cycledata.CycleID,ListAuxData,dicSpecialValue,dCycleBase,firstCycle,lastCycle,step);
                // A blank value string (no data or a failure) adds no row, but the indices and end
                // sequence below still advance.
                if (!string.IsNullOrWhiteSpace(strSqlValue))
                    dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Add(strSqlValue);
                // StartIndex of 0 means no range has begun, so the first call after a reset opens
                // it. Example: after a flush resets it, a call with nSeqId 501 sets StartIndex to
                // 501; EndIndex then follows each later nSeqId.
                if (dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex == 0)
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = nSeqId;
                dicExportInfo[ExportEnum.ExportDataType.CycleLayer].EndIndex = nSeqId;

                //4.插入数据到数据库
                //尾部数据导出
                if (cycledata.CycleID == nLastSeq)
                {
                    // Reaching the last cycle flushes everything buffered, whatever the count.
                    // Because this test comes first, the 500-row branch is not checked for that
                    // call.
                    List<string> ListCycle = new List<string>();
                    ListCycle.AddRange(dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Clear();
                    //检测表格是否存在或是否需要创建
                    CheckSqlTable(m_DicCycleExport, m_DicCycleDataType, strRateMetaTable, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                        ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable);
                    // GetSqlStrHead gets false as a third argument here, unlike the other head
                    // builds in this file.
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHead(m_DicCycleExport,strRateMetaTable, false);
                    List<Tuple<ExportDataInfo, string, List<string>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer], ListCycle));
                    AddUploadSql(redis_umsAux);
                    // The range is reset so that a following call opens a new one.
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }
                //累计大于等于500条时导出
                else if (dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Count >= 500)
                {
                    // The threshold is checked after the current row is added, so 499 buffered
                    // rows plus this one reach 500 and are sent together.
                    List<string> ListCycle = new List<string>();
                    ListCycle.AddRange(dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Clear();
                    //检测表格是否存在或是否需要创建
                    CheckSqlTable(m_DicCycleExport, m_DicCycleDataType, strRateMetaTable, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                        ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable);
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHead(m_DicCycleExport,strRateMetaTable);

                    List<Tuple<ExportDataInfo, string, List<string>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer], ListCycle));
                    AddUploadSql(redis_umsAux);
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }

                // The table name is recorded on every call, whether or not a flush happened, so
                // the next call can detect a change of table.
                dicTableName[ExportEnum.ExportDataType.CycleLayer] = strRateMetaTable;
                // The end sequence is recorded even when no row was buffered for this cycle.
                dicEndSeqId[ExportEnum.ExportDataType.CycleLayer] = nSeqId;
          }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
}

        /// <summary>
        /// 获取插入值语句
        /// </summary>
        /// <param name="chlTestInfo"></param>
        /// <param name="ndc"></param>
        /// <param name="cycleData"></param>
        /// <param name="nSeq"></param>
        /// <param name="ListAuxData"></param>
        /// <param name="dicSpecialValue"></param>
        /// <returns></returns>
        public string GetCycleSqlStr(ChlTestData chlTestInfo, NdcFile ndc, Common.Nda.Curve.CycleParam cycleData, uint nSeq,List<CalcAuxData> ListAuxData,  Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle,Common.Step step)
        {
            // Returns empty when GetCycleData yields nothing or an exception is caught.
            string strValue = string.Empty;
            try
            {
                // The result has the form (values) with a trailing space. For example, 'A',3.2
                // becomes ('A',3.2) .
                StringBuilder sbRight = new StringBuilder("(");
                string strRightValue = GetCycleData(chlTestInfo,ndc, cycleData, ListAuxData, dicSpecialValue, dCycleBase,firstCycle,lastCycle, step);
                // A blank value list returns empty instead of an empty pair of parentheses.
                if (string.IsNullOrWhiteSpace(strRightValue)) return strValue;
                sbRight.Append(strRightValue);
                sbRight.Append(") ");

                strValue = sbRight.ToString();
                return strValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strValue;
            }
        }

        /// <summary>
        /// 最后将剩余数据推送到MYSQL数据库
        /// </summary>
        private void PushCycleTailDataMysql( Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
             Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo)
        {
            // Does nothing when the buffer is empty, so calling it after a final flush in
            // ExportCycleMysSql sends no empty batch.
            try
            {
                //最后将剩余数据推送到MYSQL数据库
                if (dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Count > 0)
                {
                    // The head is built when none was built yet or when it names another table
                    // than the last recorded one, so the remaining rows go to that table.
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportEnum.ExportDataType.CycleLayer]) || !dicSqlHead[ExportEnum.ExportDataType.CycleLayer].Equals(GetSqlStrHead(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer])))
                    {
                        //检测表格是否存在或是否需要创建
                        CheckSqlTable(m_DicCycleExport, m_DicCycleDataType, dicTableName[ExportEnum.ExportDataType.CycleLayer], _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl],
                            ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable);
                        // The head is rebuilt for the last recorded table name after CheckSqlTable
                        // has run for it.
                        dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHead(m_DicCycleExport,dicTableName[ExportEnum.ExportDataType.CycleLayer]);
                    }
                    // The rows are copied and the shared buffer cleared, so it is empty after this
                    // call; StartIndex is not reset here.
                    List<string> ListCycle = new List<string>();
                    ListCycle.AddRange(dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    List<Tuple<ExportDataInfo, string, List<string>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    // The batch carries a clone of the export info and the stored head for the
                    // recorded table.
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer], ListCycle));
                    AddUploadSql(redis_umsAux);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 主键值为(Test_ID,seq_id,PC_Name)
        /// </summary>
        /// <param name="nTestID"></param>
        /// <param name="nSeq"></param>
        public string GetPrimaryKeyValue(uint nTestID,uint nSeq)
        {
            // For example, nTestID 7, nSeq 12 and host pc1 give 7,12,'pc1', with a trailing comma,
            // so further values can follow directly.
            return string.Format("{0},{1},'{2}',",  nTestID, nSeq,strHostName);
        }

        /// <summary>
        /// 当导出类型为Redis和Ums时，得到循环数据并按时间戳时间从小到大发送到Redis和Ums
        /// </summary>
        /// <param name="item"></param>
        /// <param name="cycledata"></param>
        /// <param name="nSeqId"></param>
        public void ExportCycleInterfaceUpload(ChlTestData item, NdcFile ndc, Common.Nda.Curve.CycleParam cycledata, uint nSeqId,uint nLastSeq,double dCycleBase,  List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue,
            Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult, Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId,Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo, Common.Step step,Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle)
        {
            try
            {
                //先拼接要导出的值，如果没有值，就不导出
                Dictionary<string, object> dicJson = GetDicCycleData(item, ndc, step, cycledata, ListAuxData, dicSpecialValue, dCycleBase,firstCycle,lastCycle);
                // The end sequence is recorded before the data is processed, and it is recorded
                // even if dicJson came back empty.
                dicEndSeqId[ExportEnum.ExportDataType.CycleLayer] = nSeqId;
                // The same StartIndex rule as in the SQL path applies: 0 marks an unopened range,
                // and the first call after that sets it.
                if (dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex == 0)
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = nSeqId;
                dicExportInfo[ExportEnum.ExportDataType.CycleLayer].EndIndex = nSeqId;
                //数据处理以便导出
                ProcessExportData(exportResult, dicExportInfo, dicJson, ExportEnum.ExportDataType.CycleLayer, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }




        /// <summary>
        /// 当导出类型为MongoDB时，导出循环及辅助数据
        /// </summary>
        /// <param name="item"></param>
        public void ExportCycleMongoDB(ChlTestData item, NdcFile ndc, Common.Nda.Curve.CycleParam cycledata, uint nSeqId,uint nLastSeq,double dCycleBase,
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue,
            Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,          
           Dictionary< ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
           Common.Step step, Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle)
        {
            try
            {
                // The table name follows the same rule as in ExportCycleMysSql: a period suffix
                // from the cycle start time, or the fixed configured name.
                string strMetaTable = string.Empty;
                //先拼接要导出的值，如果没有值，就不导出
                //1.确定表名
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.CycleTableType != ExportEnum.TableType.Undefine)
                    strMetaTable = string.Format("{0}{1}", _sysConfig.ExportSql.CycleTableName, ExportEnum.DateTimeToStr(cycledata.StartATime, _sysConfig.ExportSql.CycleTableType));
                else
                    strMetaTable = _sysConfig.ExportSql.CycleTableName;

                if (!dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(strMetaTable))
                {
                    // Unlike the SQL path, the table change is recorded with cycledata.CycleID
                    // rather than nSeqId.
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer, cycledata.CycleID, strMetaTable, dicExportInfo[ExportEnum.ExportDataType.CycleLayer].IsHistoryTask);
                }
                //2.若变更表名，时推送前一表名的数据
                if (dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer].Count > 0 && !dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(strMetaTable) && !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.CycleLayer]))
                {
                    // Documents buffered under the previous table name are copied out and the
                    // buffer cleared before they are queued for that table.
                    List<object> ListCCVData = new List<object>();
                    ListCCVData.AddRange(dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    List<string> ListKeys = new List<string>();
                    // Test_ID, PC_Name, Chl and seqID display titles are the key fields passed to
                    // CheckTableMongo for the table being written.
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]);
                    CheckTableMongo(dicTableName[ExportEnum.ExportDataType.CycleLayer], ListKeys);
                    // Each export column whose database key GetIsIndex accepts gets an index
                    // through CreateOneIndexMongo.
                    foreach (var dic in m_DicCycleExport)
                    {
                        string strDbKey = dic.Value;
                        if (GetIsIndex(strDbKey))
                            CreateOneIndexMongo(strMetaTable, strDbKey);
                    }
                    List<Tuple<ExportDataInfo, string,string, List<object>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    // Each batch tuple holds the cloned export info, the target table, the string
                    // "replace" and the copied documents.
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string, string, List<object>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicTableName[ExportEnum.ExportDataType.CycleLayer], "replace", ListCCVData));
                    AddUploadMongoDbData(redis_umsAux);
                    // The new table becomes the recorded one, and the range is reset so the
                    // current document opens a new one.
                    dicTableName[ExportEnum.ExportDataType.CycleLayer] = strMetaTable;
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }
                // Test ID, cycle ID and host name are stored under their configured display titles
                // and combined with the cycle values by GetObjectDicData.
                Dictionary<string, object> dicKeys = new Dictionary<string, object> ();
                dicKeys[_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]] =  item.TestID;
                dicKeys[_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]] = cycledata.CycleID;
                dicKeys[_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]] = strHostName;                

               Dictionary<string, object> dicJson= GetDicCycleData(item, ndc, step, cycledata, ListAuxData,  dicSpecialValue, dCycleBase,firstCycle,lastCycle);
                // A null combined object buffers nothing, and nSeqId keeps the value passed in.
                object dicData = GetObjectDicData(dicKeys, dicJson);          
                if (dicData != null)
                {
                    dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer].Add(dicData);
                    // Once a document is buffered, nSeqId is replaced by the cycle ID, so
                    // StartIndex, EndIndex and dicEndSeqId use cycle IDs from here on.
                    nSeqId = cycledata.CycleID;
                }
                // StartIndex 0 opens a new range at this sequence; EndIndex follows each call.
                if (dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex == 0)
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = nSeqId;
                dicExportInfo[ExportEnum.ExportDataType.CycleLayer].EndIndex = nSeqId;            

                //累计大于等于1000条时推送到数据库
                if (dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer].Count >= 1000)
                {
                    // The 1000-document threshold is checked after adding, so the 1000th document
                    // triggers the upload. Unlike the SQL path, the last cycle does not flush
                    // here, so anything under 1000 waits for PushCycleTailDataMongoDB.
                    List<object> ListCCVData = new List<object>();
                    ListCCVData.AddRange(dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    List<string> ListKeys = new List<string>();
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]);
                    CheckTableMongo(strMetaTable, ListKeys);
                    foreach (var dic in m_DicCycleExport)
                    {
                        string strDbKey = dic.Value;
                        if (GetIsIndex(strDbKey))
                            CreateOneIndexMongo(strMetaTable, strDbKey);
                    }

                    List<Tuple<ExportDataInfo, string, string, List<object>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    // This batch goes to the current table, strMetaTable, which has just been
                    // checked and indexed.
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string,string, List<object>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), strMetaTable, "replace", ListCCVData));
                    AddUploadMongoDbData(redis_umsAux);
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }

                // Recorded on every call so the next call can detect a table change.
                dicTableName[ExportEnum.ExportDataType.CycleLayer] = strMetaTable;
                // Holds the cycle ID when a document was buffered; otherwise it holds the nSeqId
                // passed in.
                dicEndSeqId[ExportEnum.ExportDataType.CycleLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 最后将剩余数据推送到MongoDB数据库
        /// </summary>
        private void PushCycleTailDataMongoDB( Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData,  Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo)
        {
            // Does nothing when the buffer is empty.
            try
            {
                //最后将剩余数据推送到MongoDB数据库
                if (dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer].Count > 0)
                {
                    //确保有表
                    List<string> ListKeys = new List<string>();
                    // These are the same four key titles used in ExportCycleMongoDB, here applied
                    // to the last recorded table.
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Test_ID]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.PC_Name]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                    ListKeys.Add(_sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.seqID]);
                    // The remaining documents go to the table recorded by the last
                    // ExportCycleMongoDB call.
                    CheckTableMongo(dicTableName[ExportEnum.ExportDataType.CycleLayer], ListKeys);
                    //创建索引
                    foreach (var dic in m_DicCycleExport)
                    {
                        // Indexes are requested for each export column that GetIsIndex accepts, on
                        // the recorded table.
                        string strDbKey = dic.Value;
                        if (GetIsIndex(strDbKey))
                            CreateOneIndexMongo(dicTableName[ExportEnum.ExportDataType.CycleLayer], strDbKey);
                    }
                    List<Tuple<ExportDataInfo, string, string, List<object>>> redis_umsAux = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                    // Unlike the other flushes, the buffer list itself goes into the tuple rather
                    // than a copy, and it is not cleared here.
                    redis_umsAux.Add(new Tuple<ExportDataInfo, string, string, List<object>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicTableName[ExportEnum.ExportDataType.CycleLayer], "replace", dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer]));
                    AddUploadMongoDbData(redis_umsAux);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取对应数据
        /// </summary>
        /// <param name="chlTestInfo"></param>
        /// <param name="cycleData"></param>
        /// <param name="ndc"></param>
        /// <returns></returns>
        public Dictionary<string,object> GetDicCycleData(ChlTestData chlTestInfo, NdcFile ndc, Common.Step step, Common.Nda.Curve.CycleParam cycleData,  List<CalcAuxData>ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, Common.Nda.Curve.CycleParam firstCycle, Common.Nda.Curve.CycleParam lastCycle)
        {
            // Returns an empty dictionary when there are no values or an exception is caught.
            Dictionary<string, object> dicKeyValue = new Dictionary<string, object>();
            try
            {
                // accDataTime is an out value that this method does not read.
                long accDataTime;  
               Dictionary<ExportEnum.DfType, string> dicValueCycle= GetDicValueCycleData(chlTestInfo, ndc,  cycleData,  ListAuxData, dicSpecialValue, dCycleBase,firstCycle,lastCycle,step, out accDataTime);               
                // No values for this cycle gives an empty dictionary.
                if (dicValueCycle.Count == 0) return dicKeyValue;

                foreach (var dic in dicValueCycle)
                {
                    // Only value types listed in m_DicCycleExport with a non-blank key name are
                    // exported; all others are dropped.
                    if (m_DicCycleExport.ContainsKey(dic.Key))
                    {
                        string strDataKey = m_DicCycleExport[dic.Key];
                        if (!string.IsNullOrWhiteSpace(strDataKey))
                        {
                            // With no type map the raw string value is stored. Otherwise the value
                            // is converted by ExportEnum.TryParse, using String when its type is
                            // not listed.
                            if (m_DicCycleDataType.Count <= 0)
                            {
                                dicKeyValue[strDataKey] = dic.Value;
                            }
                            else
                            {
                                ExportEnum.DataTypes dType = ExportEnum.DataTypes.String;
                                if (m_DicCycleDataType.ContainsKey(dic.Key))
                                    dType = m_DicCycleDataType[dic.Key];
                                object valueData = null;
                                // The return value of TryParse is not checked, so whatever it
                                // leaves in valueData (null to begin with) is stored.
                                ExportEnum.TryParse(dType, dic.Value, out valueData);
                                // If two value types map to the same key name, the one enumerated
                                // later overwrites the earlier one.
                                dicKeyValue[strDataKey] = valueData;
                            }
                        }
                    }
                }
                return dicKeyValue;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicKeyValue;
            }
        }
    }
}
