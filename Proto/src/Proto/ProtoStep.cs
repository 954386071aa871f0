/*
 * Converts battery-test step programs between the in-memory Step/StepItem model and the protobuf
 * messages sent to devices. On the way out, StepItemToProto fills a TStepInfo builder from the
 * item's limit, cutoff, record, protection and condition data, and StepLimitToProto converts each
 * limit value from base units to display units with SystemUnit.ToDisplayValue. On the way in,
 * StepFromProto either hex-decodes each stored SqlStep into a TPacketStepData and walks it
 * recursively into step.ListStep, or hands the records to Step.Decode. It then derives the rate
 * type and normalises the battery mass on the shared Step object. The static constructor exposes
 * the record reader to Step through the Step.ReadStepRecord hook.
 */
using System.Collections.Generic;
using Common;
using BTSPLUS;
using StepType = Common.StepType; // BTSPLUS.StepType is the umbrella class of StepType.proto
using Google.ProtocolBuffers;
using google.protobuf;
using System;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Runs once, before the first access to any static member of ProtoStep. Until then
        /// Step.ReadStepRecord does not point at StepItemFromProto, so code in Step that reads
        /// records through the hook depends on ProtoStep having been touched first.
        /// </summary>
        static ProtoStep()
        {
            Step.ReadStepRecord = StepItemFromProto;
        }

        /// <summary>
        /// 工步转为协议参数结构体
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="nStandardCap"></param>
        /// <returns></returns>
        public static TStepInfo.Builder StepItemToProto(StepItem stepItem, int nStandardCap)
        {
            // Each part is built by its own converter into a separate sub-message. ToProtoStepCnd
            // instead receives the builder itself and writes its condition fields directly onto
            // it.
            TStepInfo.Builder stepInfo = TStepInfo.CreateBuilder();
            stepInfo.StepSet = StepLimitToProto(stepItem);
            stepInfo.StepCut = StepCutoffToProto(stepItem);
            stepInfo.StepRecord = StepRecordToProto(stepItem);
            // Only the protection part depends on the standard capacity, so nStandardCap is passed
            // to no other converter.
            stepInfo.StepProtect = StepPrtToProto(stepItem, nStandardCap);
            ToProtoStepCnd(stepInfo, stepItem);

            // StepID and StepType are not assigned here, and the builder is returned unbuilt, so
            // those fields can still be set on it before Build.
            return stepInfo;
        }

        /// <summary>
        /// 工步集合解析为步骤对象
        /// </summary>
        /// <param name="listSqlStep"></param>
        /// <param name="fCurrRange"></param>
        /// <param name="devType"></param>
        /// <param name="step"></param>
        /// <param name="bHideCtrl">是否隐藏辅助控制</param>
        public static void StepFromProto(List<SqlStep> listSqlStep, float fCurrRange, DevType.type devType, Step step, bool bHideCtrl)
        {
            // Each record is a serialized step packet. Other devices than Plus devices go through
            // Step.Decode (which reads them with StepItemFromProto), and only that path is followed
            // by SetDecodeCndSignal.
            if (DevType.IsPlus(devType))
            {
                // Every record appends to the same step.ListStep, so several records accumulate
                // into one program. The whole-program fields (WholePrt, RateTypee, MultCap,
                // SpecificCap) are reassigned by each record, so the last record's values are the
                // ones kept.
                foreach (SqlStep item in listSqlStep)
                {
                    StepItemFromProto(item, step);
                }
                // In this branch RateTypee comes from each packet's RateMode, and no
                // condition-signal pass runs.
                step.SetDecodeAdapterParam();
            }
            else
            {
                // This path works from fCurrRange and bHideCtrl. The Plus branch ignores both of
                // those parameters.
                step.Decode(listSqlStep, fCurrRange, devType, bHideCtrl);
                step.SetDecodeCndSignal();
                step.SetDecodeAdapterParam();
            }

            // When the first step item carries a nominal capacity, its Other.param2 overrides any
            // RateTypee set during decoding. For example, param2 "2" gives (RateType)2. A
            // non-numeric or missing value makes TryParse leave tempind at 0, so the rate type
            // becomes enum value 0.
            if (step.ListStep.Count > 0 && !string.IsNullOrWhiteSpace(step.ListStep[0].NominalCapacity))
            {
                int tempind = 0;
                int.TryParse(step.ListStep[0].Other.param2, out tempind);
                step.RateTypee = (Step.RateType)tempind;
            }

            // A mass of exactly "0" is treated as unset and cleared. Other non-blank masses are
            // converted to the base mass unit only when RateTypee is at or below PerGram, so this
            // relies on the enum's numeric order.
            if(step.BatteryMass == "0")
            {
                step.BatteryMass = string.Empty;
            }
            else if (!string.IsNullOrWhiteSpace(step.BatteryMass) && step.RateTypee <= Step.RateType.PerGram)
            {
                step.BatteryMass = SystemUnit.ToBaseValueStr(step.BatteryMass, Unit.UnitIndex.Mass);
            }
        }

        /// <summary>
        /// 工步集合解析为对应工步
        /// </summary>
        /// <param name="stepSqlItem"></param>
        /// <param name="step"></param>
        private static void StepItemFromProto(SqlStep stepSqlItem, Step step)
        {
            // StepData holds the packet as a hex string, two characters per byte. For example,
            // "0A1F" gives the bytes 0x0A and 0x1F. Integer division drops a trailing odd
            // character, and a non-hex pair makes byte.Parse throw a FormatException.
            List<byte> bytelist = new List<byte>();
            int len = stepSqlItem.StepData.Length / 2;
            for (int i = 0; i < len; i++)
            {
                byte btv = byte.Parse(stepSqlItem.StepData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                bytelist.Add(btv);
            }
            // The capacity used for protection decoding is the Step's own StandardCap, so it must
            // be set on step before this call.
            StepItemValeFromProto(TPacketStepData.ParseFrom(bytelist.ToArray()), step, step.StandardCap);
        }

        /// <summary>
        /// 解析工步参数
        /// </summary>
        /// <param name="stepProto"></param>
        /// <param name="step"></param>
        /// <param name="nStandardCap"></param>
        private static void StepItemValeFromProto(TPacketStepData stepProto, Step step, int nStandardCap)
        {
            // This is the recursive decoder: a CycleStart entry's SubStep is itself a
            // TPacketStepData, decoded by this same method into a fresh nested Step. Nesting depth
            // follows the packet.
            foreach (TStepInfo stepInfo in stepProto.StepInfoList)
            {
                StepItem tempStepItem = new StepItem();
                tempStepItem.StepID = (int)stepInfo.StepID;
                tempStepItem.StepTypee = (StepType.type)stepInfo.StepType;

                // A cycle-start item only carries its nested Step. Its limit, cutoff, record,
                // protection and condition fields are not read from the proto and stay at StepItem
                // defaults.
                if (tempStepItem.StepTypee == StepType.type.CycleStart)
                {
                    Step subStep = new Step();
                    StepItemValeFromProto(stepInfo.SubStep, subStep, nStandardCap);
                    subStep.Remark = stepInfo.SubStepRemark;
                    // The sub-step's own global fields (WholePrt, RateTypee, and so on) were
                    // already filled by the recursive call. Only the remark and cycle bounds are
                    // added here.
                    subStep.StartStepID = (int)stepInfo.SubStep.StartStepID;

                    // The cycle start and end numbers are copied only when non-blank, so an empty
                    // proto string keeps the Step's default values.
                    if (!string.IsNullOrWhiteSpace(stepInfo.SubStep.CycleStartNo))
                    {
                        subStep.StepNoCycle = stepInfo.SubStep.CycleStartNo;
                    }

                    if (!string.IsNullOrWhiteSpace(stepInfo.SubStep.CycleEndNo))
                    {
                        subStep.StepNoCycleEnd = stepInfo.SubStep.CycleEndNo;
                    }
                    tempStepItem.SubStep = subStep;
                }
                else
                {
                    StepLimitFromProto(stepInfo.StepSet, tempStepItem);
                    StepCutoffFromProto(stepInfo.StepCut, tempStepItem);
                    StepRecordFromProto(stepInfo.StepRecord, tempStepItem);
                    StepProtectFromProto(stepInfo.StepProtect, tempStepItem, nStandardCap);
                    FromProtoStepCnd(stepInfo, tempStepItem);
                }

                step.ListStep.Add(tempStepItem);
            }

            // The packet-wide record and protection settings go into a fresh StepPrtItem,
            // replacing any earlier WholePrt. This protection overload is called without
            // nStandardCap, unlike the per-item call.
            step.WholePrt = new StepPrtItem();
            StepRecordFromProto(stepProto.GlobalRecord, step.WholePrt);
            StepProtectFromProto(stepProto.GlobalProtect, step.WholePrt);

            // RateMode is cast through int to the Step.RateType enum, so unknown numbers pass
            // through as undefined enum values.
            step.RateTypee = (Step.RateType)(int)(stepProto.RateMode);

            // MultCap and NominalCap are optional wrapper fields checked with Has*. MultCap is
            // converted to the base capacity-multiplier unit, while NominalCap is stored as its
            // plain string form without conversion.
            if (stepProto.HasMultCap)
            {
                step.MultCap = Common.SystemUnit.ToBaseValueStr(stepProto.MultCap.Value.ToString(), Unit.UnitIndex.CapacityMultiplier);
            }

            if (stepProto.HasNominalCap)
            {
                step.SpecificCap = stepProto.NominalCap.Value.ToString();
            }

            // The global parameters are applied last, after all items and the whole-program
            // protection are in place.
            StepGlobalPrtFromProto(stepProto.GlobalParam, step);
        }

        /// <summary>
        /// 设定参数限制转协议参数
        /// </summary>
        /// <param name="stepItem"></param>
        /// <returns></returns>
        private static TProtoStepSet StepLimitToProto(StepItem stepItem)
        {
            // A proto field is set only when its source string is non-blank or its object is
            // non-null. Absent values stay unset in the message rather than being sent as zero.
            TProtoStepSet.Builder stepProto = TProtoStepSet.CreateBuilder();

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCurr))
            {
                // ToDisplayValue turns the stored base-unit string into the unit the protocol
                // expects. The float cast can lose precision.
                stepProto.Current = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitCurr, Unit.UnitIndex.Current)).Build();
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitRate))
            {
                // The C-rate is parsed as-is with no unit conversion. A non-numeric string makes
                // float.Parse throw.
                stepProto.CRate = FloatValue.CreateBuilder().SetValue(float.Parse(stepItem.Limit.limitRate)).Build();
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitVolt))
            {
                stepProto.Voltage = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitVolt, Unit.UnitIndex.Voltage)).Build();//电压
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitPow))
            {
                stepProto.Power = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitPow, Unit.UnitIndex.Power)).Build();//功率
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitIr))
            {
                stepProto.Resistance = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.limitIr, Unit.UnitIndex.Resistance)).Build();//电阻
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
            {
                // CurrRange is divided by 1000 before sending. For example, "5000" becomes 5.0.
                stepProto.CurRange = FloatValue.CreateBuilder().SetValue(float.Parse(stepItem.Prt.CurrRange) / 1000).Build();
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.FormationPressure))
            {
                stepProto.Pressure = FloatValue.CreateBuilder().SetValue(float.Parse(stepItem.Limit.FormationPressure)).Build();
            }

            // The non-blank check is on the string, but the value sent is the StartStepIDInt
            // integer property, cast to uint.
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.startStepID))
            {
                stepProto.CycleStartNo = (uint)stepItem.Limit.StartStepIDInt;
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cycleCount))
            {
                stepProto.CycleLoopCnt = (uint)stepItem.Limit.cycleCountInt;
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.jumpStepID))
            {
                // This value is parsed directly from the string. Negative or non-numeric text
                // makes uint.Parse throw.
                stepProto.JempStepNo = uint.Parse(stepItem.Limit.jumpStepID);
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVolt))
            {
                stepProto.AuxVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.auxLimitVolt, Unit.UnitIndex.Voltage)).Build();//电压
            }


            // Pulse data is sent only for Pulse steps. Each point's value is converted as current
            // or power depending on the pulse type. Its time is converted to display time units
            // and truncated by the uint cast.
            if (stepItem.Limit.pulseValue != null && stepItem.StepTypee == StepType.type.Pulse)
            {
                TProtoPulseSet.Builder pulseProto = TProtoPulseSet.CreateBuilder();
                pulseProto.PulseCycleNum = stepItem.Limit.pulseValue.Cycle;
                pulseProto.PulseType = (uint)stepItem.Limit.pulseValue.PulseType;

                foreach (PulseStepItem item in stepItem.Limit.pulseValue.ListPulse)
                {
                    TProtoPulseCont.Builder contProto = TProtoPulseCont.CreateBuilder();
                    if (stepItem.Limit.pulseValue.PulseType == PulseStep.type.Curr)
                    {
                        contProto.PulseValue = (float)SystemUnit.ToDisplayValue(item.Value, Unit.UnitIndex.Current);
                    }
                    else
                    {
                        contProto.PulseValue = (float)SystemUnit.ToDisplayValue(item.Value, Unit.UnitIndex.Power);
                    }
                    contProto.PulseTime = (uint)SystemUnit.ToDisplayValue(item.PulseTime, Unit.UnitIndex.Time);
                    pulseProto.PulseContList.Add(contProto.Build());
                }
                stepProto.Pulse = pulseProto.Build();
            }

            // Temperature-follow entries are added for any step type whenever TempFloww is set.
            // Each entry is appended to the repeated TempFollowList.
            if (stepItem.Prt.TempFloww != null)
            {
                foreach (TempFlowItem item in stepItem.Prt.TempFloww.ListItem)
                {
                    TProtoTempFollow.Builder tempProto = TProtoTempFollow.CreateBuilder();
                    tempProto.TempL = (float)SystemUnit.ToDisplayValue(item.TempL, Unit.UnitIndex.Temp);
                    tempProto.TempH = (float)SystemUnit.ToDisplayValue(item.TempH, Unit.UnitIndex.Temp);
                    tempProto.IntervalType = (uint)item.T;
                    tempProto.Value = (float)item.Value;
                    tempProto.AuxID = (uint)item.AuxID;
                    tempProto.DevID = (uint)item.DevID;
                    tempProto.UnitID = (uint)item.UnitID;
                    tempProto.ChlID = (uint)item.ChlID;
                    stepProto.TempFollowList.Add(tempProto.Build());
                }
            }

            // A CCSlope step reuses the Pulse field and the pulse message types. The slope type is
            // shifted by 11, so slope type value 1 is sent as pulse type 12. Because a step has
            // one StepTypee, at most one of the pulse and slope branches writes stepProto.Pulse.
            if (stepItem.Limit.SlopeValue != null && stepItem.StepTypee == StepType.type.CCSlope)
            {
                SlopeStep slopeItem = stepItem.Limit.SlopeValue;
                TProtoPulseSet.Builder pulseProto = TProtoPulseSet.CreateBuilder();
                pulseProto.PulseCycleNum = slopeItem.Cycle;
                pulseProto.PulseType = (uint)slopeItem.SlopeType + 11;

                foreach (SlopeStepItem item in slopeItem.ListSlopeItem)
                {
                    TProtoPulseCont.Builder contProto = TProtoPulseCont.CreateBuilder();
                    // Both voltage slope kinds convert their start and end values as voltage.
                    // Every other slope kind converts them as current. SlopeValue itself is sent
                    // without unit conversion.
                    if (slopeItem.SlopeType == SlopeStep.type.Volt || slopeItem.SlopeType == SlopeStep.type.Volt2)
                    {
                        contProto.PulseValue = (float)SystemUnit.ToDisplayValue(item.StartValue, Unit.UnitIndex.Voltage);
                        contProto.EndValue = (float)SystemUnit.ToDisplayValue(item.EndValue, Unit.UnitIndex.Voltage);
                    }
                    else
                    {
                        contProto.PulseValue = (float)SystemUnit.ToDisplayValue(item.StartValue, Unit.UnitIndex.Current);
                        contProto.EndValue = (float)SystemUnit.ToDisplayValue(item.EndValue, Unit.UnitIndex.Current);
                    }
                    contProto.SlopeValue = (float)item.SlopeValue;

                    pulseProto.PulseContList.Add(contProto.Build());
                }
                stepProto.Pulse = pulseProto.Build();
            }

            if (stepItem.Limit.simStep != null)
            {
                // A new GUID is generated on every encode and written back into the caller's
                // StepItem. Encoding the same item twice sends two different ids, and the model
                // keeps the latest one.
                stepItem.Limit.simStep.GUID = Guid.NewGuid();

                TProtoSimSet.Builder simStepProto = TProtoSimSet.CreateBuilder();
                simStepProto.SimGuid = ByteString.CopyFrom(stepItem.Limit.simStep.GUID.ToByteArray());
                simStepProto.SimMode = (uint)stepItem.Limit.simStep.SimMode;
                simStepProto.SimMult = stepItem.Limit.simStep.SimMult;
                stepProto.Sim = simStepProto.Build();
            }

            // Both limit expressions, when present, are written into the same stepProto builder,
            // with the first before the second.
            if (stepItem.Limit.LimitExpression1 != null)
            {
                ExpLimitToProto(stepItem.Limit.LimitExpression1, stepProto);
            }

            if (stepItem.Limit.LimitExpression2 != null)
            {
                ExpLimitToProto(stepItem.Limit.LimitExpression2, stepProto);
            }

            // CtrlType is always sent. Only the fields belonging to the matched control type are
            // filled, and types matching no branch send CtrlType alone.
            if (stepItem.Limit.ctrlValue != null)
            {
                ControlStep ctrlStepItem = stepItem.Limit.ctrlValue;
                TProtoCtrlStepPara.Builder ctrlStepProto = TProtoCtrlStepPara.CreateBuilder();
                ctrlStepProto.CtrlType = (uint)ctrlStepItem.ControlType;

                if (ctrlStepItem.ControlType == ControlStep.CtrlType.Delay)
                {
                    ctrlStepProto.SyncTime = (uint)SystemUnit.ToDisplayValue(ctrlStepItem.WaitTime, Unit.UnitIndex.Time);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.ValveVac || ctrlStepItem.ControlType == ControlStep.CtrlType.ValveVacEn)
                {
                    // Both valve-vacuum variants send the vacuum value in the Condition_Kpa unit,
                    // together with the method, type, and open and close times converted to
                    // display time.
                    ctrlStepProto.VaccuumVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.VacuumValueF, Unit.UnitIndex.Condition_Kpa);
                    ctrlStepProto.VacuumMethod = (uint)ctrlStepItem.VacuumStylee;
                    ctrlStepProto.VacuumType = (uint)ctrlStepItem.VacuumTypee;
                    ctrlStepProto.ValveOpenTime = (uint)SystemUnit.ToDisplayValue(ctrlStepItem.OpenTime, Unit.UnitIndex.Time);
                    ctrlStepProto.ValveCloseTime = (uint)SystemUnit.ToDisplayValue(ctrlStepItem.CloseTime, Unit.UnitIndex.Time);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.VacVerify || ctrlStepItem.ControlType == ControlStep.CtrlType.VacVerifyEn)
                {
                    ctrlStepProto.LeakVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.VacuumValueF, Unit.UnitIndex.Condition_Kpa);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.VacBalance)
                {
                    ctrlStepProto.PressVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.PressChangeF, Unit.UnitIndex.PressCutoff);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.TempCtrl || ctrlStepItem.ControlType == ControlStep.CtrlType.TempCtrlEn)
                {
                    ctrlStepProto.TempVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.TempCtrlF, Unit.UnitIndex.Temp);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.VacBalanceTemp || ctrlStepItem.ControlType == ControlStep.CtrlType.TempPressCtrl)
                {
                    ctrlStepProto.TempVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.TempCtrlF, Unit.UnitIndex.Temp);
                    ctrlStepProto.PressVar = (float)SystemUnit.ToDisplayValue(ctrlStepItem.PressChangeF, Unit.UnitIndex.PressCutoff);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.ValveN2 || ctrlStepItem.ControlType == ControlStep.CtrlType.OpenCircuit)
                {
                    ctrlStepProto.ModeOpenClose = (uint)ctrlStepItem.ModeOpenClose;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.PolarOper)
                {
                    ctrlStepProto.PolarStatus = (uint)ctrlStepItem.PolarStatusTypee;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.HumidityCtrl || ctrlStepItem.ControlType == ControlStep.CtrlType.TempHumidityCtrl)
                {
                    // Humidity is scaled by 1/100 with no unit table. For example, 55 is sent as
                    // 0.55.
                    ctrlStepProto.HumidityVar = (float)(ctrlStepItem.HumidityValueF / 100.0);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.Thickness)
                {
                    ctrlStepProto.Thickness = (uint)ctrlStepItem.ThickAction;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.WaterCooler)
                {
                    ctrlStepProto.Flow = (float)SystemUnit.ToDisplayValue(ctrlStepItem.Flow, Unit.UnitIndex.FlowLow);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.CheckSoc)
                {
                    ctrlStepProto.Voc = ctrlStepItem.Voc;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.OCV)
                {
                    ctrlStepProto.OcvMode = (uint)ctrlStepItem.OcvTestMode;
                    ctrlStepProto.OcvMaxTestCount = (uint)ctrlStepItem.OcvMaxTestCount;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.PressureSensorCtrl)
                {
                    ctrlStepProto.PressureSensorCtrl = 0;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.N2VacuumCtrl)
                {
                    ctrlStepProto.VacuumN2TriggerValue = (uint)ctrlStepItem.VacuumN2TriggerValue;
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.Environment)
                {
                    // Control-level environment settings reuse GetEnvironment, the same helper
                    // used for the step-level Environment further below.
                    ctrlStepProto.Environment = GetEnvironment(ctrlStepItem.Environment);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.CrossUnitCtrl)
                {
                    // Cross-unit control parameters are written into the builder by
                    // ProtoCtrlStep.Encode rather than assigned here.
                    ProtoCtrlStep.Encode(ctrlStepProto, ctrlStepItem);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.Action)
                {
                    ctrlStepProto.ExtDevCtrlData = GetProAdapterCustomParam(ctrlStepItem.AdapterCtrlParam);
                }
                else if (ctrlStepItem.ControlType == ControlStep.CtrlType.call_fun)
                {
                    // A label is built from the step ID and the step type text, then passed with
                    // the function parameters to GetProAdapterFunParam.
                    string strLoc = string.Format("工步{0}({1})", stepItem.StepID, StepType.Text(stepItem.StepTypee));
                    ctrlStepProto.ExtDevCtrlBlock = GetProAdapterFunParam(ctrlStepItem.AdapterCtrlFun, strLoc);
                }
                stepProto.CtrlPara = ctrlStepProto.Build();
            }
            // This runs for every step after the control block, whether or not a control step
            // exists.
            ToProtoIsSpeedCCCV(stepItem, stepProto);

            if (!string.IsNullOrWhiteSpace(stepItem.Prt.PresetReserveTimePause))
            {
                stepProto.PresetReserveTimePause = FloatValue.CreateBuilder()
                    .SetValue((float)SystemUnit.ToDisplayValue(stepItem.Prt.PresetReserveTimePause, Unit.UnitIndex.Reserve))
                    .Build();
            }

            // A non-numeric value leaves helper at 0, and the field is still sent as 0 because the
            // string was non-blank.
            if (!string.IsNullOrWhiteSpace(stepItem.Prt.SwitchAuxElectrode))
            {
                uint helper = 0;
                uint.TryParse(stepItem.Prt.SwitchAuxElectrode, out helper);
                stepProto.SwitchAuxElectrode = UInt32Value.CreateBuilder()
                    .SetValue(helper)
                    .Build();
            }

            if (stepItem.Limit.WaterCooler != null)
            {
                TProtoWaterCooler.Builder wc = TProtoWaterCooler.CreateBuilder();
                wc.Temp = (float)SystemUnit.ToDisplayValue(stepItem.Limit.WaterCooler.Temp, Unit.UnitIndex.Temp);
                // The cooler flow is scaled by 1/100, while the cooler temperature goes through
                // the temperature unit conversion.
                wc.Flow = (float)(stepItem.Limit.WaterCooler.Flow / 100.0);

                stepProto.WaterCooler = wc.Build();
            }

            if (stepItem.Limit.Environment != null)
            {
                stepProto.Environment = GetEnvironment(stepItem.Limit.Environment);
            }

            // FollowType and SignalType are always sent. Each of the current, power and voltage
            // sub-items is added only when its Has* flag is set.
            if (stepItem.Limit.followValue != null)
            {
                TProtoFollowParam.Builder fpp = TProtoFollowParam.CreateBuilder();
                fpp.FollowType = (uint)stepItem.Limit.followValue.FolType;
                fpp.SignalType = (uint)stepItem.Limit.followValue.SigType;

                if (stepItem.Limit.followValue.HasCurrFollow)
                {
                    TProtoFollowParamItem(fpp, stepItem.Limit.followValue.CurrFollow, FollowStep.FollowType.Curr);
                }
                if (stepItem.Limit.followValue.HasPowerFollow)
                {
                    TProtoFollowParamItem(fpp, stepItem.Limit.followValue.PowerFollow, FollowStep.FollowType.Power);
                }
                if (stepItem.Limit.followValue.HasVoltFollow)
                {
                    TProtoFollowParamItem(fpp, stepItem.Limit.followValue.VoltFollow, FollowStep.FollowType.Volt);
                }

                stepProto.FollowParam = fpp.Build();
            }

            if (stepItem.Limit.BmsLimit != null)
            {
                foreach (SignalLimit sigLimitItem in stepItem.Limit.BmsLimit.ListSigLimit)
                {
                    TProtoBmsLimit.Builder bmsLimit = TProtoBmsLimit.CreateBuilder();
                    bmsLimit.LimitType = (uint)sigLimitItem.LimitType;
                    bmsLimit.DBCGlobalID = sigLimitItem.SigGlobal;
                    // The message unit is sent one-based. UnitIndex 0 becomes 1.
                    bmsLimit.MsgUnit = (uint)sigLimitItem.UnitIndex + 1;
                    bmsLimit.IsAbs = (uint)sigLimitItem.AbsCmp;
                    bmsLimit.Comparison = (uint)sigLimitItem.CmpType;
                    bmsLimit.SignalName = sigLimitItem.SigName;
                    bmsLimit.SignalUnit = sigLimitItem.SigUnit;

                    stepProto.BmsLimitList.Add(bmsLimit.Build());
                }
            }

            // A non-numeric value parses to 0, and that 0 is still sent.
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.ChangeCVPre))
            {
                float tmpCVPrec = 0;
                float.TryParse(stepItem.Limit.ChangeCVPre, out tmpCVPrec);

                stepProto.ChangeCVPre = FloatValue.CreateBuilder().SetValue(tmpCVPrec).Build();
            }
            // These three helpers run last and add BMS communication time, signal limits and
            // minimum duration to the same builder before it is built.
            ToProtoBmsCommTime(stepItem, stepProto);
            ToProtoSignalLimit(stepItem, stepProto);
            ToProtoStepMinDuration(stepItem, stepProto);
            return stepProto.Build();
        }

        /// <summary>
        /// Builds one follow sub-item and stores it in the slot of fpp chosen by t. The max, min,
        /// cutoff and deviation values are always sent: blank or non-numeric text becomes 0 through
        /// TryParse, and no unit conversion is applied.
        /// </summary>
        private static void TProtoFollowParamItem(TProtoFollowParam.Builder proFollowItem, FollowStep.FollowStepItem followItem, FollowStep.FollowType t)
        {
            TProtoFollowParamItem.Builder protoItem = new TProtoFollowParamItem.Builder();
            protoItem.DBCGlobalID = followItem.SigGlobal;

            float tmpValue = 0;
            float.TryParse(followItem.OutputMax, out tmpValue);
            protoItem.MaxValue = FloatValue.CreateBuilder().SetValue(tmpValue).Build();

            tmpValue = 0;
            float.TryParse(followItem.OutputMin, out tmpValue);
            protoItem.MinValue = FloatValue.CreateBuilder().SetValue(tmpValue).Build();

            tmpValue = 0;
            float.TryParse(followItem.Cutoff, out tmpValue);
            protoItem.CutoffValue = FloatValue.CreateBuilder().SetValue(tmpValue).Build();

            tmpValue = 0;
            float.TryParse(followItem.CutoffDeviation, out tmpValue);
            protoItem.DiffValue = FloatValue.CreateBuilder().SetValue(tmpValue).Build();

            // The message unit is one-based here too, the same as in the BMS limits.
            protoItem.MsgUnit = (uint)followItem.UnitIndex + 1;
            protoItem.SignalName = followItem.SigName;
            protoItem.SignalUnit = followItem.SigUnit;

            // The initial value is optional. When present, it is converted with the unit that
            // matches the follow type: current, power or voltage.
            if (!string.IsNullOrWhiteSpace(followItem.InitialValue))
            {
                if (t == FollowStep.FollowType.Curr)
                {
                    protoItem.InitialValue = FloatValue.CreateBuilder()
                        .SetValue((float)SystemUnit.ToDisplayValue(followItem.InitialValue, Unit.UnitIndex.Current))
                        .Build();
                }
                else if (t == FollowStep.FollowType.Power)
                {
                    protoItem.InitialValue = FloatValue.CreateBuilder()
                        .SetValue((float)SystemUnit.ToDisplayValue(followItem.InitialValue, Unit.UnitIndex.Power))
                        .Build();
                }
                else if (t == FollowStep.FollowType.Volt)
                {
                    protoItem.InitialValue = FloatValue.CreateBuilder()
                        .SetValue((float)SystemUnit.ToDisplayValue(followItem.InitialValue, Unit.UnitIndex.Voltage))
                        .Build();
                }
            }

            // The same t that chose the conversion unit also selects which field of the parent
            // builder receives the item. A t matching no branch builds nothing and leaves fpp
            // unchanged.
            if (t == FollowStep.FollowType.Curr)
            {
                proFollowItem.CurrFollow = protoItem.Build();
            }
            else if (t == FollowStep.FollowType.Power)
            {
                proFollowItem.PowerFollow = protoItem.Build();
            }
            else if (t == FollowStep.FollowType.Volt)
            {
                proFollowItem.VoltFollow = protoItem.Build();
            }
        }

        /// <summary>
        /// 环境控制
        /// </summary>
        /// <param name="environment"></param>
        /// <returns></returns>
        private static TProtoEnvironment GetEnvironment(EnvironmentParam environment)
        {
            // Each environment field is sent only when its string is non-blank, converted with its
            // own unit: FlowLow for flow, PressCutoff for press, Condition_Kpa for air pressure
            // and FlowStandard for bar.
            TProtoEnvironment.Builder item = TProtoEnvironment.CreateBuilder();

            if (!string.IsNullOrWhiteSpace(environment.Temp))
            {
                item.Temp = FloatValue.CreateBuilder()
                            .SetValue((float)SystemUnit.ToDisplayValue(environment.Temp, Unit.UnitIndex.Temp))
                            .Build();
            }

            if (!string.IsNullOrWhiteSpace(environment.Flow))
            {
                item.Flow = FloatValue.CreateBuilder()
                            .SetValue((float)SystemUnit.ToDisplayValue(environment.Flow, Unit.UnitIndex.FlowLow))
                            .Build();
            }

            if (!string.IsNullOrWhiteSpace(environment.Press))
            {
                item.Press = FloatValue.CreateBuilder()
                            .SetValue((float)SystemUnit.ToDisplayValue(environment.Press, Unit.UnitIndex.PressCutoff))
                            .Build();
            }

            if (!string.IsNullOrWhiteSpace(environment.AirPress))
            {
                item.AirPressure = FloatValue.CreateBuilder()
                            .SetValue((float)SystemUnit.ToDisplayValue(environment.AirPress, Unit.UnitIndex.Condition_Kpa))
                            .Build();
            }

            if (!string.IsNullOrWhiteSpace(environment.Bar))
            {
                item.Bar = FloatValue.CreateBuilder()
                            .SetValue((float)SystemUnit.ToDisplayValue(environment.Bar, Unit.UnitIndex.FlowStandard))
                            .Build();
            }
            return item.Build();
        }
    }
}
