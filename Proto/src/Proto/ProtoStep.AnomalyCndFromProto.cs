/*
 * Translates one step's protection and jump-condition settings from the BTSPLUS message types into
 * the editor's StepItem and StepPrtItem models. Each static method handles one group of settings.
 * Optional fields are copied only when their Has flag is set, and most numbers go through
 * SystemUnit.ToBaseValue with a unit index, many of them stored as strings. Where the target
 * depends on the step, StepTypee selects which Telletia section (CCChg, CCDChg, CCCVChg or CVChg)
 * receives the values, and step types with no branch are left unchanged. FromProtoStepCnd walks
 * three condition lists and files each built condition into the Limit lists or the Telletia.Safe
 * N2 group list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Builds one TelletiaCurrSectionPrt per entry of CVCurRiseRateList and appends it to
        /// CVChg.ListCurrRiseSpeed whatever the step type. The list is appended to, not cleared, so
        /// calling this twice on the same StepItem doubles the entries. An empty list adds nothing.
        /// </summary>
        static void FromProtoCVCurRiseRate(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            foreach (BTSPLUS.TProtoSpeedSetting protoClass in pro.CVCurRiseRateList)
            {
                TelletiaCurrSectionPrt protoCur = new TelletiaCurrSectionPrt();
                // Lower and upper bounds and the delta value are all converted with the ampere
                // unit index, so they are compared in the same base unit.
                protoCur.Low = SystemUnit.ToBaseValue(protoClass.ValueLower, Unit.UnitIndex.BCUUnit_A);
                protoCur.Upper = SystemUnit.ToBaseValue(protoClass.ValueUpper, Unit.UnitIndex.BCUUnit_A);
                // The interval is converted to base seconds first and then narrowed to an unsigned
                // integer by BTS.ToUInt32.
                protoCur.Interval = BTS.ToUInt32(SystemUnit.ToBaseValue(protoClass.TimeInterval, Unit.UnitIndex.Unit_S));
                // The wire operation code is cast directly, so its numbering must match
                // TelletiaCurrSectionPrt.CompareType value for value.
                protoCur.Compare = (TelletiaCurrSectionPrt.CompareType)protoClass.Opration;
                protoCur.Value = SystemUnit.ToBaseValue(protoClass.DetalValue, Unit.UnitIndex.BCUUnit_A);
                stepItem.Telletia.CVChg.ListCurrRiseSpeed.Add(protoCur);
            }
        }

        /// <summary>
        /// Copies the abnormal-current limit into PrtCurrSafe of the section for the step type:
        /// ChargePro to CCChg, Disc to CCDChg, ChgConstCurrVolt to CCCVChg and Chg to CVChg. Other
        /// step types, or an absent field, leave every section unchanged.
        /// </summary>
        static void FromProtoCurAbnormalProtect(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCurAbnormalProtect)
            {
                // The value is stored as its ToString text with no unit conversion, unlike most
                // fields in this class.
                string strT = pro.CurAbnormalProtect.Value.ToString();
                if (stepItem.StepTypee == StepType.type.ChargePro)
                {
                    stepItem.Telletia.CCChg.PrtCurrSafe = strT;
                }
                else if (stepItem.StepTypee == StepType.type.Disc)
                {
                    stepItem.Telletia.CCDChg.PrtCurrSafe = strT;
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    stepItem.Telletia.CCCVChg.PrtCurrSafe = strT;
                }
                else if (stepItem.StepTypee == StepType.type.Chg)
                {
                    stepItem.Telletia.CVChg.PrtCurrSafe = strT;
                }
            }
        }

        /// <summary>
        /// A new VoltIntervalDiffParam is assigned only when the message carries the deviation;
        /// otherwise prt.VoltIntervalDiff keeps whatever it already held.
        /// </summary>
        static void FromProtoVoltIntervalDiff(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasVoltIntervalDeviation)
            {
                VoltIntervalDiffParam voltIntervalDiffParam = new VoltIntervalDiffParam();
                // Both times use the seconds unit index and the voltage difference uses the volt
                // index.
                voltIntervalDiffParam.RecordTime = SystemUnit.ToBaseValue(pro.VoltIntervalDeviation.RecordTime, Unit.UnitIndex.Unit_S);
                voltIntervalDiffParam.IntervalTime = SystemUnit.ToBaseValue(pro.VoltIntervalDeviation.IntervalTime, Unit.UnitIndex.Unit_S);
                voltIntervalDiffParam.DiffVolt = SystemUnit.ToBaseValue(pro.VoltIntervalDeviation.DiffVolt, Unit.UnitIndex.BCUUnit_V);
                prt.VoltIntervalDiff = voltIntervalDiffParam;
            }
        }

        /// <summary>
        /// Each optional field is checked and copied on its own, so a message that carries only
        /// some of them updates only those properties of prt. Time values are converted to base
        /// seconds and every result is stored as text.
        /// </summary>
        static void FromProtoPopUp(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasStepStartVoltDelay)
            {
                prt.StepStartVoltDelay = SystemUnit.ToBaseValue(pro.StepStartVoltDelay.Value, Unit.UnitIndex.Unit_S).ToString();
            }
            if (pro.HasStepStartCurrDelay)
            {
                prt.StepStartCurrDelay = SystemUnit.ToBaseValue(pro.StepStartCurrDelay.Value, Unit.UnitIndex.Unit_S).ToString();
            }
            if (pro.HasChgDchgTimePrt)
            {
                prt.ChgDchgTimePrt = SystemUnit.ToBaseValue(pro.ChgDchgTimePrt.Value, Unit.UnitIndex.Unit_S).ToString();
            }
            if (pro.HasChgDchgStartVoltRate)
            {
                // The start-voltage rate setting is a pair: its time goes to ChgDchgStartVoltRate
                // and its voltage to ChgDchgStartVoltRateVolt.
                prt.ChgDchgStartVoltRate = SystemUnit.ToBaseValue(pro.ChgDchgStartVoltRate.Time, Unit.UnitIndex.Unit_S).ToString();
                prt.ChgDchgStartVoltRateVolt = SystemUnit.ToBaseValue(pro.ChgDchgStartVoltRate.Volt, Unit.UnitIndex.BCUUnit_V).ToString();
            }
            if (pro.HasCycleCCapChange)
            {
                // The capacity-change values are multiplied by 100 with no unit conversion, so a
                // Cap of 2 is stored as "200".
                prt.CycleCCapChange = (pro.CycleCCapChange.Cap * 100).ToString();
            }
            if (pro.HasCycleDCapChange)
            {
                prt.CycleDCapChange = (pro.CycleDCapChange.Cap * 100).ToString();
            }
            if (pro.HasCycleEndCCap)
            {
                // The end charge capacity is converted with the ampere-hour unit index.
                prt.CycleEndCCap = SystemUnit.ToBaseValue(pro.CycleEndCCap.Cap, Unit.UnitIndex.BCUUnit_AH).ToString();
            }
            if (pro.HasCycleCapStatisticsEnable)
            {
                // The wire value is cast straight to CycleCapEnableType.Type, so both sides must
                // use the same numbering.
                prt.CycleCapEnable = new CycleCapEnableType { T = (CycleCapEnableType.Type)pro.CycleCapStatisticsEnable.Value };
            }
        }
        /// <summary>
        /// Copies the capacity-statistics enable flag and the remark when each is present. The
        /// remark text is taken as is.
        /// </summary>
        static void FromProtoWxCapEnable(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCapStatisticsEnable)
            {
                prt.CapCountEnable = new CapCountEnableType { T = (CapCountEnableType.Type)pro.CapStatisticsEnable.Value };
            }
            if (pro.HasRemark)
            {
                prt.Remark = pro.Remark.Value;
            }
        }

        /// <summary>
        /// Sets the TimeInterval of up to three bias slots from three lists of times. The position
        /// in each list picks the slot: entry 0 goes to slot 1, entry 1 to slot 2 and entry 2 to
        /// slot 3. Later entries are counted but not written. A slot that is null is skipped, so
        /// the bias objects must already exist on the section for their interval to be set.
        /// </summary>
        static void FromProtoStepPrtErrTimeInterval(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            // One counter serves all three loops and is reset before each loop, so each list
            // starts again at slot 1.
            int index = 0;

            foreach (uint t in pro.VolDescendAbnormalList)
            {
                // Each raw uint becomes a float, is converted to base seconds, and is narrowed
                // back to an unsigned integer before being stored as text.
                uint uiT = BTS.ToUInt32(SystemUnit.ToBaseValue(Convert.ToSingle(t), Unit.UnitIndex.Unit_S));
                // Voltage-descend times reach only ChargePro (CCChg) and ChgConstCurrVolt
                // (CCCVChg) steps.
                if (stepItem.StepTypee == StepType.type.ChargePro)
                {
                    if (index == 0 && stepItem.Telletia.CCChg.voltWaveBias1 != null)
                    {
                        stepItem.Telletia.CCChg.voltWaveBias1.TimeInterval = uiT.ToString();
                    }
                    if (index == 1 && stepItem.Telletia.CCChg.voltWaveBias2 != null)
                    {
                        stepItem.Telletia.CCChg.voltWaveBias2.TimeInterval = uiT.ToString();
                    }
                    if (index == 2 && stepItem.Telletia.CCChg.voltWaveBias3 != null)
                    {
                        stepItem.Telletia.CCChg.voltWaveBias3.TimeInterval = uiT.ToString();
                    }
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    if (index == 0 && stepItem.Telletia.CCCVChg.voltWaveBias1 != null)
                    {
                        stepItem.Telletia.CCCVChg.voltWaveBias1.TimeInterval = uiT.ToString();
                    }
                    if (index == 1 && stepItem.Telletia.CCCVChg.voltWaveBias2 != null)
                    {
                        stepItem.Telletia.CCCVChg.voltWaveBias2.TimeInterval = uiT.ToString();
                    }
                    if (index == 2 && stepItem.Telletia.CCCVChg.voltWaveBias3 != null)
                    {
                        stepItem.Telletia.CCCVChg.voltWaveBias3.TimeInterval = uiT.ToString();
                    }
                }
                // The counter advances on every entry, even when the step type matched no branch,
                // so positions stay aligned with the list.
                index++;
            }

            index = 0;
            // Voltage-rise times for Chg steps are written into the same CVChg.currWaveBias slots
            // that the current-rise loop below writes. When both lists carry entries, the later
            // loop's values are the ones that remain.
            foreach (uint t in pro.VolRiseAbnormalList)
            {
                uint uiT = BTS.ToUInt32(SystemUnit.ToBaseValue(Convert.ToSingle(t), Unit.UnitIndex.Unit_S));
                if (stepItem.StepTypee == StepType.type.Chg)
                {
                    if (index == 0 && stepItem.Telletia.CVChg.currWaveBias1 != null)
                    {
                        stepItem.Telletia.CVChg.currWaveBias1.TimeInterval = uiT.ToString();
                    }
                    if (index == 1 && stepItem.Telletia.CVChg.currWaveBias2 != null)
                    {
                        stepItem.Telletia.CVChg.currWaveBias2.TimeInterval = uiT.ToString();
                    }
                    if (index == 2 && stepItem.Telletia.CVChg.currWaveBias3 != null)
                    {
                        stepItem.Telletia.CVChg.currWaveBias3.TimeInterval = uiT.ToString();
                    }
                }
                index++;
            }


            index = 0;
            // Current-rise times go to CVChg for Chg steps and to CCCVChg for ChgConstCurrVolt
            // steps.
            foreach (uint t in pro.CurRiseAbnormalList)
            {
                uint uiT = BTS.ToUInt32(SystemUnit.ToBaseValue(Convert.ToSingle(t), Unit.UnitIndex.Unit_S));
                if (stepItem.StepTypee == StepType.type.Chg)
                {
                    if (index == 0 && stepItem.Telletia.CVChg.currWaveBias1 != null)
                    {
                        stepItem.Telletia.CVChg.currWaveBias1.TimeInterval = uiT.ToString();
                    }
                    if (index == 1 && stepItem.Telletia.CVChg.currWaveBias2 != null)
                    {
                        stepItem.Telletia.CVChg.currWaveBias2.TimeInterval = uiT.ToString();
                    }
                    if (index == 2 && stepItem.Telletia.CVChg.currWaveBias3 != null)
                    {
                        stepItem.Telletia.CVChg.currWaveBias3.TimeInterval = uiT.ToString();
                    }
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    if (index == 0 && stepItem.Telletia.CCCVChg.currWaveBias1 != null)
                    {
                        stepItem.Telletia.CCCVChg.currWaveBias1.TimeInterval = uiT.ToString();
                    }
                    if (index == 1 && stepItem.Telletia.CCCVChg.currWaveBias2 != null)
                    {
                        stepItem.Telletia.CCCVChg.currWaveBias2.TimeInterval = uiT.ToString();
                    }
                    if (index == 2 && stepItem.Telletia.CCCVChg.currWaveBias3 != null)
                    {
                        stepItem.Telletia.CCCVChg.currWaveBias3.TimeInterval = uiT.ToString();
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Copies the finished-channel count and the timeout into the Whole section as plain text,
        /// with no unit conversion.
        /// </summary>
        static void FromProtoTailBattery(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasTailBattery)
            {
                stepItem.Telletia.Whole.TailBatteryCount = pro.TailBattery.FinishedChlCount.ToString();
                stepItem.Telletia.Whole.TailBatteryTimeOut = pro.TailBattery.TimeOut.ToString();
            }
        }
        /// <summary>
        /// Creates BmsPrtValue only when it is missing, so an existing object keeps its other
        /// settings and only ParaValue is replaced.
        /// </summary>
        static void FromProtoBMSCommunicationErr(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasBMSCommunicationErr)
            {
                if (stepItem.Limit.BmsPrtValue == null)
                {
                    stepItem.Limit.BmsPrtValue = new BmsPrtSetValue();
                }
                stepItem.Limit.BmsPrtValue.ParaValue = pro.BMSCommunicationErr.Value;
            }
        }
        /// <summary>
        /// Appends one TelletiaWaveSectionPrt per adjacent-voltage-drop entry to CCChg whatever the
        /// step type. Bounds use ampere-hours and the drop value uses volts.
        /// </summary>
        static void FromProtoAdjacentVoltDrop(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            foreach (BTSPLUS.TProtoBiasDeviateCond protoClass in pro.AdjacentVoltDropList)
            {
                TelletiaWaveSectionPrt protoValue = new TelletiaWaveSectionPrt();
                protoValue.Low = SystemUnit.ToBaseValue(protoClass.BiasDeviate.ValueLower, Unit.UnitIndex.BCUUnit_AH);
                protoValue.Upper = SystemUnit.ToBaseValue(protoClass.BiasDeviate.ValueUpper, Unit.UnitIndex.BCUUnit_AH);
                // The converted delta is narrowed to float because Value is assigned through
                // Convert.ToSingle.
                protoValue.Value = Convert.ToSingle(SystemUnit.ToBaseValue(protoClass.BiasDeviate.DetalValue, Unit.UnitIndex.BCUUnit_V));
                // ErrCount and TimeInterval are read from their wrapped Value members. The
                // interval is stored as raw text without seconds conversion.
                protoValue.ErrCount = (int)protoClass.ErrCount.Value;
                protoValue.TimeInterval = protoClass.TimeInterval.Value.ToString();
                stepItem.Telletia.CCChg.ListAdjacentVoltDrop.Add(protoValue);
            }
        }
        /// <summary>
        /// VoltLessOnTime and VoltGreaterOnTime both write the same SetVoltTime and SetVoltVoltL
        /// fields. When both are present, the greater-than values, handled second, are what remain.
        /// Only ChargePro and ChgConstCurrVolt steps are affected.
        /// </summary>
        static void FromProtoVoltOnTime(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasVoltLessOnTime)
            {
                if (stepItem.StepTypee == StepType.type.ChargePro)
                {
                    stepItem.Telletia.CCChg.SetVoltTime = SystemUnit.ToBaseValue(pro.VoltLessOnTime.Time, Common.Unit.UnitIndex.Unit_S).ToString();
                    stepItem.Telletia.CCChg.SetVoltVoltL = SystemUnit.ToBaseValue(pro.VoltLessOnTime.VoltValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    stepItem.Telletia.CCCVChg.SetVoltTime = SystemUnit.ToBaseValue(pro.VoltLessOnTime.Time, Common.Unit.UnitIndex.Unit_S).ToString();
                    stepItem.Telletia.CCCVChg.SetVoltVoltL = SystemUnit.ToBaseValue(pro.VoltLessOnTime.VoltValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();
                }
            }
            if (pro.HasVoltGreaterOnTime)
            {
                if (stepItem.StepTypee == StepType.type.ChargePro)
                {
                    stepItem.Telletia.CCChg.SetVoltTime = SystemUnit.ToBaseValue(pro.VoltGreaterOnTime.Time, Common.Unit.UnitIndex.Unit_S).ToString();
                    stepItem.Telletia.CCChg.SetVoltVoltL = SystemUnit.ToBaseValue(pro.VoltGreaterOnTime.VoltValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    stepItem.Telletia.CCCVChg.SetVoltTime = SystemUnit.ToBaseValue(pro.VoltGreaterOnTime.Time, Common.Unit.UnitIndex.Unit_S).ToString();
                    stepItem.Telletia.CCCVChg.SetVoltVoltL = SystemUnit.ToBaseValue(pro.VoltGreaterOnTime.VoltValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();
                }
            }

            // Rise-speed sections are handled only when the list is non-empty, so an empty list
            // keeps whatever ListVoltRiseSpeed the section already had.
            if (pro.VoltRiseSpeedList.Count > 0)
            {
                // The sections are built before the step type is checked. For step types other
                // than the two below, the built list is simply discarded.
                List<SectionPrt> listPro = new List<SectionPrt>();
                foreach (BTSPLUS.TProtoVoltRiseSpeed protoClass in pro.VoltRiseSpeedList)
                {
                    SectionPrt secitonPrt = new SectionPrt();
                    // Each section is a keyed map: start and end capacity in ampere-hours and the
                    // voltage rise in volts, all stored as text.
                    secitonPrt.DicSectionPrt[SectionPrt.Type.StartCap] = SystemUnit.ToBaseValue(protoClass.StartCap, Common.Unit.UnitIndex.BCUUnit_AH).ToString();
                    secitonPrt.DicSectionPrt[SectionPrt.Type.EndCap] = SystemUnit.ToBaseValue(protoClass.EndCap, Common.Unit.UnitIndex.BCUUnit_AH).ToString();
                    secitonPrt.DicSectionPrt[SectionPrt.Type.VoltRis] = SystemUnit.ToBaseValue(protoClass.RiseValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();
                    listPro.Add(secitonPrt);
                }

                if (stepItem.StepTypee == StepType.type.ChargePro)
                {
                    // Here a fresh list is assigned instead of appending to the old one, so a
                    // previous set of sections is replaced entirely.
                    stepItem.Telletia.CCChg.ListVoltRiseSpeed = new List<SectionPrt>();
                    stepItem.Telletia.CCChg.ListVoltRiseSpeed.AddRange(listPro);
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    stepItem.Telletia.CCCVChg.ListVoltRiseSpeed = new List<SectionPrt>();
                    stepItem.Telletia.CCCVChg.ListVoltRiseSpeed.AddRange(listPro);
                }
            }
        }

        /// <summary>
        /// Converts the voltage-dip window (start and end capacity in ampere-hours) and its value
        /// (in volts) to text once. It then writes them to CCChg, CCDChg or CCCVChg for ChargePro,
        /// Disc or ChgConstCurrVolt steps. Other step types receive nothing.
        /// </summary>
        static void FromProtoVoltDip(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasVoltDrop)
            {
                string strStartCap = String.Empty;
                string strEndCap = String.Empty;
                string strValue = String.Empty;
                strStartCap = SystemUnit.ToBaseValue(pro.VoltDrop.StartCap, Unit.UnitIndex.BCUUnit_AH).ToString();
                strEndCap = SystemUnit.ToBaseValue(pro.VoltDrop.EndCap, Common.Unit.UnitIndex.BCUUnit_AH).ToString();
                strValue = SystemUnit.ToBaseValue(pro.VoltDrop.RiseValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();
                if (stepItem.StepTypee == StepType.type.ChargePro)
                {
                    stepItem.Telletia.CCChg.StartCap = strStartCap;
                    stepItem.Telletia.CCChg.EndCap = strEndCap;
                    stepItem.Telletia.CCChg.VoltDip = strValue;
                }
                else if (stepItem.StepTypee == StepType.type.Disc)
                {
                    stepItem.Telletia.CCDChg.StartCap = strStartCap;
                    stepItem.Telletia.CCDChg.EndCap = strEndCap;
                    stepItem.Telletia.CCDChg.VoltDip = strValue;
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    stepItem.Telletia.CCCVChg.StartCap = strStartCap;
                    stepItem.Telletia.CCCVChg.EndCap = strEndCap;
                    stepItem.Telletia.CCCVChg.VoltDip = strValue;
                }
            }
        }
        /// <summary>
        /// Converts the current-jump window and value to text and writes them to CVChg for Chg
        /// steps or CCCVChg for ChgConstCurrVolt steps. Other step types are left unchanged.
        /// </summary>
        static void FromProtoCurrJump(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCurrSurge)
            {
                string strStartCap = String.Empty;
                string strEndCap = String.Empty;
                string strValue = String.Empty;
                // The start and end capacities use ampere-hours, and RiseValue is converted with
                // the volt unit index.
                strStartCap = SystemUnit.ToBaseValue(pro.CurrSurge.StartCap, Unit.UnitIndex.BCUUnit_AH).ToString();
                strEndCap = SystemUnit.ToBaseValue(pro.CurrSurge.EndCap, Common.Unit.UnitIndex.BCUUnit_AH).ToString();
                strValue = SystemUnit.ToBaseValue(pro.CurrSurge.RiseValue, Common.Unit.UnitIndex.BCUUnit_V).ToString();

                if (stepItem.StepTypee == StepType.type.Chg)
                {
                    stepItem.Telletia.CVChg.CurrJumpStartCap = strStartCap;
                    stepItem.Telletia.CVChg.CurrJumpEndCap = strEndCap;
                    stepItem.Telletia.CVChg.CurrJump = strValue;
                }
                else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
                {
                    stepItem.Telletia.CCCVChg.CurrJumpStartCap = strStartCap;
                    stepItem.Telletia.CCCVChg.CurrJumpEndCap = strEndCap;
                    stepItem.Telletia.CCCVChg.CurrJump = strValue;
                }
            }
        }

        /// <summary>
        /// Builds a voltage-speed section with the same shape as the current version above, but
        /// every voltage is in volts and stored through the float properties via BTS.ToFloat. It
        /// returns a new object and leaves placement to the caller.
        /// </summary>
        static TelletiaVoltSectionPrt FromProtoVoltSpeed(BTSPLUS.TProtoSpeedSetting pro)
        {
            TelletiaVoltSectionPrt protoValue = new TelletiaVoltSectionPrt();
            protoValue.LowF = BTS.ToFloat(SystemUnit.ToBaseValue(pro.ValueLower, Unit.UnitIndex.BCUUnit_V));
            protoValue.UpperF = BTS.ToFloat(SystemUnit.ToBaseValue(pro.ValueUpper, Unit.UnitIndex.BCUUnit_V));
            protoValue.Interval = BTS.ToUInt32(SystemUnit.ToBaseValue(pro.TimeInterval, Unit.UnitIndex.Unit_S));
            protoValue.Compare = (TelletiaVoltSectionPrt.CompareType)pro.Opration;
            protoValue.ValueF = BTS.ToFloat(SystemUnit.ToBaseValue(pro.DetalValue, Unit.UnitIndex.BCUUnit_V));
            return protoValue;
        }
        /// <summary>
        /// Bounds are always in ampere-hours, while the delta uses the unit index passed in, so one
        /// builder can serve deviations measured in different units.
        /// </summary>
        static TelletiaWaveSectionPrt FromProtoWaveBias(BTSPLUS.TProtoBiasDeviate pro, Unit.UnitIndex uDetal)
        {
            TelletiaWaveSectionPrt protoItem = new TelletiaWaveSectionPrt();
            protoItem.Low = SystemUnit.ToBaseValue(pro.ValueLower, Unit.UnitIndex.BCUUnit_AH);
            protoItem.Upper = SystemUnit.ToBaseValue(pro.ValueUpper, Unit.UnitIndex.BCUUnit_AH);
            protoItem.Value = Convert.ToSingle(SystemUnit.ToBaseValue(pro.DetalValue, uDetal));
            return protoItem;
        }
        /// <summary>
        /// Works in three passes: general step conditions, then DBC conditions, then SMBus
        /// conditions. Every pass builds one object per message entry. In the first pass the
        /// condition type decides how Value and any extra parameter object are filled, and the jump
        /// type decides which list receives the condition.
        /// </summary>
        static void FromProtoStepCnd(BTSPLUS.TStepInfo proStep, StepItem stepItem)
        {
            foreach (BTSPLUS.TProtoStepCondition protoClass in proStep.StepConditionList)
            {
                ConditionStep cnd = new ConditionStep();
                // These enum casts carry the wire numbers over unchanged, so the ConditionStep and
                // Expression enumerations must keep the same numbering as the message.
                cnd.ConditionType = (ConditionStep.type)protoClass.CmpType;
                cnd.ExpressionName = protoClass.ExpCodeName;
                cnd.Expression = protoClass.ExpCode;
                cnd.ArrayType = (ushort)protoClass.ArrayType;
                cnd.ArrayCount = (byte)protoClass.ArrayNum;
                cnd.CompareType = protoClass.OperatorCondition;
                cnd.JumpLine = (ConditionStep.jumpType)protoClass.JumpStepNo;
                cnd.GlobleType = (ConditionStep.SetType)protoClass.GlobalType;
                cnd.GlobleVarUserID = (Expression.ValueType)protoClass.GlobalUserID;
                cnd.ISGlobleVarID = (Expression.ValueType)protoClass.GlobalVarID;
                cnd.AuxID = (int)protoClass.AuxID;

                // These types take the integer-style CmpData field as a plain double, with no unit
                // conversion.
                if (cnd.ConditionType == ConditionStep.type.Mismatch ||
                    cnd.ConditionType == ConditionStep.type.Report ||
                    cnd.ConditionType == ConditionStep.type.TempDiff ||
                    cnd.ConditionType == ConditionStep.type.CapTemDiff ||

                    cnd.ConditionType == ConditionStep.type.CapVoltDiff ||
                    cnd.ConditionType == ConditionStep.type.CatalogCondition ||
                    cnd.ConditionType == ConditionStep.type.RatioAdjust)
                {
                    cnd.Value = (double)protoClass.CmpData;
                }
                else if (cnd.ConditionType == ConditionStep.type.Water)
                {
                    // Water conditions keep flow and temperature, each converted with its own unit
                    // index, in a separate WaterParam. Value is not set.
                    cnd.WaterParamm = new WaterParam();
                    cnd.WaterParamm.WaterFlow = (float)SystemUnit.ToBaseValue(protoClass.WaterFlow, Common.Unit.UnitIndex.BCUUnit_Flow);
                    cnd.WaterParamm.WaterTemp = (float)SystemUnit.ToBaseValue(protoClass.WaterTemp, Common.Unit.UnitIndex.BCUUnit_DegreeCelsius);
                }
                else if (cnd.ConditionType == ConditionStep.type.DVDt)
                {
                    // Rate conditions store a change amount and a time window. The window is
                    // converted to base seconds and narrowed to an unsigned integer, and the same
                    // pattern repeats for temperature and pressure.
                    cnd.VoltRate = new RateParam(Unit.type.Volt);
                    cnd.VoltRate.Value = (float)SystemUnit.ToBaseValue(protoClass.RateValue, Unit.UnitIndex.BCUUnit_V);
                    cnd.VoltRate.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(protoClass.RateTime, Unit.UnitIndex.Unit_S));
                }
                else if (cnd.ConditionType == ConditionStep.type.DTdt)
                {
                    cnd.TempRate = new RateParam(Unit.type.Temperature);
                    cnd.TempRate.Value = (float)SystemUnit.ToBaseValue(protoClass.RateValue,
                        Unit.UnitIndex.BCUUnit_DegreeCelsius);
                    cnd.TempRate.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(protoClass.RateTime, Unit.UnitIndex.Unit_S));
                }
                else if (cnd.ConditionType == ConditionStep.type.DPdt)
                {
                    cnd.PressRate = new RateParam(Unit.type.Pressure);
                    cnd.PressRate.Value = (float)SystemUnit.ToBaseValue(protoClass.RateValue,Unit.UnitIndex.BCUUnit_PaGauge);
                    cnd.PressRate.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(protoClass.RateTime, Unit.UnitIndex.Unit_S));
                }
                else if (cnd.ConditionType == ConditionStep.type.Envirenment)
                {
                    cnd.Environment = GetEnvironment(protoClass.Environment);
                }
                else if (cnd.ConditionType == ConditionStep.type.TriggerSendBMS)
                {
                    BmsTriggerSendSignal bmsTriggerSet = new BmsTriggerSendSignal();
                    bmsTriggerSet.BmsBusID = (byte)protoClass.BmsSendSignal.BmsBusID;
                    // The source marker SrcType1 tags a send signal built from the general
                    // condition list. The DBC list uses SrcType0 and the SMBus list uses SrcType2.
                    bmsTriggerSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                    bmsTriggerSet.SendIndex = (ushort)protoClass.BmsSendSignal.SendIndex;
                    bmsTriggerSet.SignalName = protoClass.BmsSendSignal.Name;
                    cnd.BmsSendSignal = bmsTriggerSet;
                }
                else if (cnd.ConditionType == ConditionStep.type.AdapterParaDetect)
                {
                    //条件条目
                    AdapterCondition AdapterCnd = new AdapterCondition();
                    // CmpType passes through a byte cast before the enum cast, so an integer wider
                    // than a byte keeps only its low 8 bits.
                    AdapterCnd.OperatorType = (AdapterEnum.OperatorTypes)(byte)protoClass.ExtDevCondition.CmpType;

                    // Each signal index becomes an AdapterReadElement with only GloIndex set.
                    foreach (uint i in protoClass.ExtDevCondition.SigIndexList)
                    {
                        AdapterReadElement AdapterReadElementItem = new AdapterReadElement();
                        AdapterReadElementItem.GloIndex = (int)i;
                        AdapterCnd.ListSignal.Add(AdapterReadElementItem);
                    }
                    // The raw float is kept on the condition and also copied as text into the
                    // adapter condition's CompareValue.
                    cnd.Value = protoClass.CmpDataF;
                    AdapterCnd.CompareValue = cnd.Value.ToString();
                    cnd.AdapterCnd = AdapterCnd;
                }
                else if (cnd.ConditionType == ConditionStep.type.AdapterConvFunction)
                {
                    //条件条目
                    ConvertFunCondition ConvertFunCnd = new ConvertFunCondition();
                    ConvertFunCnd.OperatorType = (AdapterEnum.OperatorTypes)(byte)protoClass.ExtDevCondCmp.CmpType;
                    // A new ReadFunItems is created with only its Index set from the message.
                    ConvertFunCnd.ReadFun = new ReadFunItems();
                    ConvertFunCnd.ReadFun.Index = (int)protoClass.ExtDevCondCmp.FunIndex;
                    cnd.Value = protoClass.CmpDataF;
                    ConvertFunCnd.CompareValue = cnd.Value.ToString();
                    cnd.ConvertFunCnd = ConvertFunCnd;
                }
                else if (cnd.ConditionType == ConditionStep.type.AdapterWriteFunParam)
                {
                    AdapterParamSetCondition AdapterParamSetCnd = new AdapterParamSetCondition();
                    // The goto flag is copied and the function block is converted by
                    // GetAdapterFunParam. Value is not set for this type.
                    AdapterParamSetCnd.HaveGoto = protoClass.ExtDevCondSet.EnableGoto;
                    AdapterParamSetCnd.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                    AdapterParamSetCnd.AdapterCtrlFun = GetAdapterFunParam(protoClass.ExtDevCondSet.Block);
                    cnd.AdapterParamSetCnd = AdapterParamSetCnd;
                }
                else if (cnd.ConditionType == ConditionStep.type.PlcStatusCond)
                {
                    PlcStatusCond plcStatusCond = new PlcStatusCond();
                    plcStatusCond.plcType = protoClass.AutoPlcCond.StatusType;
                    plcStatusCond.AndOrNot = protoClass.AutoPlcCond.AndOrNot;
                    // ToList copies the message's index list into a new List.
                    plcStatusCond.listIndex = protoClass.AutoPlcCond.IndexList.ToList();
                    plcStatusCond.Value = protoClass.CmpDataF;
                    cnd.PlcCnd = plcStatusCond;
                }
                else if ((cnd.ConditionType != ConditionStep.type.DeltaCap921) && (cnd.ConditionType != ConditionStep.type.DeltaCap920))
                {
                    if (cnd.ConditionType == ConditionStep.type.Time)
                    {
                        // Time values are multiplied by 1000 before conversion: a CmpDataF of 2.5
                        // is passed to ToBaseValue as 2500 with the Time unit index.
                        cnd.Value = SystemUnit.ToBaseValue(protoClass.CmpDataF * 1000, ConditionStep.UnitIndex(cnd.ConditionType));
                    }
                    else
                    {
                        cnd.Value = SystemUnit.ToBaseValue(protoClass.CmpDataF, ConditionStep.UnitIndex(cnd.ConditionType));
                    }
                }
                else
                {
                    cnd.Value = protoClass.CmpDataF;
                }

                // When the condition's Function reports Random, a parameter object is created and
                // the optional minimum and maximum are copied as text. An absent bound keeps the
                // parameter's default.
                if (cnd.Function == ConditionStep.FuncType.Random)
                {
                    cnd.FuncParam = new IfFuncationParam(cnd.Function);
                    if (protoClass.HasRandomMin == true)
                    {
                        cnd.FuncParam.MinValue = protoClass.RandomMin.ToString();
                    }
                    if (protoClass.HasRandomMax == true)
                    {
                        cnd.FuncParam.MaxValue = protoClass.RandomMax.ToString();
                    }
                }

                // Trim, BMSCatalogCond and SMBUSCatalogCond entries from this list are built but
                // added to no list. DBC and SMBus catalog conditions come from their own lists
                // below.
                if (cnd.ConditionType != ConditionStep.type.Trim &&
                    cnd.ConditionType != ConditionStep.type.BMSCatalogCond &&
                    cnd.ConditionType != ConditionStep.type.SMBUSCatalogCond
                    )
                {
                    // N2 group jumps are filed with the safety group list and carry their group
                    // actions. Every other jump type goes to the step's ordinary condition list.
                    if (cnd.JumpLine == ConditionStep.jumpType.IsN2AmGoto || cnd.JumpLine == ConditionStep.jumpType.N2AmTheEnd)
                    {
                        foreach (uint n2Id in protoClass.GroupActionList)
                        {
                            // The cast is applied before the subtraction, so a wire id of 1
                            // becomes GotoType value 0. The ids are therefore one higher than the
                            // enum values.
                            cnd.ListN2Goto.Add((ExpressionN2Group.GotoType)n2Id - 1);
                        }
                        stepItem.Telletia.Safe.ListN2Group.Add(cnd);
                    }
                    else
                    {
                        stepItem.Limit.ListCondition.Add(cnd);
                    }
                }
            }

            // Every DBC entry is added to Limit.ListDBC. Only BMSCatalogCond copies the compare,
            // jump, global, value and signal fields, while the other types fill just their own
            // parameter object.
            foreach (BTSPLUS.TProtoStepDbcCondition protoClass in proStep.StepDbcConditionList)
            {
                DBCcndStep cnd = new DBCcndStep();
                cnd.ConditionType = (ConditionStep.type)protoClass.CmpType;
                if (cnd.ConditionType == ConditionStep.type.BMSCatalogCond)
                {
                    cnd.CompareType = protoClass.OperatorCondition;
                    cnd.JumpLine = (ConditionStep.jumpType)protoClass.JumpStepNo;
                    cnd.GlobleType = (ConditionStep.SetType)protoClass.GlobalType;
                    cnd.GlobleVarUserID = (Expression.ValueType)protoClass.GlobalUserID;
                    cnd.Value = protoClass.CmpDataF;
                    cnd.DBCsignal = protoClass.SignalName;
                    cnd.Unit = protoClass.SignalUnit;
                    cnd.Comment = protoClass.Comment;
                }
                else if (cnd.ConditionType == ConditionStep.type.TriggerSendBMS)
                {
                    BmsTriggerSendSignal bmsTriggerSet = new BmsTriggerSendSignal();
                    bmsTriggerSet.BmsBusID = (byte)protoClass.BmsSendSignal.BmsBusID;
                    bmsTriggerSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType0;
                    bmsTriggerSet.SendIndex = (ushort)protoClass.BmsSendSignal.SendIndex;
                    bmsTriggerSet.SignalName = protoClass.BmsSendSignal.Name;
                    cnd.BmsSendSignal = bmsTriggerSet;
                }
                else if (cnd.ConditionType == ConditionStep.type.Envirenment)
                {
                    cnd.Environment = GetEnvironment(protoClass.BMSCondSetEnv);
                    // The source marker is set after GetEnvironment returns, overwriting whatever
                    // EditSrc that call produced.
                    cnd.Environment.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                }
                else if (cnd.ConditionType == ConditionStep.type.AdapterWriteFunParam)
                {
                    AdapterParamSetCondition AdapterParamSet = new AdapterParamSetCondition();
                    AdapterParamSet.HaveGoto = protoClass.BMSCondSetExtDev.EnableGoto;
                    AdapterParamSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType1;
                    AdapterParamSet.AdapterCtrlFun = GetAdapterFunParam(protoClass.BMSCondSetExtDev.Block);
                    cnd.AdapterParamSet = AdapterParamSet;
                }

                stepItem.Limit.ListDBC.Add(cnd);
            }

            // The SMBus pass follows the DBC pass, but it stores the signal name in Name and tags
            // send signals, environments and adapter settings with SrcType2.
            foreach (BTSPLUS.TProtoStepSmbusCondition protoClass in proStep.StepSmbusConditionList)
            {
                SmbusCnd cnd = new SmbusCnd();
                cnd.ConditionType = (ConditionStep.type)protoClass.CmpType;

                if (cnd.ConditionType == ConditionStep.type.SMBUSCatalogCond)
                {
                    cnd.CompareType = protoClass.OperatorCondition;
                    cnd.JumpLine = (ConditionStep.jumpType)protoClass.JumpStepNo;
                    cnd.GlobleType = (ConditionStep.SetType)protoClass.GlobalType;
                    cnd.GlobleVarUserID = (Expression.ValueType)protoClass.GlobalUserID;
                    cnd.Value = protoClass.CmpDataF;
                    cnd.Name = protoClass.Name;
                    cnd.Unit = protoClass.SignalUnit;
                    cnd.Comment = protoClass.Comment;
                }
                else if (cnd.ConditionType == ConditionStep.type.TriggerSendBMS)
                {
                    BmsTriggerSendSignal bmsTriggerSet = new BmsTriggerSendSignal();
                    bmsTriggerSet.BmsBusID = (byte)protoClass.BmsSendSignal.BmsBusID;
                    bmsTriggerSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType2;
                    bmsTriggerSet.SendIndex = (ushort)protoClass.BmsSendSignal.SendIndex;
                    bmsTriggerSet.SignalName = protoClass.BmsSendSignal.Name;
                    cnd.BmsSendSignal = bmsTriggerSet;
                }
                else if (cnd.ConditionType == ConditionStep.type.Envirenment)
                {
                    cnd.Environment = GetEnvironment(protoClass.SMBCondSetEnv);
                    cnd.Environment.EditSrc = BmsTriggerSendSignal.SrcType.SrcType2;
                }
                else if (cnd.ConditionType == ConditionStep.type.AdapterWriteFunParam)
                {
                    AdapterParamSetCondition AdapterParamSet = new AdapterParamSetCondition();
                    AdapterParamSet.HaveGoto = protoClass.SMBCondSetExtDev.EnableGoto;
                    AdapterParamSet.EditSrc = BmsTriggerSendSignal.SrcType.SrcType2;
                    AdapterParamSet.AdapterCtrlFun = GetAdapterFunParam(protoClass.SMBCondSetExtDev.Block);
                    cnd.AdapterParamSet = AdapterParamSet;
                }

                // Each SMBus entry is added whatever its type, including types that matched none
                // of the branches above and so carry only ConditionType.
                stepItem.Limit.ListSmbusCnd.Add(cnd);
            }
        }
    }
}
