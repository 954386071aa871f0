/*
 * Copies the protection settings of one BTSPLUS.TProtoStepProtect message into a StepItem or a
 * StepPrtItem, converting most numbers to strings with SystemUnit and a unit index. Each static
 * method handles one group: step-type limits, capacity, delays, auxiliary channels, lead
 * temperature, air pressure, before-start checks and secondary limits. Every field is applied only
 * when its Has flag or list count says it is present, so absent settings leave the target's
 * existing values as they were. FromProtoTelletiaPrt routes many values by stepItem.StepTypee, so
 * the step type must be set before it runs. No two methods here assign the same target field, so
 * their relative call order does not change the result.
 */
using System;
using Common;


namespace Proto
{
    public partial class ProtoStep
    {

        /// <summary>
        /// Needs stepItem.StepTypee set and the Telletia sub-blocks (CCChg, CCCVChg, CCDChg, CVChg,
        /// Rest, Whole, Safe) and Prt non-null, because it assigns into them without creating them.
        /// The only objects it builds itself are the ErrorCount, V9 and V10 groups. A value with no
        /// slot for the current step type is dropped without notice.
        /// </summary>
        static void FromProtoTelletiaPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCCCTime)
            {
                // The time is converted once with the millisecond unit index and then routed. Cc
                // steps store it in CCChg and Ccvc steps in CCCVChg. Every other step type
                // discards it.
                string value = SystemUnit.ToBaseValueStr(pro.CCCTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.chg_time = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.chg_time = value;
                }
            }
            if (pro.HasCCCVolUpper)
            {
                string value = SystemUnit.ToBaseValueStr(pro.CCCVolUpper.Value.ToString(), Unit.UnitIndex.vol_1mV);
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.prtTelletiaVoltH = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtTelletiaVoltH = value;
                }
            }
            if (pro.HasCCCVolLower)
            {
                string value = SystemUnit.ToBaseValueStr(pro.CCCVolLower.Value.ToString(), Unit.UnitIndex.vol_1mV);
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.prtTelletiaVoltL = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtTelletiaVoltL = value;
                }
            }
            // Only the first three rise-rate entries have slots (chgVoltRiseSpeed1 to 3). A fourth
            // or later entry is still converted by FromProtoVoltSpeed but then matches no branch
            // and is thrown away. Cd steps ignore this list entirely.
            for (int i = 0; i < pro.CCVolRiseRateCount; i++)
            {
                TelletiaVoltSectionPrt voltSec = FromProtoVoltSpeed(pro.CCVolRiseRateList[i]);
                if (i == 0)
                {
                    if (stepItem.StepTypee == StepType.type.Cc)
                    {
                        stepItem.Telletia.CCChg.chgVoltRiseSpeed1 = voltSec;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.chgVoltRiseSpeed1 = voltSec;
                    }
                }
                else if(i == 1)
                {
                    if (stepItem.StepTypee == StepType.type.Cc)
                    {
                        stepItem.Telletia.CCChg.chgVoltRiseSpeed2 = voltSec;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.chgVoltRiseSpeed2 = voltSec;
                    }
                }
                else if (i == 2)
                {
                    if (stepItem.StepTypee == StepType.type.Cc)
                    {
                        stepItem.Telletia.CCChg.chgVoltRiseSpeed3 = voltSec;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.chgVoltRiseSpeed3 = voltSec;
                    }
                }
            }
            // Descent rates are stored only for Cd steps. For any other step type the loop still
            // converts each entry and then discards it. As with the rise rates, entries past index
            // 2 have no slot.
            for (int i = 0; i < pro.DCVolDescendRateCount; i++)
            {
                TelletiaVoltSectionPrt voltSec = FromProtoVoltSpeed(pro.DCVolDescendRateList[i]);
               if(stepItem.StepTypee == StepType.type.Cd)
                {
                    if (i == 0)
                    {
                        stepItem.Telletia.CCDChg.dchgVoltDescend1 = voltSec;
                    }
                    else if (i == 1)
                    {
                        stepItem.Telletia.CCDChg.dchgVoltDescend2 = voltSec;
                    }
                    else if (i == 2)
                    {
                        stepItem.Telletia.CCDChg.dchgVoltDescend3 = voltSec;
                    }
                }
            }
            // The absolute current limit is shared by three step types, Cc, Ccvc and Cd, from one
            // converted string using the microamp unit index.
            if (pro.HasCurAbsSuperDiff)
            {
                string value = SystemUnit.ToBaseValueStr(pro.CurAbsSuperDiff.Value.ToString(), Unit.UnitIndex.cur_1uA);
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.prtCurrAbs = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtCurrAbs = value;
                }
                else if (stepItem.StepTypee == StepType.type.Cd)
                {
                    stepItem.Telletia.CCDChg.prtCurrAbs = value;
                }
            }
            if (pro.HasCurPerSuperDiff)
            {
                // The percentage is not passed through SystemUnit. It is multiplied by 100 and
                // formatted directly, so a received value of 2 is stored as "200".
                string value = (pro.CurPerSuperDiff.Value * 100).ToString();
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.prtCurrPercent = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtCurrPercent = value;
                }
                else if (stepItem.StepTypee == StepType.type.Cd)
                {
                    stepItem.Telletia.CCDChg.prtCurrPercent = value;
                }
            }
            // Voltage wave-bias entries are converted with the millivolt unit index and fill slots
            // 1 to 3 for Cc, Ccvc and Cd steps alike. Extra entries and other step types are
            // dropped.
            for (int i = 0; i < pro.VolViasDeviateCount; i++)
            {
                TelletiaWaveSectionPrt volDev = FromProtoWaveBias(pro.VolViasDeviateList[i], Unit.UnitIndex.vol_1mV);
                if (i == 0)
                {
                    if (stepItem.StepTypee == StepType.type.Cc)
                    {
                        stepItem.Telletia.CCChg.voltWaveBias1 = volDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.voltWaveBias1 = volDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Cd)
                    {
                        stepItem.Telletia.CCDChg.voltWaveBias1 = volDev;
                    }
                }
                else if (i == 1)
                {
                    if (stepItem.StepTypee == StepType.type.Cc)
                    {
                        stepItem.Telletia.CCChg.voltWaveBias2 = volDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.voltWaveBias2 = volDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Cd)
                    {
                        stepItem.Telletia.CCDChg.voltWaveBias2 = volDev;
                    }
                }
                else if (i == 2)
                {
                    if (stepItem.StepTypee == StepType.type.Cc)
                    {
                        stepItem.Telletia.CCChg.voltWaveBias3 = volDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.voltWaveBias3 = volDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Cd)
                    {
                        stepItem.Telletia.CCDChg.voltWaveBias3 = volDev;
                    }
                }
            }
            // The ErrorCount is built only for a non-empty list. An empty list therefore leaves
            // any existing VoltDropErrCount in place rather than resetting it.
            if (pro.VolDescendErrorCountCount > 0)
            {
                ErrorCount voltDropErrCount = new ErrorCount();
                // Math.Min caps the copy at three entries, so a longer list contributes only its
                // first three and a shorter one leaves the remaining Count slots as the ErrorCount
                // constructor set them. In an unchecked context the byte cast keeps the low eight
                // bits, so 300 would be stored as 44.
                for (int i = 0; i < Math.Min(3, pro.VolDescendErrorCountCount); i++)
                {
                    voltDropErrCount.Count[i] = (byte)pro.VolDescendErrorCountList[i];
                }
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.VoltDropErrCount = voltDropErrCount;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.VoltDropErrCount = voltDropErrCount;
                }
            }
            // From here the voltage limits go to Cv and Ccvc blocks, not to the Cc block that took
            // the current-side voltage limits above.
            if (pro.HasVolAbsSupperDiff)
            {
                string value = SystemUnit.ToBaseValueStr(pro.VolAbsSupperDiff.Value.ToString(), Unit.UnitIndex.vol_1mV);
                if (stepItem.StepTypee == StepType.type.Cv)
                {
                    stepItem.Telletia.CVChg.prtVoltAbs = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtVoltAbs = value;
                }
            }
            if (pro.HasVolPerSuperDiff)
            {
                // Same scaling as the current percentage: multiplied by 100 and formatted with no
                // unit conversion. Only Cv and Ccvc steps keep it.
                string value = (pro.VolPerSuperDiff.Value * 100).ToString();
                if (stepItem.StepTypee == StepType.type.Cv)
                {
                    stepItem.Telletia.CVChg.prtVoltPercent = value;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtVoltPercent = value;
                }
            }
            // Current wave-bias entries use the microamp unit index and are kept only for Cv and
            // Ccvc steps. Only indices 0 to 2 have slots.
            for (int i = 0; i < pro.CurBiasDeviateCount; i++)
            {
                TelletiaWaveSectionPrt curDev = FromProtoWaveBias(pro.CurBiasDeviateList[i], Unit.UnitIndex.cur_1uA);
                if (i == 0)
                {
                    if (stepItem.StepTypee == StepType.type.Cv)
                    {
                        stepItem.Telletia.CVChg.currWaveBias1 = curDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.currWaveBias1 = curDev;
                    }
                }
                else if (i == 1)
                {
                    if (stepItem.StepTypee == StepType.type.Cv)
                    {
                        stepItem.Telletia.CVChg.currWaveBias2 = curDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.currWaveBias2 = curDev;
                    }
                }
                else if (i == 2)
                {
                    if (stepItem.StepTypee == StepType.type.Cv)
                    {
                        stepItem.Telletia.CVChg.currWaveBias3 = curDev;
                    }
                    else if (stepItem.StepTypee == StepType.type.Ccvc)
                    {
                        stepItem.Telletia.CCCVChg.currWaveBias3 = curDev;
                    }
                }
            }
            // Same three-entry, byte-narrowed copy as the voltage-drop counts, but routed to the
            // Cv and Ccvc blocks.
            if (pro.CurRiseErrorCountCount > 0)
            {
                ErrorCount currRiseErrCount = new ErrorCount();
                for (int i = 0; i < Math.Min(3, pro.CurRiseErrorCountCount); i++)
                {
                    currRiseErrCount.Count[i] = (byte)pro.CurRiseErrorCountList[i];
                }
                if (stepItem.StepTypee == StepType.type.Cv)
                {
                    stepItem.Telletia.CVChg.CurrRiseErrCount = currRiseErrCount;
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.CurrRiseErrCount = currRiseErrCount;
                }
            }
            // Voltage-rise counts are kept only for Cd steps. The object is still built for other
            // step types and then discarded.
            if (pro.VolRiseErrorCountCount > 0)
            {
                ErrorCount voltRiseErrCount = new ErrorCount();
                for (int i = 0; i < Math.Min(3, pro.VolRiseErrorCountCount); i++)
                {
                    voltRiseErrCount.Count[i] = (byte)pro.VolRiseErrorCountList[i];
                }
                if (stepItem.StepTypee == StepType.type.Cd)
                {
                    stepItem.Telletia.CCDChg.VoltRiseErrCount = voltRiseErrCount;
                }
            }
            // The power-supply voltage bounds go to Telletia.Whole without any step-type check, so
            // every step type receives them.
            if (pro.HasPowerVolUpper)
            {
                stepItem.Telletia.Whole.poVoltH = SystemUnit.ToBaseValueStr(pro.PowerVolUpper.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasPowerVolLower)
            {
                stepItem.Telletia.Whole.poVoltL = SystemUnit.ToBaseValueStr(pro.PowerVolLower.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasCurSuperDiffCCCVC)
            {
                // The converted current value is stored as prtCurrRise for both Ccvc and Cv steps.
                // Other step types drop it.
                string value = SystemUnit.ToBaseValueStr(pro.CurSuperDiffCCCVC.Value.ToString(), Unit.UnitIndex.cur_1uA);
                if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtCurrRise = value;
                }
                else if (stepItem.StepTypee == StepType.type.Cv)
                {
                    stepItem.Telletia.CVChg.prtCurrRise = value;
                }
            }
            if (pro.HasCurSuperDiffPer)
            {
                // Unlike the other percentages, which are multiplied by 100, this one goes through
                // the p100m unit index. Only Cv steps keep it.
                string value = SystemUnit.ToBaseValueStr(pro.CurSuperDiffPer.Value.ToString(), Unit.UnitIndex.p100m);
                if (stepItem.StepTypee == StepType.type.Cv)
                {
                    stepItem.Telletia.CVChg.prtCurrRisePer = value;
                }
            }
            // One source value feeds four destinations. Ccvc and Cc store it as a voltage-drop
            // limit, Cd as a voltage-rise limit, and both Stand and IdleAndWaitCommand steps store
            // it in the Rest block.
            if (pro.HasVolSuperDiffCCCVC)
            {
                string value = SystemUnit.ToBaseValueStr(pro.VolSuperDiffCCCVC.Value.ToString(), Unit.UnitIndex.vol_1mV);
                if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.prtVoltDrop = value;
                }
                else if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.prtVoltDrop = value;
                }
                else if (stepItem.StepTypee == StepType.type.Cd)
                {
                    stepItem.Telletia.CCDChg.prtVoltRise = value;
                }
                else if (stepItem.StepTypee == StepType.type.Stand || stepItem.StepTypee == StepType.type.IdleAndWaitCommand)
                {
                    stepItem.Telletia.Rest.prtVoltDrop = value;
                }
            }
            if (pro.HasVolChangeSud)
            {
                string value = SystemUnit.ToBaseValueStr(pro.VolChangeSud.Value.ToString(), Unit.UnitIndex.vol_1mV);
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    stepItem.Telletia.CCChg.VoltChange = value;
                    // The companion flag is stored as a byte, 1 or 0, next to the converted
                    // voltage change. Only Cc and Ccvc steps have either slot.
                    stepItem.Telletia.CCChg.OpenNeedleBedWhenVoltChange = (byte)(pro.HasVolChangeOpen.Value ? 1 : 0);
                }
                else if (stepItem.StepTypee == StepType.type.Ccvc)
                {
                    stepItem.Telletia.CCCVChg.VoltChange = value;
                    stepItem.Telletia.CCCVChg.OpenNeedleBedWhenVoltChange = (byte)(pro.HasVolChangeOpen.Value ? 1 : 0);
                }
            }
            // The flag is only ever set to "1" here. An absent field leaves WholeStopAndPrt as it
            // was, so this method never clears it.
            if (pro.HasAllStopWhenFree)
            {
                stepItem.Telletia.Whole.WholeStopAndPrt = "1";
            }
            if (pro.HasCurrErrCountPrt)
            {
                if (stepItem.StepTypee == StepType.type.Cc)
                {
                    // The error count is stored as plain text, while the range is converted with
                    // the millisecond unit index. Only Cc and Cd steps have slots, and other types
                    // drop both.
                    stepItem.Telletia.CCChg.prtErrCountValue = pro.CurrErrCountPrt.ErrCount.ToString();
                    stepItem.Telletia.CCChg.prtErrRange = SystemUnit.ToBaseValueStr(pro.CurrErrCountPrt.ErrRange.ToString(), Unit.UnitIndex.tim_1mS);
                }
                else if (stepItem.StepTypee == StepType.type.Cd)
                {
                    stepItem.Telletia.CCDChg.prtErrCountValue = pro.CurrErrCountPrt.ErrCount.ToString();
                    stepItem.Telletia.CCDChg.prtErrRange = SystemUnit.ToBaseValueStr(pro.CurrErrCountPrt.ErrRange.ToString(), Unit.UnitIndex.tim_1mS);
                }
            }
            if (pro.HasAddVolt)
            {
                // A new SecondGroupV9 replaces any existing Safe.V9. Any V9 field not assigned
                // here ends up at its constructor default rather than keeping its earlier value.
                SecondGroupV9 v9 = new SecondGroupV9();
                v9.AddVolt = SystemUnit.ToBaseValueStr(pro.AddVolt.VoltDiffAbs, Unit.UnitIndex.vol_1mV);
                v9.Time = SystemUnit.ToBaseValueStr(pro.AddVolt.LiveTime.Value, Unit.UnitIndex.tim_1mS);
                stepItem.Telletia.Safe.V9 = v9;
            }
            if(pro.HasGlobalVoltUpLow)
            {
                // Like V9, V10 is rebuilt whole from the upper and lower voltages (millivolt unit
                // index) and a lifetime (millisecond unit index), replacing the previous Safe.V10.
                SecondGroupV10 v10 = new SecondGroupV10();
                v10.VoltH = SystemUnit.ToBaseValueStr(pro.GlobalVoltUpLow.VoltH.Value, Unit.UnitIndex.vol_1mV);
                v10.VoltL = SystemUnit.ToBaseValueStr(pro.GlobalVoltUpLow.VoltL.Value, Unit.UnitIndex.vol_1mV);
                v10.Time = SystemUnit.ToBaseValueStr(pro.GlobalVoltUpLow.LiveTime.Value, Unit.UnitIndex.tim_1mS);
                stepItem.Telletia.Safe.V10 = v10;
            }
            // Power limits go to stepItem.Prt, not to a Telletia group. The outer flag gates the
            // group and each bound has its own flag, so either bound can arrive alone.
            if(pro.HasPowUpLow)
            {
                if (pro.PowUpLow.HasPowH)
                {
                    stepItem.Prt.prtPowerH = SystemUnit.ToBaseValueStr(pro.PowUpLow.PowH.Value, Unit.UnitIndex.pow_1mW);
                }
                if (pro.PowUpLow.HasPowL)
                {
                    stepItem.Prt.prtPowerL = SystemUnit.ToBaseValueStr(pro.PowUpLow.PowL.Value, Unit.UnitIndex.pow_1mW);
                }
            }
            if(pro.HasVolJumpValue2)
            {
                // The jump difference and the wiring limit below are both voltages, converted with
                // the millivolt unit index into Prt regardless of step type.
                stepItem.Prt.VoltJumpDiff = SystemUnit.ToBaseValueStr(pro.VolJumpValue2.Value, Unit.UnitIndex.vol_1mV);
            }
            if(pro.HasVoltWiringPrt)
            {
                stepItem.Prt.VoltWiringPrt = SystemUnit.ToBaseValueStr(pro.VoltWiringPrt.Value, Unit.UnitIndex.vol_1mV);
            }
        }

        /// <summary>
        /// Writes the capacity upper and lower limits into whichever StepPrtItem the caller passes,
        /// using the mAh unit index. Absent fields leave the existing strings untouched.
        /// </summary>
        static void FromProtoCapPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCapUpper)
            {
                prt.prtCapH = SystemUnit.ToBaseValueStr(pro.CapUpper.Value.ToString(), Unit.UnitIndex.cap_1mAh);
            }
            if (pro.HasEndCapLower)
            {
                prt.prtCapL = SystemUnit.ToBaseValueStr(pro.EndCapLower.Value.ToString(), Unit.UnitIndex.cap_1mAh);
            }
        }

        /// <summary>
        /// Capacity multiples are stored relative to nStandardCap and scaled by 1000. For example,
        /// CapMult 1500 with nStandardCap 3000 gives 1500 * 1000 / 3000 = "500". A zero
        /// nStandardCap skips all three ratios, which avoids dividing by zero and leaves their
        /// previous strings.
        /// </summary>
        static void FromProtoCapPrtTelletia(StepItem stepItem, BTSPLUS.TProtoStepProtect pro, int nStandardCap)
        {
            if (pro.HasCapMult && nStandardCap != 0)
            {
                stepItem.Telletia.Whole.capMult = (pro.CapMult.Value * 1000 / nStandardCap).ToString();
            }
            if (pro.HasCapMultUpper && nStandardCap != 0)
            {
                stepItem.Telletia.Whole.capMultH = (pro.CapMultUpper.Value * 1000 / nStandardCap).ToString();
            }
            if (pro.HasCapMultLower && nStandardCap != 0)
            {
                stepItem.Telletia.Whole.capMultL = (pro.CapMultLower.Value * 1000 / nStandardCap).ToString();
            }
            if (pro.HasCapEngBaseValue)
            {
                // CapEngStartValue is replaced with a new object and filled with numeric
                // ToBaseValue results, not strings. Capacity uses the mAh unit index and energy
                // the uWh one.
                stepItem.Limit.CapEngStartValue = new CapEngStart();
                stepItem.Limit.CapEngStartValue.Cap = SystemUnit.ToBaseValue(pro.CapEngBaseValue.CapValue, Unit.UnitIndex.cap_1mAh);
                stepItem.Limit.CapEngStartValue.Eng = SystemUnit.ToBaseValue(pro.CapEngBaseValue.EngValue, Unit.UnitIndex.eng_1uWh);
            }
        }

        /// <summary>
        /// Copies the delay settings into the given StepPrtItem, each converted with the
        /// millisecond unit index. Absent fields keep their old values.
        /// </summary>
        static void FromProtoDelayPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasDelayTime)
            {
                prt.delayTime = SystemUnit.ToBaseValueStr(pro.DelayTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasStepDelayTime)
            {
                prt.delayStep = SystemUnit.ToBaseValueStr(pro.StepDelayTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasResumeDelayTime)
            {
                prt.delayContinue = SystemUnit.ToBaseValueStr(pro.ResumeDelayTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasMainAuxDelayTime)
            {
                prt.delayMainAux = SystemUnit.ToBaseValueStr(pro.MainAuxDelayTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasVLowerResumeDelayTime)
            {
                // This field converts with the numeric ToBaseValue and formats the result
                // afterwards, while its neighbours pass already formatted text to ToBaseValueStr.
                prt.prtVoltLContinueDelayTime = SystemUnit.ToBaseValue(pro.VLowerResumeDelayTime.Value, Unit.UnitIndex.tim_1mS).ToString();
            }
            if (pro.HasStepStartCurrLowerDelay)
            {
                prt.StepStartCurrLowerDelay = SystemUnit.ToBaseValueStr(pro.StepStartCurrLowerDelay.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
        }

        /// <summary>
        /// Fills the auxiliary-channel entries of Telletia.Safe and Telletia.Whole without regard
        /// to step type. Safe.V8 is created anew when present.
        /// </summary>
        static void FromProtoAuxPrtTelletia(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasMultTemp)
            {
                // The MultTemp member is converted as a time with the millisecond unit index. The
                // channel count beside it is narrowed to a byte.
                stepItem.Telletia.Safe.TempChangeTime = SystemUnit.ToBaseValue(pro.MultTemp.MultTemp, Unit.UnitIndex.tim_1mS).ToString();
                stepItem.Telletia.Safe.TempChangeChlCount = (byte)pro.MultTemp.MultChNum;
            }
            if (pro.HasAuxTempRiseSud)
            {
                stepItem.Telletia.Whole.auxTempRise = SystemUnit.ToBaseValueStr(pro.AuxTempRiseSud.Value.ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.HasIntervalVolDeviate)
            {
                // V8 is rebuilt whole, like V9 and V10. It holds the interval, the idle and busy
                // voltage differences and a lifetime, with times in the millisecond unit index and
                // voltages in the millivolt one.
                SecondGroupV8 v8 = new SecondGroupV8();
                v8.Interval = SystemUnit.ToBaseValueStr(pro.IntervalVolDeviate.IntervalTime.ToString(), Unit.UnitIndex.tim_1mS);
                v8.FreeVoltDiff = SystemUnit.ToBaseValueStr(pro.IntervalVolDeviate.IdleVol.ToString(), Unit.UnitIndex.vol_1mV);
                v8.RunVoltDiff = SystemUnit.ToBaseValueStr(pro.IntervalVolDeviate.BusyVol.ToString(), Unit.UnitIndex.vol_1mV);
                v8.Time = SystemUnit.ToBaseValueStr(pro.IntervalVolDeviate.LiveTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
                stepItem.Telletia.Safe.V8 = v8;
            }
        }

        /// <summary>
        /// Copies auxiliary temperature and voltage limits into the given StepPrtItem, independent
        /// of step type. Temperatures use the temp_0p1C unit index and voltages the millivolt one.
        /// </summary>
        static void FromProtoAuxPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasAuxTempUpper)
            {
                prt.auxPrtTempH = SystemUnit.ToBaseValueStr(pro.AuxTempUpper.Value.ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.HasAuxTempLower)
            {
                prt.auxPrtTempL = SystemUnit.ToBaseValueStr(pro.AuxTempLower.Value.ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.HasAuxVolUpper)
            {
                prt.auxPrtVoltH = SystemUnit.ToBaseValueStr(pro.AuxVolUpper.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasAuxVolLower)
            {
                prt.auxPrtVoltL = SystemUnit.ToBaseValueStr(pro.AuxVolLower.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasAuxMaxMinVol)
            {
                prt.auxPrtDiffVolt = SystemUnit.ToBaseValueStr(pro.AuxMaxMinVol.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
        }

        /// <summary>
        /// Lead temperatures have three fixed upper slots and three lower slots, filled from the
        /// start of each list. The two lists are counted separately, so two upper values and three
        /// lower values fill H1, H2 and L1 to L3 while leaving H3 unchanged. Entries beyond the
        /// third are ignored.
        /// </summary>
        static void FromProtoLeadTempPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.LeadTempUpperCount > 0)
            {
                stepItem.Telletia.Lead.prtLeadTempH1 = SystemUnit.ToBaseValueStr(pro.LeadTempUpperList[0].ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.LeadTempUpperCount > 1)
            {
                stepItem.Telletia.Lead.prtLeadTempH2 = SystemUnit.ToBaseValueStr(pro.LeadTempUpperList[1].ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.LeadTempUpperCount > 2)
            {
                stepItem.Telletia.Lead.prtLeadTempH3 = SystemUnit.ToBaseValueStr(pro.LeadTempUpperList[2].ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.LeadTempLowerCount > 0)
            {
                stepItem.Telletia.Lead.prtLeadTempL1 = SystemUnit.ToBaseValueStr(pro.LeadTempLowerList[0].ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.LeadTempLowerCount > 1)
            {
                stepItem.Telletia.Lead.prtLeadTempL2 = SystemUnit.ToBaseValueStr(pro.LeadTempLowerList[1].ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.LeadTempLowerCount > 2)
            {
                stepItem.Telletia.Lead.prtLeadTempL3 = SystemUnit.ToBaseValueStr(pro.LeadTempLowerList[2].ToString(), Unit.UnitIndex.temp_0p1C);
            }
        }

        /// <summary>
        /// Copies pressure and vacuum settings into Telletia.Whole for every step type. Pressures
        /// use the press_1kPa unit index and times the millisecond one.
        /// </summary>
        static void FromProtoAirPressPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasAuxPressUpper)
            {
                stepItem.Telletia.Whole.prtPressureH = SystemUnit.ToBaseValueStr(pro.AuxPressUpper.Value.ToString(), Unit.UnitIndex.press_1kPa);
            }
            if (pro.HasAuxPressLower)
            {
                stepItem.Telletia.Whole.prtPressureL = SystemUnit.ToBaseValueStr(pro.AuxPressLower.Value.ToString(), Unit.UnitIndex.press_1kPa);
            }
            if (pro.HasVacuumLeakRate)
            {
                // The leak rate is scaled by 10000 with no unit conversion, so a value of 3 is
                // stored as "30000".
                stepItem.Telletia.Whole.pressureLeakageRate = (pro.VacuumLeakRate.Value * 10000).ToString();
            }
            if (pro.HasVacuumLeakRateTime)
            {
                stepItem.Telletia.Whole.pressureLeakageRateTime = SystemUnit.ToBaseValueStr(pro.VacuumLeakRateTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasVacuumValue)
            {
                stepItem.Telletia.Whole.vacuumValue = SystemUnit.ToBaseValueStr(pro.VacuumValue.Value.ToString(), Unit.UnitIndex.press_1kPa);
            }
            // vacuumTime is filled from VacuumLeakRateTime, the same source as
            // pressureLeakageRateTime above, so the two hold the same converted text whenever that
            // field is present.
            if (pro.HasVacuumLeakRateTime)
            {
                stepItem.Telletia.Whole.vacuumTime = SystemUnit.ToBaseValueStr(pro.VacuumLeakRateTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasReleaseTime)
            {
                stepItem.Telletia.Whole.releaseTime = SystemUnit.ToBaseValueStr(pro.ReleaseTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasHoldAirDelayTime)
            {
                stepItem.Telletia.Whole.beginHoldAfterATime = SystemUnit.ToBaseValueStr(pro.HoldAirDelayTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasSteadyPressTime)
            {
                stepItem.Telletia.Whole.PressStayTime = SystemUnit.ToBaseValueStr(pro.SteadyPressTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasAirPressDelayTime)
            {
                stepItem.Telletia.Whole.delayPressure = SystemUnit.ToBaseValueStr(pro.AirPressDelayTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasAirPressHoldTime)
            {
                stepItem.Telletia.Whole.pressureContimueTime = SystemUnit.ToBaseValueStr(pro.AirPressHoldTime.Value.ToString(), Unit.UnitIndex.tim_1mS);
            }
        }

        /// <summary>
        /// Turns the before-start voltage checks on by writing "1". When a flag is false the
        /// existing string is left alone, so this method never switches a check off.
        /// </summary>
        static void FromProtoPrtBefStart(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasVolUpperBefStart.Value)
            {
                stepItem.Telletia.Whole.prtVoltUpperBeginStep = "1";
            }
            if (pro.HasVolLowerBefStart.Value)
            {
                stepItem.Telletia.Whole.prtVoltLowerBeginStep = "1";
            }
        }

        /// <summary>
        /// Copies the secondary limits into Telletia.Safe: the main and auxiliary voltage bounds,
        /// the auxiliary temperature bounds, a voltage-drop value with its time, and a combined
        /// upper-temperature group.
        /// </summary>
        static void FromProtoSecondPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasSecondVoltUpper)
            {
                stepItem.Telletia.Safe.prtVoltUpperFree = SystemUnit.ToBaseValueStr(pro.SecondVoltUpper.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasSecondVoltLower)
            {
                stepItem.Telletia.Safe.prtVoltLowerFree = SystemUnit.ToBaseValueStr(pro.SecondVoltLower.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasAuxSecondVoltUpper)
            {
                stepItem.Telletia.Safe.auxPrtVoltUpperFree = SystemUnit.ToBaseValueStr(pro.AuxSecondVoltUpper.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasAuxSecondVoltLower)
            {
                stepItem.Telletia.Safe.auxPrtVoltLowerFree = SystemUnit.ToBaseValueStr(pro.AuxSecondVoltLower.Value.ToString(), Unit.UnitIndex.vol_1mV);
            }
            if (pro.HasAuxSecondTempUpper)
            {
                stepItem.Telletia.Safe.auxPrtTempUpperFree = SystemUnit.ToBaseValueStr(pro.AuxSecondTempUpper.Value.ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.HasAuxSecondTempLower)
            {
                stepItem.Telletia.Safe.auxPrtTempLowerFree = SystemUnit.ToBaseValueStr(pro.AuxSecondTempLower.Value.ToString(), Unit.UnitIndex.temp_0p1C);
            }
            if (pro.HasPrtVoltDrop)
            {
                // The voltage-drop value and its time arrive together in PrtVoltDrop. The value
                // uses the millivolt unit index and the time the millisecond one.
                stepItem.Telletia.Safe.prtVoltDropValue = SystemUnit.ToBaseValueStr(pro.PrtVoltDrop.Value.ToString(), Unit.UnitIndex.vol_1mV);
                stepItem.Telletia.Safe.PrtVoltDropTime = SystemUnit.ToBaseValueStr(pro.PrtVoltDrop.Time.ToString(), Unit.UnitIndex.tim_1mS);
            }
            if (pro.HasSecTempUnion)
            {
                // SecondPrtAuxTempH is replaced by a new object. It holds the numeric temperature
                // from ToBaseValue and two counters narrowed to byte, which keep only their low
                // eight bits in an unchecked context.
                SecondPrtAuxTempUpper value = new SecondPrtAuxTempUpper();
                value.TempHF = SystemUnit.ToBaseValue(pro.SecTempUnion.SecondTempUpper, Unit.UnitIndex.temp_0p1C);
                value.ErrorCount = (byte)pro.SecTempUnion.SecondTempUpperCnt;
                value.SmokeCount = (byte)pro.SecTempUnion.SecondTempUpperSmokeCnt;
                stepItem.Telletia.Safe.SecondPrtAuxTempH = value;
            }
        }
    }
}
