/*
 * Turns a step's protection, limit and setting values into the BTSPLUS protobuf builders of the
 * Plus protocol. Each helper reads one part of a StepItem or StepPrtItem (Atl.Safe, the Telletia
 * blocks, Limit, Other). It converts numbers through SystemUnit.ToDisplayValue in the unit given
 * for that field, then sets a field on, or appends to a list of, the TProtoStepProtect or
 * TProtoStepSet builder it is handed. The helpers share no state. The list helpers append, so
 * running one twice on the same builder adds its entries twice. Optional scalars go out in
 * UInt32Value, FloatValue, StringValue or BoolValue wrappers, so an unset field stays
 * distinguishable from a zero.
 */
using System.Linq;
using Common;
using google.protobuf;

namespace Proto
{
    /// <summary>
    /// The ToProto* helpers the other ProtoStep files call: each writes what its FromProto*
    /// counterpart reads, in the same units and with the same step-type names, so a step comes back
    /// as it went out. Blank text and null objects leave their field unset.
    /// </summary>
    public partial class ProtoStep
    {
        /// <summary>
        /// One voltage speed section: both bounds and the delta go out in BCUUnit_V and the
        /// interval in Unit_S, cast to uint, so any fraction is dropped. The Compare enum travels
        /// as its number in Opration.
        /// </summary>
        private static BTSPLUS.TProtoSpeedSetting ToProtoVoltSpeed(TelletiaVoltSectionPrt vsp)
        {
            BTSPLUS.TProtoSpeedSetting.Builder build = BTSPLUS.TProtoSpeedSetting.CreateBuilder();
            build.ValueLower = (float)SystemUnit.ToDisplayValue(vsp.LowF, Unit.UnitIndex.BCUUnit_V);
            build.ValueUpper = (float)SystemUnit.ToDisplayValue(vsp.UpperF, Unit.UnitIndex.BCUUnit_V);
            build.TimeInterval = (uint)SystemUnit.ToDisplayValue(vsp.Interval, Unit.UnitIndex.Unit_S);
            build.Opration = (uint)vsp.Compare;
            build.DetalValue = (float)SystemUnit.ToDisplayValue(vsp.ValueF, Unit.UnitIndex.BCUUnit_V);
            return build.Build();
        }

        /// <summary>
        /// The bounds of a wave band are capacities in BCUUnit_AH, while the delta's unit comes
        /// from the caller. That lets one builder shape serve bands whose delta is a voltage or a
        /// current.
        /// </summary>
        private static BTSPLUS.TProtoBiasDeviate ToProtoWaveBias(TelletiaWaveSectionPrt vps, Unit.UnitIndex uDetal)
        {
            BTSPLUS.TProtoBiasDeviate.Builder build = BTSPLUS.TProtoBiasDeviate.CreateBuilder();
            build.ValueLower = (float)SystemUnit.ToDisplayValue(vps.Low, Unit.UnitIndex.BCUUnit_AH);
            build.ValueUpper = (float)SystemUnit.ToDisplayValue(vps.Upper, Unit.UnitIndex.BCUUnit_AH);
            build.DetalValue = (float)SystemUnit.ToDisplayValue(vps.Value, uDetal);
            return build.Build();
        }

        /// <summary>
        /// The converted time is cast to uint, so a fraction is cut toward zero: 2.7 seconds goes
        /// out as 2. It is wrapped in UInt32Value because the conditions below take the live time
        /// as a wrapper message.
        /// </summary>
        private static UInt32Value ToProtoSeconds(uint nTime)
        {
            return UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(nTime, Unit.UnitIndex.TimeSecond)).Build();
        }

        /// <summary>
        /// The shared shape of one second-group condition. fChange must already be in its wire
        /// unit, since callers convert it with ToLimitVolt, ToLimitTemp or ToLimitPress first, and
        /// only the time is converted here.
        /// </summary>
        private static BTSPLUS.TProtoN2Cond ToProtoN2Cond(float fChange, uint nAbnormalCnt, uint nTime)
        {
            return BTSPLUS.TProtoN2Cond.CreateBuilder().SetChangeVal(fChange).SetAbnormalCnt(nAbnormalCnt).SetLiveTime(ToProtoSeconds(nTime)).Build();
        }

        /// <summary>
        /// Voltage limits of the safety groups use LimitVolt, unlike the step's own voltages, which
        /// use BCUUnit_V.
        /// </summary>
        private static float ToLimitVolt(float fValue)
        {
            return (float)SystemUnit.ToDisplayValue(fValue, Unit.UnitIndex.LimitVolt);
        }

        /// <summary>
        /// Temperature limits of the safety groups and the PPM resistance groups.
        /// </summary>
        private static float ToLimitTemp(float fValue)
        {
            return (float)SystemUnit.ToDisplayValue(fValue, Unit.UnitIndex.LimitTemp);
        }

        /// <summary>
        /// Pressure limits of the second group; the PPM pressure group uses PPMPress instead,
        /// through ToPPMPress.
        /// </summary>
        private static float ToLimitPress(float fValue)
        {
            return (float)SystemUnit.ToDisplayValue(fValue, Unit.UnitIndex.LimitPress);
        }

        /// <summary>
        /// The second safety group (Atl.Safe V1..V7, T1..T4, P1, P2, S1); none when no part is set.
        /// The V3 parts go out in order, a missing one left out.
        /// </summary>
        private static void ToProtoN2Group(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Atl.Safe is read without a null check, so it must exist; each part below it may be
            // null and is then skipped.
            TelletiaSafePrt safe = stepItem.Atl.Safe;
            BTSPLUS.TProtoN2User.Builder n2 = BTSPLUS.TProtoN2User.CreateBuilder();
            // Stays false until a part is written, so N2User is set only when at least one part is
            // present, never as an empty message.
            bool bHas = false;
            if (safe.V1 != null)
            {
                // V1, T1 and the V3 parts carry the part's own error count; every other part here
                // sends 0 as its abnormal count.
                n2.V1 = ToProtoN2Cond(ToLimitVolt(safe.V1.DVF), safe.V1.ErrCount, safe.V1.Time);
                bHas = true;
            }
            if (safe.V2 != null)
            {
                // A voltage drop with no error count of its own, so 0 goes in the count.
                n2.V2 = ToProtoN2Cond(ToLimitVolt(safe.V2.VoltDropF), 0, safe.V2.Time);
                bHas = true;
            }
            // The array keeps the V3_1, V3_2, V3_3 order before nulls are filtered out. With only
            // V3_2 and V3_3 set, V3List gets two entries, V3_2's first, so an entry's position
            // does not name its slot.
            foreach (SecondGroupV3 v3 in new[] { safe.V3_1, safe.V3_2, safe.V3_3 }.Where(p => p != null))
            {
                BTSPLUS.TProtoBiasDeviate.Builder bias = BTSPLUS.TProtoBiasDeviate.CreateBuilder();
                // The band's capacity bounds use DiffCap, while its voltage delta uses LimitVolt
                // through ToLimitVolt.
                bias.ValueUpper = (float)SystemUnit.ToDisplayValue(v3.CapHF, Unit.UnitIndex.DiffCap);
                bias.ValueLower = (float)SystemUnit.ToDisplayValue(v3.CapLF, Unit.UnitIndex.DiffCap);
                bias.DetalValue = ToLimitVolt(v3.DVF);
                // Unlike ToProtoN2Cond, the error count is wrapped in UInt32Value and the bounds
                // and delta travel in a BiasDeviate message.
                n2.V3List.Add(BTSPLUS.TProtoN2BiasCond.CreateBuilder()
                    .SetErrCount(UInt32Value.CreateBuilder().SetValue(v3.ErrCount).Build())
                    .SetLiveTime(ToProtoSeconds(v3.Time))
                    .SetBiasDeviate(bias.Build()).Build());
                bHas = true;
            }
            if (safe.V4 != null)
            {
                n2.V4 = ToProtoN2Cond(ToLimitVolt(safe.V4.VoltDropF), 0, safe.V4.Time);
                bHas = true;
            }
            if (safe.V5 != null)
            {
                // V5 carries both a rise and a drop in LimitVolt. Delay becomes the change time
                // and TimeInterval the live time, each through ToProtoSeconds.
                n2.V5 = BTSPLUS.TProtoN2ChangeCond.CreateBuilder()
                    .SetChangeUp(FloatValue.CreateBuilder().SetValue(ToLimitVolt(safe.V5.VoltRiseF)).Build())
                    .SetChangeDown(FloatValue.CreateBuilder().SetValue(ToLimitVolt(safe.V5.VoltDropF)).Build())
                    .SetChangeTime(ToProtoSeconds(safe.V5.Delay))
                    .SetLiveTime(ToProtoSeconds(safe.V5.TimeInterval)).Build();
                bHas = true;
            }
            if (safe.V6 != null)
            {
                // A voltage jump with no error count, in LimitVolt.
                n2.V6 = ToProtoN2Cond(ToLimitVolt(safe.V6.VoltJumpF), 0, safe.V6.Time);
                bHas = true;
            }
            if (safe.V7 != null)
            {
                // The percentage goes out as a fraction, the decoder's 100 times.
                n2.V7 = BTSPLUS.TProtoN2DiffCond.CreateBuilder()
                    .SetVolAbs(FloatValue.CreateBuilder().SetValue(ToLimitVolt(safe.V7.VoltDiffAbsF)).Build())
                    .SetVolPer(FloatValue.CreateBuilder().SetValue(safe.V7.VoltDiffPercentF / 100).Build())
                    .SetLiveTime(ToProtoSeconds(safe.V7.Time)).Build();
                // VoltDiffPercentF 5 goes out as 0.05, while the absolute difference goes out in
                // LimitVolt.
                bHas = true;
            }
            if (safe.T1 != null)
            {
                // T1 is the only temperature part sent with its own error count.
                n2.T1 = ToProtoN2Cond(ToLimitTemp(safe.T1.DTF), safe.T1.ErrCount, safe.T1.Time);
                bHas = true;
            }
            if (safe.T2 != null)
            {
                n2.T2 = ToProtoN2Cond(ToLimitTemp(safe.T2.TempRiseF), 0, safe.T2.Time);
                bHas = true;
            }
            if (safe.T3 != null)
            {
                // T3 sends the aux temperature's upper value through the same condition shape.
                n2.T3 = ToProtoN2Cond(ToLimitTemp(safe.T3.AuxTempHF), 0, safe.T3.Time);
                bHas = true;
            }
            if (safe.T4 != null)
            {
                n2.T4 = ToProtoN2Cond(ToLimitTemp(safe.T4.TempRiseF), 0, safe.T4.Time);
                bHas = true;
            }
            if (safe.P1 != null)
            {
                // Both pressure parts use LimitPress with no error count.
                n2.P1 = ToProtoN2Cond(ToLimitPress(safe.P1.PressHF), 0, safe.P1.Time);
                bHas = true;
            }
            if (safe.P2 != null)
            {
                n2.P2 = ToProtoN2Cond(ToLimitPress(safe.P2.PressRiseF), 0, safe.P2.Time);
                bHas = true;
            }
            if (safe.S1 != null)
            {
                // The smoke count is a plain count.
                n2.S1 = ToProtoN2Cond(safe.S1.SmokeCount, 0, safe.S1.Time);
                // The smoke count is passed as a float change value, so it is not converted at
                // all.
                bHas = true;
            }
            // An empty TProtoN2User is never attached.
            if (bHas)
            {
                build.N2User = n2.Build();
            }
        }

        /// <summary>
        /// The third safety group (PPM): the FT conditions of the four resistance groups and the FP
        /// conditions of the pressure; a group none of whose five parts is set is left out.
        /// </summary>
        private static void ToProtoPPMGroup(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // As in the second group, Atl.Safe must be non-null, and each of its FT and FP parts
            // may be null.
            TelletiaSafePrt safe = stepItem.Atl.Safe;
            BTSPLUS.TProtoPPMUser.Builder ppm = BTSPLUS.TProtoPPMUser.CreateBuilder();
            // Overload resolution on the part types picks the converter. The FT parts take the
            // temperature overload in LimitTemp, the FP parts the pressure one in PPMPress.
            BTSPLUS.TProtoPPMCond cnd = ToProtoPPM(safe.FTL1, safe.FTL2, safe.FTL3, safe.FTL4, safe.FTL5);
            // A null result means all five parts of that group were null, so the group's field
            // stays unset.
            if (cnd != null)
            {
                ppm.LResi = cnd;
            }
            cnd = ToProtoPPM(safe.FTR1, safe.FTR2, safe.FTR3, safe.FTR4, safe.FTR5);
            if (cnd != null)
            {
                ppm.RResi = cnd;
            }
            cnd = ToProtoPPM(safe.FTU1, safe.FTU2, safe.FTU3, safe.FTU4, safe.FTU5);
            if (cnd != null)
            {
                ppm.UResi = cnd;
            }
            cnd = ToProtoPPM(safe.FTD1, safe.FTD2, safe.FTD3, safe.FTD4, safe.FTD5);
            if (cnd != null)
            {
                ppm.DResi = cnd;
            }
            cnd = ToProtoPPM(safe.FP1, safe.FP2, safe.FP3, safe.FP4, safe.FP5);
            if (cnd != null)
            {
                ppm.Press = cnd;
            }
            // For example, with only FP2 set, Press is built holding only F2. The four resistance
            // groups stay unset and PPMUser still goes out.
            if (ppm.HasLResi || ppm.HasRResi || ppm.HasUResi || ppm.HasDResi || ppm.HasPress)
            {
                build.PPMUser = ppm.Build();
            }
        }

        /// <summary>
        /// The bounds must already be converted by the caller, upper first. The live time is
        /// converted in TimeSecond and cut to uint.
        /// </summary>
        private static BTSPLUS.TProtoPPMRange ToProtoPPMRange(float fUpper, float fLower, uint nTime)
        {
            return BTSPLUS.TProtoPPMRange.CreateBuilder().SetUpper(fUpper).SetLower(fLower)
                .SetLiveTime((uint)SystemUnit.ToDisplayValue(nTime, Unit.UnitIndex.TimeSecond)).Build();
        }

        /// <summary>
        /// F1 and F2 are ranges from a high and a low temperature, F3 is a change with its error
        /// count, and F4 and F5 are single temperatures with count 0. All of them use LimitTemp.
        /// </summary>
        private static BTSPLUS.TProtoPPMCond ToProtoPPM(SecondGroupFT1 T1, SecondGroupFT1 T2, SecondGroupFT3 T3, SecondGroupFT4 T4, SecondGroupFT4 T5)
        {
            // Returning null rather than an empty message is what lets ToProtoPPMGroup leave the
            // group out.
            if (T1 == null && T2 == null && T3 == null && T4 == null && T5 == null)
            {
                return null;
            }
            BTSPLUS.TProtoPPMCond.Builder build = BTSPLUS.TProtoPPMCond.CreateBuilder();
            if (T1 != null)
            {
                build.F1 = ToProtoPPMRange(ToLimitTemp(T1.TempHF), ToLimitTemp(T1.TempLF), T1.Time);
            }
            if (T2 != null)
            {
                build.F2 = ToProtoPPMRange(ToLimitTemp(T2.TempHF), ToLimitTemp(T2.TempLF), T2.Time);
            }
            if (T3 != null)
            {
                build.F3 = ToProtoN2Cond(ToLimitTemp(T3.DTF), T3.ErrCount, T3.Time);
            }
            if (T4 != null)
            {
                build.F4 = ToProtoN2Cond(ToLimitTemp(T4.TempF), 0, T4.Time);
            }
            if (T5 != null)
            {
                build.F5 = ToProtoN2Cond(ToLimitTemp(T5.TempF), 0, T5.Time);
            }
            return build.Build();
        }

        /// <summary>
        /// The same F1 to F5 layout as the temperature overload, with every value in PPMPress.
        /// </summary>
        private static BTSPLUS.TProtoPPMCond ToProtoPPM(SecondGroupFP1 p1, SecondGroupFP1 p2, SecondGroupFP3 p3, SecondGroupFP4 p4, SecondGroupFP4 p5)
        {
            if (p1 == null && p2 == null && p3 == null && p4 == null && p5 == null)
            {
                return null;
            }
            BTSPLUS.TProtoPPMCond.Builder build = BTSPLUS.TProtoPPMCond.CreateBuilder();
            if (p1 != null)
            {
                build.F1 = ToProtoPPMRange(ToPPMPress(p1.PressHF), ToPPMPress(p1.PressLF), p1.Time);
            }
            if (p2 != null)
            {
                build.F2 = ToProtoPPMRange(ToPPMPress(p2.PressHF), ToPPMPress(p2.PressLF), p2.Time);
            }
            if (p3 != null)
            {
                build.F3 = ToProtoN2Cond(ToPPMPress(p3.DPF), p3.ErrCount, p3.Time);
            }
            if (p4 != null)
            {
                build.F4 = ToProtoN2Cond(ToPPMPress(p4.PressF), 0, p4.Time);
            }
            if (p5 != null)
            {
                build.F5 = ToProtoN2Cond(ToPPMPress(p5.PressF), 0, p5.Time);
            }
            return build.Build();
        }

        /// <summary>
        /// The PPM pressure unit, kept apart from the second group's LimitPress.
        /// </summary>
        private static float ToPPMPress(float fValue)
        {
            return (float)SystemUnit.ToDisplayValue(fValue, Unit.UnitIndex.PPMPress);
        }

        /// <summary>
        /// dT/dt (temperature change and its time, both needed) and the pressure rise rate.
        /// </summary>
        private static void ToProtoDtdt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Both strings must be non-blank. A temperature change without its time, or the
            // reverse, sends no Dtdt at all.
            if (!string.IsNullOrWhiteSpace(prt.DTemp) && !string.IsNullOrWhiteSpace(prt.DTime))
            {
                // The change uses LimitTemp and the time uses TimeSecond, cut to uint.
                build.Dtdt = BTSPLUS.TProtoDtdt.CreateBuilder()
                    .SetTheDT((float)SystemUnit.ToDisplayValue(prt.DTemp, Unit.UnitIndex.LimitTemp))
                    .SetTimedt((uint)SystemUnit.ToDisplayValue(prt.DTime, Unit.UnitIndex.TimeSecond)).Build();
            }
            // The pressure rise rate is an object rather than text. Its rate is converted in
            // RatePa and its time in TimeSecond.
            if (prt.PressRate != null)
            {
                build.RateValueOnTime = BTSPLUS.TProtoRateValueOnTime.CreateBuilder()
                    .SetRateValue((float)SystemUnit.ToDisplayValue(prt.PressRate.Value, Unit.UnitIndex.RatePa))
                    .SetRateTime((uint)SystemUnit.ToDisplayValue(prt.PressRate.Time, Unit.UnitIndex.TimeSecond)).Build();
            }
        }

        /// <summary>
        /// The CC/DC voltage bias: its interval and bias travel together, both needed.
        /// </summary>
        private static void ToProtoCCDC(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            TelletiaSafePrt safe = stepItem.Atl.Safe;
            // If either string is blank, VBBT stays unset.
            if (!string.IsNullOrWhiteSpace(safe.prtCCDCDVInterval) && !string.IsNullOrWhiteSpace(safe.prtCCDCDVValue))
            {
                // The interval uses TimeSecond, cut to uint, and the bias uses LimitVolt.
                build.VBBT = BTSPLUS.TProtoVBBT.CreateBuilder()
                    .SetTime((uint)SystemUnit.ToDisplayValue(safe.prtCCDCDVInterval, Unit.UnitIndex.TimeSecond))
                    .SetBias((float)SystemUnit.ToDisplayValue(safe.prtCCDCDVValue, Unit.UnitIndex.LimitVolt)).Build();
            }
        }

        /// <summary>
        /// The text is converted through SystemUnit.ToDisplayValue in the given unit and narrowed
        /// to float inside a FloatValue wrapper.
        /// </summary>
        private static FloatValue ToProtoFloat(string strValue, Unit.UnitIndex unit)
        {
            return FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(strValue, unit)).Build();
        }

        /// <summary>
        /// Each of the five values goes out on its own when non-blank. The voltage deltas use
        /// LimitVolt, the current deltas CURRcur, and the CV delay TimeSecond.
        /// </summary>
        private static void ToProtoDetalI(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(prt.DeltaVUpper))
            {
                build.DeltaVUp = ToProtoFloat(prt.DeltaVUpper, Unit.UnitIndex.LimitVolt);
            }
            if (!string.IsNullOrWhiteSpace(prt.DeltaVLower))
            {
                build.DeltaVDown = ToProtoFloat(prt.DeltaVLower, Unit.UnitIndex.LimitVolt);
            }
            if (!string.IsNullOrWhiteSpace(prt.DeltaIUpper))
            {
                build.DeltaIUp = ToProtoFloat(prt.DeltaIUpper, Unit.UnitIndex.CURRcur);
            }
            if (!string.IsNullOrWhiteSpace(prt.DeltaILower))
            {
                build.DeltaIDown = ToProtoFloat(prt.DeltaILower, Unit.UnitIndex.CURRcur);
            }
            if (!string.IsNullOrWhiteSpace(prt.prtCVDeltaIDelay))
            {
                build.DeltaIDelayTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.prtCVDeltaIDelay, Unit.UnitIndex.TimeSecond)).Build();
            }
        }

        /// <summary>
        /// Two fire temperature pairs, TP1 and TP2, each bound sent alone when non-blank and all in
        /// LimitTemp.
        /// </summary>
        private static void ToProtoFireTempPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            TelletiaSafePrt safe = stepItem.Atl.Safe;
            if (!string.IsNullOrWhiteSpace(safe.fireTempH))
            {
                build.TP1Up = ToProtoFloat(safe.fireTempH, Unit.UnitIndex.LimitTemp);
            }
            if (!string.IsNullOrWhiteSpace(safe.fireTempL))
            {
                build.TP1Down = ToProtoFloat(safe.fireTempL, Unit.UnitIndex.LimitTemp);
            }
            if (!string.IsNullOrWhiteSpace(safe.fireTempH2))
            {
                build.TP2Up = ToProtoFloat(safe.fireTempH2, Unit.UnitIndex.LimitTemp);
            }
            if (!string.IsNullOrWhiteSpace(safe.fireTempL2))
            {
                build.TP2Down = ToProtoFloat(safe.fireTempL2, Unit.UnitIndex.LimitTemp);
            }
        }

        /// <summary>
        /// The aux temperatures at which a protected test resumes by itself; either bound alone.
        /// </summary>
        private static void ToFromProtoTempResumAuto(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Returning here keeps TResumAuto unset when both bounds are blank, instead of sending
            // an empty message.
            if (string.IsNullOrWhiteSpace(prt.auxTempContinueH) && string.IsNullOrWhiteSpace(prt.auxTempContinueL))
            {
                return;
            }
            BTSPLUS.TProtoTempResumAuto.Builder resum = BTSPLUS.TProtoTempResumAuto.CreateBuilder();
            if (!string.IsNullOrWhiteSpace(prt.auxTempContinueH))
            {
                resum.UpTemp = ToProtoFloat(prt.auxTempContinueH, Unit.UnitIndex.LimitTemp);
            }
            if (!string.IsNullOrWhiteSpace(prt.auxTempContinueL))
            {
                resum.LowTemp = ToProtoFloat(prt.auxTempContinueL, Unit.UnitIndex.LimitTemp);
            }
            // Reached only when at least one bound was written above.
            build.TResumAuto = resum.Build();
        }

        /// <summary>
        /// CapCountEnable.T is sent as its number. Remark goes out as the text it is, untrimmed.
        /// </summary>
        private static void ToWxCapEnable(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (prt.CapCountEnable != null)
            {
                build.CapStatisticsEnable = UInt32Value.CreateBuilder().SetValue((uint)prt.CapCountEnable.T).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.Remark))
            {
                build.Remark = StringValue.CreateBuilder().SetValue(prt.Remark).Build();
            }
        }

        /// <summary>
        /// The voltage a CC or CCCV charge must stay below for a time (SetVoltVoltL, SetVoltTime).
        /// </summary>
        private static void ToProtoVoltOnTime(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Only a ChargePro step (its CCChg block) or a ChgConstCurrVolt step (its CCCVChg
            // block) can send this; every other type leaves chg null.
            TelletiaChgPrt chg = null;
            if (stepItem.StepTypee == StepType.type.ChargePro)
            {
                chg = stepItem.Telletia.CCChg;
            }
            else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
            {
                chg = stepItem.Telletia.CCCVChg;
            }
            // The time and the voltage are both required.
            if (chg != null && !string.IsNullOrWhiteSpace(chg.SetVoltTime) && !string.IsNullOrWhiteSpace(chg.SetVoltVoltL))
            {
                // The time uses Unit_S and the voltage BCUUnit_V.
                build.VoltLessOnTime = BTSPLUS.TProtoVoltOnTime.CreateBuilder()
                    .SetTime((uint)SystemUnit.ToDisplayValue(chg.SetVoltTime, Unit.UnitIndex.Unit_S))
                    .SetVoltValue((float)SystemUnit.ToDisplayValue(chg.SetVoltVoltL, Unit.UnitIndex.BCUUnit_V)).Build();
            }
        }

        private static void ToProtoVoltIntervalDiff(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // RecordTime and IntervalTime use Unit_S, and DiffVolt uses BCUUnit_V.
            if (prt.VoltIntervalDiff != null)
            {
                build.VoltIntervalDeviation = BTSPLUS.TProtoVoltIntervalDeviation.CreateBuilder()
                    .SetRecordTime((uint)SystemUnit.ToDisplayValue(prt.VoltIntervalDiff.RecordTime, Unit.UnitIndex.Unit_S))
                    .SetIntervalTime((uint)SystemUnit.ToDisplayValue(prt.VoltIntervalDiff.IntervalTime, Unit.UnitIndex.Unit_S))
                    .SetDiffVolt((float)SystemUnit.ToDisplayValue(prt.VoltIntervalDiff.DiffVolt, Unit.UnitIndex.BCUUnit_V)).Build();
            }
        }

        /// <summary>
        /// The voltage inspect condition (voltInspectCnd); VolInspect itself goes out with the
        /// other voltage limits of prt. It is the same for every step type.
        /// </summary>
        private static void ToProtoVoltInspect(StepPrtItem prt, StepType.type stepType, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The condition is converted in StepPower.
            if (!string.IsNullOrWhiteSpace(prt.voltInspectCnd))
            {
                build.VolInspectCond = ToProtoFloat(prt.voltInspectCnd, Unit.UnitIndex.StepPower);
            }
        }

        /// <summary>
        /// The start and end capacities use BCUUnit_AH, and the value uses BCUUnit_V, whichever
        /// caller sends it.
        /// </summary>
        private static BTSPLUS.TProtoVoltRiseSpeed ToProtoCapSection(string strStartCap, string strEndCap, string strValue)
        {
            return BTSPLUS.TProtoVoltRiseSpeed.CreateBuilder()
                .SetStartCap((float)SystemUnit.ToDisplayValue(strStartCap, Unit.UnitIndex.BCUUnit_AH))
                .SetEndCap((float)SystemUnit.ToDisplayValue(strEndCap, Unit.UnitIndex.BCUUnit_AH))
                .SetRiseValue((float)SystemUnit.ToDisplayValue(strValue, Unit.UnitIndex.BCUUnit_V)).Build();
        }

        /// <summary>
        /// The voltage dip between two capacities, from the block of the step's type.
        /// </summary>
        private static void ToProtoVoltDip(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // ChargePro reads CCChg, Disc reads CCDChg and ChgConstCurrVolt reads CCCVChg; any
            // other type sends no dip.
            TelletiaChgPrt chg = null;
            if (stepItem.StepTypee == StepType.type.ChargePro)
            {
                chg = stepItem.Telletia.CCChg;
            }
            else if (stepItem.StepTypee == StepType.type.Disc)
            {
                chg = stepItem.Telletia.CCDChg;
            }
            else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
            {
                chg = stepItem.Telletia.CCCVChg;
            }
            // Only VoltDip is tested for blank; StartCap and EndCap are passed as they are.
            if (chg != null && !string.IsNullOrWhiteSpace(chg.VoltDip))
            {
                build.VoltDrop = ToProtoCapSection(chg.StartCap, chg.EndCap, chg.VoltDip);
            }
        }

        /// <summary>
        /// The current jump between two capacities, from the block of the step's type.
        /// </summary>
        private static void ToProtoCurrJump(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Chg reads CVChg and ChgConstCurrVolt reads CCCVChg; other types send no current
            // jump.
            TelletiaChgPrt chg = null;
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                chg = stepItem.Telletia.CVChg;
            }
            else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
            {
                chg = stepItem.Telletia.CCCVChg;
            }
            // The jump's own capacity pair, CurrJumpStartCap and CurrJumpEndCap, is used here
            // rather than StartCap and EndCap.
            if (chg != null && !string.IsNullOrWhiteSpace(chg.CurrJump))
            {
                build.CurrSurge = ToProtoCapSection(chg.CurrJumpStartCap, chg.CurrJumpEndCap, chg.CurrJump);
            }
        }

        /// <summary>
        /// The safe current of the step's type, as it is.
        /// </summary>
        private static void ToProtoCurAbnormalProtect(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The empty default makes every step type outside the four below skip the field.
            string value = string.Empty;
            if (stepItem.StepTypee == StepType.type.ChargePro)
            {
                value = stepItem.Telletia.CCChg.PrtCurrSafe;
            }
            else if (stepItem.StepTypee == StepType.type.Disc)
            {
                value = stepItem.Telletia.CCDChg.PrtCurrSafe;
            }
            else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
            {
                value = stepItem.Telletia.CCCVChg.PrtCurrSafe;
            }
            else if (stepItem.StepTypee == StepType.type.Chg)
            {
                value = stepItem.Telletia.CVChg.PrtCurrSafe;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                float fValue;
                // The value is parsed with no unit conversion. Text that is not a number still
                // sends the field, as 0, because TryParse yields 0 on failure.
                float.TryParse(value, out fValue);
                build.CurAbnormalProtect = FloatValue.CreateBuilder().SetValue(fValue).Build();
            }
        }

        private static void ToProtoCVCurRiseRate(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // CVChg's list is read whatever the step type, so it and the list must be non-null.
            // Each section becomes one entry, in list order.
            foreach (TelletiaCurrSectionPrt sec in stepItem.Telletia.CVChg.ListCurrRiseSpeed)
            {
                BTSPLUS.TProtoSpeedSetting.Builder speed = BTSPLUS.TProtoSpeedSetting.CreateBuilder();
                // The bounds and the delta use BCUUnit_A, since these are current sections; the
                // interval uses Unit_S.
                speed.ValueLower = (float)SystemUnit.ToDisplayValue(sec.Low, Unit.UnitIndex.BCUUnit_A);
                speed.ValueUpper = (float)SystemUnit.ToDisplayValue(sec.Upper, Unit.UnitIndex.BCUUnit_A);
                speed.TimeInterval = (uint)SystemUnit.ToDisplayValue(sec.Interval, Unit.UnitIndex.Unit_S);
                speed.Opration = (uint)sec.Compare;
                speed.DetalValue = (float)SystemUnit.ToDisplayValue(sec.Value, Unit.UnitIndex.BCUUnit_A);
                build.CVCurRiseRateList.Add(speed.Build());
            }
        }

        /// <summary>
        /// The check intervals of the three wave bias bands, one entry for each band up to the last
        /// that is set (0 for a band not set), so an entry's position names its band: the voltage
        /// bands of a CC or CCCV charge, the current bands of a CV or CCCV charge.
        /// </summary>
        private static void ToProtoStepPrtErrTimeInterval(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // The voltage bands come from CCChg for ChargePro or CCCVChg for ChgConstCurrVolt.
            TelletiaChgPrt chg = null;
            if (stepItem.StepTypee == StepType.type.ChargePro)
            {
                chg = stepItem.Telletia.CCChg;
            }
            else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
            {
                chg = stepItem.Telletia.CCCVChg;
            }
            if (chg != null)
            {
                // Adds the voltage band intervals, which can be empty when no band's interval is
                // set.
                build.VolDescendAbnormalList.Add(ToProtoBiasIntervals(chg.voltWaveBias1, chg.voltWaveBias2, chg.voltWaveBias3));
            }

            // Reset so the current-band choice below does not inherit the voltage block.
            chg = null;
            if (stepItem.StepTypee == StepType.type.Chg)
            {
                chg = stepItem.Telletia.CVChg;
            }
            else if (stepItem.StepTypee == StepType.type.ChgConstCurrVolt)
            {
                chg = stepItem.Telletia.CCCVChg;
            }
            if (chg != null)
            {
                // A ChgConstCurrVolt step fills both lists from the same CCCVChg block.
                build.CurRiseAbnormalList.Add(ToProtoBiasIntervals(chg.currWaveBias1, chg.currWaveBias2, chg.currWaveBias3));
            }
        }

        /// <summary>
        /// The result's length is one past the last band with a non-blank interval. For bands (set,
        /// null, set) it is [t1, 0, t3]; for (set, blank, null) it is [t1]; with none set it is
        /// empty.
        /// </summary>
        private static uint[] ToProtoBiasIntervals(params TelletiaWaveSectionPrt[] bands)
        {
            int nCount = 0;
            for (int i = 0; i < bands.Length; i++)
            {
                // Later bands overwrite nCount, so it ends at the last set band, not at the number
                // of set bands.
                if (bands[i] != null && !string.IsNullOrWhiteSpace(bands[i].TimeInterval))
                {
                    nCount = i + 1;
                }
            }
            uint[] intervals = new uint[nCount];
            for (int i = 0; i < nCount; i++)
            {
                // A null band inside the range keeps the array's default 0.
                if (bands[i] != null)
                {
                    intervals[i] = (uint)SystemUnit.ToDisplayValue(bands[i].TimeInterval, Unit.UnitIndex.Unit_S);
                }
            }
            return intervals;
        }

        private static void ToProtoTailBattery(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Either field alone is enough. Count "3" with a blank timeout sends (3, 0).
            TelletiaWholePrt whole = stepItem.Telletia.Whole;
            if (!string.IsNullOrWhiteSpace(whole.TailBatteryCount) || !string.IsNullOrWhiteSpace(whole.TailBatteryTimeOut))
            {
                uint nCount, nTimeOut;
                // Both are parsed as plain uints with no unit conversion; blank or non-numeric
                // text becomes 0.
                uint.TryParse(whole.TailBatteryCount, out nCount);
                uint.TryParse(whole.TailBatteryTimeOut, out nTimeOut);
                build.TailBattery = BTSPLUS.TProtoTailBattery.CreateBuilder().SetFinishedChlCount(nCount).SetTimeOut(nTimeOut).Build();
            }
        }

        private static void ToProtoBMSCommunicationErr(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // ParaValue goes out as it is, wrapped in UInt32Value.
            if (stepItem.Limit.BmsPrtValue != null)
            {
                build.BMSCommunicationErr = UInt32Value.CreateBuilder().SetValue(stepItem.Limit.BmsPrtValue.ParaValue).Build();
            }
        }

        private static void ToProtoAdjacentVoltDrop(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // CCChg's list is read whatever the step type, so CCChg and its list must be non-null.
            foreach (TelletiaWaveSectionPrt sec in stepItem.Telletia.CCChg.ListAdjacentVoltDrop)
            {
                uint nInterval;
                // Unlike the other intervals here, TimeInterval is parsed as a plain uint with no
                // unit conversion, and non-numeric text gives 0.
                uint.TryParse(sec.TimeInterval, out nInterval);
                BTSPLUS.TProtoBiasDeviate.Builder bias = BTSPLUS.TProtoBiasDeviate.CreateBuilder();
                // The bounds are capacities in BCUUnit_AH and the drop uses BCUUnit_V.
                bias.ValueLower = (float)SystemUnit.ToDisplayValue(sec.Low, Unit.UnitIndex.BCUUnit_AH);
                bias.ValueUpper = (float)SystemUnit.ToDisplayValue(sec.Upper, Unit.UnitIndex.BCUUnit_AH);
                bias.DetalValue = (float)SystemUnit.ToDisplayValue(sec.Value, Unit.UnitIndex.BCUUnit_V);
                build.AdjacentVoltDropList.Add(BTSPLUS.TProtoBiasDeviateCond.CreateBuilder()
                    .SetBiasDeviate(bias.Build())
                    .SetErrCount(UInt32Value.CreateBuilder().SetValue((uint)sec.ErrCount).Build())
                    .SetTimeInterval(UInt32Value.CreateBuilder().SetValue(nInterval).Build()).Build());
            }
        }

        /// <summary>
        /// The text is converted in Unit_S, cut to uint and wrapped.
        /// </summary>
        private static UInt32Value ToProtoUnitS(string strTime)
        {
            return UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(strTime, Unit.UnitIndex.Unit_S)).Build();
        }

        /// <summary>
        /// Start delays, the charge/discharge time and start voltage rate, the cycle capacity
        /// changes (percent, sent as fractions) and end capacity, and cycle capacity counting.
        /// </summary>
        private static void ToProtoPopUp(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Each value goes out on its own when non-blank, except the start voltage rate, whose
            // two halves travel together.
            if (!string.IsNullOrWhiteSpace(prt.StepStartVoltDelay))
            {
                build.StepStartVoltDelay = ToProtoUnitS(prt.StepStartVoltDelay);
            }
            if (!string.IsNullOrWhiteSpace(prt.StepStartCurrDelay))
            {
                build.StepStartCurrDelay = ToProtoUnitS(prt.StepStartCurrDelay);
            }
            if (!string.IsNullOrWhiteSpace(prt.ChgDchgTimePrt))
            {
                build.ChgDchgTimePrt = ToProtoUnitS(prt.ChgDchgTimePrt);
            }
            // Only the time string is tested. The voltage string ChgDchgStartVoltRateVolt is
            // converted whether or not it is blank.
            if (!string.IsNullOrWhiteSpace(prt.ChgDchgStartVoltRate))
            {
                build.ChgDchgStartVoltRate = BTSPLUS.TProtoChgDchgStartVoltRate.CreateBuilder()
                    .SetTime((uint)SystemUnit.ToDisplayValue(prt.ChgDchgStartVoltRate, Unit.UnitIndex.Unit_S))
                    .SetVolt((float)SystemUnit.ToDisplayValue(prt.ChgDchgStartVoltRateVolt, Unit.UnitIndex.BCUUnit_V)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.CycleCCapChange))
            {
                float fValue;
                // The percentage is parsed without unit conversion and sent as a fraction: "5"
                // goes out as 0.05, and non-numeric text as 0.
                float.TryParse(prt.CycleCCapChange, out fValue);
                build.CycleCCapChange = BTSPLUS.TProtoCycleCap.CreateBuilder().SetCap(fValue / 100).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.CycleDCapChange))
            {
                float fValue;
                float.TryParse(prt.CycleDCapChange, out fValue);
                build.CycleDCapChange = BTSPLUS.TProtoCycleCap.CreateBuilder().SetCap(fValue / 100).Build();
            }
            // Unlike the two changes above, the end capacity is an amount in BCUUnit_AH, not a
            // percentage, so it is not divided by 100.
            if (!string.IsNullOrWhiteSpace(prt.CycleEndCCap))
            {
                build.CycleEndCCap = BTSPLUS.TProtoCycleCap.CreateBuilder().SetCap((float)SystemUnit.ToDisplayValue(prt.CycleEndCCap, Unit.UnitIndex.BCUUnit_AH)).Build();
            }
            if (prt.CycleCapEnable != null)
            {
                // CycleCapEnable.T is sent as its number.
                build.CycleCapStatisticsEnable = UInt32Value.CreateBuilder().SetValue((uint)prt.CycleCapEnable.T).Build();
            }
        }

        private static void ToProtoIsSpeedCCCV(StepItem stepItem, BTSPLUS.TProtoStepSet.Builder stepProto)
        {
            // A false flag leaves IsSplitCCCVC unset rather than sending false.
            if (stepItem.Other.SplitCCCV)
            {
                stepProto.IsSplitCCCVC = BoolValue.CreateBuilder().SetValue(true).Build();
            }
        }

        private static void ToProtoBmsCommTime(StepItem stepItem, BTSPLUS.TProtoStepSet.Builder stepProto)
        {
            // With no BmsCommTime object, BusCommTimeList gets nothing.
            if (stepItem.Limit.BmsCommTime == null)
            {
                return;
            }
            foreach (BusCommTime item in stepItem.Limit.BmsCommTime.ListBusCommTime)
            {
                uint nReread;
                // The reread count is text, and blank or non-numeric text gives 0. The other
                // fields are copied as they are, with BusIndex cast to uint.
                uint.TryParse(item.Rs485RereadNum, out nReread);
                BTSPLUS.TProtoBusCommTime.Builder bus = BTSPLUS.TProtoBusCommTime.CreateBuilder();
                bus.BusesIndex = (uint)item.BusIndex;
                bus.SingleTimeOut = item.SingleTimeOut;
                bus.TimeOutNum = item.Num;
                bus.Rs485ReadNum = nReread;
                stepProto.BusCommTimeList.Add(bus.Build());
            }
        }

        private static void ToProtoSignalLimit(StepItem stepItem, BTSPLUS.TProtoStepSet.Builder stepProto)
        {
            // With no SignalLimit object, SignalLimitList gets nothing.
            if (stepItem.Limit.SignalLimit == null)
            {
                return;
            }
            foreach (ChgDchgSigLimit item in stepItem.Limit.SignalLimit.ListSigLimit)
            {
                BTSPLUS.TProtoSignalLimit.Builder limit = BTSPLUS.TProtoSignalLimit.CreateBuilder();
                // LimitType and LimitMode go out as their numbers; the signal's global id, name
                // and unit go out as they are.
                limit.LimitType = (uint)item.LimitType;
                limit.LimitMode = (uint)item.LimitMode;
                limit.DBCGlobalID = item.SigGlobal;
                // One-based on the wire, as the BMS limits.
                limit.MsgUnit = (uint)item.UnitIndex + 1;
                limit.IsAbs = item.AbsCmp;
                limit.SignalName = item.SigName;
                limit.SignalUnit = item.SigUnit;
                stepProto.SignalLimitList.Add(limit.Build());
            }
        }

        private static void ToProtoStepMinDuration(StepItem stepItem, BTSPLUS.TProtoStepSet.Builder stepProto)
        {
            // Sent only when the text is non-blank. The duration uses the Time unit, cut to uint.
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.StepMinDuration))
            {
                stepProto.StepMinDuration = BTSPLUS.TProtoStepMinDuration.CreateBuilder()
                    .SetTime((uint)SystemUnit.ToDisplayValue(stepItem.Limit.StepMinDuration, Unit.UnitIndex.Time)).Build();
            }
        }
    }
}
