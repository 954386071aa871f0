/*
 * Copies one protobuf step-set message into the editor's StepItem model, writing into its Limit,
 * Prt and Other sections. StepLimitFromProto is the entry point; it checks each optional field's
 * Has flag or each repeated field's count and writes only what is present. Physical quantities
 * pass through SystemUnit.ToBaseValue or ToBaseValueStr with a matching unit index, while some
 * values are copied or scaled by a fixed factor instead. The private helpers build the sub-objects
 * (follow items, expression limits, environment, adapter control data) and either return them or
 * write them into the StepItem they are given. The two adapter helpers catch every exception, log
 * it, and return an empty parameter object, so conversion of the rest of the step goes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using BTSPLUS;
using StepType = Common.StepType; // BTSPLUS.StepType is the umbrella class of StepType.proto


namespace Proto
{
    /// <summary>
    /// 协议-工步类
    /// </summary>
    public partial class ProtoStep
    {
        /// <summary>
        /// Mutates stepItem in place; a field absent from pro leaves the matching stepItem member
        /// as it was. The pulse/slope branch reads stepItem.StepTypee, so the step type must
        /// already be set before this is called.
        /// </summary>
        static void StepLimitFromProto(BTSPLUS.TProtoStepSet pro, StepItem stepItem)
        {
            #region TProtoStepSet
            //TProtoStepSet
            if (pro.HasCurrent)
            {
                // The double is turned into text and converted with the Current unit index, so the
                // stored limit is a string.
                stepItem.Limit.limitCurr = SystemUnit.ToBaseValueStr(pro.Current.Value.ToString(), Unit.UnitIndex.Current);
            }
            if (pro.HasCRate)
            {
                // The C-rate is stored as text with no unit conversion.
                stepItem.Limit.limitRate = pro.CRate.Value.ToString();
            }
            if (pro.HasVoltage)
            {
                stepItem.Limit.limitVolt = SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.Voltage);
            }
            if (pro.HasPower)
            {
                stepItem.Limit.limitPow = SystemUnit.ToBaseValueStr(pro.Power.Value.ToString(), Unit.UnitIndex.Power);
            }
            if (pro.HasResistance)
            {
                stepItem.Limit.limitIr = SystemUnit.ToBaseValueStr(pro.Resistance.Value.ToString(), Unit.UnitIndex.Resistance);
            }
            if (pro.HasCurRange)
            {
                // The current range is scaled by 1000 before it is stored as text, e.g. 0.5
                // becomes "500".
                stepItem.Prt.CurrRange = (pro.CurRange.Value * 1000).ToString();
            }
            if (pro.HasPressure)
            {
                stepItem.Limit.FormationPressure = pro.Pressure.Value.ToString();
            }
            if (pro.HasCycleStartNo)
            {
                // Cycle start, loop count and jump target are plain integers and are stored as
                // text without conversion.
                stepItem.Limit.startStepID = pro.CycleStartNo.ToString();
            }
            if (pro.HasCycleLoopCnt)
            {
                stepItem.Limit.cycleCount = pro.CycleLoopCnt.ToString();
            }
            if (pro.HasJempStepNo)
            {
                stepItem.Limit.jumpStepID = pro.JempStepNo.ToString();
            }
            if (pro.HasAuxVol)
            {
                // The auxiliary voltage limit uses the same Voltage unit index as the main voltage
                // limit.
                stepItem.Limit.auxLimitVolt = SystemUnit.ToBaseValueStr(pro.AuxVol.Value.ToString(), Unit.UnitIndex.Voltage);
            }
            //脉冲步骤
            if (pro.HasPulse)
            {
                // One Pulse message serves both pulse and slope steps; the step type already on
                // stepItem picks the reading, and any other step type ignores the data.
                if (stepItem.StepTypee == StepType.type.PULSE)
                {
                    var pulse = new PulseStep();
                    pulse.Cycle = pro.Pulse.PulseCycleNum;
                    // The wire pulse type maps to PulseStep.type by numeric value.
                    pulse.PulseType = (PulseStep.type)(int)pro.Pulse.PulseType;
                    foreach (var item in pro.Pulse.PulseContList)
                    {
                        var pulseItem = new PulseStepItem();
                        // A CURRENT pulse converts each value with the Current unit index; every
                        // other pulse type uses Power.
                        if (pulse.PulseType == PulseStep.type.CURRENT)
                        {
                            pulseItem.Value = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Current);
                        }
                        else
                        {
                            pulseItem.Value = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Power);
                        }
                        // Pulse time is converted as a float with the Time unit index, then
                        // truncated to int.
                        pulseItem.PulseTime = (int)SystemUnit.ToBaseValue((float)item.PulseTime, Unit.UnitIndex.Time);
                        pulse.ListPulse.Add(pulseItem);
                    }
                    stepItem.Limit.pulseValue = pulse;
                }
                else if (stepItem.StepTypee == StepType.type.SLOPE)
                {
                    var slope = new SlopeStep();
                    slope.Cycle = pro.Pulse.PulseCycleNum;
                    // Slope types share the PulseType field with an offset of 11: wire value 11
                    // becomes SlopeStep.type 0 and 12 becomes 1.
                    slope.SlopeType = (SlopeStep.type)(int)(pro.Pulse.PulseType - 11u);
                    foreach (var item in pro.Pulse.PulseContList)
                    {
                        var slopeItem = new SlopeStepItem();
                        // VOLTAGE and CUR0VOLTAGE slopes read start and end values as voltages;
                        // every other slope type reads both as currents.
                        if (slope.SlopeType == SlopeStep.type.VOLTAGE || slope.SlopeType == SlopeStep.type.CUR0VOLTAGE)
                        {
                            slopeItem.StartValue = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Voltage);
                            slopeItem.EndValue = SystemUnit.ToBaseValue(item.EndValue, Unit.UnitIndex.Voltage);
                        }
                        else
                        {
                            slopeItem.StartValue = SystemUnit.ToBaseValue(item.PulseValue, Unit.UnitIndex.Current);
                            slopeItem.EndValue = SystemUnit.ToBaseValue(item.EndValue, Unit.UnitIndex.Current);
                        }
                        slopeItem.SlopeValue = Common.BTS.ToDouble(item.SlopeValue);
                        slope.ListSlopeItem.Add(slopeItem);
                    }
                    stepItem.Limit.SlopeValue = slope;
                }
            }
            //模拟循环
            if (pro.HasSim)
            {
                var sim = new SimStepParam();
                // The Guid is rebuilt from the raw bytes of SimGuid; the Guid(byte[]) constructor
                // throws ArgumentException unless there are exactly 16 bytes.
                sim.GUID = new Guid(pro.Sim.SimGuid.ToByteArray());
                sim.SimMode = (SimStepParam.type)(int)pro.Sim.SimMode;
                sim.SimMult = pro.Sim.SimMult;
                stepItem.Limit.simStep = sim;
            }
            if (pro.HasVolExpCdtCode)
            {
                // Order matters: ExpLimitFromProto fills LimitExpression1 first and then
                // LimitExpression2, so if all three codes are present the voltage one goes to slot
                // 1 and the power one replaces the current one in slot 2.
                ExpLimitFromProto(stepItem, pro.VolExpCdtCode, ConditionStep.LimitConditionType.VOLTAGE);
            }
            if (pro.HasCurExpCdtCode)
            {
                ExpLimitFromProto(stepItem, pro.CurExpCdtCode, ConditionStep.LimitConditionType.CURRENT);
            }
            if (pro.HasPowExpCdtCode)
            {
                ExpLimitFromProto(stepItem, pro.PowExpCdtCode, ConditionStep.LimitConditionType.POWER);
            }
            //control
            if (pro.HasCtrlPara)
            {
                var ctrlStep = new ControlStep();
                // The control type maps by numeric value. Each branch below fills only the fields
                // that type uses, and a type with no branch keeps just its ControlType.
                ctrlStep.ControlType = (ControlStep.CtrlType)(int)pro.CtrlPara.CtrlType;
                if (ctrlStep.ControlType == ControlStep.CtrlType.STAND_BY)
                {
                    // The stand-by wait time is converted with the Time unit index and then cast
                    // to uint.
                    ctrlStep.WaitTime = (uint)SystemUnit.ToBaseValue((float)pro.CtrlPara.SyncTime, Unit.UnitIndex.Time);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.VACUUM || ctrlStep.ControlType == ControlStep.CtrlType.HUVACUUM)
                {
                    // The vacuum set point uses the ChamberVac unit index, while valve open and
                    // close times use the Time unit index and are cast to uint.
                    ctrlStep.VacuumValueF = (float)SystemUnit.ToBaseValue(pro.CtrlPara.VaccuumVar, Unit.UnitIndex.ChamberVac);
                    ctrlStep.VacuumStylee = (ControlStep.VacuumStyle)(int)pro.CtrlPara.VacuumMethod;
                    ctrlStep.VacuumTypee = (ControlStep.VacuumType)(int)pro.CtrlPara.VacuumType;
                    ctrlStep.OpenTime = (uint)SystemUnit.ToBaseValue((float)pro.CtrlPara.ValveOpenTime, Unit.UnitIndex.Time);
                    ctrlStep.CloseTime = (uint)SystemUnit.ToBaseValue((float)pro.CtrlPara.ValveCloseTime, Unit.UnitIndex.Time);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.VACCUUM_Leakage || ctrlStep.ControlType == ControlStep.CtrlType.VACCUUM_Leakage_Limit)
                {
                    // Leak tests reuse VacuumValueF, but read it from LeakVar instead of
                    // VaccuumVar.
                    ctrlStep.VacuumValueF = (float)SystemUnit.ToBaseValue(pro.CtrlPara.LeakVar, Unit.UnitIndex.ChamberVac);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.PRESSURE || ctrlStep.ControlType == ControlStep.CtrlType.HUPRESSURE)
                {
                    // Pressure control uses the ChamberPreasure unit index, as does the combined
                    // pressure/temperature branch.
                    ctrlStep.PressChangeF = (float)SystemUnit.ToBaseValue(pro.CtrlPara.PressVar, Unit.UnitIndex.ChamberPreasure);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.TEMP || ctrlStep.ControlType == ControlStep.CtrlType.HUTEMP)
                {
                    ctrlStep.TempCtrlF = (float)SystemUnit.ToBaseValue(pro.CtrlPara.TempVar, Unit.UnitIndex.Temperature);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.PRESSURE_TEMP || ctrlStep.ControlType == ControlStep.CtrlType.HUPRESSURE_TEMP)
                {
                    ctrlStep.PressChangeF = (float)SystemUnit.ToBaseValue(pro.CtrlPara.PressVar, Unit.UnitIndex.ChamberPreasure);
                    ctrlStep.TempCtrlF = (float)SystemUnit.ToBaseValue(pro.CtrlPara.TempVar, Unit.UnitIndex.Temperature);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.SAMPLE_VALVE || ctrlStep.ControlType == ControlStep.CtrlType.SAMPLE_VALVE_UI)
                {
                    // Method, vacuum type, open/close mode and other mode fields map to their
                    // enums by numeric value.
                    ctrlStep.ModeOpenClose = (ControlStep.ModeOpenCloseType)(int)pro.CtrlPara.ModeOpenClose;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.BMSPolarSWITCH)
                {
                    ctrlStep.PolarStatusTypee = (ControlStep.PolarStatusType)(int)pro.CtrlPara.PolarStatus;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.DryAir || ctrlStep.ControlType == ControlStep.CtrlType.DryAir_UI)
                {
                    // Humidity is scaled by 100 with no SystemUnit conversion.
                    ctrlStep.HumidityValueF = (double)(pro.CtrlPara.HumidityVar * 100);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.ThicknessMeasure)
                {
                    ctrlStep.ThickAction = (ControlStep.ThicknessAction)(int)pro.CtrlPara.Thickness;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.FLOW)
                {
                    ctrlStep.Flow = (float)SystemUnit.ToBaseValue(pro.CtrlPara.Flow, Unit.UnitIndex.Flow);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.MEASURE_VOC)
                {
                    ctrlStep.Voc = pro.CtrlPara.Voc;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Monitor_V)
                {
                    // OCV mode and maximum test count are narrowed to UInt16.
                    ctrlStep.OcvTestMode = (UInt16)pro.CtrlPara.OcvMode;
                    ctrlStep.OcvMaxTestCount = (UInt16)pro.CtrlPara.OcvMaxTestCount;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.PressureLaunchFirst)
                {
                    ctrlStep.PressureSensorCtrlTypee = (ControlStep.PressureSensorCtrlType)(int)pro.CtrlPara.PressureSensorCtrl;
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.VacuumN2)
                {
                    // The N2 trigger value is narrowed to ushort.
                    ctrlStep.VacuumN2TriggerValue = (ushort)(pro.CtrlPara.VacuumN2TriggerValue);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.Environment)
                {
                    // GetEnvironment returns a default EnvironmentParam when the sub-message is
                    // null.
                    ctrlStep.Environment = GetEnvironment(pro.CtrlPara.Environment);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.ChamberDevice)
                {
                    // For chamber devices, both the control parameters and ctrlStep are handed to
                    // ProtoCtrlStep.Decode, which writes into ctrlStep.
                    Proto.ProtoCtrlStep.Decode(pro.CtrlPara, ctrlStep);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.AdapterCustom)
                {
                    // The adapter helpers never throw to this caller; on a failure they log it and
                    // return an empty parameter object.
                    ctrlStep.AdapterCtrlParam = GetAdapterCustomParam(pro.CtrlPara.ExtDevCtrlData);
                }
                else if (ctrlStep.ControlType == ControlStep.CtrlType.AdapterFun)
                {
                    ctrlStep.AdapterCtrlFun = GetAdapterFunParam(pro.CtrlPara.ExtDevCtrlBlock);
                }

                // The control step is attached even when its type matched no branch.
                stepItem.Limit.ctrlValue = ctrlStep;
            }
            //TProtoStepSet
            //end
            #endregion

            if (pro.HasIsSplitCCCVC)
            {
                // Presence alone turns SplitCCCV on; no value is read, and an absent flag does not
                // turn it off.
                stepItem.Other.SplitCCCV = true;
            }
            if (pro.HasPresetReserveTimePause)
            {
                // The reserve-time pause is converted with the DashboardPotential unit index.
                stepItem.Prt.PresetReserveTimePause = SystemUnit.ToBaseValueStr(pro.PresetReserveTimePause.Value.ToString(), Unit.UnitIndex.DashboardPotential);
            }
            if (pro.HasSwitchAuxElectrode)
            {
                stepItem.Prt.SwitchAuxElectrode = pro.SwitchAuxElectrode.Value.ToString();
            }
            if (pro.HasWaterCooler)
            {
                stepItem.Limit.WaterCooler = new WaterCoolerParam();
                stepItem.Limit.WaterCooler.Temp = SystemUnit.ToBaseValue(pro.WaterCooler.Temp, Unit.UnitIndex.Temperature);
                // Cooler flow is scaled by 100 with no unit index, while the temperature goes
                // through the Temperature unit index.
                stepItem.Limit.WaterCooler.Flow = pro.WaterCooler.Flow * 100;
            }
            if (pro.HasEnvironment)
            {
                // This step-level environment is separate from the Environment on a control step
                // set above.
                stepItem.Limit.Environment = GetEnvironment(pro.Environment);
            }
            if (pro.HasFollowParam)
            {
                var followStep = new FollowStep();
                followStep.FolType = (FollowStep.FollowType)(int)pro.FollowParam.FollowType;
                followStep.SigType = (FollowStep.SignalType)(int)pro.FollowParam.SignalType;
                // Each follow sub-item is optional; the helper stores it in the FollowStep slot
                // that matches the type passed in.
                if (pro.FollowParam.HasCurrFollow)
                {
                    FromProtoFollowParamItem(pro.FollowParam.CurrFollow, followStep, FollowStep.FollowType.CURRENT);
                }
                if (pro.FollowParam.HasPowerFollow)
                {
                    FromProtoFollowParamItem(pro.FollowParam.PowerFollow, followStep, FollowStep.FollowType.POWER);
                }
                if (pro.FollowParam.HasVoltFollow)
                {
                    FromProtoFollowParamItem(pro.FollowParam.VoltFollow, followStep, FollowStep.FollowType.VOLTAGE);
                }
                //end
                stepItem.Limit.followValue = followStep;
            }
            // A new BmsLimitParam is created only when at least one BMS limit arrives; otherwise
            // the existing BmsLimit is left as it was.
            if (pro.BmsLimitCount > 0)
            {
                stepItem.Limit.BmsLimit = new BmsLimitParam();
                foreach (var item in pro.BmsLimitList)
                {
                    var bmsLimit = new SignalLimit();
                    bmsLimit.LimitType = (FollowStep.FollowType)(int)item.LimitType;
                    bmsLimit.SigGlobal = item.DBCGlobalID;
                    // The message unit is 1-based on the wire and 0-based here: 1 becomes 0.
                    bmsLimit.UnitIndex = (int)item.MsgUnit - 1;
                    // IsAbs is narrowed to byte and used as a compare flag.
                    bmsLimit.AbsCmp = (byte)item.IsAbs;
                    bmsLimit.CmpType = (CompareBase.compareType)(int)item.Comparison;
                    bmsLimit.SigName = item.SignalName;
                    bmsLimit.SigUnit = item.SignalUnit;
                    stepItem.Limit.BmsLimit.ListSigLimit.Add(bmsLimit);
                }
            }
            if (pro.TempFollowCount > 0)
            {
                // Temperature follow items go into Prt rather than Limit.
                stepItem.Prt.TempFloww = new TempFlow();
                foreach (var item in pro.TempFollowList)
                {
                    TempFlowItem tfItem = new TempFlowItem();
                    tfItem.TempH = (float)SystemUnit.ToBaseValue(item.TempH, Unit.UnitIndex.Temperature);
                    tfItem.TempL = (float)SystemUnit.ToBaseValue(item.TempL, Unit.UnitIndex.Temperature);
                    tfItem.T = (TempFlowItem.type)(int)item.IntervalType;
                    tfItem.Value = item.Value;
                    // Auxiliary, device, unit and channel IDs are each narrowed to byte.
                    tfItem.AuxID = (byte)item.AuxID;
                    tfItem.DevID = (byte)item.DevID;
                    tfItem.UnitID = (byte)item.UnitID;
                    tfItem.ChlID = (byte)item.ChlID;
                    stepItem.Prt.TempFloww.ListItem.Add(tfItem);
                }
            }
            if (pro.BusCommTimeCount > 0)
            {
                stepItem.Limit.BmsCommTime = new BmsCommTimeParam();
                foreach (var item in pro.BusCommTimeList)
                {
                    var busItem = new BusCommTime();
                    busItem.BusIndex = (BusCommTime.BusType)(int)item.BusesIndex;
                    busItem.SingleTimeOut = item.SingleTimeOut;
                    busItem.Num = item.TimeOutNum;
                    // The RS485 reread count is stored as text.
                    busItem.Rs485RereadNum = item.Rs485ReadNum.ToString();
                    stepItem.Limit.BmsCommTime.ListBusCommTime.Add(busItem);
                }
            }
            // Unlike BmsLimit, SignalLimit is not created here; items are appended to the existing
            // stepItem.Limit.SignalLimit, so that object must already exist and its earlier items
            // remain.
            if (pro.SignalLimitCount > 0)
            {
                foreach (var item in pro.SignalLimitList)
                {
                    var chgDchgSigLimitt = new ChgDchgSigLimit();
                    chgDchgSigLimitt.LimitType = (FollowStep.FollowType)(int)item.LimitType;
                    chgDchgSigLimitt.LimitMode = (ChgDchgSigLimit.LimitModes)(int)item.LimitMode;
                    chgDchgSigLimitt.SigGlobal = item.DBCGlobalID;
                    // Same 1-based to 0-based unit index mapping as the BMS limits.
                    chgDchgSigLimitt.UnitIndex = (int)item.MsgUnit - 1;
                    chgDchgSigLimitt.AbsCmp = (byte)item.IsAbs;
                    chgDchgSigLimitt.SigName = item.SignalName;
                    chgDchgSigLimitt.SigUnit = item.SignalUnit;
                    stepItem.Limit.SignalLimit.ListSigLimit.Add(chgDchgSigLimitt);
                }

            }
            if (pro.HasStepMinDuration)
            {
                // The minimum duration time is widened to double and converted with the Time unit
                // index into text.
                stepItem.Limit.StepMinDuration = SystemUnit.ToBaseValueStr((double)pro.StepMinDuration.Time, Unit.UnitIndex.Time);
            }
            if (pro.HasChangeCVPre)
            {
                // The "0.##########" format keeps up to ten decimals and drops trailing zeros,
                // e.g. 2.50 becomes "2.5" and 3 becomes "3".
                stepItem.Limit.ChangeCVPre = pro.ChangeCVPre.Value.ToString("0.##########");
            }
        }


        /// <summary>
        /// Builds one FollowStepItem and stores it in the slot of followItem chosen by t. Bounds,
        /// cutoff and deviation are copied as text with no unit conversion; only the initial value
        /// is converted, with a unit index chosen by t.
        /// </summary>
        static void FromProtoFollowParamItem(TProtoFollowParamItem proFollowItem, FollowStep followItem, FollowStep.FollowType t)
        {
            var followStepItem = new FollowStep.FollowStepItem();
            followStepItem.SigGlobal = proFollowItem.DBCGlobalID;

            // Each bound is optional; an absent one keeps the FollowStepItem default.
            if (proFollowItem.HasMaxValue)
            {
                followStepItem.OutputMax = proFollowItem.MaxValue.Value.ToString("0.##########");
            }
            if (proFollowItem.HasMinValue)
            {
                followStepItem.OutputMin = proFollowItem.MinValue.Value.ToString("0.##########");
            }
            if (proFollowItem.HasCutoffValue)
            {
                followStepItem.Cutoff = proFollowItem.CutoffValue.Value.ToString("0.##########");
            }
            if (proFollowItem.HasDiffValue)
            {
                followStepItem.CutoffDeviation = proFollowItem.DiffValue.Value.ToString("0.##########");
            }
            // MsgUnit is 1-based on the wire; stored 0-based, so 1 becomes 0.
            followStepItem.UnitIndex = (int)proFollowItem.MsgUnit - 1;
            followStepItem.SigName = proFollowItem.SignalName;
            followStepItem.SigUnit = proFollowItem.SignalUnit;
            if (proFollowItem.HasInitialValue)
            {
                // Current, power and voltage initial values use their own unit indexes; any other
                // t leaves InitialValue unset.
                if (t == FollowStep.FollowType.CURRENT)
                {
                    followStepItem.InitialValue = SystemUnit.ToBaseValueStr(proFollowItem.InitialValue.Value.ToString(), Unit.UnitIndex.Current);
                }
                else if (t == FollowStep.FollowType.POWER)
                {
                    followStepItem.InitialValue = SystemUnit.ToBaseValueStr(proFollowItem.InitialValue.Value.ToString(), Unit.UnitIndex.Power);
                }
                else if (t == FollowStep.FollowType.VOLTAGE)
                {
                    followStepItem.InitialValue = SystemUnit.ToBaseValueStr(proFollowItem.InitialValue.Value.ToString(), Unit.UnitIndex.Voltage);
                }
            }
            // For a t other than the three handled types, the built item is not stored anywhere.
            if (t == FollowStep.FollowType.CURRENT)
            {
                followItem.CurrFollow = followStepItem;
            }
            else if (t == FollowStep.FollowType.POWER)
            {
                followItem.PowerFollow = followStepItem;
            }
            else if (t == FollowStep.FollowType.VOLTAGE)
            {
                followItem.VoltFollow = followStepItem;
            }
        }
        /// <summary>
        /// Wraps one expression code as a ConditionStep and places it in the first free expression
        /// slot of stepItem.
        /// </summary>
        static void ExpLimitFromProto(StepItem stepItem, BTSPLUS.TProtoExpressionLimit exp, ConditionStep.LimitConditionType t)
        {
            var limit = new ConditionStep();
            limit.LimitExpressionType = t;
            // ConditionType is the same for all three callers; the voltage/current/power
            // distinction is carried only by LimitExpressionType.
            limit.ConditionType = ConditionStep.type.PowerExperssion;
            limit.ExpressionName = exp.ExpCodeName;
            limit.Expression = exp.ExpCode;
            // Slot 1 is taken only when empty; otherwise slot 2 is written, overwriting any
            // earlier value there.
            if (stepItem.Limit.LimitExpression1 == null)
            {
                stepItem.Limit.LimitExpression1 = limit;
            }
            else
            {
                stepItem.Limit.LimitExpression2 = limit;
            }
        }

        /// <summary>
        /// Builds an EnvironmentParam from an optional message; a null message or absent fields
        /// leave the new object's defaults in place.
        /// </summary>
        static EnvironmentParam GetEnvironment(BTSPLUS.TProtoEnvironment pro)
        {
            EnvironmentParam env = new EnvironmentParam();
            if (pro != null)
            {
                if (pro.HasTemp)
                {
                    // Each value is converted to text with its own unit index: temperature, flow
                    // and chamber pressure here, ChamberVac for air pressure.
                    env.Temp = SystemUnit.ToBaseValueStr(pro.Temp.Value.ToString(), Unit.UnitIndex.Temperature);
                }
                if (pro.HasFlow)
                {
                    env.Flow = SystemUnit.ToBaseValueStr(pro.Flow.Value.ToString(), Unit.UnitIndex.Flow);
                }
                if (pro.HasPress)
                {
                    env.Press = SystemUnit.ToBaseValueStr(pro.Press.Value.ToString(), Unit.UnitIndex.ChamberPreasure);
                }
                if (pro.HasAirPressure)
                {
                    env.AirPress = SystemUnit.ToBaseValueStr(pro.AirPressure.Value.ToString(), Unit.UnitIndex.ChamberVac);
                }
                if (pro.HasBar)
                {
                    // The bar value uses the Step_BarData unit index.
                    env.Bar = SystemUnit.ToBaseValueStr(pro.Bar.Value.ToString(), Unit.UnitIndex.Step_BarData);
                }
            }
            return env;
        }

        /// <summary>
        /// 获取自定义适配器参数
        /// </summary>
        static AdapterCtrlCustomParam GetAdapterCustomParam(BTSPLUS.TProtoExtDevCtrlData pro)
        {
            // Turns the extension-device control data into an adapter parameter with one item per
            // level entry. Any exception is logged and an empty parameter is returned instead.
            try
            {
                AdapterCtrlCustomParam adapterCtrlCustom = new AdapterCtrlCustomParam();

                var version = pro.Version;

                foreach (var item in pro.LevelInfoList)
                {
                    AdapterCtrlCustomItem levelInfoItem = new AdapterCtrlCustomItem();
                    levelInfoItem.PlcIndex = (int)item.Plc;
                    // The level is 0-based on the wire and stored as 1-based text: 0 becomes "1".
                    levelInfoItem.LevelIndex = (item.Level + 1).ToString();
                    // The protocol type is narrowed to byte before it maps to the enum.
                    levelInfoItem.ProtoType = (AdapterEnum.ProtocolTypes)(int)((byte)item.ProtoType);
                    // Custom-protocol levels hold raw request/response packets in CustomPackList;
                    // all other protocol types hold register-based entries in SpecialPackList, and
                    // only the matching list is allocated.
                    if (levelInfoItem.ProtoType == AdapterEnum.ProtocolTypes.CustomType)//自定义
                    {
                        levelInfoItem.ListCtrlCustomMsg = new List<AdapterCtrlCustomMsg>();

                        foreach (var msgItem in item.CustomPackList)
                        {
                            AdapterCtrlCustomMsg customMsg = new AdapterCtrlCustomMsg();
                            // Absent buffers stay as empty lists, so the hex conversion below
                            // always gets a list.
                            List<byte> listReqData = new List<byte>();
                            if (msgItem.HasRequestBuf)
                            {
                                listReqData = msgItem.RequestBuf.ToByteArray().ToList();
                            }
                            customMsg.RespLen = msgItem.RespLen.ToString();
                            List<byte> listRespHeadData = new List<byte>();
                            if (msgItem.HasRespHeadBuf)
                            {
                                listRespHeadData = msgItem.RespHeadBuf.ToByteArray().ToList();
                            }
                            List<byte> listRespTailData = new List<byte>();
                            if (msgItem.HasRespTailBuf)
                            {
                                listRespTailData = msgItem.RespTailBuf.ToByteArray().ToList();
                            }
                            customMsg.ListExtraAction = new List<AdapterWriteElement>();
                            int groupCount = msgItem.GroupCount;
                            // Each group entry becomes an extra write action holding that global
                            // index.
                            for (int ii = 0; ii < groupCount; ii++)
                            {
                                AdapterWriteElement writeElement = new AdapterWriteElement();
                                writeElement.GloIndex = (int)msgItem.GroupList[ii];
                                customMsg.ListExtraAction.Add(writeElement);
                            }
                            // Name, content type and input type are read before the hex conversion
                            // because BytesToHexStr uses the content and input types; if BtsUsed
                            // is absent, the customMsg defaults are used.
                            if (msgItem.HasBtsUsed)
                            {
                                if (msgItem.BtsUsed.HasName)
                                {
                                    customMsg.Name = msgItem.BtsUsed.Name;
                                }
                                if (msgItem.BtsUsed.HasDataContentType)
                                {
                                    customMsg.DataContentType = (AdapterEnum.DataContentTypes)(int)((byte)msgItem.BtsUsed.DataContentType);
                                }
                                if (msgItem.BtsUsed.HasStrInputType)
                                {
                                    customMsg.InputType = (AdapterEnum.InputTypes)(int)((byte)msgItem.BtsUsed.StrInputType);
                                }
                            }
                            // Request, response head and response tail bytes are each rendered as
                            // text with the same content and input types.
                            customMsg.ReqData = Common.AdapterConvert.BytesToHexStr(listReqData, true, customMsg.DataContentType, customMsg.InputType);
                            customMsg.RespHeadData = Common.AdapterConvert.BytesToHexStr(listRespHeadData, true, customMsg.DataContentType, customMsg.InputType);
                            customMsg.RespTailData = Common.AdapterConvert.BytesToHexStr(listRespTailData, true, customMsg.DataContentType, customMsg.InputType);
                            levelInfoItem.ListCtrlCustomMsg.Add(customMsg);
                        }
                    }
                    else
                    {
                        levelInfoItem.ListCtrlSpecifyMsg = new List<AdapterCtrlSpecifyMsg>();

                        foreach (var msgItem in item.SpecialPackList)
                        {
                            AdapterCtrlSpecifyMsg specialMsg = new AdapterCtrlSpecifyMsg();
                            // The function type is resolved from its text together with the
                            // level's protocol type.
                            specialMsg.FunType = AdapterEnum.GetFunTypes(msgItem.FunType.ToString(), levelInfoItem.ProtoType);
                            specialMsg.RegAddr = msgItem.RegAddr.ToString();
                            specialMsg.RegBitAddr = msgItem.RegBitAddr.ToString();
                            // Register data values are stored one per entry as strings, in message
                            // order.
                            int dataBufCount = msgItem.DataBufCount;
                            specialMsg.ListData = new List<string>();
                            for (int i = 0; i < dataBufCount; i++)
                            {
                                specialMsg.ListData.Add(msgItem.DataBufList[i].ToString());
                            }
                            specialMsg.ListExtraAction = new List<AdapterWriteElement>();
                            int groupCount = msgItem.GroupCount;
                            for (int ii = 0; ii < groupCount; ii++)
                            {
                                AdapterWriteElement writeElement = new AdapterWriteElement();
                                writeElement.GloIndex = (int)msgItem.GroupList[ii];
                                specialMsg.ListExtraAction.Add(writeElement);
                            }
                            if (msgItem.HasBtsUsed)
                            {
                                if (msgItem.BtsUsed.HasName)
                                {
                                    specialMsg.Name = msgItem.BtsUsed.Name;
                                }
                            }
                            levelInfoItem.ListCtrlSpecifyMsg.Add(specialMsg);
                        }
                    }
                    adapterCtrlCustom.ListCtrlItem.Add(levelInfoItem);
                }
                return adapterCtrlCustom;
            }
            catch (Exception ex)
            {
                // Logging and returning an empty object lets the rest of the step conversion go on
                // after a malformed adapter block.
                LogFile.LogErr(ex.ToString());
                return new AdapterCtrlCustomParam();
            }
        }
        /// <summary>
        /// 获取适配器写功能参数
        /// </summary>
        static AdapterCtrlWriteFunParam GetAdapterFunParam(BTSPLUS.TProtoExtDevCtrlBlock pro)
        {
            // Builds adapter write-function items, each with its set values and one byte list per
            // pack. Any exception is logged and an empty parameter is returned instead.
            try
            {
                AdapterCtrlWriteFunParam adapterItem = new AdapterCtrlWriteFunParam();
                var version = pro.Version;
                foreach (var item in pro.BlockItemList)
                {
                    AdapterCtrlFunItem ctrlFunItem = new AdapterCtrlFunItem();
                    ctrlFunItem.WriteFun = new WriteFunItems();
                    if (item.HasBtsUsed)
                    {
                        // The write-function index and set values are read only when BtsUsed is
                        // present; otherwise both keep their defaults.
                        ctrlFunItem.WriteFun.Index = (int)item.BtsUsed.WriteFunIndex;
                        ctrlFunItem.ListSetValue = new List<string>();
                        foreach (var valueItem in item.BtsUsed.ValueItemList)
                        {
                            if (valueItem.HasSetValue)
                            {
                                ctrlFunItem.ListSetValue.Add(valueItem.SetValue);
                            }
                            else
                            {
                                // An absent set value adds an empty string, so positions still
                                // match ValueItemList.
                                ctrlFunItem.ListSetValue.Add(string.Empty);
                            }
                        }
                    }
                    ctrlFunItem.ListResultData = new List<List<byte>>();
                    foreach (var msgItem in item.AllPacksList)
                    {
                        // Protocol type 0 is read as a custom packet holding a raw request buffer;
                        // any other type is read as a register block.
                        if ((byte)msgItem.ProtoType == 0)
                        {
                            if (msgItem.HasCustomBlock && msgItem.CustomBlock.HasRequestBuf)
                            {
                                ctrlFunItem.ListResultData.Add(msgItem.CustomBlock.RequestBuf.ToByteArray().ToList());
                            }
                            else
                            {
                                // A pack without data still adds an empty list, keeping one
                                // ListResultData entry per pack in AllPacksList.
                                ctrlFunItem.ListResultData.Add(new List<byte>());
                            }
                        }
                        else
                        {
                            if (msgItem.HasSpecialBlock && msgItem.SpecialBlock.DataBufCount > 0)
                            {
                                int dataBufCount = msgItem.SpecialBlock.DataBufCount;
                                List<byte> listInt16 = new List<byte>();
                                for (int i = 0; i < dataBufCount; i++)
                                {
                                    // Only the first two bytes of each value's BitConverter output
                                    // are kept; on a little-endian host these are the low 16 bits,
                                    // low byte first, e.g. 0x1234 gives 0x34, 0x12.
                                    listInt16.AddRange(BitConverter.GetBytes(msgItem.SpecialBlock.DataBufList[i]).ToList().GetRange(0, 2));
                                }
                                ctrlFunItem.ListResultData.Add(listInt16);
                            }
                            else
                            {
                                // Same empty placeholder for a register block with no data.
                                ctrlFunItem.ListResultData.Add(new List<byte>());
                            }
                        }
                    }
                    adapterItem.ListCtrlFunItem.Add(ctrlFunItem);
                }
                return adapterItem;
            }
            catch (Exception ex)
            {
                // Same log-and-return-empty handling as the custom adapter parameters.
                LogFile.LogErr(ex.ToString());
                return new AdapterCtrlWriteFunParam();
            }
        }
    }
}
