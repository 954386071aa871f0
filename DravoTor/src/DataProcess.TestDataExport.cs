/*
 * Turns a channel's data file into cycle, step and record rows for export, buffers them per layer,
 * and hands batches to the upload interface. GetCycleStepRecordData opens the file and builds
 * cycle statistics, seeding them from the last cycle of the previous pass when not all cycles are
 * re-read. It also gathers DBC signals and extra step-level values, then calls ExportTestData.
 * ExportTestData walks cycles, their steps and their record sequence numbers, feeding shared
 * per-layer dictionaries to the export routines. It then flushes the remaining rows through
 * PushTailData, which ends with ProcessExportData in upload mode. Per-channel state lives in
 * _dicTestDataChlInfo, _dicChlLastCycle and _dicExportChlReqId, all keyed by the
 * device/unit/channel string.
 */
using DBC.Net;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace DravoTor
{
    public partial class DataProcess
    {

        /// <summary>
        /// 缓存导出数据,达到批量数量或需要上传时提交到上传接口
        /// </summary>
        /// <param name="exportResult">缓存的导出数据</param>
        /// <param name="dicTestDataInfo">导出数据所属测试信息</param>
        /// <param name="dicExportData">新增的一条导出数据</param>
        /// <param name="exportType">导出数据类型：Cycle/Step/Record</param>
        /// <param name="upload">是否立即上传全部缓存数据</param>
        private void ProcessExportData(
            Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult,
            Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicTestDataInfo,
            Dictionary<string, object> dicExportData = null,
            ExportEnum.ExportDataType exportType = ExportEnum.ExportDataType.Undefine,
            bool upload = false)
        {
            // Any exception is logged and swallowed, so a failed batch does not stop the caller's
            // export pass.
            try
            {
                // A new row is appended to its layer's buffer, and the list is created on first
                // use. A call with a null row only checks or flushes the buffers.
                if (dicExportData != null)
                {
                    if (!exportResult.ContainsKey(exportType))
                        exportResult[exportType] = new List<Dictionary<string, object>>();
                    exportResult[exportType].Add(dicExportData);
                }

                // Upload mode sends every layer's buffer whatever its size, including an empty
                // one. PushTailData uses this mode to flush what is left after a pass.
                if (upload)
                {
                    foreach (var item in exportResult)
                    {
                        // The rows are copied into a fresh list before the buffer is cleared. The
                        // batch handed to AddUploadInterface is the copy, and the buffer in
                        // exportResult can then keep filling for the next batch.
                        List<Dictionary<string, object>> lstParam = new List<Dictionary<string, object>>();
                        lstParam.AddRange(item.Value);
                        item.Value.Clear();
                        List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> lstTempParam = new List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>>();
                        // The batch travels paired with a Clone of its layer's ExportDataInfo.
                        // Only after that is StartIndex on the live info reset to 0 for the next
                        // batch.
                        lstTempParam.Add(new Tuple<ExportDataInfo, List<Dictionary<string, object>>>(dicTestDataInfo[item.Key].Clone(), lstParam));
                        AddUploadInterface(lstTempParam);
                        if (dicTestDataInfo != null && dicTestDataInfo.ContainsKey(item.Key))
                        {
                            dicTestDataInfo[item.Key].StartIndex = 0;
                        }
                    }
                }
                else
                {
                    // Outside upload mode a layer is sent only once it holds 500 or more rows. For
                    // example, the 499th row returns here without sending; the 500th sends all 500
                    // and empties the buffer.
                    if (!exportResult.ContainsKey(exportType) || exportResult[exportType].Count < 500)
                        return;
                    List<Dictionary<string, object>> lstParam = new List<Dictionary<string, object>>();
                    lstParam.AddRange(exportResult[exportType]);
                    exportResult[exportType].Clear();
                    List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> lstTempParam = new List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>>();
                    lstTempParam.Add(new Tuple<ExportDataInfo, List<Dictionary<string, object>>>(dicTestDataInfo[exportType].Clone(), lstParam));
                    AddUploadInterface(lstTempParam);
                    if (dicTestDataInfo != null && dicTestDataInfo.ContainsKey(exportType))
                    {
                        dicTestDataInfo[exportType].StartIndex = 0;
                    }
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// Reads the channel's data file, computes cycle statistics and extra step values, and
        /// passes them to ExportTestData. The out ndc is assigned first, so the caller gets the
        /// file object even on an early return.
        /// </summary>
        public void GetCycleStepRecordData(ChlTestData item, Common.Channel chl, Common.Step step, string strChlLog, out Common.Ndc.NdcFile ndc, bool bHisTask = false)
        {
            ndc = new Common.Ndc.NdcFile();
            try
            {           

                ndc.FilePathMain = item.NdcPath;
                // When no layer (cycle, step or record) is enabled for export, there is nothing to
                // read.
                if (!_sysConfig.ExportSql.HasCycle && !_sysConfig.ExportSql.HasStep && !_sysConfig.ExportSql.HasRecord)
                    return;
                if (!ndc.OpenFile(true, false))
                    return;
                // A file that will not open, or that reports zero or fewer data entries, ends this
                // pass without exporting.
                long lDataCounts = ndc.DataCount();
                if (lDataCounts <= 0)
                    return;

                string strUidUnitChl = item.DevUidUnitChl_ID_ToString();
                bool bIsNdcUploadFinsh = false;

                // The upload-finished query runs in two cases: the upload tag is configured and
                // the channel is already finished, or the channel is not finished and is in Normal
                // work type. The result later sets the tag text and decides whether the channel is
                // marked finished.
                if ((_sysConfig.ExportSql.Contains(ExportEnum.DfType.DataUploadTag) &&
                    _dicTestDataChlInfo.ContainsKey(strUidUnitChl) && 
                    _dicTestDataChlInfo[strUidUnitChl].IsFinsh) || 
                    (!_dicTestDataChlInfo[strUidUnitChl].IsFinsh && chl.WorkTypee == Common.WorkType.type.Normal))
                {
                    bIsNdcUploadFinsh = Common.MySql.IsNdcUploadFinsh(ndc, strUidUnitChl, chl.SvrIP, chl.DevType, item.LogCode);
                }

                //如果ndc文件未完成
                if (!_dicTestDataChlInfo[strUidUnitChl].IsFinsh)
                    _client.SendFlushDf(chl.DevType, chl.DevID);

                // The statistics always count CC, DC and rest steps and leave out aux data. End
                // temperature and test totals are computed only when the configured step columns
                // ask for them.
                Common.Ndc.NdcFile.CycleStatisticsCnd cycCnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                cycCnd.CycleMode.CycleMode = _sysConfig.ExportSql.CycleModee;
                cycCnd.CCStep = true;
                cycCnd.DCStep = true;
                cycCnd.RestStep = true;
                cycCnd.Aux = false;
                if (!_sysConfig.ExportSql.ListStepDisplay.Contains(ExportEnum.DfType.EndTemp))
                    cycCnd.EndTemp = false;
                else
                    cycCnd.EndTemp = true;

                // Test totals are computed if any one of the three total capacity/energy step
                // columns is configured.
                if (!_sysConfig.ExportSql.ListStepDisplay.Contains(ExportEnum.DfType.Total_Dchg_capacity_of_test) &&
                    !_sysConfig.ExportSql.ListStepDisplay.Contains(ExportEnum.DfType.Total_chg_energy_of_test) &&
                    !_sysConfig.ExportSql.ListStepDisplay.Contains(ExportEnum.DfType.Total_chg_capacity_of_test))
                    cycCnd.StatisticsTotalCapAndEng = false;
                else
                    cycCnd.StatisticsTotalCapAndEng = true;

                //必须导出所有工步,否则导出部分工步导致导出当前工步时能量容量无法保持正确的累加
                //导出当前工步时需要上一个工步的能量容量数据
                Common.Nda.Curve.CycleParam cycleParamLast = null;
                // When GetAllCyc is false, statistics resume from the last cycle cached for this
                // channel, but only if that cache belongs to the same TestID. A new test passes
                // null and starts from the file's beginning.
                if (!GetAllCyc())
                {
                    if(_dicChlLastCycle.ContainsKey(strUidUnitChl) && 
                        _dicChlLastCycle[strUidUnitChl].Item1 == item.TestID)
                    {
                        cycleParamLast = _dicChlLastCycle[strUidUnitChl].Item2;
                    }
                }


                List<Common.Nda.Curve.CycleParam> listCycle = ndc.CycleStatisticsEx(cycCnd, cycleParamLast);
                // The last cycle is cached with its TestID so the next pass can continue
                // accumulation from it.
                if (listCycle.Count > 0)
                {
                    _dicChlLastCycle[strUidUnitChl] = new Tuple<uint, Common.Nda.Curve.CycleParam>(item.TestID, listCycle.Last());
                }

                // Without any cycle statistics, nothing can be exported; the failure is logged
                // with the channel text and the pass ends.
                if (listCycle == null || listCycle.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.channeldatafail, strChlLog));
                    return;
                }

                //------------------------------------------------------------------------------------------------------------
                //记录层DBC数据获取(记录层一定要有DBC数据,工步层/循环层有就有,没有就没有)


                List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc = 
                    new List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>>();
                // DBC signals are loaded only when the record layer is enabled and DBCSig is one
                // of its configured columns. Otherwise listAllDbc stays empty.
                if (_sysConfig.ExportSql.HasRecord &&
                m_DicRecordExport.ContainsKey(ExportEnum.DfType.DBCSig))
                {
                    // Step definitions for this test are read first. The channel DBC data then
                    // fills the step's DBC, SMBus and custom-variable lists, and StepFromProto
                    // converts the stored steps into the in-memory step.
                    List<Common.SqlStep> lstStepSql = Common.MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, item.TestID);
                    //协议通讯可直接获取通道下的DBC数据
                    DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, step.ListDbc, step.Smbus, step.CusVarGroup, item.TestID);
                    ///将获取到的工步数据转换为内存工步数据
                    Proto.ProtoStep.StepFromProto(lstStepSql, chl.ChgCurrRange, chl.DevType, step, false);

                    // The file object takes the step's DBC, SMBus and custom-variable lists so
                    // GetAllDbc can resolve the signals from them.
                    ndc.ListDbc = step.ListDbc;
                    ndc.Smbus = step.Smbus;
                    ndc.CusVarGroup = step.CusVarGroup;
                    listAllDbc = ndc.GetAllDbc();
                }


                //获取其他实时层参数
                List<ExportEnum.DfType> lstDfType = GetStepFromDfType();
                // The extra values come back keyed by DfType as strings and are later passed to
                // every export routine as dicSpecialValue.
                Dictionary<ExportEnum.DfType, string> stepParam = GetStepParam(lstDfType, chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, item.TestID);

                //质量换算/电量判断的时候可能会提取工步的质量能量
                GetBatteryMassValue(stepParam, step, chl.DevType, chl.DevID);

                // Every requested extra type must come back. If the counts differ, the missing
                // type names are logged and the pass ends before any export.
                if (lstDfType.Count > 0 && stepParam.Count != lstDfType.Count)
                {
                    Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.channeldatafail, strChlLog, string.Join(",", lstDfType.Select(p => ExportEnum.Text(p)))));
                    return;
                }

                //设置上传标志;仅处于执行中的数据，添加上传标志【用于NQA判定是否已刷新数据(下载/导出完成ACK标识)】
                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.DataUploadTag))
                {

                    // When the upload has finished, the tag is CycleID-StepIndex-EndSeqID of the
                    // last step of the last cycle. For example, cycle 12, step 5 and end sequence
                    // 3400 give "12-5-3400". Otherwise the tag is an empty string.
                    if (bIsNdcUploadFinsh)
                    {
                        stepParam[ExportEnum.DfType.DataUploadTag] = string.Format(@"{0}-{1}-{2}",
                        listCycle.Last().CycleID,
                        listCycle.Last().ListStep.Last().StepIndex,
                        listCycle.Last().ListStep.Last().EndSeqID);
                    }
                    else
                    {
                        stepParam[ExportEnum.DfType.DataUploadTag] = string.Empty;
                    }
                }

                // The channel's request tracker is created on first sight. When the tracker holds
                // a different TestID, InitSeq resets its counters, and the current TestID is then
                // recorded.
                if (!_dicExportChlReqId.ContainsKey(strUidUnitChl))
                    _dicExportChlReqId[strUidUnitChl] = new ExportReq();
                else if (_dicExportChlReqId[strUidUnitChl].TestID != item.TestID)
                    _dicExportChlReqId[strUidUnitChl].InitSeq();

                _dicExportChlReqId[strUidUnitChl].TestID = item.TestID;

                //预留之前试验可能存在数据写入不完全保证数据都能导出
                ExportTestData(item, listCycle, ndc, strUidUnitChl, stepParam, step, listAllDbc, bHisTask);


                // The channel is marked finished only after ExportTestData returns, and only when
                // the upload check succeeded for a Normal-type channel. Later passes then take the
                // finished branch of the check above.
                if (bIsNdcUploadFinsh && !_dicTestDataChlInfo[strUidUnitChl].IsFinsh && chl.WorkTypee == Common.WorkType.type.Normal)
                {
                    _dicTestDataChlInfo[strUidUnitChl].IsFinsh = true;
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// 获取需要额外导出的数据类型
        /// </summary>
        /// <returns></returns>
        public List<ExportEnum.DfType> GetStepFromDfType()
        {
            // The list order follows the checks below, and each requested type appears at most
            // once.
            List<ExportEnum.DfType> lstDfType = new List<ExportEnum.DfType>();
            try
            {
                //实时数据
                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.batterySn))
                    lstDfType.Add(ExportEnum.DfType.batterySn);

                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.Remark))
                    lstDfType.Add(ExportEnum.DfType.Remark);

                //如果不是协议测试有,有些字段是写入的
                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.Creator))
                    lstDfType.Add(ExportEnum.DfType.Creator);

                // BatteryMass is added once if any of these five columns is configured: mass,
                // charge or discharge specific capacity, or charge or discharge specific energy.
                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.BatteryMass) ||
                    _sysConfig.ExportSql.Contains(ExportEnum.DfType.ChgSpecCap) ||
                    _sysConfig.ExportSql.Contains(ExportEnum.DfType.DchgSpecCap) ||
                    _sysConfig.ExportSql.Contains(ExportEnum.DfType.ChgSpecEng) ||
                    _sysConfig.ExportSql.Contains(ExportEnum.DfType.DchgSpecEng))
                    lstDfType.Add(ExportEnum.DfType.BatteryMass);

                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.BatteryMassUnit))
                    lstDfType.Add(ExportEnum.DfType.BatteryMassUnit);

                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.CCPercent))
                    lstDfType.Add(ExportEnum.DfType.CCPercent);

                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.StepFileName))
                    lstDfType.Add(ExportEnum.DfType.StepFileName);


                //记录层导出的自定义数据
                if (_sysConfig.ExportSql.Contains(ExportEnum.DfType.DevRemark))
                    lstDfType.Add(ExportEnum.DfType.DevRemark);


                // On an exception the caller gets whatever types were collected before the
                // failure.
                return lstDfType;
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); return lstDfType; }
        }



        /// <summary>
        /// 导出测试数据
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="strChl"></param>
        /// <param name="dicSpecialValue"></param>
        public void ExportTestData(ChlTestData item, List<Common.Nda.Curve.CycleParam> listCycle,
            Common.Ndc.NdcFile ndc, string strChl, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Common.Step step,
            List<Tuple<Common.Nda.Curve.AxisType, string[], Common.DBCSignal>> listAllDbc, bool bHisTask = false)
        {
            try
            {
                // Start time for the duration written to the hit log after the tail flush.
                DateTime tmStart = DateTime.Now;
                //生成MysqlCommand的value部分 key = Cycle/Step/record
                Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult = new Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>>();
                // Per-layer containers for each database target, plus SQL heads, end sequence IDs,
                // table names and export info. Only enabled layers get entries, so lookups for a
                // disabled layer fail.
                Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData = new Dictionary<ExportEnum.ExportDataType, List<string>>();
                Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData = new Dictionary<ExportEnum.ExportDataType, List<object>>();
                Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData = new Dictionary<ExportEnum.ExportDataType, DataTable>();
                Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData = new Dictionary<ExportEnum.ExportDataType, List<string>>();
                Dictionary<ExportEnum.ExportDataType, string> dicSqlHead = new Dictionary<ExportEnum.ExportDataType, string>();
                Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqID = new Dictionary<ExportEnum.ExportDataType, uint>();
                Dictionary<ExportEnum.ExportDataType, string> dicTableName = new Dictionary<ExportEnum.ExportDataType, string>();
                Dictionary<ExportEnum.ExportDataType, DataProcess.ExportDataInfo> dicExportInfo = new Dictionary<ExportEnum.ExportDataType, ExportDataInfo>();

                //获取插入数据起始ID
                uint nCycleSeqID = GetCycleSeq(item, strChl, bHisTask);
                // Start sequence IDs for each layer are taken from the channel's stored progress
                // for this test.
                uint nStepSeqID = GetStepSeq(item, strChl, bHisTask);
                uint nRecordSeqID = GetRecordSeq(item, strChl, bHisTask);
                // Records whose sequence number is below nExportRecodeSeqID are still visited for
                // aux statistics but are not exported.
                uint nExportRecodeSeqID = GetRecordStartSeq(nRecordSeqID);

                // The base discharge capacity is computed once from the full cycle list, before
                // the loop starts removing cycles from it.
                double dCycleBaseDCap = GetCycleBaseDCap(listCycle);


                // A channel missing from _dicTestDataChlInfo is treated as not finished.
                bool bFinsh = false;
                if (_dicTestDataChlInfo.ContainsKey(strChl))
                    bFinsh = _dicTestDataChlInfo[strChl].IsFinsh;

                #region 赋值
                //只要任何一层需要导出,则导出一定会用到
                if (_sysConfig.ExportSql.HasCycle)
                {
                    // Head and table name start empty. dicEndSeqID starts at the layer's start
                    // sequence; the export routines receive it, and its value after the loop is
                    // saved as the layer's progress.
                    dicSqlHead[ExportEnum.ExportDataType.CycleLayer] = string.Empty;

                    dicEndSeqID[ExportEnum.ExportDataType.CycleLayer] = nCycleSeqID;
                    dicTableName[ExportEnum.ExportDataType.CycleLayer] = string.Empty;

                    dicExportMysqlData[ExportEnum.ExportDataType.CycleLayer] = new List<string>();
                    dicExportMongoDbData[ExportEnum.ExportDataType.CycleLayer] = new List<object>();
                    dicExportSqlServerData[ExportEnum.ExportDataType.CycleLayer] = new DataTable();
                    dicExportTDengineData[ExportEnum.ExportDataType.CycleLayer] = new List<string>();
                    dicExportInfo[ExportEnum.ExportDataType.CycleLayer] = new ExportDataInfo(item.DevType, item.DevID, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer,bHisTask);
                }
                if (_sysConfig.ExportSql.HasStep)
                {
                    dicSqlHead[ExportEnum.ExportDataType.StepLayer] = string.Empty;

                    dicEndSeqID[ExportEnum.ExportDataType.StepLayer] = nStepSeqID;
                    dicTableName[ExportEnum.ExportDataType.StepLayer] = string.Empty;

                    dicExportMysqlData[ExportEnum.ExportDataType.StepLayer] = new List<string>();
                    dicExportMongoDbData[ExportEnum.ExportDataType.StepLayer] = new List<object>();
                    dicExportSqlServerData[ExportEnum.ExportDataType.StepLayer] = new DataTable();
                    dicExportTDengineData[ExportEnum.ExportDataType.StepLayer] = new List<string>();
                    dicExportInfo[ExportEnum.ExportDataType.StepLayer] = new ExportDataInfo(item.DevType, item.DevID, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.StepLayer, bHisTask);
                }
                if (_sysConfig.ExportSql.HasRecord)
                {
                    dicSqlHead[ExportEnum.ExportDataType.RecordLayer] = string.Empty;

                    dicEndSeqID[ExportEnum.ExportDataType.RecordLayer] = nRecordSeqID;
                    dicTableName[ExportEnum.ExportDataType.RecordLayer] = string.Empty;

                    dicExportMysqlData[ExportEnum.ExportDataType.RecordLayer] = new List<string>();
                    dicExportMongoDbData[ExportEnum.ExportDataType.RecordLayer] = new List<object>();
                    dicExportSqlServerData[ExportEnum.ExportDataType.RecordLayer] = new DataTable();
                    dicExportTDengineData[ExportEnum.ExportDataType.RecordLayer] = new List<string>();
                    dicExportInfo[ExportEnum.ExportDataType.RecordLayer] = new ExportDataInfo(item.DevType, item.DevID, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.RecordLayer, bHisTask);
                }

                #endregion
                // The file's temporary-buffer mode is set from _ndcEnableTmpBuf before any seeks
                // in the loop.
                ndc.EnableTmpBuf = _ndcEnableTmpBuf;
                int nCyc = listCycle.Count;
                Common.Nda.Curve.CycleParam curCycle = new Common.Nda.Curve.CycleParam();
                Common.Nda.Curve.CycleParam nextCycle = new Common.Nda.Curve.CycleParam();
                // nCyc is fixed, but the step branch removes each handled cycle and steps i back,
                // so i stays at 0. With 3 cycles, i is 0 on every pass; after the third removal
                // the list is empty, and the check below breaks the loop. The cycle-only branch
                // removes nothing, and i simply advances.
                for (int i = 0; i < nCyc; i++)
                {
                    if (i >= listCycle.Count)
                        break;

                    // curCycle becomes the cycle whose ID equals the configured CycleCapFadingRate
                    // and is passed to each later ExportCycle call.
                    if (listCycle[i].CycleID == _sysConfig.ExportSql.CycleCapFadingRate)
                        curCycle = listCycle[i];

                    Common.Nda.Curve.CycleParam cycleParam = listCycle[i];

                    //Cycle层
                    uint nCycID = cycleParam.CycleID;

                    // IsExportCycle decides from the start sequence, the cycle's position and the
                    // finished flag whether this cycle produces a row.
                    bool bCycleBl = IsExportCycle(nCycleSeqID, cycleParam, i, listCycle.Count, bFinsh);

                    List<CalcAuxData> lstCalcAuxCyc = new List<CalcAuxData>();

                    // Fast path: with no step or record layer and no cycle or step aux statistics,
                    // the cycle is exported without walking its steps or records.
                    if (!_sysConfig.ExportSql.HasStep && !_sysConfig.ExportSql.HasRecord &&
                        !m_HasCycleAux && !m_HasStepAux)
                    {
                        if (bCycleBl)
                            ExportCycle(item, ndc, cycleParam, nCycID, nCycleSeqID, dCycleBaseDCap,
                                lstCalcAuxCyc, dicSpecialValue, step, dicExportMysqlData, dicExportMongoDbData,
                                dicExportSqlServerData, dicExportTDengineData, exportResult, dicSqlHead,
                                dicEndSeqID, dicTableName, dicExportInfo, curCycle, nextCycle);
                        // nextCycle is set to the cycle just handled, so the next ExportCycle call
                        // receives the previous cycle.
                        nextCycle = listCycle[i];
                    }
                    else//有步层,执行步层,记录层操作
                    {
                        // j holds the starting step count, and the guard below stops early if the
                        // step list is shorter.
                        for (int j = cycleParam.ListStep.Count, k = 0; k < j; k++)
                        {
                            if (k >= cycleParam.ListStep.Count)
                                break;

                            Common.Nda.Curve.StepParam stepParam = cycleParam.ListStep[k];

                            //Step层
                            uint nStepID = (uint)stepParam.StepIndex;

                            List<CalcAuxData> lstCalcAuxStep = new List<CalcAuxData>();

                            bool bStepBl = IsExportStep(nStepSeqID, cycleParam, i, stepParam, k, listCycle.Count, bFinsh);
                            bool bRecordBl = IsExportRecord(nExportRecodeSeqID, cycleParam, stepParam);

                            // If no record is exported and no aux statistics are needed, the step
                            // is exported directly without scanning its records.
                            if (!bRecordBl && !m_HasCycleAux && !m_HasStepAux)
                            {
                                if (bStepBl)
                                    ExportStep(item, ndc, cycleParam, stepParam, nStepID, nStepSeqID, lstCalcAuxStep,
                                               dicSpecialValue, step, dicExportMysqlData, dicExportMongoDbData,
                                               dicExportSqlServerData, dicExportTDengineData, exportResult, dicSqlHead,
                                               dicEndSeqID, dicTableName, dicExportInfo);
                            }
                            else
                            {
                                // Every record from StartSeqID to EndSeqID inclusive is visited so
                                // aux data accumulates into the cycle and step lists, including
                                // records before the export start. Only records at or after
                                // nExportRecodeSeqID, with bRecordBl true, produce record rows.
                                for (uint m = stepParam.StartSeqID; m <= stepParam.EndSeqID; m++)
                                {
                                    Dictionary<ExportEnum.AuxDataType, List<double>> dicAux = new Dictionary<ExportEnum.AuxDataType, List<double>>();
                                    List<double> lstMassPerVol = new List<double>();

                                    GetStepAuxCalcData(ndc, m, lstCalcAuxCyc, lstCalcAuxStep, dicAux, lstMassPerVol,
                                        bCycleBl, bStepBl, bRecordBl);

                                    if (m >= nExportRecodeSeqID)
                                    {
                                        if (bRecordBl)
                                        {
                                            // Stream 0 is positioned at sequence m, and the record
                                            // is exported only if that read succeeded.
                                            ndc.Seek(0, m);

                                            if (ndc.IsOK())
                                                ExportRecord(item, ndc, cycleParam, stepParam, m, dicAux, lstMassPerVol,
                                                    dicSpecialValue, step, dicExportMysqlData, dicExportMongoDbData,
                                                    dicExportSqlServerData, dicExportTDengineData, exportResult, dicSqlHead,
                                                    dicEndSeqID, dicTableName, dicExportInfo, listAllDbc);
                                        }
                                    }
                                }

                                // The step row is written after its records so its aux list holds
                                // values from all of them.
                                if (bStepBl)
                                    ExportStep(item, ndc, cycleParam, stepParam, nStepID, nStepSeqID, lstCalcAuxStep,
                                        dicSpecialValue, step, dicExportMysqlData, dicExportMongoDbData,
                                        dicExportSqlServerData, dicExportTDengineData, exportResult, dicSqlHead,
                                        dicEndSeqID, dicTableName, dicExportInfo);
                            }
                        }


                        //Cycle层
                        if (bCycleBl)
                        {
                            // The cycle row is written after all its steps, using aux values
                            // gathered across them.
                            ExportCycle(item, ndc, cycleParam, nCycID, nCycleSeqID, dCycleBaseDCap, lstCalcAuxCyc,
                                dicSpecialValue, step, dicExportMysqlData, dicExportMongoDbData,
                                dicExportSqlServerData, dicExportTDengineData, exportResult, dicSqlHead,
                                dicEndSeqID, dicTableName, dicExportInfo, curCycle, nextCycle);

                            // Updated only when a cycle row was written, so the next cycle is
                            // handed the last exported one.
                            nextCycle = listCycle[i];
                        }

                        // The handled cycle is removed from the caller's list, which is the same
                        // list GetCycleStepRecordData built.
                        listCycle.RemoveAt(i);
                        i--;
                    }
                }

                // Rows still buffered below the 500-row threshold are flushed here.
                PushTailData(dicExportMysqlData, dicExportMongoDbData, dicExportSqlServerData, dicExportTDengineData,
                        exportResult, dicSqlHead, dicTableName, dicExportInfo, item);

                // Logs the channel and the pass duration in milliseconds.
                Common.LogFile.LogHit(string.Format("通道{0}完成一轮导出数据,耗时{1}ms", strChl, (DateTime.Now - tmStart).TotalMilliseconds));

                tmStart = DateTime.Now;

                // If the tracker is missing, it is created with the current TestID. The final end
                // sequence of each enabled layer is then stored in it.
                if (!_dicExportChlReqId.ContainsKey(strChl))
                {
                    _dicExportChlReqId[strChl] = new ExportReq();
                    _dicExportChlReqId[strChl].TestID = item.TestID;
                }
                if (dicEndSeqID.ContainsKey(ExportEnum.ExportDataType.CycleLayer))
                    _dicExportChlReqId[strChl].CycleSeq = dicEndSeqID[ExportEnum.ExportDataType.CycleLayer];
                if (dicEndSeqID.ContainsKey(ExportEnum.ExportDataType.StepLayer))
                    _dicExportChlReqId[strChl].StepSeq = dicEndSeqID[ExportEnum.ExportDataType.StepLayer];
                if (dicEndSeqID.ContainsKey(ExportEnum.ExportDataType.RecordLayer))
                    _dicExportChlReqId[strChl].RecordSeq = dicEndSeqID[ExportEnum.ExportDataType.RecordLayer];

                // Writes the per-layer progress entries after the sequence numbers are saved.
                ReplaceIntoPelvitoInfo(item, dicEndSeqID, dicTableName, bHisTask);

            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }
        private void ReplaceIntoPelvitoInfo(
            ChlTestData item,
            Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId,
            Dictionary<ExportEnum.ExportDataType, string> dicTableName,
            bool bHisTask = false)
        {
            try
            {
                // History tasks never write progress entries.
                if (bHisTask)
                    return;
                // Entries are written in record, step, cycle order. Each layer is written only
                // when it is enabled and RecordExportType is ExportSql, with that layer's table
                // type, table name and end sequence.
                if (_sysConfig.ExportSql.HasRecord && _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql)
                {
                    ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.RecordLayer,
                        _sysConfig.ExportSql.RecordTableType, dicTableName[ExportEnum.ExportDataType.RecordLayer],
                        dicEndSeqId[ExportEnum.ExportDataType.RecordLayer], bHisTask, false);
                }
                if (_sysConfig.ExportSql.HasStep && _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql)
                {
                    ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.StepLayer,
                        _sysConfig.ExportSql.StepTableType, dicTableName[ExportEnum.ExportDataType.StepLayer],
                        dicEndSeqId[ExportEnum.ExportDataType.StepLayer], bHisTask, false);
                }
                if (_sysConfig.ExportSql.HasCycle && _sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql)
                {
                    ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.CycleLayer,
                        _sysConfig.ExportSql.CycleTableType, dicTableName[ExportEnum.ExportDataType.CycleLayer],
                        dicEndSeqId[ExportEnum.ExportDataType.CycleLayer], bHisTask, false);
                }
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }

        private void PushTailData(
            Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData,
            Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData,
             Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData,
             Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData,
             Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult,
             Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
             Dictionary<ExportEnum.ExportDataType, string> dicTableName,
             Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo,
             ChlTestData item
            )
        {
            // Tails are pushed in record, step, cycle order, and each runs only for an enabled
            // layer.
            try
            {
                //导出记录表数据
                if (_sysConfig.ExportSql.HasRecord)
                {
                    PushRecordTailData(dicExportMysqlData, dicExportMongoDbData, dicExportSqlServerData, dicExportTDengineData,
                        exportResult, dicSqlHead, dicTableName, dicExportInfo, item);
                }

                //导出工步表数据
                if (_sysConfig.ExportSql.HasStep)
                {
                    PushStepTailData(dicExportMysqlData, dicExportMongoDbData, dicExportSqlServerData, dicExportTDengineData,
                         exportResult, dicSqlHead, dicTableName, dicExportInfo, item);
                }

                //导出循环表数据
                if (_sysConfig.ExportSql.HasCycle)
                {
                    PushCycleTailData(dicExportMysqlData, dicExportMongoDbData, dicExportSqlServerData, dicExportTDengineData,
                        exportResult, dicSqlHead, dicTableName, dicExportInfo, item);
                }

                // A null row in upload mode sends every layer's remaining buffer, even an empty
                // one, and resets StartIndex.
                ProcessExportData(exportResult, dicExportInfo, null, ExportEnum.ExportDataType.Undefine, true);

            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); }
        }



        /// <summary>
        /// Collects one value per aux channel at sequence nSeq: temperature for the temperature
        /// types, voltage for everything else. Values are listed in aux-channel order, and channels
        /// whose read fails are skipped.
        /// </summary>
        public List<double> GetSingleAuxData(Common.Ndc.NdcFile ndc, uint nSeq, ExportEnum.DfType t)
        {
            List<double> listT = new List<double>();
            try
            {
                // Custom items are fetched before the count check so GetAuxValue can use them for
                // each channel.
                int nAuxCount = ndc.GetAuxCount();
                List<Common.DataFlag.CustomItem> listCustom = ndc.GetAllCustom();
                List<Common.DataFlag.CustomDItem> listCustomD = ndc.GetAllCustomD();

                // With no aux channels, an empty list is returned.
                if (nAuxCount <= 0)
                    return listT;

                for (int i = 0; i < nAuxCount; i++)
                {
                    // Each aux channel's key selects the stream to seek at sequence nSeq.
                    long key = ndc.GetAuxKey(i);
                    ndc.Seek(key, nSeq);
                    if (ndc.IsOK())
                    {
                        // Cycle-start, cycle-end and plain aux temperature types read the Temp
                        // unit; any other type reads the Volt unit.
                        if (t == ExportEnum.DfType.Aux_tem_of_cycle_start || t == ExportEnum.DfType.Aux_tem_of_cycle_end || t == ExportEnum.DfType.AuxTemp)
                            GetAuxValue(ndc, key, listCustom, listCustomD, ExportEnum.GetUnitType(ExportEnum.AuxDataType.Temp), listT);
                        else
                            GetAuxValue(ndc, key, listCustom, listCustomD, ExportEnum.GetUnitType(ExportEnum.AuxDataType.Volt), listT);
                    }
                }

                // The file is moved back to stream 0 at nSeq so later reads are not left on an aux
                // stream.
                ndc.Seek(0, nSeq);
                return listT;
            }
            catch (Exception ex) { Common.LogFile.LogErr(ex.ToString()); return listT; }
        }
    }
}
