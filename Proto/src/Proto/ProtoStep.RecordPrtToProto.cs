/*
 * Converts a step's recording and protection settings from string or nullable model fields into
 * protobuf messages built through generated builders. Each value that is present (non-blank string
 * or non-null) is converted with SystemUnit.ToDisplayValue using the unit index for its quantity,
 * then cast to uint or float and wrapped in a UInt32Value or FloatValue, so absent inputs leave
 * the field unset. StepPrtToProto(StepItem, int) first builds the message from the StepPrtItem
 * overload, then runs a fixed sequence of helpers on one shared builder. Later helpers can
 * overwrite fields set by earlier ones, so the call order decides which source wins.
 */
using Common;
using google.protobuf;
using BTSPLUS;
using StepType = Common.StepType; // BTSPLUS.StepType is the umbrella class of StepType.proto

namespace Proto
{
    public partial class ProtoStep
    {

        /// <summary>
        /// Builds the step-level record settings message: sampling interval, current and voltage
        /// deltas, plateau voltages and auxiliary voltage and temperature.
        /// </summary>
        public static TProtoStepRecord StepRecordToProto(StepPrtItem prt)
        {
            var build = TProtoStepRecord.CreateBuilder();
            // A null input yields a message with every field unset rather than throwing.
            if (prt == null)
            {
                return build.Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.recordTime))
            {
                // The interval goes through the time unit and is cast to uint; the current and
                // voltage deltas below keep float precision.
                build.Interval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.recordTime, Unit.UnitIndex.TimeIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.recordCurr))
            {
                build.DetalCur = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.recordCurr, Unit.UnitIndex.CurrentIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.recordVolt))
            {
                build.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.recordVolt, Unit.UnitIndex.VoltageIndex)).Build();
            }
            // The three plateau voltages are appended in slot order, and blank slots add nothing.
            // If only platVolt1 and platVolt3 are set, PlatVolList has two entries, so a position
            // in the list does not identify its original slot.
            if (!string.IsNullOrWhiteSpace(prt.platVolt1))
            {
                build.PlatVolList.Add((float)SystemUnit.ToDisplayValue(prt.platVolt1, Unit.UnitIndex.VoltageIndex));
            }
            if (!string.IsNullOrWhiteSpace(prt.platVolt2))
            {
                build.PlatVolList.Add((float)SystemUnit.ToDisplayValue(prt.platVolt2, Unit.UnitIndex.VoltageIndex));
            }
            if (!string.IsNullOrWhiteSpace(prt.platVolt3))
            {
                build.PlatVolList.Add((float)SystemUnit.ToDisplayValue(prt.platVolt3, Unit.UnitIndex.VoltageIndex));
            }
            if (!string.IsNullOrWhiteSpace(prt.auxRecordVolt))
            {
                build.AuxVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.auxRecordVolt, Unit.UnitIndex.VoltageIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.auxRecordTemp))
            {
                build.AuxTemp = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.auxRecordTemp, Unit.UnitIndex.TemperIndex)).Build();
            }
            return build.Build();
        }
        /// <summary>
        /// record is dereferenced without a null check. RecordType selects at most one pair of
        /// bounds (time, voltage or current); any other type sets no bounds. Upper and Low are
        /// converted unconditionally inside the chosen branch.
        /// </summary>
        static TProtoSegRecord StepDetalRecordToProto(RecordStep record)
        {
            var build = TProtoSegRecord.CreateBuilder();

            if (record.RecordType == RecordStep.type.TimeType)
            {
                build.TimeUpper = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(record.Upper,Unit.UnitIndex.TimeIndex)).Build();
                build.TimeLower = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(record.Low, Unit.UnitIndex.TimeIndex)).Build();
            }
            else if (record.RecordType == RecordStep.type.VoltageType)
            {
                build.VolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Upper, Unit.UnitIndex.VoltageIndex)).Build();
                build.VolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Low, Unit.UnitIndex.VoltageIndex)).Build();
            }
            else if (record.RecordType == RecordStep.type.CurrentType)
            {
                build.CurUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Upper, Unit.UnitIndex.CurrentIndex)).Build();
                build.CurLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.Low, Unit.UnitIndex.CurrentIndex)).Build();
            }
            // The interval and delta fields do not depend on RecordType. A voltage-type record can
            // therefore also carry a time interval, and each is set only when its nullable value
            // is present.
            if (record.TimeRecord != null)
            {
                build.Interval = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(record.TimeRecord.Value, Unit.UnitIndex.TimeIndex)).Build();
            }
            if (record.VoltRecord != null)
            {
                build.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.VoltRecord.Value, Unit.UnitIndex.VoltageIndex)).Build();
            }
            if (record.CurrRecord != null)
            {
                build.DetalCur = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(record.CurrRecord.Value, Unit.UnitIndex.CurrentIndex)).Build();
            }
            return build.Build();
        }
        /// <summary>
        /// stepItem and stepItem.Telletia.Whole are dereferenced without checks, so both must be
        /// non-null here.
        /// </summary>
        static TProtoStepProtect StepPrtToProto(StepItem stepItem,int nStandardCap)
        {
            // The builder starts as a copy of the message produced by the StepPrtItem overload.
            // Each helper below then adds to or replaces those fields on the same builder, so
            // moving a call changes which value survives.
            var build = TProtoStepProtect.CreateBuilder(StepPrtToProto(stepItem.Prt));
            ToProtoVoltInspect(stepItem.Prt, stepItem.StepTypee, build);
            ToProtoTelletiaPrt(stepItem, build);
            ToProtoCapPrt(stepItem, build, nStandardCap);
            ToProtoAuxPrt(stepItem, build);
            ToProtoLeadTempPrt(stepItem, build);
            ToProtoAirPressPrt(stepItem, build);
            ToProtoPrtBefStart(stepItem, build);
            ToProtoSecondPrt(stepItem, build);

            ToProtoFreeVoltPrt(stepItem, build);
            ToProtoN2Group(stepItem, build);
            ToProtoPPMGroup(stepItem, build);
            // The flag is sent only as 1 when enabled; when disabled the field stays absent rather
            // than being set to 0.
            if (stepItem.Telletia.Whole.UsingTempRange)
            {
                build.UseBedTempRange = UInt32Value.CreateBuilder().SetValue(1).Build();
            }
            ToProtoCCDC(stepItem, build);
            ToProtoFireTempPrt(stepItem, build);
            ToProtoCVCurRiseRate(stepItem, build);
            ToProtoCurAbnormalProtect(stepItem, build);
            ToProtoStepPrtErrTimeInterval(stepItem, build);
            ToProtoTailBattery(stepItem, build);
            ToProtoBMSCommunicationErr(stepItem, build);
            ToProtoAdjacentVoltDrop(stepItem, build);
            ToProtoVoltOnTime(stepItem, build);
            ToProtoVoltDip(stepItem, build);
            ToProtoCurrJump(stepItem, build);
            // Fallback lower voltage limit, used only if no earlier step set VolLower, the step is
            // CCDChg, and the CCDChg-specific limit is non-blank. Telletia.CCDChg is read only
            // after the step-type check passes, so for other step types it is never touched. A
            // prtVoltL already mapped by ToProtoMainPrt takes priority.
            if (!build.HasVolLower
                && stepItem.StepTypee == StepType.type.CCDChg &&
                !string.IsNullOrWhiteSpace(stepItem.Telletia.CCDChg.prtVoltL))
            {
                build.VolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Telletia.CCDChg.prtVoltL, Unit.UnitIndex.VoltageIndex)).Build();
            }
            return build.Build();
        }

        /// <summary>
        /// A null prt returns an empty message, which the StepItem overload then uses as its
        /// starting point. Otherwise each helper writes its group of fields into the shared builder
        /// in the order listed.
        /// </summary>
        public static TProtoStepProtect StepPrtToProto(StepPrtItem prt)
        {
            var build = TProtoStepProtect.CreateBuilder();
            if (prt == null)
            {
                return build.Build();
            }
            ToProtoMainPrt(prt, build);
            ToProtoTempBox(prt, build);
            ToProtoTelletiaPrt(prt, build);
            ToProtoCapPrt(prt, build);
            ToProtoDelayPrt(prt, build);
            ToProtoAuxPrt(prt, build);
            ToProtoOtherVolt(prt, build);
            ToProtoLoopResi(prt, build);
            ToFromProtoTempResumAuto(prt, build);

            ToProtoDtdt(prt, build);
            ToProtoDetalI(prt, build);
            ToProtoVoltIntervalDiff(prt, build);
            ToProtoPopUp(prt, build);
            ToWxCapEnable(prt,build);
            return build.Build();
        }
        /// <summary>
        /// Keeps its own null guard so it can be called directly, not only through the public
        /// overload.
        /// </summary>
        static void ToProtoMainPrt(StepPrtItem prt, TProtoStepProtect.Builder build)
        {
            if (prt == null)
            {
                return;
            }
            // Current limits use the current unit and voltage limits use the voltage unit; each
            // bound is set independently, so an upper limit can exist without a lower one.
            if (!string.IsNullOrWhiteSpace(prt.prtCurrH))    //主保护电流上限
            {
                build.CurUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtCurrH, Unit.UnitIndex.CurrentIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.prtCurrL))    //主保护电流下限
            {
                build.CurLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtCurrL, Unit.UnitIndex.CurrentIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.prtVoltH))    //主保护电压上限
            {
                build.VolUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtVoltH, Unit.UnitIndex.VoltageIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.prtVoltL))    //主保护电压下限
            {
                build.VolLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtVoltL, Unit.UnitIndex.VoltageIndex)).Build();
            }
            // The delay is truncated to an unsigned integer by the uint cast after unit
            // conversion.
            if (!string.IsNullOrWhiteSpace(prt.delayTime))    //保护延迟时间
            {
                build.DelayTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.delayTime, Unit.UnitIndex.TimeIndex)).Build();
            }
            // The verification-step duration and voltage difference are stored in the DetalVolTime
            // and DetalVol fields of the protection message.
            if (!string.IsNullOrWhiteSpace(prt.prtBfgsTime))    //验证步骤电压持续时间
            {
                build.DetalVolTime = UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(prt.prtBfgsTime, Unit.UnitIndex.TimeIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.prtBfgsVolt))    //验证步骤电压差值
            {
                build.DetalVol = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.prtBfgsVolt, Unit.UnitIndex.VoltageIndex)).Build();
            }
        }

        /// <summary>
        /// Maps the temperature chamber's limits: temperatures through the temperature unit,
        /// pressures through the MPa unit. A blank string leaves the matching field unset.
        /// </summary>
        static void ToProtoTempBox(StepPrtItem prt, TProtoStepProtect.Builder build)
        {
            if (prt == null)
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(prt.TempBoxTempH))    //温箱上限
            {
                build.WXTempUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxTempH, Unit.UnitIndex.TemperIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.TempBoxTempL))    //温箱下限
            {
                build.WXTempLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxTempL, Unit.UnitIndex.TemperIndex)).Build();
            }
            // The pressure limits come from the same chamber settings but are written to the
            // generic PressUpper and PressLower fields.
            if (!string.IsNullOrWhiteSpace(prt.TempBoxPressH))    //压力上限
            {
                build.PressUpper = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxPressH, Unit.UnitIndex.MpaIndex)).Build();
            }
            if (!string.IsNullOrWhiteSpace(prt.TempBoxPressL))    //压力下限
            {
                build.PressLower = FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.TempBoxPressL, Unit.UnitIndex.MpaIndex)).Build();
            }
        }
    }
}
