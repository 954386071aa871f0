/*
 * Builds the step-set export rows of a test: for one step item, GetDicValueStepSetData turns the
 * step's limits, record conditions, channel and test data into one string per column listed in
 * m_DicStepSetExport. GetValue, GetRecord, GetPrtParam and the cycle helpers format those values
 * with the units and ratios from _sysConfig.ExportSql. Three targets use that row. For MySQL,
 * GetStepSetData renders it as a quoted VALUES list and GetStepItemDataMysql wraps it in
 * parentheses. For the web service and MongoDB, GetDicStepSetData keys it by display title and
 * converts the value types. The per-step Get*Item* methods append to a list the caller passes in,
 * and the matching Export* method then queues that list as one batch with a cloned ExportDataInfo;
 * most methods log and swallow exceptions instead of passing them on.
 */
using Common;
using Log;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// 获得返回值
        /// </summary>
        /// <returns></returns>
        public Dictionary<ExportEnum.StepSet, string> GetDicValueStepSetData(Channel chl, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            Dictionary<ExportEnum.StepSet, string> dicSpecialValue, ChlTestData chlTestInfo,out long timeStamp)
        {
            //创建返回值
            Dictionary<ExportEnum.StepSet, string> dicRe = new Dictionary<ExportEnum.StepSet, string>();
            // The out parameter is assigned before the try because C# needs it set on every return
            // path, including the catch after a failed parse.
            timeStamp = 0;
            try
            {
                // The stamp is the start time converted by TaosHelper plus the step ID, so steps
                // of one test get different stamps. For example, a base of 1000 and step ID 3
                // gives 1003. DateTime.Parse throws on an unparsable start time, and the catch
                // below then returns an empty dictionary.
                timeStamp = TaosHelper.GetDateTimeToLong(DateTime.Parse(strStartTime)) + stepItem.StepID;
                //循环要导出的列数据
                foreach (KeyValuePair<ExportEnum.StepSet, string> dic in m_DicStepSetExport)
                {
                    // Each configured column is visited once, and every case of the switch writes
                    // dicRe[t], default included. Without an exception, dicRe therefore ends with
                    // exactly the keys of m_DicStepSetExport, in the order they were enumerated.
                    ExportEnum.StepSet t = dic.Key;//枚举类型
                    StepLimitItem limit = stepItem.Limit;//临时对象缩短代码
                    // prt holds the conditions of this step item and wholePrt those of the whole
                    // step. GetRecord and GetPrtParam read both, and a non-blank in-step value
                    // takes precedence field by field.
                    StepPrtItem prt = stepItem.Prt;//当前步内记录条件
                    StepPrtItem wholePrt = step.WholePrt;//整个工步记录条件
                    switch (t)
                    {
                        case ExportEnum.StepSet.Chl://主机-单元-通道
                            {
                                // With DevID 1, UnitIDDisplay 2 and ChlIDDisplay 3, this column
                                // reads "1-2-3". The same three values are also exported
                                // separately as DevId, UnitID and Channel_Code.
                                dicRe[t] = string.Format("{0}-{1}-{2}", chlTestInfo.DevID, chlTestInfo.UnitIDDisplay, chlTestInfo.ChlIDDisplay);
                                break;
                            }
                        // data_no carries the same StepID text as Index. The MongoDB path also
                        // writes a data_no title from its nIndex argument before the exported
                        // values are combined.
                        case ExportEnum.StepSet.data_no:
                            {
                                dicRe[t] = stepItem.StepID.ToString();
                                break;
                            }
                        case ExportEnum.StepSet.PC_Name://主机名
                            {
                                // strHostName is a field of this class shared with the MongoDB
                                // path, which writes it under the PC_Name title as well.
                                dicRe[t] = strHostName;
                                break;
                            }
                        case ExportEnum.StepSet.Barcode://物料条码
                            {
                                dicRe[t] = strBarcode;
                                break;
                            }
                        case ExportEnum.StepSet.Index://步次
                            {
                                dicRe[t] = stepItem.StepID.ToString();
                                break;
                            }
                        case ExportEnum.StepSet.Name://步名
                            {
                                // The step type is turned into its exported name by GetStepType,
                                // with the naming setting ExportSql.StepSetStepName passed along.
                                dicRe[t] = GetStepType(stepItem.StepTypee, this._sysConfig.ExportSql.StepSetStepName);
                                break;
                            }
                        case ExportEnum.StepSet.Time://步限时间
                            {
                                // The numeric limits below all go through GetValue, so each one is
                                // scaled by the unit and ratio configured for its own column, and
                                // a blank limit gives an empty cell.
                                dicRe[t] = GetValue(t, limit.limitTime);
                                break;
                            }
                        case ExportEnum.StepSet.Vol://步限电压
                            {
                                dicRe[t] = string.Empty;
                                // The voltage limit is checked for blank here, although GetValue
                                // also returns empty for blank input.
                                if (!string.IsNullOrWhiteSpace(limit.limitVolt))
                                {
                                    dicRe[t] = GetValue(t, limit.limitVolt);
                                }
                                break;
                            }
                        case ExportEnum.StepSet.Rate://步限倍率
                            {
                                // The rate columns export the step's GetRate result for the limit
                                // or cutoff current, not the current itself, formatted with the
                                // unit settings of the Rate column.
                                dicRe[t] = GetValue(t, step.GetRate(limit.limitCurr));
                                break;
                            }
                        case ExportEnum.StepSet.Curr://步限电流
                            {
                                dicRe[t] = GetValue(t, limit.limitCurr);
                                break;
                            }
                        case ExportEnum.StepSet.CutoffRate://截止倍率
                            {
                                // The cutoff rate is derived from cutoffCurr by the same GetRate
                                // call as Rate, so changing either current changes both its
                                // current column and its rate column.
                                dicRe[t] = GetValue(t, step.GetRate(limit.cutoffCurr));
                                break;
                            }
                        case ExportEnum.StepSet.CutoffCurr://截止电流
                            {
                                dicRe[t] = GetValue(t, limit.cutoffCurr);
                                break;
                            }
                        case ExportEnum.StepSet.Eng://步限能量
                            {
                                dicRe[t] = GetValue(t, limit.limitEng);
                                break;
                            }
                        case ExportEnum.StepSet.DV://步限电压差
                            {
                                dicRe[t] = GetValue(t, limit.cutoffDV);
                                break;
                            }
                        case ExportEnum.StepSet.Pow://步限功率
                            {
                                dicRe[t] = GetValue(t, limit.limitPow);
                                break;
                            }
                        case ExportEnum.StepSet.IR://步限内阻
                            {
                                dicRe[t] = GetValue(t, limit.limitIr);
                                break;
                            }
                        case ExportEnum.StepSet.Cap://步限容量
                            {
                                dicRe[t] = GetValue(t, limit.limitCap);
                                break;
                            }
                        case ExportEnum.StepSet.record://记录条件
                            {
                                // record and AuxRecord share GetRecord. The value of t decides
                                // whether the normal or the auxiliary fields and config maps are
                                // read.
                                dicRe[t] = GetRecord(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.AuxRecord://辅助记录条件
                            {
                                dicRe[t] = GetRecord(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.MaxVi://最高电压保护
                            {
                                // The four auxiliary protection limits use GetValue like the step
                                // limits, each with the unit and ratio set for its own column.
                                dicRe[t] = GetValue(t, limit.auxLimitVoltH);
                                break;
                            }
                        case ExportEnum.StepSet.MinVi://最低电压保护
                            {
                                dicRe[t] = GetValue(t, limit.auxLimitVoltL);
                                break;
                            }
                        case ExportEnum.StepSet.MaxTi://最高温度保护
                            {
                                dicRe[t] = GetValue(t, limit.auxLimitTempH);
                                break;
                            }
                        case ExportEnum.StepSet.MinTi://最低温度保护
                            {
                                dicRe[t] = GetValue(t, limit.auxLimitTempL);
                                break;
                            }
                        case ExportEnum.StepSet.record1://循环外部控制
                            {
                                // record1 and record2 are exported as raw text, without unit
                                // scaling.
                                dicRe[t] = (limit.record1 != null) ? limit.record1.ToString() : string.Empty;
                                break;
                            }
                        case ExportEnum.StepSet.record2://常流放SOC结束
                            {
                                dicRe[t] = (limit.record2 != null) ? limit.record2.ToString() : string.Empty;
                                break;
                            }
                        case ExportEnum.StepSet.StartTime://开始时间
                            {
                                // Start and end times are exported exactly as the caller passed
                                // them, with no unit formatting, unlike UploadTime, which goes
                                // through GetAbsTimeStr.
                                dicRe[t] = strStartTime;
                                break;
                            }
                        case ExportEnum.StepSet.EndTime://结束时间
                            {
                                dicRe[t] = strEndTime;
                                break;
                            }
                        case ExportEnum.StepSet.Remark://主试验备注
                            {
                                // These keys must be present in dicSpecialValue. A missing key
                                // throws, and the catch then returns only the columns filled so
                                // far.
                                dicRe[t] = dicSpecialValue[t];
                                break;
                            }
                        case ExportEnum.StepSet.Creator://创建者
                            {
                                dicRe[t] = dicSpecialValue[t];
                                break;
                            }
                        case ExportEnum.StepSet.SN://电池编码
                            {

                                dicRe[t] = dicSpecialValue[t];
                                break;
                            }
                        case ExportEnum.StepSet.BatteryMass://电池重量
                            {
                                dicRe[t] = dicSpecialValue[t];
                                break;
                            }
                        case ExportEnum.StepSet.CutoffVolt://截止电压
                            {
                                dicRe[t] = string.Empty;
                                if (!string.IsNullOrWhiteSpace(limit.cutoffVolt))
                                {
                                    dicRe[t] = GetValue(t, limit.cutoffVolt);
                                }
                                break;
                            }
                        case ExportEnum.StepSet.CycleStart://循环开始步次
                            {
                                // The cycle columns come out empty for every step that is not a
                                // cycle step, because the helpers check the step type first.
                                dicRe[t] = GetCycleStartStep(stepItem);
                                break;
                            }
                        case ExportEnum.StepSet.CycleNum://循环次数
                            {
                                dicRe[t] = GetCycleCount(stepItem);
                                break;
                            }
                        case ExportEnum.StepSet.UploadTime://上传时间
                            {
                                // The upload time is taken once per row at build time, so rows of
                                // one batch can differ.
                                dicRe[t] = GetAbsTimeStr(t, DateTime.Now);
                                break;
                            }
                        case ExportEnum.StepSet.DevRemark://主机描述
                            {
                                dicRe[t] = dicSpecialValue[t];
                                break;
                            }
                        case ExportEnum.StepSet.AutoParam://自定义参数3
                            {
                                // Both custom parameters read the Remark entry, so it must exist
                                // even when Remark itself is not exported.
                                dicRe[t] = GetAutoParamData(chlTestInfo, dicSpecialValue[ExportEnum.StepSet.Remark], this._sysConfig.ExportSql.AutoParamConfig3);
                                break;
                            }
                        case ExportEnum.StepSet.AutoParam2://自定义参数4
                            {
                                dicRe[t] = GetAutoParamData(chlTestInfo, dicSpecialValue[ExportEnum.StepSet.Remark], this._sysConfig.ExportSql.AutoParamConfig4);
                                break;
                            }
                        case ExportEnum.StepSet.Supplier://供应商标识
                            {
                                // The supplier column gets the same resource string on every row,
                                // whatever the step or channel is.
                                dicRe[t] = Common.Resource.Resource.dalbenor;
                                break;
                            }
                        case ExportEnum.StepSet.DevId://主机ID
                            {
                                // These three columns export the same values that the Chl column
                                // joins with dashes, each one as separate text.
                                dicRe[t] = chlTestInfo.DevID.ToString();
                                break;
                            }
                        case ExportEnum.StepSet.UnitID://单元ID
                            {
                                dicRe[t] = chlTestInfo.UnitIDDisplay.ToString();
                                break;
                            }
                        case ExportEnum.StepSet.Channel_Code://通道编号
                            {
                                dicRe[t] = chlTestInfo.ChlIDDisplay.ToString();
                                break;
                            }
                        case ExportEnum.StepSet.Test_ID://试验ID
                            {
                                // The test ID here comes from chlTestInfo. The MongoDB path also
                                // writes the Test_ID title from its nTestID argument.
                                dicRe[t] = chlTestInfo.TestID.ToString();
                                break;
                            }
                        case ExportEnum.StepSet.VoltL://最低电压
                            {
                                // The seven limit columns from here to prtCapH are read from the
                                // record conditions by GetPrtParam. It requires unit and ratio
                                // entries for the column in DicStepSetUnit and DicStepSetRadio and
                                // returns empty when either is missing.
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.VoltH://最高电压
                            {
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.CurrH://最高电流
                            {
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.CurrL://最低电流
                            {
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.AuxTempH://最高温度
                            {
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.AuxTempL://最低温度
                            {
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.prtCapH://记录容量
                            {
                                dicRe[t] = GetPrtParam(t, prt, wholePrt);
                                break;
                            }
                        case ExportEnum.StepSet.StepRemark://工步备注
                            {
                                // prt is dereferenced here without a null check. A null prt
                                // throws, and the catch returns the partial row.
                                dicRe[t]=prt.Remark;
                                break;
                            }
                        default:
                            {
                                // Unhandled fields still get an entry, so the row keeps one value
                                // per exported column.
                                dicRe[t] = string.Empty;
                                break;
                            }
                    }
                }
                // The dictionary is also returned when m_DicStepSetExport is empty. The callers
                // then treat the zero-entry result as no data for this step.
                return dicRe;
            }
            catch (Exception ex)
            {
                // On any failure, the values filled before the exception are returned, so callers
                // can get a partial row.
                Common.LogFile.LogErr(ex.ToString());
                return dicRe;
            }
        }
        /// <summary>
        /// 获取循环开始步
        /// </summary>
        /// <param name="stepItem"></param>
        /// <returns></returns>
        public string GetCycleStartStep(StepItem stepItem)
        {
            // The value is returned as stored text, without the unit scaling of GetValue. A null
            // Limit or a step that is not a cycle step gives an empty string.
            string strRe = string.Empty;
            if (stepItem.StepTypee == StepType.type.type_cycle)
            {
                if (stepItem.Limit != null)
                {
                    strRe = stepItem.Limit.startStepID;
                }
            }
            return strRe;
        }
        /// <summary>
        /// 获取循环次数
        /// </summary>
        /// <param name="stepItem"></param>
        /// <returns></returns>
        public string GetCycleCount(StepItem stepItem)
        {
            // Like GetCycleStartStep, this returns the raw cycleCount text only for cycle steps
            // with a Limit, and an empty string otherwise.
            string strRe = string.Empty;
            if (stepItem.StepTypee == StepType.type.type_cycle)
            {
                if (stepItem.Limit != null)
                {
                    strRe = stepItem.Limit.cycleCount;
                }
            }
            return strRe;
        }
        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="t"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public string GetValue(ExportEnum.StepSet t, string strValue)
        {
            // strRe stays empty until formatting finishes, so an exception in a config lookup or
            // in ToDisplayValueStr makes the catch return an empty string.
            string strRe = string.Empty;
            try
            {
                string strRadio = string.Empty;
                // Ratio and unit are optional per column. A missing ratio entry leaves an empty
                // string, and a missing unit entry leaves UnitIndex.Null for ToDisplayValueStr.
                if (this._sysConfig.ExportSql.DicStepSetRadio.ContainsKey(t))
                {
                    strRadio = this._sysConfig.ExportSql.DicStepSetRadio[t];
                }
                Common.Unit.type eUnitType = ExportEnum.GetUnitType(t);
                Unit.UnitIndex eUnitIndex = Unit.UnitIndex.Null;
                if (this._sysConfig.ExportSql.DicStepSetUnit.ContainsKey(t))
                {
                    eUnitIndex = this._sysConfig.ExportSql.DicStepSetUnit[t];
                }

                // A blank value returns empty before any parsing, so missing limits stay blank
                // instead of showing 0.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    return string.Empty;
                }

                // double.TryParse without a format provider uses the current culture, so the
                // decimal separator accepted in strValue depends on the machine. For example "3.5"
                // parses to 3.5 where the culture uses a dot.
                double dValue = 0;
                // Text that fails to parse becomes 0 and is still formatted and exported.
                double.TryParse(strValue, out dValue);
                // The ratio string is passed to ToDisplayValueStr together with the unit. An empty
                // ratio is used when the field has none configured.
                strRe = ToDisplayValueStr(dValue, eUnitIndex, strRadio);
                return strRe;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strRe;
            }
        }
        /// <summary>
        /// 获取当前时间
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string GetAbsTimeStr(ExportEnum.StepSet t, DateTime dt)
        {
            // UploadTime is the only column in this file formatted this way. The unit index
            // configured for the column is handed to ToAbsTimeStr to choose the time format.
            Unit.UnitIndex eUnitIndex = Unit.UnitIndex.Null;
            if (this._sysConfig.ExportSql.DicStepSetUnit.ContainsKey(t))
            {
                // Without a configured unit, the time is formatted with UnitIndex.Null.
                eUnitIndex = this._sysConfig.ExportSql.DicStepSetUnit[t];
            }
            return ToAbsTimeStr(dt, eUnitIndex);
        }

        /// <summary>
        /// 获取记录条件
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string GetRecord(ExportEnum.StepSet t, StepPrtItem prt, StepPrtItem WholePrt)
        {
            // The result has the shape time/volt/curr, each part being a formatted number followed
            // by the unit text of its unit. For example, a whole-step recordTime of "10" with a
            // blank in-step value and no config gives ToDisplayValueStr(10, s, "") followed by
            // Unit.GetUnit(s).
            string strRe = string.Empty;
            try
            {
                string strRecordTime = "0s";//记录时间
                string strRecordVolt = "0V";//记录电压
                string strRecordCurr = "0A";//记录电流
                double dValue = 0;

                // The record and AuxRecord fields read separate unit and ratio maps and separate
                // prt fields, but use the same override rules.
                if (t == ExportEnum.StepSet.record)//记录条件
                {
                    //首先读取记录条件数据(时间、电压、电流)
                    Dictionary<ExportEnum.RecordCndType, Unit.UnitIndex> dicCndUnit = this._sysConfig.ExportSql.DicRecordCndUnit;
                    Dictionary<ExportEnum.RecordCndType, string> dicCndRadio = this._sysConfig.ExportSql.DicRecordCndRadio;

                    //Time
                    Unit.UnitIndex eCndUnit = Unit.UnitIndex.s;
                    string strCndRadio = string.Empty;
                    // The config maps may be null or may lack a quantity. Time then falls back to
                    // seconds with an empty ratio, and Volt and Curr below fall back to V and A in
                    // the same way.
                    if (dicCndUnit != null && dicCndUnit.ContainsKey(ExportEnum.RecordCndType.Time))
                    {
                        eCndUnit = dicCndUnit[ExportEnum.RecordCndType.Time];
                    }
                    if (dicCndRadio != null && dicCndRadio.ContainsKey(ExportEnum.RecordCndType.Time))
                    {
                        strCndRadio = dicCndRadio[ExportEnum.RecordCndType.Time];
                    }
                    dValue = 0;
                    // The whole-step record value is read first and the in-step value second, so a
                    // non-blank in-step value overrides it. A value that fails to parse leaves
                    // dValue at 0, which discards the whole-step value that was already read.
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.recordTime))
                    {
                        double.TryParse(WholePrt.recordTime, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.recordTime))
                    {
                        double.TryParse(prt.recordTime, out dValue);
                    }
                    string str = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                    // The suffix comes from the same eCndUnit that scaled the number, so
                    // configuring another unit changes both the value and the unit text that
                    // follows it.
                    strRecordTime = string.Format("{0}{1}", str, Unit.GetUnit(eCndUnit));

                    //Volt
                    eCndUnit = Unit.UnitIndex.V;
                    strCndRadio = string.Empty;
                    if (dicCndUnit != null && dicCndUnit.ContainsKey(ExportEnum.RecordCndType.Volt))
                    {
                        eCndUnit = dicCndUnit[ExportEnum.RecordCndType.Volt];
                    }
                    if (dicCndRadio != null && dicCndRadio.ContainsKey(ExportEnum.RecordCndType.Volt))
                    {
                        strCndRadio = dicCndRadio[ExportEnum.RecordCndType.Volt];
                    }
                    // dValue is reset before each quantity so that a voltage missing from both prt
                    // objects is exported as 0 and does not take the time value read just before.
                    dValue = 0;
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.recordVolt))
                    {
                        double.TryParse(WholePrt.recordVolt, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.recordVolt))
                    {
                        double.TryParse(prt.recordVolt, out dValue);
                    }
                    str = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                    strRecordVolt = string.Format("{0}{1}", str, Unit.GetUnit(eCndUnit));

                    //Curr
                    eCndUnit = Unit.UnitIndex.A;
                    strCndRadio = string.Empty;
                    if (dicCndUnit != null && dicCndUnit.ContainsKey(ExportEnum.RecordCndType.Curr))
                    {
                        eCndUnit = dicCndUnit[ExportEnum.RecordCndType.Curr];
                    }
                    if (dicCndRadio != null && dicCndRadio.ContainsKey(ExportEnum.RecordCndType.Curr))
                    {
                        strCndRadio = dicCndRadio[ExportEnum.RecordCndType.Curr];
                    }
                    dValue = 0;
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.recordCurr))
                    {
                        double.TryParse(WholePrt.recordCurr, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.recordCurr))
                    {
                        double.TryParse(prt.recordCurr, out dValue);
                    }
                    str = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                    strRecordCurr = string.Format("{0}{1}", str, Unit.GetUnit(eCndUnit));
                }
                else if (t == ExportEnum.StepSet.AuxRecord)//辅助记录条件
                {
                    //首先读取辅助记录条件数据(时间、电压、电流)
                    Dictionary<ExportEnum.RecordCndType, Unit.UnitIndex> dicCndUnit = this._sysConfig.ExportSql.DicAuxRecordCndUnit;
                    Dictionary<ExportEnum.RecordCndType, string> dicCndRadio = this._sysConfig.ExportSql.DicAuxRecordCndRadio;

                    //time
                    Unit.UnitIndex eCndUnit = Unit.UnitIndex.s;
                    string strCndRadio = string.Empty;
                    if (dicCndUnit != null && dicCndUnit.ContainsKey(ExportEnum.RecordCndType.Time))
                    {
                        eCndUnit = dicCndUnit[ExportEnum.RecordCndType.Time];
                    }
                    if (dicCndRadio != null && dicCndRadio.ContainsKey(ExportEnum.RecordCndType.Time))
                    {
                        strCndRadio = dicCndRadio[ExportEnum.RecordCndType.Time];
                    }
                    dValue = 0;
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.auxRecordTime))
                    {
                        double.TryParse(WholePrt.auxRecordTime, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.auxRecordTime))
                    {
                        double.TryParse(prt.auxRecordTime, out dValue);
                    }
                    string str = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                    strRecordTime = string.Format("{0}{1}", str, Unit.GetUnit(eCndUnit));

                    //volt
                    eCndUnit = Unit.UnitIndex.V;
                    strCndRadio = string.Empty;
                    if (dicCndUnit != null && dicCndUnit.ContainsKey(ExportEnum.RecordCndType.Volt))
                    {
                        eCndUnit = dicCndUnit[ExportEnum.RecordCndType.Volt];
                    }
                    if (dicCndRadio != null && dicCndRadio.ContainsKey(ExportEnum.RecordCndType.Volt))
                    {
                        strCndRadio = dicCndRadio[ExportEnum.RecordCndType.Volt];
                    }
                    dValue = 0;
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.auxRecordVolt))
                    {
                        double.TryParse(WholePrt.auxRecordVolt, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.auxRecordVolt))
                    {
                        double.TryParse(prt.auxRecordVolt, out dValue);
                    }
                    str = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                    strRecordVolt = string.Format("{0}{1}", str, Unit.GetUnit(eCndUnit));

                    //Curr
                    eCndUnit = Unit.UnitIndex.A;
                    strCndRadio = string.Empty;
                    if (dicCndUnit != null && dicCndUnit.ContainsKey(ExportEnum.RecordCndType.Curr))
                    {
                        eCndUnit = dicCndUnit[ExportEnum.RecordCndType.Curr];
                    }
                    if (dicCndRadio != null && dicCndRadio.ContainsKey(ExportEnum.RecordCndType.Curr))
                    {
                        strCndRadio = dicCndRadio[ExportEnum.RecordCndType.Curr];
                    }
                    dValue = 0;
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.auxRecordCurr))
                    {
                        double.TryParse(WholePrt.auxRecordCurr, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.auxRecordCurr))
                    {
                        double.TryParse(prt.auxRecordCurr, out dValue);
                    }
                    str = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                    strRecordCurr = string.Format("{0}{1}", str, Unit.GetUnit(eCndUnit));
                }

                // The result is always time/volt/curr. For any other field the three defaults are
                // kept, giving "0s/0V/0A".
                strRe = strRecordTime + "/" + strRecordVolt + "/" + strRecordCurr;
                return strRe;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strRe;
            }
        }
        /// <summary>
        /// 获取记录条件字符串值
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string GetPrtParam(ExportEnum.StepSet t, StepPrtItem prt, StepPrtItem WholePrt)
        {
            // Unlike GetRecord, the unit and ratio here are looked up per export column in
            // DicStepSetUnit and DicStepSetRadio, not per record-condition type, and no unit text
            // is appended.
            string strRe = string.Empty;
            try
            {
                double dValue = 0;
                Dictionary<ExportEnum.RecordCndType, Unit.UnitIndex> dicCndUnit = this._sysConfig.ExportSql.DicRecordCndUnit;
                Dictionary<ExportEnum.RecordCndType, string> dicCndRadio = this._sysConfig.ExportSql.DicRecordCndRadio;

                Unit.UnitIndex eCndUnit = Unit.UnitIndex.Null;
                string strCndRadio = string.Empty;
                // These indexers throw when the field has no unit or ratio entry. The catch then
                // returns an empty string, unlike GetValue, which falls back to defaults.
                eCndUnit = this._sysConfig.ExportSql.DicStepSetUnit[t];
                strCndRadio = this._sysConfig.ExportSql.DicStepSetRadio[t];

                // The same precedence applies in each branch: the in-step value replaces the
                // whole-step one. When neither is set, 0 is formatted, never an empty string.
                if (t == ExportEnum.StepSet.VoltH)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtVoltH))
                    {
                        double.TryParse(WholePrt.prtVoltH, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtVoltH))
                    {
                        double.TryParse(prt.prtVoltH, out dValue);
                    }
                }
                else if (t == ExportEnum.StepSet.VoltL)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtVoltL))
                    {
                        double.TryParse(WholePrt.prtVoltL, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtVoltL))
                    {

                        double.TryParse(prt.prtVoltL, out dValue);
                    }
                }
                else if (t == ExportEnum.StepSet.CurrH)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtCurrH))
                    {
                        double.TryParse(WholePrt.prtCurrH, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtCurrH))
                    {
                        double.TryParse(prt.prtCurrH, out dValue);
                    }
                }
                else if (t == ExportEnum.StepSet.CurrL)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtCurrL))
                    {
                        double.TryParse(WholePrt.prtCurrL, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtCurrL))
                    {
                        double.TryParse(prt.prtCurrL, out dValue);
                    }
                }
                else if (t == ExportEnum.StepSet.AuxTempH)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtTempH))
                    {
                        double.TryParse(WholePrt.prtTempH, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtTempH))
                    {
                        double.TryParse(prt.prtTempH, out dValue);
                    }
                }
                else if (t == ExportEnum.StepSet.AuxTempL)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtTempL))
                    {
                        double.TryParse(WholePrt.prtTempL, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtTempL))
                    {
                        double.TryParse(prt.prtTempL, out dValue);
                    }
                }
                else if (t == ExportEnum.StepSet.prtCapH)
                {
                    if (WholePrt != null && !string.IsNullOrWhiteSpace(WholePrt.prtCapH))
                    {
                        double.TryParse(WholePrt.prtCapH, out dValue);
                    }
                    if (prt != null && !string.IsNullOrWhiteSpace(prt.prtCapH))
                    {
                        double.TryParse(prt.prtCapH, out dValue);
                    }
                }
                // Any field that matches no branch still formats 0 with its configured unit.
                strRe = ToDisplayValueStr(dValue, eCndUnit, strCndRadio);
                return strRe;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strRe;
            }
        }


        #region 上传mysql

        /// <summary>
        /// 导出工步
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="listMysqlData"></param>
        private void ExportStepSetDataMysql(string strTableName, List<string> listMysqlData, ExportDataInfo stepSetDataInfo)
        {
            // Runs once per batch, after GetStepItemDataMysql has filled listMysqlData. It builds
            // the INSERT head from m_DicStepSetExport, checks the table against
            // m_DicStepSetDataType, and then queues the head together with the rows.
            try
            {
                //首先创建表头
                string strSqlHead = this.GetSqlStrHead<ExportEnum.StepSet>(m_DicStepSetExport, strTableName, false);
                //首先检查表头(数据类型枚举值必须正确)
                this.CheckSqlTable<ExportEnum.StepSet>(m_DicStepSetExport, m_DicStepSetDataType, strTableName,
                                                this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl], ExportEnum.ExportDataType.StepSet, this._sysConfig.ExportSql.AutoCreateTable);
                //上传
                List<Tuple<ExportDataInfo, string, List<string>>> listUpload = new List<Tuple<ExportDataInfo, string, List<string>>>();
                // The info object is cloned, so the queued upload does not share it with later
                // changes by the caller.
                listUpload.Add(new Tuple<ExportDataInfo, string, List<string>>(stepSetDataInfo.Clone(), strSqlHead, listMysqlData));
                // Only the info object is cloned. listMysqlData goes into the tuple as the same
                // list instance the caller passed in.
                AddUploadSql(listUpload);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取工步的mysql数据
        /// </summary>
        /// <param name="step"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="nIndex"></param>
        private void GetStepItemDataMysql(Channel chl, uint nTestID, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime, uint nIndex,
            Dictionary<ExportEnum.StepSet, string> dicSpecialValue, List<string> listMysqlData, ChlTestData chlTestInfo)
        {
            try
            {
                //获取dic格式的工步数据
                StringBuilder sb = new StringBuilder("(");
                string strValue = GetStepSetData(chl, step, stepItem, strBarcode, strStartTime, strEndTime,
                   dicSpecialValue, chlTestInfo);
                // A step without values adds no group: an empty one would break the whole INSERT.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    return;
                }
                sb.Append(strValue);
                sb.Append(") ");
                // Each step adds one "(v1,v2,...)" group to the batch of rows for a single INSERT.
                listMysqlData.Add(sb.ToString());
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取工步的数据
        /// </summary>
        /// <param name="step"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="dicSpecialValue"></param>
        public string GetStepSetData(Channel chl, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            Dictionary<ExportEnum.StepSet, string> dicSpecialValue, ChlTestData chlTestInfo)
        {
            // Without a type map every value is quoted as text. With one, each column is rendered
            // by its configured type. The column order follows the dictionary filled from
            // m_DicStepSetExport, the same map GetSqlStrHead uses for the column list.
            string strRe = string.Empty;
            try
            {
                long timeStamp;
                Dictionary<ExportEnum.StepSet, string> dicStepSet = GetDicValueStepSetData(chl, step, stepItem, strBarcode, strStartTime, strEndTime,
                    dicSpecialValue, chlTestInfo,out timeStamp);

                // Returns an empty string when the step produced no values; the caller then adds no
                // row.
                if (dicStepSet != null && dicStepSet.Count > 0)
                {
                    //判断是否需要处理数据类型
                    if (this.m_DicStepSetDataType == null || this.m_DicStepSetDataType.Count <= 0)
                    {
                        //把数据由单引号包裹起来，用逗号隔开
                        strRe = string.Format("'{0}'", string.Join("','", dicStepSet.Values.Select(v => EscapeSqlText(v)).ToList()));
                        // For the values 1-2-3 and O'K this gives '1-2-3','O''K': each value is
                        // escaped, the values are joined with "','", and the outer quotes are
                        // added once around the whole list.
                        return strRe;
                    }
                    else
                    {
                        //需要需要处理数据类型
                        List<string> listValue = new List<string>();
                        foreach (KeyValuePair<ExportEnum.StepSet, string> dic in dicStepSet)
                        {
                            // A column missing from the type map is treated as String, so it is
                            // quoted and escaped.
                            ExportEnum.DataTypes eDataType = ExportEnum.DataTypes.String;
                            if (this.m_DicStepSetDataType.ContainsKey(dic.Key))
                            {
                                eDataType = this.m_DicStepSetDataType[dic.Key];
                            }
                            switch (eDataType)
                            {
                                case ExportEnum.DataTypes.String:
                                    {
                                        string strNewValue = EscapeSqlText(dic.Value);//单引号处理
                                        listValue.Add("'" + strNewValue + "'");
                                        break;
                                    }
                                // DateTime values are quoted and escaped like strings; their text
                                // is passed on as formatted, for example the start time given by
                                // the caller.
                                case ExportEnum.DataTypes.DateTime:
                                    {
                                        listValue.Add("'" + EscapeSqlText(dic.Value) + "'");
                                        break;
                                    }
                                default:
                                    {
                                        // An empty numeric value becomes 0 rather than an empty
                                        // token, which would leave a gap between commas in the
                                        // VALUES list. A number goes in unquoted, exactly as
                                        // GetValue formatted it; other text is quoted and escaped.
                                        if (string.IsNullOrWhiteSpace(dic.Value))
                                        {
                                            listValue.Add("0");
                                        }
                                        else if (IsSqlNumber(dic.Value))
                                        {
                                            listValue.Add(dic.Value);
                                        }
                                        else
                                        {
                                            listValue.Add("'" + EscapeSqlText(dic.Value) + "'");
                                        }
                                        break;
                                    }
                            }
                        }
                        // In typed mode each token already carries its own quotes. For a String
                        // "A", a number "3.5" and an empty number the result is 'A',3.5,0.
                        strRe = string.Join(",", listValue);
                        return strRe;
                    }
                }
                return strRe;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strRe;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的反斜杠和单引号
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string strValue)
        {
            // Backslashes are doubled before quotes. Done the other way round, the backslashes
            // added for quotes would be doubled again. For example, a'b\c becomes a''b\\c.
            return (strValue ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

        #region 上传WEB服务端

        /// <summary>
        /// 导出工步数据 WEB
        /// </summary>
        /// <param name="listWeb"></param>
        private void ExportStepSetDataInterfaceUpload(List<Dictionary<string, object>> listWeb, ExportDataInfo stepSetDataInfo)
        {
            try
            {
                // An empty batch is not queued.
                if (listWeb.Count <= 0)
                {
                    return;
                }
                List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> listUpLoad = new List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>>();
                // The info object is cloned as in the MySQL path, while listWeb is stored in the
                // tuple as the same list instance.
                listUpLoad.Add(new Tuple<ExportDataInfo, List<Dictionary<string, object>>>(stepSetDataInfo.Clone(), listWeb));
                AddUploadInterface(listUpLoad);
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取工步的webinterface数据
        /// </summary>
        /// <param name="step"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="nIndex"></param>
        private void GetStepItemDataInterfaceUpload(Channel chl, uint nTestID, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime, uint nIndex,
            Dictionary<ExportEnum.StepSet, string> dicSpecialValue, List<Dictionary<string, object>> listWeb, ChlTestData chlTestInfo)
        {
            // The step becomes one dictionary keyed by display title, with the values converted to
            // their configured types by GetDicStepSetData, and it is appended to the caller's web
            // batch.
            try
            {
                //获取WEB服务端格式的工步数据
                Dictionary<string, object> dicWeb = GetDicStepSetData(chl, step, stepItem, strBarcode, strStartTime, strEndTime,
                    dicSpecialValue, chlTestInfo);
                // An empty step result is not added to the web batch.
                if (dicWeb != null && dicWeb.Count > 0)
                {
                    listWeb.Add(dicWeb);
                }
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return;
            }
        }

        #endregion

        #region 上传DB服务端

        /// <summary>
        /// 导出工步数据 Mongodb
        /// </summary>
        /// <param name="strTableName"></param>
        private void ExportStepSetDataMongoDB(string strTableName, List<object> listObj, ExportDataInfo stepSetDataInfo)
        {
            try
            {
                // Nothing is checked or indexed when there are no documents.
                if (listObj == null || listObj.Count == 0)
                {
                    return;
                }

                // The four titles passed to CheckTableMongo are the same ones
                // GetStepItemDataMongoDB writes into every document.
                List<string> listAddField = new List<string>();
                // These four fields are ensured on the collection before the upload. Their titles
                // must exist in DicStepSetDisplayTitle, or the lookup throws and nothing is
                // uploaded.
                listAddField.Add(this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID]);
                listAddField.Add(this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]);
                listAddField.Add(this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl]);
                listAddField.Add(this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no]);
                this.CheckTableMongo(strTableName, listAddField);
                //遍历创建索引
                foreach (KeyValuePair<ExportEnum.StepSet, string> dic in m_DicStepSetExport)
                {
                    // strKey is the display title from m_DicStepSetExport, the same title
                    // GetDicStepSetData uses as the document key, so each index is on a field the
                    // documents contain.
                    string strKey = dic.Value;
                    // Only the exported titles that GetIsIndex accepts get an index. The index is
                    // created before every upload.
                    if (GetIsIndex(strKey))
                    {
                        this.CreateOneIndexMongo(strTableName, strKey);
                    }
                }

                List<Tuple<ExportDataInfo, string, string, List<object>>> listUpload = new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                // The upload uses the "replace" mode, so resending a step overwrites its document
                // instead of adding a copy.
                listUpload.Add(new Tuple<ExportDataInfo, string, string, List<object>>(stepSetDataInfo.Clone(), strTableName, "replace", listObj));
                AddUploadMongoDbData(listUpload);
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取工步的mongodb数据
        /// </summary>
        /// <param name="step"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="nIndex"></param>
        private void GetStepItemDataMongoDB(Channel chl, uint nTestID, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            uint nIndex, Dictionary<ExportEnum.StepSet, string> dicSpecialValue, List<object> listMongoDB, ChlTestData chlTestInfo)
        {
            // The three fixed fields are keyed by DicStepSetDisplayTitle, while the exported
            // values are keyed by the titles in m_DicStepSetExport. Both maps must give the same
            // title for a column to land on a single field.
            try
            {
                //获取mongodb格式的工步数据
                Dictionary<string, object> dicMongodb = new Dictionary<string, object>();
                // Test ID, index and host name are set from the arguments first. GetObjectDicData
                // combines them with the exported step values, which can use the same titles.
                dicMongodb[this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Test_ID]] = nTestID;
                dicMongodb[this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.data_no]] = nIndex;
                dicMongodb[this._sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.PC_Name]] = strHostName;
                Dictionary<string, object> dicStepSet = GetDicStepSetData(chl, step, stepItem, strBarcode, strStartTime, strEndTime,
                    dicSpecialValue, chlTestInfo);
                // A null result from GetObjectDicData adds nothing to listMongoDB, so the step is
                // left out of the batch.
                object obj = GetObjectDicData(dicMongodb, dicStepSet);
                if (obj != null)
                {
                    listMongoDB.Add(obj);
                }
                return;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取工步的数据
        /// </summary>
        /// <param name="step"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strEndTime"></param>
        /// <param name="dicSpecialValue"></param>
        /// <returns></returns>
        public Dictionary<string, object> GetDicStepSetData(Channel chl, Step step, StepItem stepItem, string strBarcode, string strStartTime, string strEndTime,
            Dictionary<ExportEnum.StepSet, string> dicSpecialValue, ChlTestData chlTestInfo)
        {
            // dicRe is filled in the try and also returned from the catch, so a failure part-way
            // through gives the entries converted before it.
            Dictionary<string, object> dicRe = new Dictionary<string, object>();
            try
            {
                long timeStamp;
                Dictionary<ExportEnum.StepSet, string> dicStepSet = GetDicValueStepSetData(chl, step, stepItem, strBarcode, strStartTime, strEndTime,
                    dicSpecialValue, chlTestInfo,out timeStamp);

                if (dicStepSet == null && dicStepSet.Count <= 0)
                {
                    return dicRe;
                }
                //遍历
                foreach (KeyValuePair<ExportEnum.StepSet, string> dic in dicStepSet)
                {
                    // Keys are mapped to their configured titles. Fields with blank titles are
                    // left out of the web or MongoDB document.
                    if (this.m_DicStepSetExport.ContainsKey(dic.Key))
                    {
                        //获取显示标题
                        string strTitle = this.m_DicStepSetExport[dic.Key];
                        // A key missing from m_DicStepSetExport or with a blank title is skipped.
                        // If two columns share a title, the later one in enumeration order
                        // overwrites the earlier one.
                        if (!string.IsNullOrWhiteSpace(strTitle))
                        {
                            // With no type map, values stay strings. Otherwise ExportEnum.TryParse
                            // converts each one to its configured type, with unlisted fields
                            // treated as String.
                            if (m_DicStepSetDataType.Count <= 0)
                            {
                                dicRe[strTitle] = dic.Value;
                            }
                            else
                            {
                                ExportEnum.DataTypes eDataType = ExportEnum.DataTypes.String;
                                if (m_DicStepSetDataType.ContainsKey(dic.Key))
                                {
                                    eDataType = m_DicStepSetDataType[dic.Key];
                                }
                                object dynamicDataValue;
                                ExportEnum.TryParse(eDataType, dic.Value, out dynamicDataValue);
                                // The converted object is stored whatever ExportEnum.TryParse
                                // reports, so the document field takes the value written to its
                                // out parameter.
                                dicRe[strTitle] = dynamicDataValue;
                            }
                        }
                    }
                }
                return dicRe;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicRe;
            }
        }

        #endregion
    }
}
