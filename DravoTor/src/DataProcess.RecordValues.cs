/*
 * Decides which battery-test records go out for export, turns each record into a map of configured
 * field values, and hands that map to the export path chosen in configuration. IsExportRecord
 * filters records by sequence, cycle, step and step type. GetRecordSeq and GetRecordStartSeq work
 * out where a resumed export picks up again. GetDicValueRecordData reads the fields from the
 * NdcFile's current record. Several helpers move that file's cursor with Seek and then put it back
 * on aux key 0 at the current sequence. ExportRecord routes each record to the writer for the
 * configured target, and PushRecordTailData flushes whatever the database writers still hold.
 */
using Common;
using Common.Ndc;
using DBC.Net;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using Common.Nda.Curve;
using static Common.Unit;
using static DravoTor.ExportEnum;

namespace DravoTor
{
    public partial class DataProcess
    {
         /// <summary>
        /// 记录数据自动上传
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ndc"></param>
        public void ExportRecord(ChlTestData item, NdcFile ndc, CycleParam cycleItem, StepParam stepItem, uint nSeqId, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, 
            List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, Step step, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData,
            Dictionary<ExportEnum.ExportDataType,DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, List<Dictionary<string,object>>> exportResult, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead,
            Dictionary<ExportEnum.ExportDataType, uint> dicEndSeqId, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo, List<System.Tuple<AxisType, string[], DBCSignal>> listAllDbc)
        {
            // All rows go through this single branch on _sysConfig.ExportSql. Each target gets
            // only the buffer dictionary of its own type, so the other buffers passed in stay
            // untouched for this call.
            try
            {
                if(_sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql)
                {
                    // If SqlType matches none of the four database kinds, the record is silently
                    // dropped, because there is no final else.
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        ExportRecordExportSql(item, ndc, cycleItem, stepItem, nSeqId, dicAuxData, listAuxTemp, dicSpecialValue, step, dicExportMysqlData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo,listAllDbc);
                    }
                    else if(_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        ExportRecordMongoDB(item, ndc, cycleItem, stepItem, nSeqId, dicAuxData, listAuxTemp, dicSpecialValue, step, dicExportMongoDbData, dicEndSeqId, dicTableName, dicExportInfo,listAllDbc);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        ExportRecordExportSqlServer(item, ndc, cycleItem, stepItem, nSeqId, dicAuxData, listAuxTemp, dicSpecialValue, step, dicExportSqlServerData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo, listAllDbc);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        ExportRecordTDengine(item, ndc, cycleItem, stepItem, nSeqId, dicAuxData, listAuxTemp, dicSpecialValue, step, dicExportTDengineData, dicSqlHead, dicEndSeqId, dicTableName, dicExportInfo, listAllDbc);
                    }
                }
                else if(_sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    // Interface upload collects rows into exportResult as field-name/value
                    // dictionaries instead of SQL text. It needs no SQL head or table name.
                    ExportRecordInterfaceUpload(item, ndc, cycleItem, stepItem, nSeqId, dicAuxData, listAuxTemp, dicSpecialValue, step, exportResult, dicEndSeqId, dicExportInfo, listAllDbc);
                }
            }
            catch (Exception ex)
            {
                // Any failure in a writer is logged and swallowed, so one bad record does not stop
                // the caller's loop.
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Flushes rows that are still buffered after the last record. Only the ExportSql route has
        /// buffers to flush, so InterfaceUpload has no branch here.
        /// </summary>
        private void PushRecordTailData(Dictionary<ExportEnum.ExportDataType, List<string>> dicExportMysqlData, Dictionary<ExportEnum.ExportDataType, List<object>> dicExportMongoDbData, Dictionary<ExportEnum.ExportDataType, DataTable> dicExportSqlServerData, Dictionary<ExportEnum.ExportDataType, List<string>> dicExportTDengineData, Dictionary<ExportEnum.ExportDataType, List<Dictionary<string, object>>> exportResult, Dictionary<ExportEnum.ExportDataType, string> dicSqlHead, Dictionary<ExportEnum.ExportDataType, string> dicTableName, Dictionary<ExportEnum.ExportDataType, ExportDataInfo> dicExportInfo, ChlTestData item)
        {
            try
            {
                // Must use the same RecordExportType and SqlType as ExportRecord. Otherwise rows
                // buffered in one dictionary would be flushed from another.
                if (_sysConfig.ExportSql.RecordExportType == ExportEnum.ExportType.ExportSql)
                {
                    if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MySql)
                    {
                        PushRecordTailDataMysql(dicExportMysqlData, dicSqlHead, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                    {
                        PushRecordTailDataMongoDB(dicExportMongoDbData, dicSqlHead, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                    {
                        PushRecordTailDataSqlServer(dicExportSqlServerData, dicSqlHead, dicTableName, dicExportInfo);
                    }
                    else if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.TDengine)
                    {
                        // Only the TDengine flush receives the channel's test data, alongside the
                        // shared head, table-name and info dictionaries.
                        PushRecordTailDataTDengine(dicExportTDengineData, dicSqlHead, dicTableName, dicExportInfo,item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during the flush are logged only, so unflushed rows are lost without the
                // caller being told.
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 记录数据是否需要导出
        /// </summary>
        /// <param name="cycledata"></param>
        /// <param name="stepData"></param>
        /// <returns></returns>
        public bool IsExportRecord(uint nLastSeq, CycleParam cycledata, StepParam stepData)
        {
            try
            {
                // The checks run from cheapest to most specific, and the first failing check
                // returns false. A record passes only if it survives every enabled filter.
                if (!_sysConfig.ExportSql.HasRecord) { return false; }

                //当前导出段seq比这个循环段最后一个seq小，不需要导出
                if (cycledata.EndSeqID < nLastSeq) return false;
                // The cycle range is inclusive at both ends. For example, with From=2 and To=5,
                // cycles 2 through 5 pass and cycle 6 is rejected.
                if (!_sysConfig.ExportSql.AllCycleInRecord)
                {
                    //不包含当前循环
                    if (cycledata.CycleID < _sysConfig.ExportSql.CycleFromInRecord || cycledata.CycleID > _sysConfig.ExportSql.CycleToInRecord) { return false; }
                }
                //当前导出段seq比这个步次最后一个seq小，不需要导出
                if (stepData.EndSeqID < nLastSeq) return false;
                // The step index range is also inclusive, and it is only checked when
                // AllStepInRecord is off.
                if (!_sysConfig.ExportSql.AllStepInRecord)
                {
                    //不包含当前步次
                    if (stepData.StepIndex < _sysConfig.ExportSql.StepFromInRecord || stepData.StepIndex > _sysConfig.ExportSql.StepToInRecord) { return false; }
                }
                // With the step-type filter on, only charge and discharge steps can pass, each
                // under its own switch. Every other step type is rejected outright.
                if (!_sysConfig.ExportSql.AllStepTypeInRecord)
                {
                    //包含指定工步类型
                    if (StepType.IsCharge(stepData.StepTypee))
                    {
                        if (!_sysConfig.ExportSql.ChgStepTypeInRecord) { return false; }
                    }
                    else if (StepType.IsDisCharge(stepData.StepTypee))
                    {
                        if (!_sysConfig.ExportSql.DChgStepTypeInRecord) { return false; }
                    }
                    else
                    {
                        // Steps that are neither charge nor discharge are never exported while
                        // AllStepTypeInRecord is false.
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure during filtering counts as "do not export", never as a partial pass.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 获取掉电续测后续测的序列号
        /// </summary>
        /// <returns></returns>
        public uint GetRecordSeq(ChlTestData item, string strChl, bool bHisTask = false)
        {
            // The channel string built here is what GetLastReqID receives, while the cache below
            // is keyed by the caller's strChl.
            string strDevUnitChlID = item.devUnitChl_ID_ToString();
            uint nSeq = 0;

            //没有记录导出，返回0
            if(!_sysConfig.ExportSql.HasRecord) { return nSeq; }

            //本地导出历史数据，不做续测处理
            if (_sysConfig.IsExportHisData) { return nSeq; }

            //状态变为测试中后期，当前通道已经上传过，且记录的testID就是当前testID
            if (_dicExportChlReqId.ContainsKey(strChl) && _dicExportChlReqId[strChl].TestID == item.TestID && _dicExportChlReqId[strChl].RecordSeq != 0)
            {
                // Reuses the cached resume point when the same channel is still running the same
                // TestID. A zero RecordSeq means nothing was recorded yet, so the code falls
                // through to a fresh read.
                nSeq = _dicExportChlReqId[strChl].RecordSeq;
            }
            else
            {
                //记录第一次进入，需要读取
                nSeq = GetLastReqID(item.DevUid, item.UnitID, item.ChlID, item.TestID, ExportEnum.ExportDataType.RecordLayer, strDevUnitChlID, bHisTask);
            }
            // A result of 0 means start from the beginning. This happens when record export is
            // off, when exporting history data, or when GetLastReqID finds nothing.
            return nSeq;
        }

        /// <summary>
        /// Steps back 20 records from the last exported sequence so that a resumed export overlaps
        /// the previous one. For example, 100 gives 80, and any value up to 20 (including 0) gives
        /// 1.
        /// </summary>
        public uint GetRecordStartSeq(uint nLastSeq)
        {
            uint nSeqID = 1;
            // The >20 guard keeps the unsigned subtraction from wrapping around to a huge sequence
            // number.
            if(nLastSeq > 20)
            {
                nSeqID = nLastSeq - 20;
            }
            return nSeqID;
        }

        /// <summary>
        /// 获取自定义字段值对应的实际数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<DfType, string> GetDicValueRecordData(ChlTestData chlTestInfo, NdcFile ndc, uint nCycle, int nStepIndex, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, List<double> listAuxTemp, Dictionary<ExportEnum.DfType, string> dicSpecialValue, out long timeStamp, Step step, List<System.Tuple<AxisType, string[], DBCSignal>> listAllDbc)
        {
            // Returns whatever fields were filled before an exception, so a failure mid-loop
            // yields a partial map rather than null. timeStamp is pre-set to 0 so the out value is
            // assigned on every path.
            Dictionary<DfType, string> dicValue = new Dictionary<DfType, string>();
            timeStamp = 0;
            try
            {
                //用于数据库保存记录时间
                timeStamp = Common.TaosHelper.GetDateTimeToLong(ndc.ATime()) + ndc.SeqID(true);

                // Precision (radio) and unit settings come from config per field. GetValue uses
                // them to format every numeric field below.
                Dictionary<DfType, string> dciRadio = _sysConfig.ExportSql.DicRecordRadio;
                Dictionary<DfType, UnitIndex> dicUnit = _sysConfig.ExportSql.DicRecordUnit;
                string strDevUnitChlID = chlTestInfo.devUnitChl_ID_ToString();
                string strDevBarCode = chlTestInfo.BarCode;
                var ver = ndc.NdcVersion;
                // The sequence id is read once up front because GetDQDV and GetSingleAuxData may
                // move the file cursor before later cases run.
                uint nSeqId = ndc.SeqID(true);
                // Only the fields configured in m_DicRecordExport are produced. A field type with
                // no case and outside the aux code range gets no entry at all.
                foreach (var kvp in m_DicRecordExport)
                {
                    DfType t = kvp.Key;
                    double dNdcSacle = 1;
                    // For Plus-format files the raw readings of volt, current, capacity, energy
                    // and their derived fields are multiplied by the factor from GetNDCScale.
                    // Every other field keeps a factor of 1.
                    if (NdcDefine.IsPlus(ver))
                    {
                        dNdcSacle = GetNDCScale(t);
                    }
                    switch (t)
                    {
                        case DfType.Chl:
                            dicValue[t] = strDevUnitChlID;
                            break;
                        case DfType.PC_Name:
                            dicValue[t] = strHostName;
                            break;
                        case DfType.Barcode:
                            dicValue[t] = strDevBarCode;
                            break;
                        case DfType.CycleID:
                            dicValue[t] = nCycle.ToString();
                            break;
                        case DfType.StepIndex:
                            dicValue[t] = nStepIndex.ToString();
                            break;
                        case DfType.RealStepNo:
                            dicValue[t] = ndc.StepID().ToString();
                            break;
                        case DfType.RecordID:
                            dicValue[t] = nSeqId.ToString();
                            break;
                        case DfType.seqID:
                            dicValue[t] = nSeqId.ToString();
                            break;
                        case DfType.StepType:
                            // The numeric step type from the file is cast to StepType.type and
                            // turned into a display name, using the naming option RecorStepName.
                            dicValue[t] = GetStepType((StepType.type)ndc.StepType(), _sysConfig.ExportSql.RecorStepName);
                            break;
                        case DfType.recordTime:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.TestTime());
                            break;
                        case DfType.volt:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.VoltF() * dNdcSacle);
                            break;
                        case DfType.curr:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.CurrF() * dNdcSacle);
                            break;
                        case DfType.cap:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.CapF() * dNdcSacle);
                            break;
                        case DfType.eng:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.EngF() * dNdcSacle);
                            break;
                        case DfType.pow:
                            // Power is passed through without the Plus-format scale factor, unlike
                            // volt, curr, cap and eng.
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.Pow());
                            break;
                        case DfType.absTime:
                            dicValue[t] = GetAbsTimeStr(t, dicUnit, ndc.ATime());
                            break;
                        case DfType.ProcessName:
                            dicValue[t] = step.StepFileName;
                            break;
                        case DfType.batterySn:
                            // These special values must already be present in dicSpecialValue. A
                            // missing key throws, and that ends the loop with a partial map.
                            dicValue[t] = dicSpecialValue[t];
                            break;
                        case DfType.Remark:
                            dicValue[t] = dicSpecialValue[t];
                            break;
                        case DfType.Creator:
                            dicValue[t] = dicSpecialValue[t];
                            break;
                        case DfType.BatteryMass:
                            dicValue[t] = dicSpecialValue[t];
                            break;
                        case DfType.BatteryMassUnit:
                            dicValue[t] = dicSpecialValue[t];
                            break;
                        case DfType.UploadTime:
                            dicValue[t] = GetAbsTimeStr(t, dicUnit, DateTime.Now);
                            break;
                        case DfType.DataUploadTag:
                            // The upload tag is derived from the special values plus the current
                            // sequence id of the record layer.
                            dicValue[t] = GetDataUploadTag(t, ExportEnum.ExportDataType.RecordLayer, dicSpecialValue, ndc.SeqID(true));
                            break;
                        case DfType.AutoParam:
                            // Both auto-parameter fields take the Remark special value as input,
                            // so Remark must be present even if it is not itself exported.
                            dicValue[t] = GetAutoParamData(chlTestInfo,dicSpecialValue[DfType.Remark],_sysConfig.ExportSql.AutoParamConfig);
                            break;
                        case DfType.AutoParam2:
                            dicValue[t] = GetAutoParamData(chlTestInfo, dicSpecialValue[DfType.Remark], _sysConfig.ExportSql.AutoParamConfig2);
                            break;
                        case DfType.DevRemark:
                            dicValue[t] = dicSpecialValue[t];
                            break;
                        case DfType.TotalTime:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.TotalTime());
                            break;
                        case DfType.Spec_capacity:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, GetSpecCapEng(step, ndc.CapF() * dNdcSacle, UnitIndex.Unit51_Spec_capacity_ASH));
                            break;
                        case DfType.ChgSpecCap:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, GetSpecCapEng(step, ndc.CCapF() * dNdcSacle, UnitIndex.Unit51_Spec_capacity_ASH));
                            break;
                        case DfType.DchgSpecCap:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, GetSpecCapEng(step, ndc.DCapF() * dNdcSacle, UnitIndex.Unit51_Spec_capacity_ASH));
                            break;
                        case DfType.ChgSpecEng:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, GetSpecCapEng(step, ndc.CEngF() * dNdcSacle, UnitIndex.Unit67_Spec_Energy_WsH));
                            break;
                        case DfType.DchgSpecEng:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, GetSpecCapEng(step, ndc.DEngF() * dNdcSacle, UnitIndex.Unit67_Spec_Energy_WsH));
                            break;
                        case DfType.Supplier:
                            dicValue[t] = Common.Resource.Resource.xinwei;
                            break;
                        case DfType.DevId:
                            dicValue[t] = chlTestInfo.DevID.ToString();
                            break;
                        case DfType.UnitID:
                            dicValue[t] = chlTestInfo.UnitIDDisplay.ToString();
                            break;
                        case DfType.Channel_Code:
                            dicValue[t] = chlTestInfo.ChlIDDisplay.ToString();
                            break;
                        case DfType.Test_ID:
                            dicValue[t] = chlTestInfo.TestID.ToString();
                            break;
                        case DfType.Total_chg_capacity_of_test:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.TotalCCapF() * dNdcSacle);
                            break;
                        case DfType.Total_Dchg_capacity_of_test:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.TotalDCapF() * dNdcSacle);
                            break;
                        case DfType.Total_chg_energy_of_test:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.TotalCEngF() * dNdcSacle);
                            break;
                        case DfType.Total_Dchg_energy_of_test:
                            dicValue[t] = GetValue(t, dciRadio, dicUnit, ndc.TotalDEngF() * dNdcSacle);
                            break;
                        case DfType.dQdV:
                            // dQ/dV is computed from this record and the one before it, then
                            // formatted with four decimals. It comes out as 0.0000 whenever
                            // GetDQDV returns 0.
                            dicValue[t] = GetDQDV(nSeqId, ndc).ToString("f4");
                            break;
                        case DfType.AuxTemp:
                            // AuxTemp and AuxVolt both go through GetAuxTemp. They differ only in
                            // the field type t handed to GetSingleAuxData and used for formatting.
                            dicValue[t] = GetAuxTemp(t, GetSingleAuxData(ndc, nSeqId, t), dciRadio, dicUnit);
                            break;
                        case DfType.AuxVolt:
                            dicValue[t] = GetAuxTemp(t, GetSingleAuxData(ndc, nSeqId, t), dciRadio, dicUnit);
                            break;
                        case DfType.DBCSig:
                            // All DBC signals for the record are combined into this single field
                            // from listAllDbc.
                            dicValue[t] = GetDBCValue(ndc, listAllDbc, dciRadio, dicUnit);
                            break;
                        default:
                            // Codes from 10000 up to 19998 are aux statistics fields. GetAuxData
                            // decodes the aux type and statistic from the code and computes them
                            // from dicAuxData.
                            if((int)t >= 10000 && (int)t < 19999)
                            {
                                dicValue[t] = GetAuxData(t, dicAuxData, dciRadio, dicUnit);
                            }
                            break;
                    }
                }
                // Only the caller receives the map. timeStamp feeds the database's record-time
                // column.
                return dicValue;
            }
            catch (Exception ex)
            {
                // The error is logged and the partly filled map is still returned, so the caller
                // cannot tell a failed record from a short one.
                LogFile.LogErr(ex.ToString());
                return dicValue;
            }
        }

        /// <summary>
        /// 获取记录时间转为字符串
        /// </summary>
        /// <param name="t"></param>
        /// <param name="dciRadio"></param>
        /// <param name="dicUnit"></param>
        /// <param name="dValue"></param>
        /// <returns></returns>
        private string GetRecordDateTimeStr(DfType t, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit, double dValue)
        {
            // A field with no configured unit falls back to the enum's default UnitIndex.
            UnitIndex unitIndex = default(UnitIndex);
            if (dicUnit.ContainsKey(t))
            {
                unitIndex = dicUnit[t];
            }
            // A field with no configured data type is treated as a string. It then goes through
            // GetValue rather than the time formatter.
            ExportEnum.DataTypes dataTypes = ExportEnum.DataTypes.String;
            if (m_DicRecordDataType.ContainsKey(t))
            {
                dataTypes = m_DicRecordDataType[t];
            }
            // Only fields marked as DateTime are rendered as a time string from milliseconds. All
            // others are formatted numerically.
            if (dataTypes == ExportEnum.DataTypes.DateTime)
            {
                return MillisecondsToTimeStr(dValue, unitIndex);
            }
            else
                return GetValue(t, dciRadio, dicUnit, dValue);
        }

        /// <summary>
        /// Maps each field type to the scale of its base unit for Plus-format files. Voltage,
        /// current, capacity and energy each have their own unit, and the specific and total
        /// variants reuse the capacity or energy scale.
        /// </summary>
        private double GetNDCScale(DfType t)
        {
            double dScale = 1;
            switch (t)
            {
                case DfType.volt:
                    dScale = Unit.GetScale(UnitIndex.Unit18_Voltage_V);
                    break;
                case DfType.curr:
                    dScale = Unit.GetScale(UnitIndex.Unit34_Current_Amp);
                    break;
                case DfType.cap:
                    dScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    break;
                case DfType.eng:
                    dScale = Unit.GetScale(UnitIndex.Unit66_Energy_WsH);
                    break;
                case DfType.Spec_capacity:
                    dScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    break;
                case DfType.ChgSpecCap:
                    dScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    break;
                case DfType.DchgSpecCap:
                    dScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    break;
                case DfType.ChgSpecEng:
                    dScale = Unit.GetScale(UnitIndex.Unit66_Energy_WsH);
                    break;
                case DfType.DchgSpecEng:
                    dScale = Unit.GetScale(UnitIndex.Unit66_Energy_WsH);
                    break;
                case DfType.Total_chg_capacity_of_test:
                    dScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    break;
                case DfType.Total_Dchg_capacity_of_test:
                    dScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    break;
                case DfType.Total_chg_energy_of_test:
                    dScale = Unit.GetScale(UnitIndex.Unit66_Energy_WsH);
                    break;
                case DfType.Total_Dchg_energy_of_test:
                    dScale = Unit.GetScale(UnitIndex.Unit66_Energy_WsH);
                    break;
                // The aux start and end fields break out with the initial 1, so they are never
                // rescaled. This matches the default branch.
                case DfType.Aux_tem_of_cycle_start:
                    break;
                case DfType.Aux_tem_of_cycle_end:
                    break;
                case DfType.Aux_vol_of_cycle_start:
                    break;
                case DfType.Aux_vol_of_cycle_end:
                    break;
                default:
                    break;
            }
            return dScale;
        }

        /// <summary>
        /// Computes specific capacity or specific energy by dividing by the battery mass from the
        /// step. The result is converted between the base unit and its specific counterpart.
        /// </summary>
        private double GetSpecCapEng(Step step, double dValue, UnitIndex unitValue)
        {
            //比容量或比能量计算
            double dBatteryMass;
            // A mass string that fails to parse leaves dBatteryMass at 0. That case takes the same
            // zero-return path as a real zero mass.
            double.TryParse(GetBatteryMass(step), out dBatteryMass);
            // Returning 0 here avoids dividing by zero, so a record without a mass reports 0
            // specific capacity or energy.
            if (BTS.IsZero(dBatteryMass))
            {
                return 0;
            }
            // For example, a capacity of 2.0 with a mass of 0.5 gives 4.0 before the unit
            // conversion factor is applied.
            double dTemp = dValue / dBatteryMass;
            double dSacleTemp = 1.0;
            // Any unitValue other than the two specific units keeps a factor of 1.0, leaving the
            // raw ratio.
            if (unitValue == UnitIndex.Unit51_Spec_capacity_ASH)
            {
                dSacleTemp = Unit.GetScale(unitValue, UnitIndex.Unit50_Capacity_ASH);
            }
            else if (unitValue == UnitIndex.Unit67_Spec_Energy_WsH)
            {
                dSacleTemp = Unit.GetScale(unitValue, UnitIndex.Unit66_Energy_WsH);
            }
            dTemp *= dSacleTemp;
            return dTemp;
        }

        /// <summary>
        /// 获取dQ/dV值
        /// </summary>
        /// <param name="SeqId"></param>
        /// <param name="ndc"></param>
        /// <returns></returns>
        public static double GetDQDV(uint SeqId, NdcFile ndc)
        {
            try
            {
                // Record 0 has no predecessor, so its dQ/dV is defined as 0. This also keeps SeqId
                // - 1 from wrapping around the unsigned value.
                if (SeqId == 0)
                {
                    return 0;
                }
                double capScale = 1.0;
                double volScale = 1.0;
                // The Plus scale factors are applied to both readings so that the ratio is taken
                // in consistent units.
                if (NdcDefine.IsPlus(ndc.NdcVersion))
                {
                    capScale = Unit.GetScale(UnitIndex.Unit50_Capacity_ASH);
                    volScale = Unit.GetScale(UnitIndex.Unit18_Voltage_V);
                }
                // Reads the previous record first, on aux key 0. This moves the shared cursor, so
                // callers see it left on the current record afterwards.
                ndc.Seek(0, SeqId - 1);
                uint nLastCycleID = ndc.CycleID();
                uint nLastStepID = ndc.StepID();
                double dLastCap = ndc.CapF() / Unit.GetScale(UnitIndex.Unit51_Spec_capacity_ASH) * capScale;
                double dLastVolt = ndc.VoltF() / Unit.GetScale(UnitIndex.Unit18_Voltage_V) * volScale;

                // Moves back to the requested record. On the normal paths below, the cursor is
                // left here for later field reads.
                ndc.Seek(0, SeqId);
                uint nCycleID = ndc.CycleID();
                uint nStepID = ndc.StepID();

                // A cycle or step change between the two records makes the difference meaningless,
                // so the boundary record reports 0.
                if (nCycleID != nLastCycleID || nStepID != nLastStepID)
                {
                    return 0;
                }

                // Capacity is divided by the specific-capacity unit scale and voltage by the
                // voltage unit scale before the Plus factors are applied, the same as for the
                // previous record.
                double dCap = ndc.CapF() / Unit.GetScale(UnitIndex.Unit51_Spec_capacity_ASH) * capScale;
                double dVolt = ndc.VoltF() / Unit.GetScale(UnitIndex.Unit18_Voltage_V) * volScale;

                double dDeltaCap = dCap - dLastCap;
                double dDeltaVolt = dVolt - dLastVolt;

                // A voltage change under 1e-7 would give a huge or infinite ratio, so it is
                // reported as 0 instead.
                if (Math.Abs(dDeltaVolt) < 0.0000001)
                {
                    return 0;
                }

                // For example, capacity going from 1.00 to 1.02 while voltage goes from 3.600 to
                // 3.610 gives 0.02 / 0.01 = 2.
                return dDeltaCap / dDeltaVolt;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        //获取配置文件中自动参数列表
        public string GetAutoParamData(ChlTestData chlTestInfo, string strRemark, ExportEnum.AutoParam autoParam)
        {
            // Builds one string from the configured parts in order, appending each part's
            // combinSym after it. For example, parts BarCode with "-" and AutoName "X" with ""
            // give "<barcode>-X".
            string strAutoData = string.Empty;
            try
            {
                // With no parts configured, the result is an empty string.
                if (autoParam.autoParmDatas == null) { return strAutoData; }
                foreach (var item in autoParam.autoParmDatas)
                {
                    switch (item.type)
                    {
                        case ExportEnum.AutoCombinType.Remark:
                            // The remark may first be cut down to selected segments by
                            // GetSplitRemark.
                            strAutoData += GetSplitRemark(strRemark, autoParam) + item.combinSym;
                            break;
                        case ExportEnum.AutoCombinType.AutoName:
                            strAutoData += (item.autoParm + item.combinSym);
                            break;
                        case ExportEnum.AutoCombinType.BarCode:
                            strAutoData += (chlTestInfo.BarCode + item.combinSym);
                            break;
                        case ExportEnum.AutoCombinType.StartTime:
                            // For StartTime, autoParm holds the DateTime format string rather than
                            // a literal value.
                            strAutoData += (chlTestInfo.StartTime.ToString(item.autoParm) + item.combinSym);
                            break;
                        default:
                            break;
                    }
                }
                // The separator after the last part is kept, so a trailing combinSym appears
                // whenever the final part defines one.
                return strAutoData;
            }
            catch (Exception ex)
            {
                // On failure the parts joined so far are returned, so the field may be truncated
                // rather than empty.
                LogFile.LogErr("GetAutoParamData()" + ex.ToString());
                return strAutoData;
            }
        }
        /// <summary>
        /// When splitting is enabled, this keeps only the remark segments whose indexes are listed
        /// in splitData, in that listed order. For example, "A_B_C" with splitSym "_" and splitData
        /// "2,0" gives "C_A".
        /// </summary>
        private string GetSplitRemark(string remark, ExportEnum.AutoParam autoParam)
        {
            string dstRemark = remark;
            try
            {
                List<string> dstRemarkList = new List<string>();
                if (autoParam.bRemarkSplit)
                {
                    // Only the first character of splitSym is used to split, while the whole
                    // splitSym string is used to join the result back together.
                    string[] srcRemarkArry = remark.Split(autoParam.splitSym.ToCharArray()[0]);
                    // splitData is a comma-separated list of zero-based indexes. Repeating an
                    // index repeats that segment.
                    foreach (var item in autoParam.splitData.Split(','))
                    {
                        int currentIndex = int.Parse(item);
                        dstRemarkList.Add(srcRemarkArry[currentIndex]);
                    }
                    // dstRemark is only replaced once every index has resolved. Any parse error or
                    // out-of-range index therefore falls back to the unsplit remark.
                    dstRemark = string.Join(autoParam.splitSym, dstRemarkList.ToArray());
                }
                return dstRemark;
            }
            catch (Exception ex)
            {
                // The original remark is returned on error, so a bad split configuration leaves
                // the field unchanged rather than empty.
                LogFile.LogErr("GetSplitRemark()" + ex.ToString());
                return dstRemark;
            }
        }

        /// <summary>
        /// 获取辅助数据值
        /// </summary>
        /// <param name="t"></param>
        /// <param name="dicAuxData"></param>
        /// <param name="dciRadio"></param>
        /// <param name="dicUnit"></param>
        /// <returns></returns>
        public string GetAuxData(DfType t, Dictionary<ExportEnum.AuxDataType, List<double>> dicAuxData, Dictionary<DfType, string> dciRadio, Dictionary<DfType, UnitIndex> dicUnit)
        {
            // Aux fields are coded as 10000 + 50 × (auxType − 1) + offset. Integer division
            // recovers the aux type and the remainder chooses the statistic.
            string strAuxData = string.Empty;
            try
            {
                // For example, t = 10053 gives (53 / 50) + 1 = 2 for the aux type. The same code
                // gives a remainder of 53 % 50 = 3, then 3 % 4 = 3, for the statistic.
                ExportEnum.AuxDataType auxDataType = (ExportEnum.AuxDataType)(((int)t - 10000) / 50 + 1);
                //如果通道中无对应的辅助值,则默认返回空
                if (!dicAuxData.ContainsKey(auxDataType) || dicAuxData[auxDataType].Count == 0) { return strAuxData; }

                // Only the remainder modulo 4 selects the statistic, so offsets 0, 4, 8 and so on
                // within a block all map to the same calculation.
                ExportEnum.AuxDataCalcType auxCalcType = (ExportEnum.AuxDataCalcType)((((int)t - 10000) % 50) % 4);
                switch (auxCalcType)
                {
                    case ExportEnum.AuxDataCalcType.Max:
                        strAuxData = GetValue(t, dciRadio, dicUnit, dicAuxData[auxDataType].Max());
                        break;
                    case ExportEnum.AuxDataCalcType.Min:
                        strAuxData = GetValue(t, dciRadio, dicUnit, dicAuxData[auxDataType].Min());
                        break;
                    case ExportEnum.AuxDataCalcType.Avg:
                        strAuxData = GetValue(t, dciRadio, dicUnit, dicAuxData[auxDataType].Average());
                        break;
                    case ExportEnum.AuxDataCalcType.Diff:
                        // Diff is the spread across all collected values of this type, that is,
                        // the largest minus the smallest.
                        strAuxData = GetValue(t, dciRadio, dicUnit, dicAuxData[auxDataType].Max() - dicAuxData[auxDataType].Min());
                        break;
                    default:
                        break;
                }

                return strAuxData;
            }
            catch (Exception ex)
            {
                // A failure returns whatever string was set, normally empty, so the field is
                // written blank.
                LogFile.LogErr(ex.ToString());
                return strAuxData;
            }
        }

        //获取辅助信号值
        public void GetAuxTypeAllData(NdcFile ndc, Dictionary<DfType, string> dicExport, Dictionary<ExportEnum.AuxDataType, List<double>> dicData, List<double> listAuxTemp)
        {
            try
            {
                // Builds the distinct list of aux types needed by the configured fields. Keys from
                // 10000 up map to types with the same divide-by-50 rule used in GetAuxData.
                List<ExportEnum.AuxDataType> listAux = new List<ExportEnum.AuxDataType>();
                foreach (var kvp in dicExport)
                {
                    // There is no upper bound here, unlike GetAuxData, so any key of 10000 or more
                    // contributes an aux type.
                    if ((int)kvp.Key >= 10000)
                    {
                        ExportEnum.AuxDataType auxDataType = (ExportEnum.AuxDataType)(((int)kvp.Key - 10000) / 50 + 1);
                        if (!listAux.Contains(auxDataType))
                        {
                            listAux.Add(auxDataType);
                        }
                    }
                }

                // When no aux statistic and no aux temperature is configured, the file is never
                // scanned and the cursor is not moved.
                if (listAux.Count == 0 && !dicExport.ContainsKey(DfType.AuxTemp)) { return; }

                // The current sequence is saved before the loop. Every aux channel is read at this
                // same record, and the cursor is restored to it at the end.
                uint nSeqId = ndc.SeqID(true);
                int nAuxCount = ndc.GetAuxCount();

                //获取自定义值数据
                List<Common.DataFlag.CustomItem> listCustomItem = ndc.GetAllCustom();
                List<Common.DataFlag.CustomDItem> listCustomDItem = ndc.GetAllCustomD();
                int nAuxClassCount = listAux.Count;

                //顺序遍历筛选对应的数据
                for (int i = 0; i < nAuxCount; i++)
                {
                    // Each aux channel has its own key. Seeking with that key and the saved
                    // sequence reads that channel's sample for the current record.
                    long nAuxKey = ndc.GetAuxKey(i);
                    //跳到对应的記錄
                    ndc.Seek(nAuxKey, nSeqId);
                    //資料是否OK
                    if (!ndc.IsOK()) continue;

                    //导出辅助温度
                    if (dicExport.ContainsKey(DfType.AuxTemp))
                    {
                        // One temperature is appended per valid aux channel. listAuxTemp grows
                        // across calls unless the caller clears it.
                        listAuxTemp.Add(ndc.Temp());
                    }

                    //循环获取数据
                    for (int j = 0; j < nAuxClassCount; j++)
                    {
                        // The list for each type is created even if no channel supplies values.
                        // GetAuxData treats an empty list the same as a missing one.
                        ExportEnum.AuxDataType currentType = listAux[j];
                        if (!dicData.ContainsKey(currentType))
                        {
                            dicData[currentType] = new List<double>();
                        }
                        // A fresh list per channel and type keeps GetAuxValue's count check
                        // limited to this channel. Values are merged only when it reports success.
                        List<double> listValue = new List<double>();
                        if (GetAuxValue(ndc, nAuxKey, listCustomItem, listCustomDItem, ExportEnum.GetUnitType(currentType), listValue))
                        {
                            // Values from every channel of the same unit type are pooled. The
                            // later Max, Min, Avg and Diff therefore span all channels.
                            dicData[currentType].AddRange(listValue);
                        }
                    }
                }
                //ndc定位到原始位置
                ndc.Seek(0, nSeqId);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Collects the values of one aux channel whose unit type equals ut into ListValue. It
        /// returns true only if at least one value was added.
        /// </summary>
        public bool GetAuxValue(NdcFile ndc, long nAuxKey, List<Common.DataFlag.CustomItem> listCustomItem,
            List<Common.DataFlag.CustomDItem> listCustomDItem, Common.Unit.type ut, List<double> ListValue)
        {
            try
            {
                // Plus-format files carry one value per aux key. Older files may hold several
                // built-in values plus custom items per key.
                if (NdcDefine.IsPlus(ndc.NdcVersion))
                {
                    int auxMsg = Common.Ndc.AuxKey.GetAuxType(nAuxKey);
                    // The type number taken from the key is offset by 1000 to form the
                    // Common.AuxDataType.type value.
                    Common.AuxDataType.type auxType = (Common.AuxDataType.type)(auxMsg + 1000);
                    // A channel of another unit type is skipped without reading, so temperature
                    // channels never feed voltage statistics.
                    if (Common.AuxDataType.UnitType(auxType) != ut) { return false; }

                    double v = Common.Nda.Curve.CurveData.GetAuxValue(ndc, auxType, NdcDefine.NDC_DATA_TYPE.NDC_AS_DOUBLE);
                    ListValue.Add(v);
                }
                else
                {
                    // Older files store a data flag per aux key. DicAuxDatas maps each flag to the
                    // aux value types the record contains.
                    Common.DataFlag.type d = ndc.AuxDataFlag(nAuxKey);

                    //不存在的话,返回false
                    if (!Common.AuxDataType.DicAuxDatas.ContainsKey(d) || Common.AuxDataType.DicAuxDatas[d].Length == 0)
                    {
                        // An unknown flag, or one with no listed types, yields no values for this
                        // channel.
                        return false;
                    }
                    //找到每一类型辅助数据,获取对应的值
                    foreach (Common.AuxDataType.type tp in Common.AuxDataType.DicAuxDatas[d])
                    {
                        // Each listed type is kept only when its unit type matches the requested
                        // one.
                        if (Common.AuxDataType.UnitType(Common.AuxDataType.TypeToDataType(tp)) != ut) continue;

                        double v = Common.Nda.Curve.CurveData.GetAuxValue(ndc, tp, NdcDefine.NDC_DATA_TYPE.NDC_AS_DOUBLE);
                        ListValue.Add(v);
                    }

                    uint auxID = Common.Ndc.AuxKey.GetAuxID(nAuxKey);
                    //自定义值数据

                    foreach (Common.DataFlag.CustomItem item in listCustomItem)
                    {
                        // Custom items are matched against the full aux key and the requested unit
                        // type. Their values are read with the data type mapped from the item's
                        // flag.
                        if (item.AuxID != nAuxKey || Common.DataFlag.GetUnitType(item.T) != ut) continue;
                        ListValue.Add(ndc.GetCustomValue(item.CustomType, Common.DataFlag.ToDataType(item.T)));
                    }
                    //自定义值数据Double
                    foreach (Common.DataFlag.CustomDItem item in listCustomDItem)
                    {
                        if (item.AuxID != nAuxKey || Common.DataFlag.GetUnitType(item.T) != ut) continue;
                        // Custom double values are converted to the base value of their unit so
                        // that they pool with the built-in readings.
                        ListValue.Add(Common.SystemUnit.ToBaseValue(ndc.GetCustomD(item.CustomType), Common.DataFlag.GetUnit(item.T)));
                    }
                }
                // The caller passes an empty list, so this count reflects only values found for
                // this channel.
                if (ListValue.Count == 0) return false;
                return true;
            }
            catch (Exception ex)
            {
                // On failure, false is returned. Any values already appended are then not merged
                // by GetAuxTypeAllData.
                LogFile.LogErr(ex.ToString());
                return false;
            }

        }

    }
}
