/*
 * Turns one cycle record of a channel test into either a row for SQL Server or a value tuple for
 * TDengine, and buffers the results in caller-owned dictionaries keyed by export type. Finished
 * batches are handed to upload queues. Both exporters pick a target table name from the configured
 * cycle table name, suffixed from the cycle start time when tables are split by period. They
 * record a table change through UpdateSetHistoryTableName and flush the rows of the previous table
 * before adding the new one. They flush again on the last cycle, or when the buffer reaches its
 * batch size. Field values come from GetDicValueCycleData and are shaped by the optional per-field
 * type map m_DicCycleDataType, while the PushCycleTail methods flush leftovers using the table
 * name and header that the exporters stored.
 */
using Common.Nda.Curve;
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Common.Ndc;
using System.ComponentModel;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// Handles one cycle per call. nSeqId becomes part of the export info's start/end range,
        /// and a cycle whose CycleID equals nLastSeq forces the final flush. The dictionaries are
        /// state carried between calls by the caller, and only their CycleLayer entries are read or
        /// written here. Any exception is logged and swallowed.
        /// </summary>
        public void ExportCycleSqlServer(ChlTestData item, NdcFile ndc, CycleParam cycledata, uint nSeqId, uint nLastSeq, double dCycleBase, 
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
            CycleParam firstCycle, CycleParam lastCycle, Step step)
        {
            try
            {
                // 拼接当前表
                string sTableName = string.Empty;
                // A dated name is used only when tables are auto-created and a split period is
                // configured; otherwise every cycle targets the one fixed name. The comparison
                // that follows with the stored name also fires while the stored name is still
                // blank, so the first table is recorded too.
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.CycleTableType != ExportEnum.TableType.Undefine)
                {
                    sTableName = $"{_sysConfig.ExportSql.CycleTableName}{ExportEnum.DateTimeToStr(cycledata.StartATime, _sysConfig.ExportSql.CycleTableType)}";
                }
                else
                {
                    sTableName = _sysConfig.ExportSql.CycleTableName;
                }

                // 若当前为 新的表 则更改通道状态信息 并 保存之前数据
                if (!dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(sTableName))
                {
                    // 更改数据库状态信息
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer, nSeqId, sTableName,
                        dicExportInfo[ExportEnum.ExportDataType.CycleLayer].IsHistoryTask);
                }

                // 添加列
                if (dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Columns.Count == 0)
                {
                    // Columns are added only while the buffer table has none, from the export
                    // field map and the type map. Every row added later must supply values in this
                    // same count and order.
                    ExportEnum.DataTableAddColumns(dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer], m_DicCycleExport, m_DicCycleDataType);
                }

                // 将以前表数据入库
                if (dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Rows.Count > 0 && 
                    !dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(sTableName) &&
                    !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.CycleLayer]))
                {
                    // 导出数据
                    DataTable newTable = dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Copy();
                    // The copy is what gets queued. Clear removes only the rows, so the buffer
                    // keeps its columns for the new table while the queued batch stays intact.
                    dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 创建表
                    CheckSqlTableSqlServer(m_DicCycleExport, m_DicCycleDataType, 
                        dicTableName[ExportEnum.ExportDataType.CycleLayer], _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], 
                        ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    // This flush belongs to the previous table, so the table check and the header
                    // both use the stored old name rather than sTableName. The header is kept in
                    // dicSqlHead, where the tail flush later compares against it.
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadSqlServer(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer], true);

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> tupleCycleList = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                    // The export info is cloned before StartIndex is reset, so the queued batch
                    // keeps its own range. Its EndIndex is still the sequence of the last cycle
                    // buffered for the old table. Example: sequences 40 to 57 buffered, then 58
                    // falls in a new table, so the queued batch covers 40 to 57.
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicTableName[ExportEnum.ExportDataType.CycleLayer], 
                        newTable, ExportEnum.ExportDataType.CycleLayer));
                    AddUploadSqlSqlServer(tupleCycleList);

                    // 数据导出信息刷新
                    dicTableName[ExportEnum.ExportDataType.CycleLayer] = sTableName;
                    // Resetting to 0 lets the start-index step below take nSeqId as the start of
                    // the new table's range.
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }
                
                // An empty array means the cycle produced no data or failed while its values were
                // built. The row is then skipped, but the start/end indices below still move to
                // nSeqId.
                object[] values = GetCycleSqlArray(item, ndc, cycledata, cycledata.CycleID, ListAuxData, dicSpecialValue, dCycleBase, firstCycle, lastCycle, step);
                if (values.Length > 0)
                {
                    dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Rows.Add(values);
                }

                // A value of 0 marks that no range is open, so the first cycle buffered after a
                // flush becomes the start. Example: after a batch flush at 1000, a call with
                // nSeqId 1001 sets StartIndex to 1001.
                if (dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex == 0) 
                {
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportEnum.ExportDataType.CycleLayer].EndIndex = nSeqId;

                // 组合数据方式
                if (cycledata.CycleID == nLastSeq)
                {
                    // 导出数据
                    DataTable newTable = dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Copy();
                    // The final cycle flushes the buffer whatever its size, including the row just
                    // added. Because this branch is tested first, the last cycle never goes
                    // through the batch branch.
                    dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 创建表
                    CheckSqlTableSqlServer(m_DicCycleExport, m_DicCycleDataType, sTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadSqlServer(m_DicCycleExport, sTableName, false);

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> tupleCycleList = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), sTableName, newTable, 
                        ExportEnum.ExportDataType.CycleLayer));
                    AddUploadSqlSqlServer(tupleCycleList);

                    // 数据导出信息刷新
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }
                // 批量导出方式
                else if (dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Rows.Count >= 1000)
                {
                    // 导出数据
                    DataTable newTable = dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Copy();
                    // Batch flush: the call that brings the buffer to 1000 rows queues all of
                    // them. The next call starts from an empty buffer with StartIndex 0.
                    dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 创建表
                    CheckSqlTableSqlServer(m_DicCycleExport, m_DicCycleDataType, sTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadSqlServer(m_DicCycleExport, sTableName, true);

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> tupleCycleList = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), sTableName, newTable, 
                        ExportEnum.ExportDataType.CycleLayer));
                    AddUploadSqlSqlServer(tupleCycleList);

                    // 数据导出信息刷新
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }

                // These are written on every successful call, including calls that only buffered a
                // row. The next call compares this name to detect a table change, and the tail
                // flush uses it to name the table of the leftover rows.
                dicTableName[ExportEnum.ExportDataType.CycleLayer] = sTableName;
                dicEndSeqId[ExportEnum.ExportDataType.CycleLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the caller gets no signal that this cycle was not
                // exported.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 全部压入之前循环工步的数据
        /// </summary>
        private void PushCycleTailDataSqlServer(Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo)
        {
            // Flushes the rows still buffered to the stored table name. Unlike the exporter, this
            // method resets neither StartIndex nor the stored name, so the queued range ends at
            // the last EndIndex the exporter set.
            try
            {
                // 将以前表数据入库
                if (dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Rows.Count > 0)
                {
                    // The header is built here when no earlier flush built one, as happens when a
                    // test ends before any batch, or when it was built for another table.
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportEnum.ExportDataType.CycleLayer]) || !dicSqlHead[ExportEnum.ExportDataType.CycleLayer].Equals(GetSqlStrHeadSqlServer(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer], true)))
                    {
                        // 创建表
                        CheckSqlTableSqlServer(m_DicCycleExport, m_DicCycleDataType, dicTableName[ExportEnum.ExportDataType.CycleLayer],
                            _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                        dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadSqlServer(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer], true);
                    }

                    // 导出数据
                    DataTable newTable = dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Copy();
                    dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> tupleCycleList = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                    // The queued tuple carries the stored table name, so the leftovers go to the
                    // table of the last cycle that was exported.
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicTableName[ExportEnum.ExportDataType.CycleLayer],
                        newTable, ExportEnum.ExportDataType.CycleLayer));
                    AddUploadSqlSqlServer(tupleCycleList);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 获取Sql的Insert语句
        /// </summary>
        public object[] GetCycleSqlArray(ChlTestData chlTestInfo, NdcFile ndc, CycleParam cycleData, uint nSeq,
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, CycleParam firstCycle, CycleParam lastCycle, Step step)
        {
            // Returns the list from GetCycleDataArray as an array. It returns an empty array when
            // that list is empty or an exception occurs, which ExportCycleSqlServer treats as no
            // row.
            List<object> listValues = new List<object>();
            try 
            {
                List<object> listCycleValues = GetCycleDataArray(chlTestInfo, ndc, cycleData, ListAuxData, dicSpecialValue, dCycleBase, firstCycle, lastCycle, step);
                if (listCycleValues.Count == 0)
                {
                    return listValues.ToArray();
                }
                listValues.AddRange(listCycleValues);

                return listValues.ToArray();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listValues.ToArray();
            }
        }

        /// <summary>
        /// 获取Sql的Insert语句
        /// </summary>
        public List<object> GetCycleDataArray(ChlTestData chlTestInfo, NdcFile ndc, CycleParam cycleData,
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, CycleParam firstCycle, CycleParam lastCycle, Step step)
        {
            // Builds the row values in the enumeration order of the dictionary from
            // GetDicValueCycleData. Each value is converted by its entry in m_DicCycleDataType,
            // and String is used when a key has no entry. Any exception, such as a date text that
            // DateTime.Parse cannot read, clears the partly built list, so one bad field drops the
            // whole row.
            List<object> listValues = new List<object>();
            try
            {
                Dictionary<ExportEnum.DfType, string> dicCycleData = GetDicValueCycleData(chlTestInfo, ndc, cycleData, ListAuxData, dicSpecialValue, dCycleBase, firstCycle, lastCycle, step, out long dCycleIndex);
                // No field data gives an empty list, and the caller then adds no row.
                if (dicCycleData.Count == 0)
                {
                    return listValues;
                }

                // 有数据类型限制
                if (m_DicCycleDataType != null && m_DicCycleDataType.Count > 0)
                {
                    foreach (var item in dicCycleData)
                    {
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicCycleDataType.ContainsKey(item.Key))
                        {
                            dataType = m_DicCycleDataType[item.Key];
                        }

                        if (dataType == ExportEnum.DataTypes.String)
                        {
                            listValues.Add(item.Value);
                        }
                        else if (dataType == ExportEnum.DataTypes.DateTime)
                        {
                            listValues.Add(DateTime.Parse(item.Value));
                        }
                        else if (string.IsNullOrWhiteSpace(item.Value))
                        {
                            // A blank value for a non-string, non-date type becomes 0, so an empty
                            // numeric field is stored as zero instead of failing conversion.
                            listValues.Add(0);
                        }
                        else
                        {
                            // Other types go through the component-model converter for the CLR
                            // type that ToSqlServerDTType returns. ConvertFrom parses the text
                            // with the current culture, so "3.65" for a double field becomes 3.65.
                            // Text the converter cannot parse throws, which empties the row.
                            TypeConverter dataConvert = TypeDescriptor.GetConverter(ExportEnum.ToSqlServerDTType(dataType));
                            if (dataConvert.CanConvertFrom(item.Value.GetType()))
                            {
                                listValues.Add(dataConvert.ConvertFrom(item.Value));
                            }
                        }
                    }
                }
                // 若无数据类型作为前提
                else
                {
                    // Without a type map every value is added as its raw string, in dictionary
                    // order.
                    listValues.AddRange(dicCycleData.Values);
                }

                return listValues;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                listValues.Clear();
                return listValues;
            }
        }



        /// <summary>
        /// Follows the same flow as ExportCycleSqlServer, but it buffers value-tuple strings in a
        /// list and flushes at 500 instead of 1000. Each batch is queued with its SQL header
        /// instead of a table name and a DataTable. There is no column setup, because
        /// GetCycleDataTDengine fixes each tuple's layout.
        /// </summary>
        public void ExportCycleTDengine(ChlTestData item, NdcFile ndc, CycleParam cycledata, uint nSeqId, uint nLastSeq, double dCycleBase, 
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
            CycleParam firstCycle, CycleParam lastCycle, Step step)
        {
            try
            {
                // 拼接当前表
                string sTableName = string.Empty;
                if (_sysConfig.ExportSql.AutoCreateTable && _sysConfig.ExportSql.CycleTableType != ExportEnum.TableType.Undefine)
                {
                    sTableName = $"{_sysConfig.ExportSql.CycleTableName}{ExportEnum.DateTimeToStr(cycledata.StartATime, _sysConfig.ExportSql.CycleTableType)}";
                }
                else
                {
                    sTableName = _sysConfig.ExportSql.CycleTableName;
                }

                // 若当前为 新的表 则更改通道状态信息 并 保存之前数据
                if (!dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(sTableName))
                {
                    // 更改数据库状态信息
                    UpdateSetHistoryTableName(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer, nSeqId, sTableName,
                        dicExportInfo[ExportEnum.ExportDataType.CycleLayer].IsHistoryTask);
                }

                // 将以前表数据入库
                if (dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer].Count > 0 && 
                    !dicTableName[ExportEnum.ExportDataType.CycleLayer].Equals(sTableName) &&
                    !string.IsNullOrWhiteSpace(dicTableName[ExportEnum.ExportDataType.CycleLayer]))
                {
                    // 导出数据
                    List<string> newCycleSql = new List<string>();
                    // The tuples are copied into a new list before Clear, otherwise the queued
                    // list would be the same object that is emptied here.
                    newCycleSql.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 创建表
                    CheckSqlTableTDengine(m_DicCycleExport, m_DicCycleDataType,
                        _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], 
                        ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    // The table check here uses the configured base name, not the dated one. The
                    // header is built from the stored old name together with that base name and
                    // the channel record, so the header decides where these tuples are written.
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadTDengine(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer],
                        _sysConfig.ExportSql.CycleTableName, item);

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleCycleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    // The tuple carries the header string rather than a table name; the header and
                    // the statement list together form the upload.
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer],
                        newCycleSql));
                    AddUploadSqlTDengine(tupleCycleList);

                    // 数据导出信息刷新
                    dicTableName[ExportEnum.ExportDataType.CycleLayer] = sTableName;
                    // Resetting to 0 lets the next step open a new range at nSeqId.
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }

                // An empty string means no data or a failure, so nothing is buffered, but the
                // start/end indices still advance.
                string cycleSql = GetCycleSqlStrTDengine(item, ndc, cycledata, cycledata.CycleID, ListAuxData, dicSpecialValue, dCycleBase, firstCycle, lastCycle, step);
                if (!string.IsNullOrWhiteSpace(cycleSql))
                {
                    dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer].Add(cycleSql);
                }

                if (dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex == 0) 
                {
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = nSeqId;
                }
                dicExportInfo[ExportEnum.ExportDataType.CycleLayer].EndIndex = nSeqId;

                // 组合数据方式
                if (cycledata.CycleID == nLastSeq)
                {
                    // 导出数据
                    List<string> newCycleSql = new List<string>();
                    newCycleSql.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 创建表
                    CheckSqlTableTDengine(m_DicCycleExport, m_DicCycleDataType, _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    // On the last cycle the header is built for the current name sTableName,
                    // because every buffered tuple now belongs to it.
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadTDengine(m_DicCycleExport, sTableName, _sysConfig.ExportSql.CycleTableName, item);

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleCycleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer], newCycleSql));
                    AddUploadSqlTDengine(tupleCycleList);

                    // 数据导出信息刷新
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }
                // 批量导出方式
                else if (dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer].Count >= 500)
                {
                    // 导出数据
                    List<string> newCycleSql = new List<string>();
                    // Batch flush at 500 statements; the next call starts with an empty list and
                    // StartIndex 0.
                    newCycleSql.AddRange(dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer]);
                    dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 创建表
                    CheckSqlTableTDengine(m_DicCycleExport, m_DicCycleDataType, _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadTDengine(m_DicCycleExport, sTableName, _sysConfig.ExportSql.CycleTableName, item);

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleCycleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(), dicSqlHead[ExportEnum.ExportDataType.CycleLayer], newCycleSql));
                    AddUploadSqlTDengine(tupleCycleList);

                    // 数据导出信息刷新
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer].StartIndex = 0;
                }

                // Same bookkeeping as the SQL Server exporter: the stored name drives table-change
                // detection and the tail flush.
                dicTableName[ExportEnum.ExportDataType.CycleLayer] = sTableName;
                dicEndSeqId[ExportEnum.ExportDataType.CycleLayer] = nSeqId;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 全部压入之前循环工步的数据
        /// </summary>
        private void PushCycleTailDataTDengine(Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengine, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo, ChlTestData item)
        {
            // The channel record is passed in because the header is built from it as well as from
            // the table names. Like the SQL Server tail flush, this method leaves StartIndex and
            // the stored table name unchanged.
            try
            {
                // Leftover statements are flushed with the stored header, building one first if no
                // flush has run yet or the stored one names another subtable.
                if (dicExportTDengine[ExportEnum.ExportDataType.CycleLayer].Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(dicSqlHead[ExportEnum.ExportDataType.CycleLayer]) || !dicSqlHead[ExportEnum.ExportDataType.CycleLayer].Equals(GetSqlStrHeadTDengine(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer], _sysConfig.ExportSql.CycleTableName, item)))
                    {
                        CheckSqlTableTDengine(m_DicCycleExport, m_DicCycleDataType, _sysConfig.ExportSql.CycleTableName, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl], ExportEnum.ExportDataType.CycleLayer, _sysConfig.ExportSql.AutoCreateTable, false);
                        dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = GetSqlStrHeadTDengine(m_DicCycleExport, dicTableName[ExportEnum.ExportDataType.CycleLayer],
                            _sysConfig.ExportSql.CycleTableName, item);
                    }

                    // 导出数据
                    List<string> newCycleSql = new List<string>();
                    newCycleSql.AddRange(dicExportTDengine[ExportEnum.ExportDataType.CycleLayer]);
                    // The list is copied into a new list first, so clearing the buffer does not
                    // empty the queued batch.
                    dicExportTDengine[ExportEnum.ExportDataType.CycleLayer].Clear();

                    // 添加任务
                    List<Tuple<ExportDataInfo, string, List<string>>> tupleCycleList = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    tupleCycleList.Add(new Tuple<ExportDataInfo, string, List<string>>(dicExportInfo[ExportEnum.ExportDataType.CycleLayer].Clone(),
                        dicSqlHead[ExportEnum.ExportDataType.CycleLayer], newCycleSql));
                    AddUploadSqlTDengine(tupleCycleList);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 获取Sql的Insert语句
        /// </summary>
        public string GetCycleSqlStrTDengine(ChlTestData chlTestInfo, NdcFile ndc, CycleParam cycleData, uint nSeq,
            List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, CycleParam firstCycle, CycleParam lastCycle, Step step)
        {
            string sSql = string.Empty;
            try
            {
                // Wraps the value list in parentheses and ends it with a space. Example: values
                // 7,'A' give "(7,'A') ". When GetCycleDataTDengine returns blank, the result is an
                // empty string rather than "()", and the exporter skips it.
                StringBuilder sbSql = new StringBuilder("(");

                string sValue = GetCycleDataTDengine(chlTestInfo, ndc, cycleData, ListAuxData, dicSpecialValue, dCycleBase, nSeq, firstCycle, lastCycle, step);
                if (string.IsNullOrWhiteSpace(sValue))
                {
                    return sSql;
                }
                sbSql.Append(sValue);

                sbSql.Append(") ");
                sSql = sbSql.ToString();

                return sSql;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return sSql;
            }
        }


        /// <summary>
        /// 获取Sql的Insert语句
        /// </summary>
        public string GetCycleDataTDengine(ChlTestData chlTestInfo, NdcFile ndc, CycleParam cycleData, List<CalcAuxData> ListAuxData, Dictionary<ExportEnum.DfType, string> dicSpecialValue, double dCycleBase, uint nSeq, CycleParam firstCycle, CycleParam lastCycle, Step step)
        {
            // Builds a comma-separated value list for one cycle. The cycle index that
            // GetDicValueCycleData returns through its out parameter comes first, followed by the
            // remaining fields in dictionary order. sSql is assigned only at the end, so any
            // exception leaves it empty.
            string sSql = string.Empty;
            try
            {
                Dictionary<ExportEnum.DfType, string> dicCycleData = GetDicValueCycleData(chlTestInfo, ndc, cycleData, ListAuxData, dicSpecialValue, dCycleBase, firstCycle, lastCycle, step, out long dCycleIndex);
                if (dicCycleData.Count == 0)
                {
                    return sSql;
                }

                // Chl and PC_Name are dropped, so neither appears among the tuple values.
                dicCycleData.Remove(ExportEnum.DfType.Chl);
                dicCycleData.Remove(ExportEnum.DfType.PC_Name);

                // 若无数据类型作为前提
                if (m_DicCycleDataType == null || m_DicCycleDataType.Count <= 0)
                {
                    // Without a type map every field is quoted, with embedded quotes doubled. A
                    // null value becomes '' because the null-conditional Replace yields null,
                    // which string.Join writes as empty. Example: index 7 with values A and O'K
                    // gives 7,'A','O''K'.
                    sSql = $"{dCycleIndex},'{string.Join("','", dicCycleData.Values.Select(v => v?.Replace("'", "''")).ToList())}'";
                }
                // 有数据类型限制
                else
                {
                    List<string> listValue = new List<string>();
                    // The index leads unquoted, matching the untyped layout above.
                    listValue.Add(dCycleIndex.ToString());
                    foreach (var item in dicCycleData)
                    {
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicCycleDataType.ContainsKey(item.Key))
                        {
                            dataType = m_DicCycleDataType[item.Key];
                        }

                        if (dataType == ExportEnum.DataTypes.String)
                        {
                            // A null value throws here. The exception is caught and the method
                            // returns an empty string, so the cycle is skipped.
                            string str = item.Value.Replace("'", "''");
                            listValue.Add("'" + str + "'");
                        }
                        else if (dataType == ExportEnum.DataTypes.DateTime)
                        {
                            // Date values are quoted as they are, without doubling quotes.
                            listValue.Add("'" + item.Value + "'");
                        }
                        else if (string.IsNullOrWhiteSpace(item.Value))
                        {
                            // A blank value for a numeric type is written as 0.
                            listValue.Add("0");
                        }
                        else if (IsSqlNumber(item.Value))
                        {
                            // Numeric values are inserted unquoted.
                            listValue.Add(item.Value);
                        }
                        else
                        {
                            // Text that is not a number is quoted as the string columns are.
                            listValue.Add("'" + item.Value.Replace("'", "''") + "'");
                        }
                    }
                    // Example: index 3 with a numeric field "3.65", a string field "A'b" and a
                    // blank numeric field gives 3,3.65,'A''b',0.
                    sSql = string.Join(",", listValue);
                }

                return sSql;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return sSql;
            }
        }

        /// <summary>
        /// Joins the test ID and the sequence with a comma, so test 5 and sequence 12 give "5,12".
        /// Both are unsigned integers and need no quoting.
        /// </summary>
        public string GetPrimaryKeyValueTDengine(uint nTestID, uint nSeq)
        {
            return $"{nTestID},{nSeq}";
        }
    }
}
