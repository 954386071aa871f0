/*
 * Translates a step's editable conditions and its global protection settings into BTSPLUS
 * protocol-buffer messages. ToProtoStepCnd walks four source collections in a fixed order:
 * ordinary limit conditions, N2 group expressions, DBC conditions and SMBUS conditions. It appends
 * one built message per accepted item to the step builder's lists, so output order follows source
 * order. Expressions are compiled to bytecode through ExpressionFile.Complit, and a failed compile
 * drops only that condition after logging. StepGlobalPrtToProto works on its own, turning
 * string-typed limits, throw parameters, adapter signal maps and cycle statistics into one
 * TProtoStepGlobalProtect message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Google.ProtocolBuffers;
using Common;


namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills proStepItem in place and returns nothing; the caller owns the builder and builds
        /// it afterwards. Entries are only appended, so calling this twice on one builder
        /// duplicates every condition. stepItem.Limit and stepItem.Atl.Safe, and the lists read
        /// from them, are dereferenced without null checks, so they must be set.
        /// </summary>
        private static void ToProtoStepCnd(BTSPLUS.TStepInfo.Builder proStepItem, StepItem stepItem)
        {
            // Counts the entries emitted in the current section. It is used only to number the tip
            // text handed to GetProAdapterFunParam, and it is reset before the DBC and SMBUS
            // sections so each section numbers from 1.
            int CndCount = 0;
            //条件
            foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
            {
                BTSPLUS.TProtoStepCondition.Builder proCndItem = BTSPLUS.TProtoStepCondition.CreateBuilder();

                proCndItem.CmpType = (UInt32)cnd.ConditionType;

                // Only plain expression conditions, and capacity or SOC conditions whose global
                // type selects an expression, carry compiled bytecode. Every other type skips
                // compilation and leaves ExpCodeBuf unset, while the expression name and text are
                // still copied below.
                if (cnd.ConditionType == Common.ConditionStep.type.ExpNomarl
                   || ((cnd.ConditionType == Common.ConditionStep.type.CapacityCnd || cnd.ConditionType == Common.ConditionStep.type.SocCnd) && cnd.GlobleType == ConditionStep.SetType.表达式))
                {
                    string errmsg = string.Empty;

                    byte[] Buf = ExpressionFile.Complit(cnd.Expression, ref errmsg);

                    // A failed compile skips the whole condition: nothing is added to
                    // StepConditionList and CndCount is not advanced. A later adapter tip text
                    // therefore numbers only emitted conditions; if the second of three fails, the
                    // third is labelled 2.
                    if (Buf == null)
                    {
                        LogFile.LogErr(string.Format("编译表达式{0}：{1}失败，失败原因:{2}", cnd.ExpressionName, cnd.Expression, errmsg));
                        continue;
                    }

                    proCndItem.ExpCodeBuf = ByteString.CopyFrom(Buf);

                }

                // Name and source text are sent for every condition type, even when no bytecode
                // was produced.
                proCndItem.ExpCodeName = cnd.ExpressionName;
                proCndItem.ExpCode = cnd.Expression;

                proCndItem.Func = (uint)cnd.Function;

                proCndItem.ArrayType = (uint)cnd.ArrayType;
                proCndItem.ArrayNum = (uint)cnd.ArrayCount;

                proCndItem.OperatorCondition = cnd.CompareType;

                proCndItem.JumpStepNo = (uint)cnd.JumpLine;

                // The global-variable fields are copied as plain casts whatever the condition
                // type; the branches below only add type-specific payload on top of these common
                // fields.
                proCndItem.GlobalType = (uint)cnd.GlobleType;
                proCndItem.GlobalUserID = (uint)cnd.GlobleVarUserID;
                proCndItem.GlobalVarID = (uint)cnd.ISGlobleVarID;

                // big value
                if (cnd.ConditionType == ConditionStep.type.RunTime ||
                    cnd.ConditionType == ConditionStep.type.CycleCnd ||
                    cnd.ConditionType == ConditionStep.type.Auxtimes ||
                    cnd.ConditionType == ConditionStep.type.WaitTempCnd ||
                    cnd.ConditionType == ConditionStep.type.OvenStabilizationCnd||
                    cnd.ConditionType == ConditionStep.type.AdapterStepTimeCnd)
                {
                    proCndItem.CmpData = BTS.ToUInt32(cnd.Value);
                }
                else if (cnd.ConditionType == ConditionStep.type.WaterCnd)
                {
                    // A missing parameter object leaves WaterFlow and WaterTemp unset rather than
                    // failing. Each value goes through SystemUnit.ToDisplayValue with the unit
                    // index for its quantity before being narrowed to float.
                    if (cnd.WaterParamm != null)
                    {
                        proCndItem.WaterFlow = (float)SystemUnit.ToDisplayValue(cnd.WaterParamm.WaterFlow, Unit.UnitIndex.WaterFlow_SLPM);
                        proCndItem.WaterTemp = (float)SystemUnit.ToDisplayValue(cnd.WaterParamm.WaterTemp, Unit.UnitIndex.T_C);
                    }
                }
                else if (cnd.ConditionType == ConditionStep.type.VoltRateCnd)
                {
                    if (cnd.VoltRate != null)
                    {
                        proCndItem.RateValue = (float)SystemUnit.ToDisplayValue(cnd.VoltRate.Value, Unit.UnitIndex.V);
                        // The rate time is converted with the seconds unit index and then turned
                        // into an unsigned integer by BTS.ToUInt32, while the rate value stays a
                        // float; the temperature and pressure branches below use the same pattern.
                        proCndItem.RateTime = BTS.ToUInt32(SystemUnit.ToDisplayValue(cnd.VoltRate.Time, Unit.UnitIndex.TIME_SECOND));
                    }
                }
                else if (cnd.ConditionType == ConditionStep.type.TempRateCnd )
                {
                    if (cnd.TempRate != null)
                    {
                        proCndItem.RateValue = (float)SystemUnit.ToDisplayValue(cnd.TempRate.Value, Unit.UnitIndex.T_C);
                        proCndItem.RateTime = BTS.ToUInt32(SystemUnit.ToDisplayValue(cnd.TempRate.Time, Unit.UnitIndex.TIME_SECOND));
                    }
                }
                else if (cnd.ConditionType == ConditionStep.type.PressRateCnd)
                {
                    if (cnd.PressRate != null)
                    {
                        proCndItem.RateValue = (float)SystemUnit.ToDisplayValue(cnd.PressRate.Value, Unit.UnitIndex.KPa);
                        proCndItem.RateTime = BTS.ToUInt32(SystemUnit.ToDisplayValue(cnd.PressRate.Time, Unit.UnitIndex.TIME_SECOND));
                    }
                }

                else if (cnd.ConditionType == Common.ConditionStep.type.EnvironmentCnd)
                {
                    if (cnd.Environment != null)
                    {
                        // GetEnvironment is shared with the DBC and SMBUS sections, so all three
                        // emit the same environment message shape.
                        proCndItem.Environment = GetEnvironment(cnd.Environment);
                    }
                }
                else if (cnd.ConditionType == ConditionStep.type.BmsAutoTriggerSendCnd)
                {
                    // This branch reads BmsSendSignal without a null check, so a
                    // BmsAutoTriggerSendCnd condition must have it set.
                    BTSPLUS.TProtoBmsTriggerSendSignal.Builder proBmsSignal = BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder();
                    proBmsSignal.SendIndex = (uint)cnd.BmsSendSignal.SendIndex;
                    proBmsSignal.BmsBusID = (uint)cnd.BmsSendSignal.BmsBusID;
                    proBmsSignal.Name = cnd.BmsSendSignal.SignalName;
                    proCndItem.BmsSendSignal = proBmsSignal.Build();
                }
                else if (cnd.ConditionType == Common.ConditionStep.type.AdapterCondition)
                {
                    BTSPLUS.TProtoExtDevCondition.Builder Adapter = BTSPLUS.TProtoExtDevCondition.CreateBuilder();
                    // Only the BigOrNot operator maps to comparison code 1; any other operator
                    // value gives 0.
                    if (cnd.AdapterCnd.OperatorType == AdapterEnum.OperatorTypes.BigOrNot)
                    {
                        Adapter.CmpType = 1;//大于比较
                    }
                    else
                    {
                        Adapter.CmpType = 0;//不等于比较
                    }

                    // Signals are sent by global index in list order; an empty list yields an
                    // empty SigIndexList.
                    foreach (AdapterReadElement sigIndex in cnd.AdapterCnd.ListSignal)
                    {
                        Adapter.SigIndexList.Add((uint)sigIndex.GloIndex);
                    }

                    // The threshold is sent as the stored value with no unit conversion, unlike
                    // the generic branch further down.
                    proCndItem.CmpDataF = cnd.Value;

                    proCndItem.ExtDevCondition = Adapter.Build();
                }
                else if (cnd.ConditionType == Common.ConditionStep.type.AdapterConditionFun)
                {
                    BTSPLUS.TProtoExtDevCondCmp.Builder Adapter = BTSPLUS.TProtoExtDevCondCmp.CreateBuilder();
                    if (cnd.ConvertFunCnd.OperatorType == AdapterEnum.OperatorTypes.BigOrNot)
                    {
                        Adapter.CmpType = 1;//大于比较
                    }
                    else
                    {
                        Adapter.CmpType = 0;//不等于比较
                    }
                    // The read function's index is sent alongside the global indices of its read
                    // items, in list order.
                    Adapter.FunIndex = (uint)cnd.ConvertFunCnd.ReadFun.Index;
                    foreach (AdapterReadElement sigIndex in cnd.ConvertFunCnd.ReadFun.ListReadItem)
                    {
                        Adapter.SingleList.Add((uint)sigIndex.GloIndex);
                    }

                    proCndItem.CmpDataF = cnd.Value;

                    proCndItem.ExtDevCondCmp = Adapter.Build();
                }
                else if (cnd.ConditionType == Common.ConditionStep.type.AdapterCtrlCond)
                {
                    BTSPLUS.TProtoExtDevCondSet.Builder Adapter = BTSPLUS.TProtoExtDevCondSet.CreateBuilder();
                    Adapter.EnableGoto = cnd.AdapterParamSetCnd.HaveGoto;
                    // The tip text holds the step ID, the step type text and the 1-based position
                    // of this condition among those emitted so far in this section. It is passed
                    // together with the control function to GetProAdapterFunParam.
                    string StepTipName = string.Format("工步{0}({1}),如果条件{2}", stepItem.StepID, StepType.Text(stepItem.StepTypee), (CndCount + 1));
                    Adapter.Block = GetProAdapterFunParam(cnd.AdapterParamSetCnd.AdapterCtrlFun, StepTipName);
                    proCndItem.ExtDevCondSet = Adapter.Build();
                }
                else if (cnd.ConditionType == ConditionStep.type.PlcCnd)
                {
                    // Without a PlcCnd object this condition is sent with neither a PLC block nor
                    // a comparison value.
                    if (cnd.PlcCnd != null)
                    {
                        BTSPLUS.TProtoAutoPlcCondition.Builder autoplc = BTSPLUS.TProtoAutoPlcCondition.CreateBuilder();
                        autoplc.StatusType = cnd.PlcCnd.plcType;
                        autoplc.AndOrNot = cnd.PlcCnd.AndOrNot;
                        autoplc.AddRangeIndex(cnd.PlcCnd.listIndex);
                        proCndItem.AutoPlcCond = autoplc.Build();
                        proCndItem.CmpDataF = cnd.PlcCnd.Value;
                    }
                }
                else if (cnd.ConditionType != ConditionStep.type.CapacityCnd
                        && cnd.ConditionType != ConditionStep.type.SocCnd)
                {
                    if (cnd.ConditionType == ConditionStep.type.CapacityAhCnd)
                    {
                        // Ah capacity is divided by 1000 before conversion with the mAH unit
                        // index; a stored 2500 enters the conversion as 2.5.
                        proCndItem.CmpDataF = Common.SystemUnit.ToDisplayValue(cnd.Value / 1000.0, Common.Unit.UnitIndex.mAH);
                    }
                    else
                    {
                        // The unit index is looked up for this condition type through
                        // ConditionStep.UnitIndex.
                        proCndItem.CmpDataF = Common.SystemUnit.ToDisplayValue(cnd.Value, ConditionStep.UnitIndex(cnd.ConditionType));
                    }
                }
                else
                {
                    proCndItem.CmpDataF = cnd.Value;
                }

                // A random range is sent only when the function is Random and a range is enabled.
                // A min or max string that fails to parse becomes 0, because TryParse writes 0 on
                // failure.
                if (cnd.FuncParam != null && cnd.FuncParam.Function == ConditionStep.FuncType.Random
                    && cnd.FuncParam.IsSetRange)
                {
                    float min = 0, max = 0;
                    float.TryParse(cnd.FuncParam.MinValue, out min);
                    proCndItem.RandomMin = min;
                    float.TryParse(cnd.FuncParam.MaxValue, out max);
                    proCndItem.RandomMax = max;
                }
                proCndItem.AuxID = (UInt32)cnd.AuxID;

                // CndCount advances only for conditions that reach this point, which keeps tip
                // numbering in step with the emitted list.
                proStepItem.StepConditionList.Add(proCndItem.Build());
                CndCount++;
            }

            // N2 group expressions go into the same StepConditionList after the ordinary
            // conditions. Unlike those, every entry is compiled, and a failed compile drops the
            // entry after logging. CndCount is not touched in this loop.
            foreach (ConditionStep cnd in stepItem.Atl.Safe.ListN2Group)
            {
                BTSPLUS.TProtoStepCondition.Builder proCndItem = BTSPLUS.TProtoStepCondition.CreateBuilder();

                proCndItem.CmpType = (UInt32)cnd.ConditionType;

                string errmsg = string.Empty;

                byte[] Buf = ExpressionFile.Complit(cnd.Expression, ref errmsg);

                if (Buf == null)
                {
                    LogFile.LogErr(string.Format("编译表达式{0}：{1}失败，失败原因:{2}", cnd.ExpressionName, cnd.Expression, errmsg));
                    continue;
                }

                proCndItem.ExpCodeBuf = ByteString.CopyFrom(Buf);
                proCndItem.ExpCodeName = cnd.ExpressionName;
                proCndItem.ExpCode = cnd.Expression;

                proCndItem.Func = (uint)cnd.Function;

                proCndItem.ArrayType = (uint)cnd.ArrayType;
                proCndItem.ArrayNum = (uint)cnd.ArrayCount;

                proCndItem.OperatorCondition = cnd.CompareType;

                proCndItem.JumpStepNo = (uint)cnd.JumpLine;

                proCndItem.GlobalType = (uint)cnd.GlobleType;
                proCndItem.GlobalUserID = (uint)cnd.GlobleVarUserID;
                proCndItem.GlobalVarID = (uint)cnd.ISGlobleVarID;


                // Group actions are listed only when the jump target is one of these two values;
                // for any other JumpLine the GroupActionList stays empty.
                if ((int)cnd.JumpLine == 0xFFF5 || (int)cnd.JumpLine == 0xFFF4)
                {
                    bool swith = false;
                    // When both 进入 and 退出 are selected they are merged: 进入 itself is skipped and
                    // 退出 emits two codes. With 进入 = a and 退出 = b selected, the list becomes b+1
                    // then b. With only 进入 selected, it becomes a+1.
                    if (cnd.ListN2Goto.Contains(ExpressionN2Group.GotoType.进入) && cnd.ListN2Goto.Contains(ExpressionN2Group.GotoType.退出))
                    {
                        swith = true;
                    }
                    foreach (ExpressionN2Group.GotoType goType in cnd.ListN2Goto)
                    {

                        if (swith && goType == ExpressionN2Group.GotoType.进入)
                        {
                            continue;
                        }
                        if (swith && goType == ExpressionN2Group.GotoType.退出)
                        {
                            proCndItem.GroupActionList.Add((UInt32)(goType + 1));
                            proCndItem.GroupActionList.Add((UInt32)(goType));
                            continue;
                        }
                        // Any other selected goto type is emitted as its enum value plus one, in
                        // the order ListN2Goto holds them.
                        proCndItem.GroupActionList.Add((UInt32)(goType + 1));
                    }
                }

                // The threshold is sent as stored, with no unit conversion.
                proCndItem.CmpDataF = cnd.Value;
                proCndItem.AuxID = (UInt32)cnd.AuxID;

                proStepItem.StepConditionList.Add(proCndItem.Build());

            }

            #region DBC条件
            // DBC conditions go to their own list, and tip numbering restarts at 1.
            CndCount = 0;
            foreach (DBCcndStep cnd in stepItem.Limit.ListDBC)
            {
                BTSPLUS.TProtoStepDbcCondition.Builder proCndItem = BTSPLUS.TProtoStepDbcCondition.CreateBuilder();
                // BMS send, environment and adapter control entries keep their own condition type.
                // Every other DBC entry is sent as a plain signal comparison.
                if (cnd.ConditionType == ConditionStep.type.BmsAutoTriggerSendCnd)
                {
                    BTSPLUS.TProtoBmsTriggerSendSignal.Builder proBmsSignal = BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder();
                    proBmsSignal.SendIndex = (uint)cnd.BmsSendSignal.SendIndex;
                    proBmsSignal.BmsBusID = (uint)cnd.BmsSendSignal.BmsBusID;
                    proBmsSignal.Name = cnd.BmsSendSignal.SignalName;
                    proCndItem.BmsSendSignal = proBmsSignal.Build();
                }
                else if (cnd.ConditionType == Common.ConditionStep.type.EnvironmentCnd)
                {
                    if (cnd.Environment != null)
                    {
                        proCndItem.BMSCondSetEnv = GetEnvironment(cnd.Environment);
                    }
                }
                else if (cnd.ConditionType == ConditionStep.type.AdapterCtrlCond)
                {
                    BTSPLUS.TProtoExtDevCondSet.Builder Adapter = BTSPLUS.TProtoExtDevCondSet.CreateBuilder();
                    Adapter.EnableGoto = cnd.AdapterParamSet.HaveGoto;
                    string StepTipName = string.Format("工步{0}({1}),DBC条件{2}", stepItem.StepID, StepType.Text(stepItem.StepTypee), (CndCount + 1));
                    Adapter.Block = GetProAdapterFunParam(cnd.AdapterParamSet.AdapterCtrlFun, StepTipName);
                    proCndItem.BMSCondSetExtDev = Adapter.Build();
                }
                else
                {
                    // This overwrites ConditionType on the caller's DBCcndStep object, not only on
                    // the message, so the source item holds DbcCondition after conversion. The
                    // CmpType assignment after the branches then sends that value.
                    cnd.ConditionType = ConditionStep.type.DbcCondition;
                    proCndItem.OperatorCondition = cnd.CompareType;
                    proCndItem.CmpDataF = cnd.Value;
                    proCndItem.JumpStepNo = (uint)cnd.JumpLine;

                    proCndItem.GlobalType = (uint)cnd.GlobleType;
                    proCndItem.GlobalUserID = (uint)cnd.GlobleVarUserID;

                    proCndItem.SignalName = cnd.DBCsignal;
                    proCndItem.SignalUnit = cnd.Unit;
                    proCndItem.Comment = cnd.Comment;
                }
                // Assigned after the branches so it reflects any type rewrite made in the else
                // branch.
                proCndItem.CmpType = (UInt32)cnd.ConditionType;


                proStepItem.StepDbcConditionList.Add(proCndItem.Build());
                CndCount++;
            }
            #endregion

            #region SMBUS条件
            {
                // SMBUS conditions follow the DBC section: their own list, numbering restarted at
                // 1, and the same three special types.
                CndCount = 0;
                foreach (SmbusCnd cnd in stepItem.Limit.ListSmbusCnd)
                {
                    BTSPLUS.TProtoStepSmbusCondition.Builder proCndItem = BTSPLUS.TProtoStepSmbusCondition.CreateBuilder();
                    if (cnd.ConditionType == ConditionStep.type.BmsAutoTriggerSendCnd)
                    {
                        BTSPLUS.TProtoBmsTriggerSendSignal.Builder proBmsSignal = BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder();
                        proBmsSignal.SendIndex = (uint)cnd.BmsSendSignal.SendIndex;
                        proBmsSignal.BmsBusID = (uint)cnd.BmsSendSignal.BmsBusID;
                        proBmsSignal.Name = cnd.BmsSendSignal.SignalName;
                        proCndItem.BmsSendSignal = proBmsSignal.Build();
                    }
                    else if (cnd.ConditionType == Common.ConditionStep.type.EnvironmentCnd)
                    {
                        if (cnd.Environment != null)
                        {
                            proCndItem.SMBCondSetEnv = GetEnvironment(cnd.Environment);
                        }
                    }
                    else if (cnd.ConditionType == Common.ConditionStep.type.AdapterCtrlCond)
                    {
                        BTSPLUS.TProtoExtDevCondSet.Builder Adapter = BTSPLUS.TProtoExtDevCondSet.CreateBuilder();
                        Adapter.EnableGoto = cnd.AdapterParamSet.HaveGoto;
                        string StepTipName = string.Format("工步{0}({1}),SMBUS条件{2}", stepItem.StepID, StepType.Text(stepItem.StepTypee), (CndCount + 1));
                        Adapter.Block = GetProAdapterFunParam(cnd.AdapterParamSet.AdapterCtrlFun, StepTipName);
                        proCndItem.SMBCondSetExtDev = Adapter.Build();
                    }
                    else
                    {
                        // As in the DBC section, this rewrites the source item's ConditionType to
                        // SmbusCondition before it is copied into CmpType.
                        cnd.ConditionType = ConditionStep.type.SmbusCondition;

                        proCndItem.OperatorCondition = cnd.CompareType;
                        proCndItem.CmpDataF = cnd.Value;
                        proCndItem.JumpStepNo = (uint)cnd.JumpLine;

                        proCndItem.GlobalType = (uint)cnd.GlobleType;
                        proCndItem.GlobalUserID = (uint)cnd.GlobleVarUserID;

                        proCndItem.Name = cnd.Name;
                        proCndItem.SignalUnit = cnd.Unit;
                        proCndItem.Comment = cnd.Comment;
                    }
                    proCndItem.CmpType = (UInt32)cnd.ConditionType;

                    proStepItem.StepSmbusConditionList.Add(proCndItem.Build());
                    CndCount++;
                }
            }
            #endregion
        }

        /// <summary>限制构成工艺文件结构
        /// </summary>
        public static BTSPLUS.TProtoStepGlobalProtect StepGlobalPrtToProto(StepGlobalPrt prt)
        {
            // The builder is created before the try so both the normal path and the catch can
            // return it. After an exception the message holds only the fields assigned before the
            // throw.
            BTSPLUS.TProtoStepGlobalProtect.Builder proStepPrt = BTSPLUS.TProtoStepGlobalProtect.CreateBuilder();

            try
            {
                // A null input produces an empty message with every optional field unset.
                if (prt == null)
                    return proStepPrt.Build();

                // Each string limit is sent only when it has non-whitespace text. Text that fails
                // to parse is still sent as 0, because TryParse writes 0 on failure; TempH = "abc"
                // gives TempUpper = 0 rather than no upper limit.
                if (!string.IsNullOrWhiteSpace(prt.ValidAuxChlCount))
                {
                    UInt32 u32;
                    UInt32.TryParse(prt.ValidAuxChlCount, out u32);
                    proStepPrt.ValidAuxChlCount = u32;
                }

                if (!string.IsNullOrWhiteSpace(prt.TempH))
                {
                    float fm;
                    float.TryParse(prt.TempH, out fm);
                    // Float limits are wrapped in FloatValue, so an absent limit (no wrapper)
                    // stays distinct from a limit of 0.
                    proStepPrt.TempUpper = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.TempL))
                {
                    float fm;
                    float.TryParse(prt.TempL, out fm);
                    proStepPrt.TempLower = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.ScramVoltH))
                {
                    float fm;
                    float.TryParse(prt.ScramVoltH, out fm);
                    proStepPrt.ScramVoltUpper = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.ScramVoltL))
                {
                    float fm;
                    float.TryParse(prt.ScramVoltL, out fm);
                    proStepPrt.ScramVoltLower = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }

                if (!string.IsNullOrWhiteSpace(prt.TempEarlyWarning))
                {
                    float fm;
                    float.TryParse(prt.TempEarlyWarning, out fm);
                    proStepPrt.TempEarlyWarning = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.TempWarning))
                {
                    float fm;
                    float.TryParse(prt.TempWarning, out fm);
                    proStepPrt.TempWarning = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.FreeCurrH))
                {
                    float fm; float.TryParse(prt.FreeCurrH, out fm);
                    proStepPrt.FreeCurrH = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }
                if (!string.IsNullOrWhiteSpace(prt.FreeCurrL))
                {
                    float fm;
                    float.TryParse(prt.FreeCurrL, out fm);
                    proStepPrt.FreeCurrL = google.protobuf.FloatValue.CreateBuilder().SetValue(fm).Build();
                }

                #region 抛出参数设置
                //抛出参数设置
                if (prt.ParamCount != 0)
                {
                    int ItemCount = prt.ListthrowParams.Count();
                    for (int i = 0; i < ItemCount; i++)
                    {
                        BTSPLUS.TStepThrowParam.Builder oneItem = BTSPLUS.TStepThrowParam.CreateBuilder();

                        oneItem.ParamType = prt.ListthrowParams[i].ParamType;

                        oneItem.ParamNumber = prt.ListthrowParams[i].ParamNumber;

                        // GlobalValueNum is sent one lower than stored; a stored 1 goes out as 0.
                        oneItem.GlobalValueNum = prt.ListthrowParams[i].GlobalValueNum - 1;

                        proStepPrt.ThrowParamList.Add(oneItem.Build());
                    }
                }
                #endregion
                #region adapter
                // The map is sent only when AdapterRtDf exists and reports a value through
                // HasValue.
                if (prt.AdapterRtDf != null && prt.AdapterRtDf.HasValue())
                {
                    BTSPLUS.TExternalDevMapInfo.Builder map = BTSPLUS.TExternalDevMapInfo.CreateBuilder();
                    map.DevType = 5;
                    map.VirtualAuxId = 10001;
                    var ListCnt = prt.AdapterRtDf.ListItem.Count;

                    // Signals are listed by global index in ListItem order.
                    for (int i = 0; i < ListCnt; i++)
                    {
                        map.SignalNumList.Add((uint)prt.AdapterRtDf.ListItem[i].GloIndex);
                    }
                    // One PLC info entry is built for each index from GetAllPlcIndex, each with
                    // the levels and signal global indices that AdapterRtDf returns for that PLC.
                    List<int> PlcIndex = prt.AdapterRtDf.GetAllPlcIndex();
                    ListCnt = PlcIndex.Count;
                    for (int i = 0; i < ListCnt; i++)
                    {
                        BTSPLUS.TExternalDevPlcInfo.Builder plc = BTSPLUS.TExternalDevPlcInfo.CreateBuilder();
                        plc.Index = (uint)PlcIndex[i];
                        foreach (int level in prt.AdapterRtDf.GetAllLevelIndex(PlcIndex[i]))
                        {
                            // Levels are shifted down by one and clamped at zero: level 3 is sent
                            // as 2, while 1, 0 and any negative level are all sent as 0.
                            if (level > 0)
                            {
                                plc.LevelList.Add((uint)(level - 1));
                            }
                            else
                            {
                                plc.LevelList.Add(0);
                            }

                        }
                        foreach (int signalIndex in prt.AdapterRtDf.GetAllSignalGloIndex(PlcIndex[i]))
                        {
                            plc.SignalList.Add((uint)signalIndex);
                        }

                        map.PlcInfoList.Add(plc.Build());
                    }
                    proStepPrt.ExternalDevMapInfo = map.Build();
                }
                #endregion
                // Cycle statistics are sent only when CycleType is set; IsSimAsDC is encoded as 1
                // for true and 0 for false.
                if (prt.CycleType != null)
                {
                    BTSPLUS.TCycleStatistics.Builder TypeItem = BTSPLUS.TCycleStatistics.CreateBuilder();
                    TypeItem.Type = (UInt32)prt.CycleType.T;
                    TypeItem.SimAsDC = (uint)((prt.CycleType.IsSimAsDC) ? 1 : 0);
                    proStepPrt.CycleStatics = TypeItem.Build();
                }
                return proStepPrt.Build();

            }
            catch (Exception ex)
            {
                // The exception is logged in full and swallowed, so the caller receives a message
                // on both paths and cannot tell a partial result from a complete one.
                LogFile.LogErr(ex.ToString());
                return proStepPrt.Build();
            }

        }
    }
}
