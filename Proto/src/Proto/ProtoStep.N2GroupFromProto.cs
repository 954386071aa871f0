/*
 * Copies the optional protection settings of a TProtoStepProtect protobuf message onto the
 * program's step model. Each helper reads one group of fields and writes either into the
 * StepItem's Atl sections (Safe, Rest and the per-step-type charge/discharge sections) or into a
 * StepPrtItem. A top-level group is read only when its Has flag is set, so an absent group leaves
 * the target's existing value in place; fields inside a present group are sometimes read without a
 * check. Each number passes through SystemUnit.ToBaseValue or ToBaseValueStr, keyed by a
 * Unit.UnitIndex for its kind of quantity, and is then narrowed with BTS.ToFloat or BTS.ToUInt32
 * or stored as a string. The helpers share no state beyond the targets passed in, and none of them
 * reads what another one wrote.
 */
using System;
using BTSPLUS;
using StepType = Common.StepType; // BTSPLUS.StepType is the umbrella class of StepType.proto
using DBC;
using Common;
using Google.ProtocolBuffers;

namespace Proto
{
    /// <summary>
    /// 步骤相关辅助解析协议
    /// </summary>
    public partial class ProtoStep
    {
        #region 解析自由化电压和保护电压
        /// <summary>
        /// 自由/电压保护 => 安全条件/基本属性
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoFreeVoltPrt(StepItem stepItem, TProtoStepProtect pro)
        {
            #region 步骤保护

            // 自由电压升'
            if (pro.HasIdleVolRiseSud)
            {
                // The wire value is turned into text first, because ToBaseValueStr takes a string
                // and returns the converted value as a string. LimitVolt selects the voltage
                // scaling used by every voltage limit in this file.
                stepItem.Atl.Safe.FreeVoltRise = SystemUnit.ToBaseValueStr(pro.IdleVolRiseSud.Value.ToString(), Unit.UnitIndex.LimitVolt);
            }

            // 自由电压降'
            if (pro.HasIdleVolDesendSud)
            {
                stepItem.Atl.Safe.FreeVoltDrop = SystemUnit.ToBaseValueStr(pro.IdleVolDesendSud.Value.ToString(), Unit.UnitIndex.LimitVolt);
            }

            #endregion

            #region 步骤化成

            // Rest-step voltage rise and drop go to Atl.Rest rather than Atl.Safe, but they use
            // the same LimitVolt conversion as the idle limits above.
            if (pro.HasRestVolRiseSud)
            {
                stepItem.Atl.Rest.RestVoltRise = SystemUnit.ToBaseValueStr(pro.RestVolRiseSud.Value.ToString(), Unit.UnitIndex.LimitVolt);
            }

            if (pro.HasRestVolDesendSud)
            {
                stepItem.Atl.Rest.RestVoltDrop = SystemUnit.ToBaseValueStr(pro.RestVolDesendSud.Value.ToString(), Unit.UnitIndex.LimitVolt);
            }

            if (pro.HasRestVolSudTime)
            {
                // The shared rise/drop time uses the TimeSecond index, which this file uses for
                // every duration.
                stepItem.Atl.Rest.RestVoltRiseDropTime = SystemUnit.ToBaseValueStr(pro.RestVolSudTime.Value.ToString(), Unit.UnitIndex.TimeSecond);
            }

            #endregion

            #region 辅助自由条件
            // 辅助自由温度升'
            if (pro.HasAuxIdleTempRiseSud)
            {
                // Temperature limits use LimitTemp. Like the voltage fields, they are stored as
                // strings in Atl.Safe.
                stepItem.Atl.Safe.FreeTempRise = SystemUnit.ToBaseValueStr(pro.AuxIdleTempRiseSud.Value.ToString(), Unit.UnitIndex.LimitTemp);
            }

            // 辅助ss自由温度降'
            if (pro.HasAuxIdleTempDesendSud)
            {
                stepItem.Atl.Safe.FreeTempDrop = SystemUnit.ToBaseValueStr(pro.AuxIdleTempDesendSud.Value.ToString(), Unit.UnitIndex.LimitTemp);
            }

            #endregion

            #region 第二组条件-静置电压/I1下降
            // Once the group is present, its inner FreeCurr is read without a Has check, while
            // LiveTime is read through .Value. If the group is absent, Safe.I1 is not touched.
            if (pro.HasFreeCurr)
            {
                // A new SecondGroupI1 replaces any earlier object, so its fields come only from
                // this message.
                var I1 = new SecondGroupI1();
                I1.FreeCurr = SystemUnit.ToBaseValueStr(pro.FreeCurr.FreeCurr.ToString(), Unit.UnitIndex.CURRcur);
                I1.Time = SystemUnit.ToBaseValueStr(pro.FreeCurr.LiveTime.Value.ToString(), Unit.UnitIndex.TimeSecond);
                stepItem.Atl.Safe.I1 = I1;
            }

            #endregion
        }
        #endregion

        // 解析其它电压
        /// <summary>
        /// 自由/电压保护 => 保护条件
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="pro"></param>
        private static void FromProtoOtherVolt(StepPrtItem prt, TProtoStepProtect pro)
        {
            #region 第三方电压
            // The third-party voltage bounds become the protection item's end-voltage high and low
            // limits.
            if (pro.HasThridPartyVolUpper)
            {
                prt.prtEndVoltH = SystemUnit.ToBaseValueStr(pro.ThridPartyVolUpper.Value.ToString(), Unit.UnitIndex.LimitVolt);
            }

            if (pro.HasThridPartyVolLower)
            {
                prt.prtEndVoltL = SystemUnit.ToBaseValueStr(pro.ThridPartyVolLower.Value.ToString(), Unit.UnitIndex.LimitVolt);
            }
            #endregion
        }

        #region 解析循环内阻
        /// <summary>
        /// 步骤保护 => 循环内阻
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="pro"></param>
        private static void FromProtoLoopResi(StepPrtItem prt, TProtoStepProtect pro)
        {
            #region 循环内阻
            // Inside the loop-resistance group, the main resistance value is always read. Each of
            // the four sub-limits is copied only if its own Has flag is set, so missing ones keep
            // their previous values on prt.
            if (pro.HasLoopResi)
            {
                // CycleIR has its own unit index and is not converted with the voltage or current
                // scaling.
                prt.CycleIR = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResi.ToString(), Unit.UnitIndex.CycleIR);
                if (pro.LoopResi.HasLoopResiDetalVol)
                    prt.CycleIRDiffVolt = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResiDetalVol.Value.ToString(), Unit.UnitIndex.LimitVolt);
                if (pro.LoopResi.HasLoopResiDiffVol)
                    prt.CycleIRMainAuxDiffVolt = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResiDiffVol.Value.ToString(), Unit.UnitIndex.LimitVolt);
                if (pro.LoopResi.HasLoopResiDiffCur)
                    prt.CycleIrDiffCurr = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResiDiffCur.Value.ToString(), Unit.UnitIndex.CURRcur);
                if (pro.LoopResi.HasLoopResiDelay)
                    prt.CycleIRDelay = SystemUnit.ToBaseValueStr(pro.LoopResi.LoopResiDelay.Value.ToString(), Unit.UnitIndex.TimeSecond);
                // The section table is rebuilt only when the list has at least one entry. An empty
                // list leaves any earlier CycleIrCurrSectionn in place, and a non-empty one
                // replaces it completely.
                if (pro.LoopResi.CurrSectionsList.Count > 0)
                {
                    prt.CycleIrCurrSectionn = new CycleIRCurrSection();
                    foreach (var item in pro.LoopResi.CurrSectionsList)
                    {
                        var temp = new CycleIRCurrSectionItem();
                        // Unlike the string fields above, section bounds use ToBaseValue on the
                        // raw number and are narrowed to float. Sections are added in the order
                        // they arrive, with no sorting or overlap check.
                        temp.CurrH = BTS.ToFloat(SystemUnit.ToBaseValue(item.CurrUpper, Unit.UnitIndex.CURRcur));
                        temp.CurrL = BTS.ToFloat(SystemUnit.ToBaseValue(item.CurrLower, Unit.UnitIndex.CURRcur));
                        temp.IR = BTS.ToFloat(SystemUnit.ToBaseValue(item.IR, Unit.UnitIndex.CycleIR));
                        prt.CycleIrCurrSectionn.ListSections.Add(temp);
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 第二组安全条件

        /// <summary>
        /// 步骤保护 => 第二组安全条件
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoN2Group(StepItem stepItem, TProtoStepProtect pro)
        {
            // If the second-group block is missing, nothing in Atl.Safe is changed and all V*, T*,
            // P* and S1 entries keep their current values.
            if (!pro.HasN2User)
            {
                return;
            }

            var n2 = pro.N2User;

            // For V1, ChangeVal and AbnormalCnt are required inside the block. The count is cast
            // to UInt16, and in C#'s default unchecked context that keeps only the low 16 bits.
            if (n2.HasV1)
            {
                var safeV1 = new SecondGroupV1();
                safeV1.DVF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V1.ChangeVal, Unit.UnitIndex.LimitVolt));
                safeV1.ErrCount = (UInt16)n2.V1.AbnormalCnt;

                // When LiveTime is absent, Time keeps the value the new SecondGroupV1 was
                // constructed with. The duration is converted by TimeSecond and then narrowed to
                // UInt32.
                if (n2.V1.HasLiveTime) { safeV1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V1.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }

                stepItem.Atl.Safe.V1 = safeV1;
            }

            if (n2.HasV2)
            {
                var safeV2 = new SecondGroupV2();
                safeV2.VoltDropF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V2.ChangeVal, Unit.UnitIndex.LimitVolt));
                if (n2.V2.HasLiveTime) { safeV2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V2.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.V2 = safeV2;
            }

            // The repeated V3 list is mapped by position onto three fixed slots. For example, with
            // V3Count 2, list[0] goes to V3_1 and list[1] goes to V3_2, V3_3 is left untouched,
            // and entries after the third are never read.
            if (n2.V3Count > 0)
            {
                var safeV3 = new SecondGroupV3();
                if (n2.V3List[0].HasErrCount) { safeV3.ErrCount = (UInt16)n2.V3List[0].ErrCount.Value; }
                if (n2.V3List[0].HasLiveTime) { safeV3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[0].LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                if (n2.V3List[0].HasBiasDeviate)
                {
                    // CapHF and CapLF are stored straight from ToBaseValue using the DiffCap
                    // index, without BTS.ToFloat. DVF is a voltage, so it goes through LimitVolt
                    // and the float narrowing.
                    safeV3.CapHF = SystemUnit.ToBaseValue(n2.V3List[0].BiasDeviate.ValueUpper, Unit.UnitIndex.DiffCap);
                    safeV3.CapLF = SystemUnit.ToBaseValue(n2.V3List[0].BiasDeviate.ValueLower, Unit.UnitIndex.DiffCap);
                    safeV3.DVF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V3List[0].BiasDeviate.DetalValue, Unit.UnitIndex.LimitVolt));
                }
                stepItem.Atl.Safe.V3_1 = safeV3;
            }
            // This block repeats the mapping for the second list entry. Any change to one V3 slot
            // has to be copied into all three blocks.
            if (n2.V3Count > 1)
            {
                var safeV3 = new SecondGroupV3();
                if (n2.V3List[1].HasErrCount) { safeV3.ErrCount = (UInt16)n2.V3List[1].ErrCount.Value; }
                if (n2.V3List[1].HasLiveTime) { safeV3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[1].LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                if (n2.V3List[1].HasBiasDeviate)
                {
                    safeV3.CapHF = SystemUnit.ToBaseValue(n2.V3List[1].BiasDeviate.ValueUpper, Unit.UnitIndex.DiffCap);
                    safeV3.CapLF = SystemUnit.ToBaseValue(n2.V3List[1].BiasDeviate.ValueLower, Unit.UnitIndex.DiffCap);
                    safeV3.DVF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V3List[1].BiasDeviate.DetalValue, Unit.UnitIndex.LimitVolt));
                }
                stepItem.Atl.Safe.V3_2 = safeV3;
            }
            if (n2.V3Count > 2)
            {
                var safeV3 = new SecondGroupV3();
                if (n2.V3List[2].HasErrCount) { safeV3.ErrCount = (UInt16)n2.V3List[2].ErrCount.Value; }
                if (n2.V3List[2].HasLiveTime) { safeV3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V3List[2].LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                if (n2.V3List[2].HasBiasDeviate)
                {
                    safeV3.CapHF = SystemUnit.ToBaseValue(n2.V3List[2].BiasDeviate.ValueUpper, Unit.UnitIndex.DiffCap);
                    safeV3.CapLF = SystemUnit.ToBaseValue(n2.V3List[2].BiasDeviate.ValueLower, Unit.UnitIndex.DiffCap);
                    safeV3.DVF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V3List[2].BiasDeviate.DetalValue, Unit.UnitIndex.LimitVolt));
                }
                stepItem.Atl.Safe.V3_3 = safeV3;
            }

            // V4 follows the same pattern as V2: a required voltage change and an optional live
            // time.
            if (n2.HasV4)
            {
                var safeV4 = new SecondGroupV4();
                safeV4.VoltDropF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V4.ChangeVal, Unit.UnitIndex.LimitVolt));
                if (n2.V4.HasLiveTime) { safeV4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V4.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.V4 = safeV4;
            }
            // In V5 every field is optional. ChangeTime fills Delay and LiveTime fills
            // TimeInterval, so the two durations go to different members.
            if (n2.HasV5)
            {
                var safeV5 = new SecondGroupV5();
                if (n2.V5.HasChangeUp) { safeV5.VoltRiseF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V5.ChangeUp.Value, Unit.UnitIndex.LimitVolt)); }
                if (n2.V5.HasChangeDown) { safeV5.VoltDropF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V5.ChangeDown.Value, Unit.UnitIndex.LimitVolt)); }
                if (n2.V5.HasChangeTime) { safeV5.Delay = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V5.ChangeTime.Value, Unit.UnitIndex.TimeSecond)); }
                if (n2.V5.HasLiveTime) { safeV5.TimeInterval = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V5.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.V5 = safeV5;
            }

            // V6 stores its required change value as a voltage jump threshold.
            if (n2.HasV6)
            {
                var safeV6 = new SecondGroupV6();
                safeV6.VoltJumpF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V6.ChangeVal, Unit.UnitIndex.LimitVolt));
                if (n2.V6.HasLiveTime) { safeV6.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V6.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.V6 = safeV6;
            }

            // V7 can carry an absolute voltage difference, a relative one, or both. Each is set
            // only if present.
            if (n2.HasV7)
            {
                var safeV7 = new SecondGroupV7();
                if (n2.V7.HasVolAbs) { safeV7.VoltDiffAbsF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.V7.VolAbs.Value, Unit.UnitIndex.LimitVolt)); }
                // The percentage is not unit-converted; it is only multiplied by 100. A wire value
                // of 0.05 becomes 5.
                if (n2.V7.HasVolPer) { safeV7.VoltDiffPercentF = BTS.ToFloat(n2.V7.VolPer.Value * 100); }
                if (n2.V7.HasLiveTime) { safeV7.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.V7.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.V7 = safeV7;
            }

            // T1 mirrors V1 but for temperature: the change value goes through LimitTemp and the
            // abnormal count is cast to UInt16.
            if (n2.HasT1)
            {
                var safeT1 = new SecondGroupT1();
                safeT1.DTF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.T1.ChangeVal, Unit.UnitIndex.LimitTemp));
                safeT1.ErrCount = (UInt16)n2.T1.AbnormalCnt;
                if (n2.T1.HasLiveTime) { safeT1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T1.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.T1 = safeT1;
            }

            if (n2.HasT2)
            {
                var safeT2 = new SecondGroupT2();
                safeT2.TempRiseF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.T2.ChangeVal, Unit.UnitIndex.LimitTemp));
                if (n2.T2.HasLiveTime) { safeT2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T2.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.T2 = safeT2;
            }

            // T3's change value is stored as an auxiliary temperature upper limit.
            if (n2.HasT3)
            {
                var safeT3 = new SecondGroupT3();
                safeT3.AuxTempHF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.T3.ChangeVal, Unit.UnitIndex.LimitTemp));
                if (n2.T3.HasLiveTime) { safeT3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T3.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.T3 = safeT3;
            }

            // Besides Safe.T4, the T4 rise threshold is also copied as text into the section for
            // the step's type.
            if (n2.HasT4)
            {
                var safeT4 = new SecondGroupT4();
                safeT4.TempRiseF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.T4.ChangeVal, Unit.UnitIndex.LimitTemp));
                if (n2.T4.HasLiveTime) { safeT4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.T4.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.T4 = safeT4;

                // REST and LOOP_REST share the Rest section. The four charge/discharge types each
                // have their own section, and any other step type gets only Safe.T4.
                if (stepItem.StepTypee == StepType.type.REST || stepItem.StepTypee == StepType.type.LOOP_REST)
                {
                    // The text is the float after unit conversion, so it matches the value in
                    // Safe.T4.
                    stepItem.Atl.Rest.T4Temp = safeT4.TempRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_CHARGE)
                {
                    stepItem.Atl.CCChg.T4Temp = safeT4.TempRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_CV_CHARGE)
                {
                    stepItem.Atl.CCCVChg.T4Temp = safeT4.TempRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CV_CHARGE)
                {
                    stepItem.Atl.CVChg.T4Temp = safeT4.TempRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_DISCHARGE)
                {
                    stepItem.Atl.CCDChg.T4Temp = safeT4.TempRiseF.ToString();
                }
            }

            // P1's change value uses LimitPress and is stored as the pressure upper limit.
            if (n2.HasP1)
            {
                var safeP1 = new SecondGroupP1();
                safeP1.PressHF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.P1.ChangeVal, Unit.UnitIndex.LimitPress));
                if (n2.P1.HasLiveTime) { safeP1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.P1.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.P1 = safeP1;
            }

            // P2 follows the same double write as T4: the object goes to Safe.P2 and its rise
            // value goes as text into the section chosen by step type.
            if (n2.HasP2)
            {
                var safeP2 = new SecondGroupP2();
                safeP2.PressRiseF = BTS.ToFloat(SystemUnit.ToBaseValue(n2.P2.ChangeVal, Unit.UnitIndex.LimitPress));
                if (n2.P2.HasLiveTime) { safeP2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.P2.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.P2 = safeP2;

                // The type branches must match the T4 branches above, so that both mirrored values
                // end up in the same section.
                if (stepItem.StepTypee == StepType.type.REST || stepItem.StepTypee == StepType.type.LOOP_REST)
                {
                    stepItem.Atl.Rest.P2Press = safeP2.PressRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_CHARGE)
                {
                    stepItem.Atl.CCChg.P2Press = safeP2.PressRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_CV_CHARGE)
                {
                    stepItem.Atl.CCCVChg.P2Press = safeP2.PressRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CV_CHARGE)
                {
                    stepItem.Atl.CVChg.P2Press = safeP2.PressRiseF.ToString();
                }
                else if (stepItem.StepTypee == StepType.type.CC_DISCHARGE)
                {
                    stepItem.Atl.CCDChg.P2Press = safeP2.PressRiseF.ToString();
                }
            }

            // The smoke count is taken directly from ChangeVal and cast to UInt16, with no unit
            // conversion.
            if (n2.HasS1)
            {
                var safeS1 = new SecondGroupS1();
                safeS1.SmokeCount = (UInt16)n2.S1.ChangeVal;
                if (n2.S1.HasLiveTime) { safeS1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(n2.S1.LiveTime.Value, Unit.UnitIndex.TimeSecond)); }
                stepItem.Atl.Safe.S1 = safeS1;
            }
        }
        #endregion

        /// <summary>
        /// 步骤保护=>自动保护温度恢复
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="pro"></param>
        private static void FromProtoTempResumAuto(StepPrtItem prt, TProtoStepProtect pro)
        {
            // Both recovery bounds are optional. Each is converted with LimitTemp and stored as
            // text on the protection item.
            if (pro.HasTResumAuto)
            {
                if (pro.TResumAuto.HasUpTemp)
                {
                    prt.auxTempContinueH = SystemUnit.ToBaseValue(pro.TResumAuto.UpTemp.Value, Unit.UnitIndex.LimitTemp).ToString();
                }
                if (pro.TResumAuto.HasLowTemp)
                {
                    prt.auxTempContinueL = SystemUnit.ToBaseValue(pro.TResumAuto.LowTemp.Value, Unit.UnitIndex.LimitTemp).ToString();
                }
            }
        }  

        #region  第三组安全条件 PPM 安全保护

        /// <summary>
        /// 第三组安全条件 PPM 安全保护
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoPPMGroup(StepItem stepItem, TProtoStepProtect pro)
        {
            // Without a PPM block, every FT* and FP* slot in Atl.Safe keeps its previous value.
            if (!pro.HasPPMUser)
            {
                return;
            }
            // Each present channel fills five Safe members through ref. The compiler picks the
            // overload from the slot types: FT* slots use the temperature overload and FP* slots
            // use the pressure one. C# cannot pass a property by ref, so these members must stay
            // fields.
            if (pro.PPMUser.HasLResi)
            {
                FromProtoPPM(pro.PPMUser.LResi, ref stepItem.Atl.Safe.FTL1, ref stepItem.Atl.Safe.FTL2, ref stepItem.Atl.Safe.FTL3, ref stepItem.Atl.Safe.FTL4, ref stepItem.Atl.Safe.FTL5);
            }
            if (pro.PPMUser.HasRResi)
            {
                FromProtoPPM(pro.PPMUser.RResi, ref stepItem.Atl.Safe.FTR1, ref stepItem.Atl.Safe.FTR2, ref stepItem.Atl.Safe.FTR3, ref stepItem.Atl.Safe.FTR4, ref stepItem.Atl.Safe.FTR5);
            }
            if (pro.PPMUser.HasUResi)
            {
                FromProtoPPM(pro.PPMUser.UResi, ref stepItem.Atl.Safe.FTU1, ref stepItem.Atl.Safe.FTU2, ref stepItem.Atl.Safe.FTU3, ref stepItem.Atl.Safe.FTU4, ref stepItem.Atl.Safe.FTU5);
            }
            if (pro.PPMUser.HasDResi)
            {
                FromProtoPPM(pro.PPMUser.DResi, ref stepItem.Atl.Safe.FTD1, ref stepItem.Atl.Safe.FTD2, ref stepItem.Atl.Safe.FTD3, ref stepItem.Atl.Safe.FTD4, ref stepItem.Atl.Safe.FTD5);
            }
            if (pro.PPMUser.HasPress)
            {
                FromProtoPPM(pro.PPMUser.Press, ref stepItem.Atl.Safe.FP1, ref stepItem.Atl.Safe.FP2, ref stepItem.Atl.Safe.FP3, ref stepItem.Atl.Safe.FP4, ref stepItem.Atl.Safe.FP5);
            }
        }

        /// <summary>
        /// PPM 安全 用户单元
        /// </summary>
        /// <param name="cnd"></param>
        /// <param name="T1"></param>
        /// <param name="T2"></param>
        /// <param name="T3"></param>
        /// <param name="T4"></param>
        /// <param name="T5"></param>
        private static void FromProtoPPM(TProtoPPMCond cnd, ref SecondGroupFT1 T1, ref SecondGroupFT1 T2, ref SecondGroupFT3 T3, ref SecondGroupFT4 T4, ref SecondGroupFT4 T5)
        {
            // Only slots whose condition exists are reassigned through ref; the rest keep the
            // caller's objects. F1 and F2 share one shape, and their upper, lower and live time
            // are all read without Has checks.
            if (cnd.HasF1)
            {
                T1 = new SecondGroupFT1();
                T1.TempHF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F1.Upper, Unit.UnitIndex.LimitTemp));
                T1.TempLF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F1.Lower, Unit.UnitIndex.LimitTemp));
                T1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F1.LiveTime, Unit.UnitIndex.TimeSecond));
            }
            if (cnd.HasF2)
            {
                T2 = new SecondGroupFT1();
                T2.TempHF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F2.Upper, Unit.UnitIndex.LimitTemp));
                T2.TempLF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F2.Lower, Unit.UnitIndex.LimitTemp));
                T2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F2.LiveTime, Unit.UnitIndex.TimeSecond));
            }
            // F3 has a change value, an abnormal count cast to UInt16, and an optional live time,
            // like the second-group T1.
            if (cnd.HasF3)
            {
                T3 = new SecondGroupFT3();
                T3.DTF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F3.ChangeVal, Unit.UnitIndex.LimitTemp));
                T3.ErrCount = (UInt16)cnd.F3.AbnormalCnt;
                if (cnd.F3.HasLiveTime)
                {
                    T3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F3.LiveTime.Value, Unit.UnitIndex.TimeSecond));
                }
            }
            // F4 and F5 both produce a SecondGroupFT4 that holds one temperature and an optional
            // time.
            if (cnd.HasF4)
            {
                T4 = new SecondGroupFT4();
                T4.TempF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F4.ChangeVal, Unit.UnitIndex.LimitTemp));

                if (cnd.F4.HasLiveTime)
                {
                    T4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F4.LiveTime.Value, Unit.UnitIndex.TimeSecond));
                }
            }
            if (cnd.HasF5)
            {
                T5 = new SecondGroupFT4();
                T5.TempF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F5.ChangeVal, Unit.UnitIndex.LimitTemp));
                if (cnd.F5.HasLiveTime)
                {
                    T5.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F5.LiveTime.Value, Unit.UnitIndex.TimeSecond));
                }
            }
        }

        /// <summary>
        /// PPM 安全 用户单元
        /// </summary>
        /// <param name="cnd"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        /// <param name="p4"></param>
        /// <param name="p5"></param>
        private static void FromProtoPPM(TProtoPPMCond cnd, ref SecondGroupFP1 p1, ref SecondGroupFP1 p2, ref SecondGroupFP3 p3, ref SecondGroupFP4 p4, ref SecondGroupFP4 p5)
        {
            // This overload mirrors the temperature one field for field. The difference is that
            // the values use the PPMPress index instead of LimitTemp, while durations still use
            // TimeSecond.
            if (cnd.HasF1)
            {
                p1 = new SecondGroupFP1();
                p1.PressHF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F1.Upper, Unit.UnitIndex.PPMPress));
                p1.PressLF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F1.Lower, Unit.UnitIndex.PPMPress));
                p1.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F1.LiveTime, Unit.UnitIndex.TimeSecond));
            }
            if (cnd.HasF2)
            {
                p2 = new SecondGroupFP1();
                p2.PressHF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F2.Upper, Unit.UnitIndex.PPMPress));
                p2.PressLF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F2.Lower, Unit.UnitIndex.PPMPress));
                p2.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F2.LiveTime, Unit.UnitIndex.TimeSecond));
            }
            // The pressure change is read as DPF, and its abnormal count is cast to UInt16 in the
            // same way.
            if (cnd.HasF3)
            {
                p3 = new SecondGroupFP3();
                p3.DPF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F3.ChangeVal, Unit.UnitIndex.PPMPress));
                p3.ErrCount = (UInt16)cnd.F3.AbnormalCnt;
                if (cnd.F3.HasLiveTime)
                {
                    p3.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F3.LiveTime.Value, Unit.UnitIndex.TimeSecond));
                }
            }
            if (cnd.HasF4)
            {
                p4 = new SecondGroupFP4();
                p4.PressF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F4.ChangeVal, Unit.UnitIndex.PPMPress));
                if (cnd.F4.HasLiveTime)
                {
                    p4.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F4.LiveTime.Value, Unit.UnitIndex.TimeSecond));
                }
            }
            if (cnd.HasF5)
            {
                p5 = new SecondGroupFP4();
                p5.PressF = BTS.ToFloat(SystemUnit.ToBaseValue(cnd.F5.ChangeVal, Unit.UnitIndex.PPMPress));
                if (cnd.F5.HasLiveTime)
                {
                    p5.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(cnd.F5.LiveTime.Value, Unit.UnitIndex.TimeSecond));
                }
            }
        }  
        #endregion




        /// <summary>
        /// 步骤保护=>dtdt
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="pro"></param>
        private static void FromProtoDtdt(StepPrtItem prt, TProtoStepProtect pro)
        {
            //dtdt
            if (pro.HasDtdt)
            {
                // Both dtdt values are required inside the group and are stored as text after
                // conversion.
                prt.DTemp= SystemUnit.ToBaseValue(pro.Dtdt.TheDT, Unit.UnitIndex.LimitTemp).ToString();
                prt.DTime = SystemUnit.ToBaseValue(pro.Dtdt.Timedt, Unit.UnitIndex.TimeSecond).ToString();
            }
            // PPM 压升速率和时间
            if (pro.HasRateValueOnTime)
            {
                // A new RateParam tagged Pa_RATE replaces any earlier one. Its value uses the
                // RatePa index and its time uses TimeSecond, and both fields are read
                // unconditionally.
                prt.PressRate = new RateParam(Unit.type.Pa_RATE);
                prt.PressRate.Value = BTS.ToFloat(SystemUnit.ToBaseValue(pro.RateValueOnTime.RateValue, Unit.UnitIndex.RatePa));
                prt.PressRate.Time = BTS.ToUInt32(SystemUnit.ToBaseValue(pro.RateValueOnTime.RateTime, Unit.UnitIndex.TimeSecond));
            }
        }

        /// <summary>
        /// 步骤保护=>解析CCDC
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoCCDC(StepItem stepItem, TProtoStepProtect pro)
        {
            if (pro.HasVBBT)
            {
                // Both VBBT fields are required. Time becomes the check interval and Bias becomes
                // the voltage value, both stored as text in Atl.Safe.
                stepItem.Atl.Safe.prtCCDCDVInterval = SystemUnit.ToBaseValue(pro.VBBT.Time,Unit.UnitIndex.TimeSecond).ToString();
                stepItem.Atl.Safe.prtCCDCDVValue = SystemUnit.ToBaseValue(pro.VBBT.Bias, Unit.UnitIndex.LimitVolt).ToString();
            }
        }

        /// <summary>
        /// 步骤保护=>恒流电压电流保护
        /// </summary>
        /// <param name="prt"></param>
        /// <param name="pro"></param>
        private static void FromProtoDetalI(StepPrtItem prt, TProtoStepProtect pro)
        {
            // Voltage delta bounds use LimitVolt and current delta bounds use CURRcur. Each of the
            // five fields is independent and is written only if present.
            if (pro.HasDeltaVUp)
            {
                prt.DeltaVUpper = SystemUnit.ToBaseValue(pro.DeltaVUp.Value, Unit.UnitIndex.LimitVolt).ToString();
            }
            if (pro.HasDeltaVDown)
            {
                prt.DeltaVLower = SystemUnit.ToBaseValue(pro.DeltaVDown.Value, Unit.UnitIndex.LimitVolt).ToString();
            }
            if (pro.HasDeltaIUp)
            {
                prt.DeltaIUpper = SystemUnit.ToBaseValue(pro.DeltaIUp.Value, Unit.UnitIndex.CURRcur).ToString();
            }
            if (pro.HasDeltaIDown)
            {
                prt.DeltaILower = SystemUnit.ToBaseValue(pro.DeltaIDown.Value, Unit.UnitIndex.CURRcur).ToString();
            }
            if (pro.HasDeltaIDelayTime)
            {
                // The delay is stored on the prtCVDeltaIDelay member, converted as seconds.
                prt.prtCVDeltaIDelay = SystemUnit.ToBaseValue(pro.DeltaIDelayTime.Value, Unit.UnitIndex.TimeSecond).ToString();
            }
        }


        /// <summary>
        /// 步骤保护=>火警温度保护
        /// </summary>
        /// <param name="stepItem"></param>
        /// <param name="pro"></param>
        private static void FromProtoFireTempPrt(StepItem stepItem, TProtoStepProtect pro)
        {
            // There are two independent pairs of fire temperature limits. Each bound is converted
            // with LimitTemp and written only when its own flag is set.
            if (pro.HasTP1Up)
            {
                stepItem.Atl.Safe.fireTempH = SystemUnit.ToBaseValue(pro.TP1Up.Value, Unit.UnitIndex.LimitTemp).ToString();
            }
            if (pro.HasTP1Down)
            {
                stepItem.Atl.Safe.fireTempL = SystemUnit.ToBaseValue(pro.TP1Down.Value, Unit.UnitIndex.LimitTemp).ToString();
            }
            if (pro.HasTP2Up)
            {
                stepItem.Atl.Safe.fireTempH2 = SystemUnit.ToBaseValue(pro.TP2Up.Value, Unit.UnitIndex.LimitTemp).ToString();
            }
            if (pro.HasTP2Down)
            {
                stepItem.Atl.Safe.fireTempL2 = SystemUnit.ToBaseValue(pro.TP2Down.Value, Unit.UnitIndex.LimitTemp).ToString();
            }
        }
    }
}
