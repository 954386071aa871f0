/*
 * Converts a step's protection and capacity settings, stored as text on StepItem and StepPrtItem
 * objects, into fields of a BTSPLUS.TProtoStepProtect builder that the caller passes in. For each
 * setting, a null, empty or whitespace source string is skipped. Otherwise the text is converted
 * through SystemUnit.ToDisplayValue with a unit index, or parsed directly, and wrapped in a
 * protobuf value message. Most settings come from the Telletia sub-object that matches the step's
 * StepTypee, so a step type with no matching branch leaves that field unset. The four methods
 * write separate sets of builder fields and never call Build on it, so they can fill one builder
 * in any order.
 */
using System;
using System.Linq;
using Common;

using Proto;
using google.protobuf;
using Google.ProtocolBuffers;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills the per-step-type protection fields. One string variable and several section
        /// variables are reused as scratch, and each is reset before its next block so a value from
        /// one setting never carries into the next field. Repeated fields are appended to, not
        /// replaced, so calling this twice on the same builder duplicates their entries.
        /// </summary>
        private static void ToProtoTelletiaPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            string value = string.Empty;
            // Only BTS_REC_CURR_CHARGE and BTS_REC_STEP_CCCV_CHARGE carry this time; for any other
            // step type value stays empty and CCCTime is not set.
            if (stepItem.StepTypee    == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.chg_time;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.chg_time;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                // The explicit cast to ulong truncates any fraction of the converted double, for
                // example 12.7 becomes 12.
                build.CCCTime = UInt64Value.CreateBuilder().SetValue((ulong)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.CurStepTime)).Build();
            }

            // Reset is required: without it a charge time left over from above would be written as
            // the upper voltage for a step type with no branch below.
            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.prtTelletiaVoltH;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtTelletiaVoltH;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                // The upper and lower bounds are read independently, so either one may be set
                // without the other.
                build.CCCVolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Volt)).Build();
            }

            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.prtTelletiaVoltL;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtTelletiaVoltL;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                build.CCCVolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Volt)).Build();
            }

            //充电电压上升率段保护
            TelletiaVoltSectionPrt vsp = null;
            // The three rise-speed sections are handled one at a time and appended in order 1, 2,
            // 3, so the list keeps the section order.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                vsp = stepItem.Telletia.CCChg.chgVoltRiseSpeed1;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                vsp = stepItem.Telletia.CCCVChg.chgVoltRiseSpeed1;
            }
            if (vsp != null)
            {
                // A null section is skipped without adding a placeholder. If section 1 is null and
                // section 2 is present, section 2 ends up at list index 0.
                build.CCVolRiseRateList.Add(ToProtoVoltSpeed(vsp));
            }
            // Cleared so that a section-1 object cannot be appended a second time in place of a
            // missing section 2.
            vsp = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                vsp = stepItem.Telletia.CCChg.chgVoltRiseSpeed2;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                vsp = stepItem.Telletia.CCCVChg.chgVoltRiseSpeed2;
            }
            if (vsp != null)
            {
                build.CCVolRiseRateList.Add(ToProtoVoltSpeed(vsp));
            }
            vsp = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                vsp = stepItem.Telletia.CCChg.chgVoltRiseSpeed3;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                vsp = stepItem.Telletia.CCCVChg.chgVoltRiseSpeed3;
            }
            if (vsp != null)
            {
                build.CCVolRiseRateList.Add(ToProtoVoltSpeed(vsp));
            }

            // The step type is tested first, and && short-circuits, so CCDChg is only dereferenced
            // for BTS_REC_CURR_DISCHARGE steps.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE && stepItem.Telletia.CCDChg.dchgVoltDescend1 != null)
            {
                build.DCVolDescendRateList.Add(ToProtoVoltSpeed(stepItem.Telletia.CCDChg.dchgVoltDescend1));
            }
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE && stepItem.Telletia.CCDChg.dchgVoltDescend2 != null)
            {
                build.DCVolDescendRateList.Add(ToProtoVoltSpeed(stepItem.Telletia.CCDChg.dchgVoltDescend2));
            }
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE && stepItem.Telletia.CCDChg.dchgVoltDescend3 != null)
            {
                build.DCVolDescendRateList.Add(ToProtoVoltSpeed(stepItem.Telletia.CCDChg.dchgVoltDescend3));
            }

            //电流绝对值大于
            value = string.Empty;
            // Unlike the charge-only settings above, this one also has a discharge branch, so
            // three step types can set CurAbsSuperDiff.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.prtCurrAbs;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtCurrAbs;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                value = stepItem.Telletia.CCDChg.prtCurrAbs;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                build.CurAbsSuperDiff = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Current)).Build();
            }

            //电流百分比
            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.prtCurrPercent;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value =  stepItem.Telletia.CCCVChg.prtCurrPercent;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                value = stepItem.Telletia.CCDChg.prtCurrPercent;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                // The percentage is parsed as a plain number and divided by 100, so "5" becomes
                // 0.05. float.Parse uses the current culture and throws on text that is not a
                // number.
                build.CurPerSuperDiff = FloatValue.CreateBuilder().SetValue(float.Parse(value)/100).Build();
            }
            // cb stays null unless both the count and the range text are present, so a half-filled
            // setting produces no CurrErrCountPrt at all. BTS_REC_STEP_CCCV_CHARGE has no branch
            // here.
            BTSPLUS.CurrErrCount.Builder cb = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                if (!string.IsNullOrWhiteSpace(stepItem.Telletia.CCChg.prtErrCountValue) && !string.IsNullOrWhiteSpace(stepItem.Telletia.CCChg.prtErrRange))
                {
                    cb = BTSPLUS.CurrErrCount.CreateBuilder();
                    // int.Parse throws if the count text is not a whole number, for example "2.5".
                    cb.ErrCount = int.Parse(stepItem.Telletia.CCChg.prtErrCountValue);
                    // The range is converted with the CurStepTime unit index and then narrowed to
                    // an int through BTS.ToInt32.
                    cb.ErrRange = BTS.ToInt32(SystemUnit.ToDisplayValue(stepItem.Telletia.CCChg.prtErrRange, Common.Unit.UnitIndex.CurStepTime));
                }
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                if (!string.IsNullOrWhiteSpace(stepItem.Telletia.CCDChg.prtErrCountValue) && !string.IsNullOrWhiteSpace(stepItem.Telletia.CCDChg.prtErrRange))
                {
                    cb = BTSPLUS.CurrErrCount.CreateBuilder();
                    cb.ErrCount = int.Parse(stepItem.Telletia.CCDChg.prtErrCountValue);
                    cb.ErrRange = BTS.ToInt32(SystemUnit.ToDisplayValue(stepItem.Telletia.CCDChg.prtErrRange, Common.Unit.UnitIndex.CurStepTime));
                }
            }
            
            if (cb != null)
            {
                build.CurrErrCountPrt = cb.Build();
            }


            //充电电压偏差保护段
            TelletiaWaveSectionPrt vps = null;
            // Wave-bias sections exist for all three of these step types and are appended in
            // section order, converted with the Volt unit index.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                vps = stepItem.Telletia.CCChg.voltWaveBias1;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                vps = stepItem.Telletia.CCCVChg.voltWaveBias1;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                vps = stepItem.Telletia.CCDChg.voltWaveBias1;
            }
            if (vps != null)
            {
                // ToProtoWaveBias receives the unit index, so the same helper serves the current
                // sections further down with UnitIndex.Current.
                build.VolViasDeviateList.Add(ToProtoWaveBias(vps, Common.Unit.UnitIndex.Volt));
            }

            vps = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                vps = stepItem.Telletia.CCChg.voltWaveBias2;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                vps = stepItem.Telletia.CCCVChg.voltWaveBias2;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                vps = stepItem.Telletia.CCDChg.voltWaveBias2;
            }
            if (vps != null)
            {
                build.VolViasDeviateList.Add(ToProtoWaveBias(vps, Common.Unit.UnitIndex.Volt));
            }

            vps = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                vps = stepItem.Telletia.CCChg.voltWaveBias3;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                vps = stepItem.Telletia.CCCVChg.voltWaveBias3;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                vps = stepItem.Telletia.CCDChg.voltWaveBias3;
            }
            if (vps != null)
            {
                build.VolViasDeviateList.Add(ToProtoWaveBias(vps, Common.Unit.UnitIndex.Volt));
            }

            //电压下降容过错次数
            ErrorCount ec = null;
            // ec is only read for the two charge step types. Discharge steps use VoltRiseErrCount
            // below instead.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                ec = stepItem.Telletia.CCChg.VoltDropErrCount;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                ec = stepItem.Telletia.CCCVChg.VoltDropErrCount;
            }
            if (ec != null)
            {
                // Each byte of Count is widened to uint and appended in order, so a Count of {3,
                // 5} yields list entries 3 and 5. An empty Count adds nothing.
                foreach (byte b in ec.Count)
                {
                    build.VolDescendErrorCountList.Add((uint)b);
                }
            }


            //------------------------电压和电流-------------------------
            //电压绝对值大于
            value = string.Empty;
            // These voltage settings come from CVChg for BTS_REC_CCCV_CHARGE, which is a different
            // step type from BTS_REC_STEP_CCCV_CHARGE and reads CCCVChg.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CVChg.prtVoltAbs;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtVoltAbs;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                build.VolAbsSupperDiff = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Volt)).Build();
            }

            //电压百分比
            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CVChg.prtVoltPercent;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtVoltPercent;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Same rule as the current percentage: "10" becomes 0.1, and non-numeric text
                // throws.
                build.VolPerSuperDiff = FloatValue.CreateBuilder().SetValue(float.Parse(value) / 100).Build();
            }

            //电流变化值大保护波动偏差
            TelletiaWaveSectionPrt cvps = null;
            // The current wave-bias sections use the Current unit index and are appended in order
            // 1, 2, 3, skipping any null section.
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                cvps = stepItem.Telletia.CVChg.currWaveBias1;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                cvps = stepItem.Telletia.CCCVChg.currWaveBias1;
            }
            if (cvps != null)
            {
                build.CurBiasDeviateList.Add(ToProtoWaveBias(cvps, Common.Unit.UnitIndex.Current));
            }

            cvps = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                cvps = stepItem.Telletia.CVChg.currWaveBias2;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                cvps = stepItem.Telletia.CCCVChg.currWaveBias2;
            }
            if (cvps != null)
            {
                build.CurBiasDeviateList.Add(ToProtoWaveBias(cvps, Common.Unit.UnitIndex.Current));
            }

            cvps = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                cvps = stepItem.Telletia.CVChg.currWaveBias3;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                cvps = stepItem.Telletia.CCCVChg.currWaveBias3;
            }
            if (cvps != null)
            {
                build.CurBiasDeviateList.Add(ToProtoWaveBias(cvps, Common.Unit.UnitIndex.Current));
            }

            //电流上升容下错误次数
            ErrorCount riseEC = null;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                riseEC = stepItem.Telletia.CVChg.CurrRiseErrCount;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                riseEC = stepItem.Telletia.CCCVChg.CurrRiseErrCount;
            }
            if (riseEC != null)
            {
                foreach (byte b in riseEC.Count)
                {
                    build.CurRiseErrorCountList.Add((uint)b);
                }
            }
            //电压上升容过错次数
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE && stepItem.Telletia.CCDChg.VoltRiseErrCount != null)
            {
                // This is guarded the same way as the descend sections, with the step type tested
                // before CCDChg is touched.
                foreach (byte b in stepItem.Telletia.CCDChg.VoltRiseErrCount.Count)
                {
                    build.VolRiseErrorCountList.Add((uint)b);
                }
            }

            //电源电压上下限
            //上限
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.poVoltH))
            {
                // The power-supply bounds come from Telletia.Whole and are read for every step
                // type.
                build.PowerVolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.poVoltH, Common.Unit.UnitIndex.Volt)).Build();
            }
            
            //下限
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.poVoltL))
            {
                build.PowerVolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Whole.poVoltL, Common.Unit.UnitIndex.Volt)).Build();
            }

            value = string.Empty;
            // For the two CCCV step types the current-rise text comes from their own sub-objects.
            // Every other step type leaves CurSuperDiffCCCVC unset.
            if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtCurrRise;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CVChg.prtCurrRise;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                build.CurSuperDiffCCCVC = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Current)).Build();
            }


            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CVChg.prtCurrRisePer;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Unlike the other percentages, this value is not divided by 100. It goes through
                // ToDisplayValue with the CurrentPer unit index.
                build.CurSuperDiffPer = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.CurrentPer)).Build();
            }

            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.prtVoltDrop;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.prtVoltDrop;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_DISCHARGE)
            {
                // The one builder field takes a voltage drop for charge and rest steps but a
                // voltage rise for discharge steps.
                value = stepItem.Telletia.CCDChg.prtVoltRise;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_REST || stepItem.StepTypee == StepType.type.BTS_REC_OPEN)
            {
                // BTS_REC_REST and BTS_REC_OPEN share the Rest sub-object.
                value = stepItem.Telletia.Rest.prtVoltDrop;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                build.VolSuperDiffCCCVC = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Volt)).Build();
            }


            //电压变化大保护
            byte b0 = 0;
            // b0 starts at 0 and is set only in the two branches below, so the other step types
            // can never set HasVolChangeOpen.
            value = string.Empty;
            if (stepItem.StepTypee == StepType.type.BTS_REC_CURR_CHARGE)
            {
                value = stepItem.Telletia.CCChg.VoltChange;
                b0    = stepItem.Telletia.CCChg.OpenNeedleBedWhenVoltChange;
            }
            else if (stepItem.StepTypee == StepType.type.BTS_REC_STEP_CCCV_CHARGE)
            {
                value = stepItem.Telletia.CCCVChg.VoltChange;
                b0    = stepItem.Telletia.CCCVChg.OpenNeedleBedWhenVoltChange;
            }
            if (!string.IsNullOrWhiteSpace(value))
            {
                build.VolChangeSud = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(value, Common.Unit.UnitIndex.Volt)).Build();

                // The open flag is nested inside the voltage check: a non-zero b0 with a blank
                // VoltChange sets nothing.
                if (b0!=0)
                {
                    build.HasVolChangeOpen = BoolValue.CreateBuilder().SetValue(true).Build();
                }
            }


            //阻止同时关通断开关
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.WholeStopAndPrt))
            {
                // Any non-blank text enables this; the text itself is not read, and the field is
                // always set to 1.
                build.AllStopWhenFree = Int32Value.CreateBuilder().SetValue(1).Build();
            }



            //追加电压
            if (stepItem.Telletia.Safe.V9 != null)
            {
                // When V9 is present, AddVolt is always built. AddVolt and Time are passed to
                // ToDisplayValue without a blank check, unlike most strings in this method.
                BTSPLUS.TProtoAddVolt.Builder avb = BTSPLUS.TProtoAddVolt.CreateBuilder();
                avb.VoltDiffAbs = (float)SystemUnit.ToDisplayValue(stepItem.Telletia.Safe.V9.AddVolt, Common.Unit.UnitIndex.Volt);
                // LiveTime is converted with the CurStepTime unit index and truncated to uint.
                avb.LiveTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Safe.V9.Time, Common.Unit.UnitIndex.CurStepTime)).Build();
                build.AddVolt = avb.Build();
            }
            //全局电压上下限
            if (stepItem.Telletia.Safe.V10 != null)
            {
                // Each comparison operator is set only together with its own bound, so a blank
                // VoltH leaves both VoltH and OperatorConditionH unset.
                BTSPLUS.TProtoGlobalVoltUpLow.Builder gvulb = BTSPLUS.TProtoGlobalVoltUpLow.CreateBuilder();
                if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Safe.V10.VoltH))
                {
                    gvulb.VoltH = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Safe.V10.VoltH, Common.Unit.UnitIndex.Volt)).Build();
                    gvulb.OperatorConditionH = BTSPLUS.TCndOperator.OP_NOT_SMALLER_THAN;//">="
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Safe.V10.VoltL))
                {
                    gvulb.VoltL = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.Safe.V10.VoltL, Common.Unit.UnitIndex.Volt)).Build();
                    gvulb.OperatorConditionL = BTSPLUS.TCndOperator.OP_NOT_BIGGER_THAN;//"<="
                }
                // LiveTime is written whenever V10 exists, even if both bounds are blank.
                gvulb.LiveTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Telletia.Safe.V10.Time, Common.Unit.UnitIndex.CurStepTime)).Build();
                build.GlobalVoltUpLow = gvulb.Build();
            }

            //全局功率上下限
            if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtPowerH) || !string.IsNullOrWhiteSpace(stepItem.Prt.prtPowerL))
            {
                BTSPLUS.TProtoGlobalPowUpLow.Builder gpulb = BTSPLUS.TProtoGlobalPowUpLow.CreateBuilder();
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtPowerH))
                {
                    gpulb.PowH = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Prt.prtPowerH, Common.Unit.UnitIndex.Power)).Build();

                    // The upper power bound uses the same not-smaller-than operator as the global
                    // voltage upper bound, and the lower bound uses not-bigger-than.
                    gpulb.OperatorConditionH = BTSPLUS.TCndOperator.OP_NOT_SMALLER_THAN;
                }
                if (!string.IsNullOrWhiteSpace(stepItem.Prt.prtPowerL))
                {
                    gpulb.PowL = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Prt.prtPowerL, Common.Unit.UnitIndex.Power)).Build();

                    gpulb.OperatorConditionL = BTSPLUS.TCndOperator.OP_NOT_BIGGER_THAN;
                }
                build.PowUpLow = gpulb.Build();
            }
            
        }

        /// <summary>
        /// Copies the voltage-jump and related StepPrtItem settings, each converted with the Volt
        /// unit index, into their own builder fields. This overload does not depend on the step
        /// type.
        /// </summary>
        private static void ToProtoTelletiaPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(prt.voltJumpValue))
            {
                build.VolJumpValue = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.voltJumpValue, Common.Unit.UnitIndex.Volt)).Build();
            }

            if (!string.IsNullOrWhiteSpace(prt.voltInspect))
            {
                build.VolInspect = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.voltInspect, Common.Unit.UnitIndex.Volt)).Build();
            }
            // VoltJumpDiff goes into VolJumpValue2, separate from voltJumpValue in VolJumpValue,
            // so both can be present together.
            if (!string.IsNullOrWhiteSpace(prt.VoltJumpDiff))
            {
                build.VolJumpValue2 = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.VoltJumpDiff, Common.Unit.UnitIndex.Volt)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.VoltWiringPrt))
            {
                build.VoltWiringPrt = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.VoltWiringPrt, Common.Unit.UnitIndex.Volt)).Build();
            }
        }


        /// <summary>
        /// Fills the capacity-multiple fields by scaling each multiple by nStandardCap. It also
        /// fills the capacity and energy start values taken from stepItem.Limit.
        /// </summary>
        private static void ToProtoCapPrt(StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build, int nStandardCap  )
        {
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.capMult))
            {
                // The value is parsed text times nStandardCap, divided by 1000. For example, "1.5"
                // with nStandardCap 2000 gives 3.0. Because double.Parse produces a double, the
                // division is floating-point and not integer division.
                double value = (double.Parse(stepItem.Telletia.Whole.capMult) * nStandardCap ) / 1000;

                build.CapMult = DoubleValue.CreateBuilder().SetValue(value).Build();
            }

            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.capMultH))
            {
                // The upper multiple uses the same scaling, so "2" with nStandardCap 500 gives
                // 1.0.
                double value = (double.Parse(stepItem.Telletia.Whole.capMultH) * nStandardCap) / 1000;

                build.CapMultUpper = DoubleValue.CreateBuilder().SetValue(value).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Telletia.Whole.capMultL))
            {
                // The lower multiple is scaled the same way. Non-numeric text makes double.Parse
                // throw.
                double value = (double.Parse(stepItem.Telletia.Whole.capMultL) * nStandardCap) / 1000;

                build.CapMultLower = DoubleValue.CreateBuilder().SetValue(value).Build();
            }
            if (stepItem.Limit.CapEngStartValue != null)//充电保持 容量柔性启动电容电量
            {
                BTSPLUS.TProtoCapEngBaseValue.Builder cebvb = BTSPLUS.TProtoCapEngBaseValue.CreateBuilder();
                // ClearValue is cast straight to uint. Cap and Eng are converted with the
                // CurrentHour and Whp unit indexes.
                cebvb.ClearValue = (uint)stepItem.Limit.CapEngStartValue.ClearValue;
                cebvb.CapValue = (float)SystemUnit.ToDisplayValue(stepItem.Limit.CapEngStartValue.Cap, Common.Unit.UnitIndex.CurrentHour);
                cebvb.EngValue = (float)SystemUnit.ToDisplayValue(stepItem.Limit.CapEngStartValue.Eng, Common.Unit.UnitIndex.Whp);
                build.CapEngBaseValue = cebvb.Build();
            }
        }

        /// <summary>
        /// Sets the absolute capacity bounds from StepPrtItem, both converted with the CurrentHour
        /// unit index.
        /// </summary>
        private static void ToProtoCapPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if (!string.IsNullOrWhiteSpace(prt.prtCapH))
            {
                build.CapUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtCapH, Common.Unit.UnitIndex.CurrentHour)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.prtCapL))
            {
                // The lower bound keeps the full double from ToDisplayValue, while the upper bound
                // above is narrowed to float.
                build.EndCapLower = DoubleValue.CreateBuilder().SetValue(( SystemUnit.ToDisplayValue(prt.prtCapL, Common.Unit.UnitIndex.CurrentHour))).Build();
            }
        }
    }
}
