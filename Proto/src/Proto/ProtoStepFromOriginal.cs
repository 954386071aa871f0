/*
 * Copies step settings from the BTSPLUS message types into the program's StepItem and StepPrtItem
 * model, one optional field at a time. Each value is copied only when its Has flag is set, so
 * fields absent from the message leave the target's current value in place. Most numbers are
 * turned into strings, then passed through SystemUnit.ToBaseValueStr with a UnitIndex that selects
 * the unit conversion for that kind of quantity. Separate entry points handle cutoff, record and
 * protect data. The record and protect methods for a StepItem also fill its Prt, so the StepItem
 * must already hold a Prt object.
 */
using Common;
using System;
using System.Linq;
using Unit = Common.Unit;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills the stop conditions in stepItem.Limit from a cutoff message. The step type must
        /// already be set on stepItem, because the voltage fields are routed by it. Cutoff rate and
        /// SOC are copied as plain strings with no unit conversion.
        /// </summary>
        static private void StepCutoffFromProto(BTSPLUS.TProtoStepCutoff pro, StepItem stepItem)
        {
            if (pro.HasCurrent)
            {
                stepItem.Limit.cutoffCurr = SystemUnit.ToBaseValueStr(pro.Current.Value.ToString(), Unit.UnitIndex.StepCurr);
            }
            if (pro.HasCutoffCRate)
            {
                stepItem.Limit.cutoffRate = pro.CutoffCRate.Value.ToString();
            }
            if (pro.HasVoltage)
            {
                // For a pulse step that has pulse parameters, the message voltage is the pulse
                // high voltage rather than a cutoff. A pulse step whose pulseValue is null falls
                // through to cutoffVolt.
                if (stepItem.StepTypee == StepType.type.Pulse && stepItem.Limit.pulseValue != null)
                {
                    stepItem.Limit.pulseValue.VoltH = SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.StepPower);
                }
                else
                {
                    stepItem.Limit.cutoffVolt = SystemUnit.ToBaseValueStr(pro.Voltage.Value.ToString(), Unit.UnitIndex.StepPower);
                }
            }
            if (pro.HasTime)
            {
                stepItem.Limit.limitTime = SystemUnit.ToBaseValueStr(pro.Time.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasCapacity)
            {
                stepItem.Limit.limitCap = SystemUnit.ToBaseValueStr(pro.Capacity.Value.ToString(), Unit.UnitIndex.StepCap);
            }
            if (pro.HasEnergy)
            {
                stepItem.Limit.limitEng = SystemUnit.ToBaseValueStr(pro.Energy.Value.ToString(), Unit.UnitIndex.StepEng);
            }
            if (pro.HasDetalVol)
            {
                stepItem.Limit.cutoffDV = SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            // The lower pulse voltage has only one destination, so it is dropped for non-pulse
            // steps and for pulse steps without pulseValue.
            if ((pro.HasPulseVolLower) && stepItem.StepTypee == StepType.type.Pulse && stepItem.Limit.pulseValue != null)
            {
                stepItem.Limit.pulseValue.VoltL = SystemUnit.ToBaseValueStr(pro.PulseVolLower.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            // Only the presence of VolBefStart matters; its value is never read, and the flag is
            // stored as the string "1".
            if (pro.HasVolBefStart)
            {
                stepItem.Telletia.Whole.cutoffVoltBeginStep = "1";
            }
            if (pro.HasAuxTempUpper)
            {
                stepItem.Limit.auxLimitTempH = SystemUnit.ToBaseValueStr(pro.AuxTempUpper.Value.ToString(), Unit.UnitIndex.StepAuxTemp);
            }
            if (pro.HasAuxTempLower)
            {
                stepItem.Limit.auxLimitTempL = SystemUnit.ToBaseValueStr(pro.AuxTempLower.Value.ToString(), Unit.UnitIndex.StepAuxTemp);
            }
            if (pro.HasAuxVolUpper)
            {
                stepItem.Limit.auxLimitVoltH = SystemUnit.ToBaseValueStr(pro.AuxVolUpper.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.HasAuxVolLower)
            {
                stepItem.Limit.auxLimitVoltL = SystemUnit.ToBaseValueStr(pro.AuxVolLower.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.HasSOCCutOff)
            {
                stepItem.Limit.cutoffSOC = pro.SOCCutOff.Value.ToString();
            }
            if (pro.HasAbsEndTime)
            {
                // A fresh CutoffAbsTimeParam replaces any existing one. The casts keep only the
                // low bits, so each part must already fit (hour, minute and second below 256,
                // DTime below 65536).
                stepItem.Limit.CutoffAbsTime = new CutoffAbsTimeParam();
                stepItem.Limit.CutoffAbsTime.Hour = (byte)pro.AbsEndTime.Hour;
                stepItem.Limit.CutoffAbsTime.Min = (byte)pro.AbsEndTime.Minutes;
                stepItem.Limit.CutoffAbsTime.Sec = (byte)pro.AbsEndTime.Sec;
                stepItem.Limit.CutoffAbsTime.DTime = (ushort)pro.AbsEndTime.DTime;
            }
            if (pro.HasDVdt) {
                // Like the absolute time, the dV/dt pair is rebuilt on every call.
                stepItem.Limit.dVdtValue = new dVdtParam();
                // Unlike most fields here, dV is converted as a number with ToBaseValue and not as
                // a string.
                stepItem.Limit.dVdtValue.dV = SystemUnit.ToBaseValue(pro.DVdt.TheDV, Unit.UnitIndex.StepPower);
                // Timedt is widened to float for the conversion, and the result is truncated to
                // uint, so any fraction of the base time unit is lost.
                stepItem.Limit.dVdtValue.dT = (uint)SystemUnit.ToBaseValue((float)pro.DVdt.Timedt, Unit.UnitIndex.StepTime1);
            }
        }

        /// <summary>
        /// Fills the recording settings. The shared interval and delta fields go into stepItem.Prt
        /// through the overload. The stop, protect, pause and finish timings go into
        /// Telletia.Whole, and up to three segment records go into Limit.
        /// </summary>
        static private void StepRecordFromProto(BTSPLUS.TProtoStepRecord pro, StepItem stepItem)
        {
            // The StepPrtItem overload runs first, so stepItem.Prt must be non-null.
            StepRecordFromProto(pro, stepItem.Prt);
            if (pro.HasStopTime)
            {
                stepItem.Telletia.Whole.recordWhenStop = SystemUnit.ToBaseValueStr(pro.StopTime.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasProtectTime)
            {
                stepItem.Telletia.Whole.recordWhenPrt = SystemUnit.ToBaseValueStr(pro.ProtectTime.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasPauseTime)
            {
                stepItem.Telletia.Whole.recordWhenPause = SystemUnit.ToBaseValueStr(pro.PauseTime.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasFinishTime)
            {
                stepItem.Telletia.Whole.recordWhenFinish = SystemUnit.ToBaseValueStr(pro.FinishTime.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasStopInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenStop = SystemUnit.ToBaseValueStr(pro.StopInterval.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasProtectInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenPrt = SystemUnit.ToBaseValueStr(pro.ProtectInterval.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasPauseInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenPause = SystemUnit.ToBaseValueStr(pro.PauseInterval.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasFinishInterval)
            {
                stepItem.Telletia.Whole.RecordIntervalWhenFinish = SystemUnit.ToBaseValueStr(pro.FinishInterval.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            // Only the first three segments are used, mapped by index to record1 to record3. Any
            // further segments are ignored. With fewer than three, the slots that are not reached
            // keep their old values; for example, two segments fill record1 and record2 and leave
            // record3 untouched.
            for (int i = 0; i < pro.SegList.Count(); i++)
            {
                if (i == 0) stepItem.Limit.record1 = StepDetalRecordFromProto(pro.SegList[i]);
                if (i == 1) stepItem.Limit.record2 = StepDetalRecordFromProto(pro.SegList[i]);
                if (i == 2) stepItem.Limit.record3 = StepDetalRecordFromProto(pro.SegList[i]);
            }
        }

        /// <summary>
        /// Writes record interval, delta current, delta voltage, per-channel voltages and auxiliary
        /// values into a StepPrtItem. The record overload for StepItem calls it as its first step.
        /// </summary>
        static private void StepRecordFromProto(BTSPLUS.TProtoStepRecord pro, StepPrtItem Prt)
        {
            if (pro.HasInterval)
            {
                Prt.recordTime = SystemUnit.ToBaseValueStr(pro.Interval.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasDetalCur)
            {
                Prt.recordCurr = SystemUnit.ToBaseValueStr(pro.DetalCur.Value.ToString(), Unit.UnitIndex.StepCurr);
            }
            if (pro.HasDetalVol)
            {
                Prt.recordVolt = SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            //多路电池电压
            if (pro.PlatVolList.Count > 0)
            {
                // Up to three channel voltages are taken by list position, and each slot is
                // guarded by the list length. A list of two entries sets platVolt1 and platVolt2
                // only.
                Prt.platVolt1 = SystemUnit.ToBaseValueStr(pro.PlatVolList[0].ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.PlatVolList.Count > 1)
            {
                Prt.platVolt2 = SystemUnit.ToBaseValueStr(pro.PlatVolList[1].ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.PlatVolList.Count > 2)
            {
                Prt.platVolt3 = SystemUnit.ToBaseValueStr(pro.PlatVolList[2].ToString(), Unit.UnitIndex.StepPower);
            }
            //透传电压
            if (pro.HasAuxVol)
            {
                Prt.auxRecordVolt = SystemUnit.ToBaseValueStr(pro.AuxVol.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            //透传温度
            if (pro.HasAuxTemp)
            {
                Prt.auxRecordTemp = SystemUnit.ToBaseValueStr(pro.AuxTemp.Value.ToString(), Unit.UnitIndex.StepAuxTemp);
            }
        }

        /// <summary>
        /// Builds one segment record from a message. The record type is chosen by priority: time
        /// first, then voltage, then current. A segment carrying both a time bound and a voltage
        /// bound becomes a Time record, and its voltage bounds are ignored. If no bound is present,
        /// RecordType keeps the default set by the RecordStep constructor.
        /// </summary>
        static private RecordStep StepDetalRecordFromProto(BTSPLUS.TProtoSegRecord pro)
        {
            RecordStep obj = new RecordStep();
            if (pro.HasTimeUpper || pro.HasTimeLower)
            {
                obj.RecordType = RecordStep.type.Time;
                if (pro.HasTimeUpper)
                {
                    obj.Upper = SystemUnit.ToBaseValueStr(pro.TimeUpper.Value.ToString(), Unit.UnitIndex.StepTime1);
                }
                if (pro.HasTimeLower)
                {
                    obj.Low = SystemUnit.ToBaseValueStr(pro.TimeLower.Value.ToString(), Unit.UnitIndex.StepTime1);
                }
            }
            else if (pro.HasVolUpper || pro.HasVolLower)
            {
                obj.RecordType = RecordStep.type.Volt;
                if (pro.HasVolUpper)
                {
                    obj.Upper = SystemUnit.ToBaseValueStr(pro.VolUpper.Value.ToString(), Unit.UnitIndex.StepPower);
                }
                if (pro.HasVolLower)
                {
                    obj.Low = SystemUnit.ToBaseValueStr(pro.VolLower.Value.ToString(), Unit.UnitIndex.StepPower);
                }
            }
            else if (pro.HasCurUpper || pro.HasCurLower)
            {
                obj.RecordType = RecordStep.type.Curr;
                if (pro.HasCurUpper)
                {
                    obj.Upper = SystemUnit.ToBaseValueStr(pro.CurUpper.Value.ToString(), Unit.UnitIndex.StepCurr);
                }
                if (pro.HasCurLower)
                {
                    obj.Low = SystemUnit.ToBaseValueStr(pro.CurLower.Value.ToString(), Unit.UnitIndex.StepCurr);
                }
            }

            // The interval and delta items are independent of the chosen type, and each is created
            // only when its field exists. Their Value is numeric, produced by ToBaseValue from the
            // string form.
            if (pro.HasInterval)
            {
                obj.TimeRecord = new RecordStepItem();
                obj.TimeRecord.Value = SystemUnit.ToBaseValue(pro.Interval.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasDetalVol)
            {
                obj.VoltRecord = new RecordStepItem();
                obj.VoltRecord.Value = SystemUnit.ToBaseValue(pro.DetalVol.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.HasDetalCur)
            {
                obj.CurrRecord = new RecordStepItem();
                obj.CurrRecord.Value = SystemUnit.ToBaseValue(pro.DetalCur.Value.ToString(), Unit.UnitIndex.StepCurr);
            }

            return obj;
        }

        /// <summary>
        /// Fills protection settings at two levels. The helpers take stepItem and write step-wide
        /// data such as Telletia. The run ends with the StepPrtItem overload for stepItem.Prt.
        /// nStandardCap is passed only to the capacity helper.
        /// </summary>
        static private void StepProtectFromProto(BTSPLUS.TProtoStepProtect pro, StepItem stepItem, int nStandardCap)
        {
            FromProtoTelletiaPrt(stepItem, pro);
            FromProtoTelletiaPrt(stepItem, pro);
            FromProtoCapPrtTelletia(stepItem, pro, nStandardCap);
            FromProtoAuxPrtTelletia(stepItem, pro);
            FromProtoLeadTempPrt(stepItem, pro);
            FromProtoAirPressPrt(stepItem, pro);
            FromProtoPrtBefStart(stepItem, pro);
            FromProtoSecondPrt(stepItem, pro);
            FromProtoFreeVoltPrt(stepItem, pro);
            FromProtoN2Group(stepItem, pro);
            FromProtoPPMGroup(stepItem, pro);
            // The bed temperature range flag is only ever set to true here. A message without it
            // leaves any earlier true value as it is.
            if (pro.HasUseBedTempRange)
            {
                stepItem.Telletia.Whole.UsingTempRange = true;
            }
            FromProtoCCDC(stepItem, pro);
            FromProtoFireTempPrt(stepItem, pro);
            FromProtoCVCurRiseRate(stepItem, pro);
            FromProtoCurAbnormalProtect(stepItem, pro);
            FromProtoStepPrtErrTimeInterval(stepItem, pro);
            FromProtoTailBattery(stepItem, pro);
            FromProtoBMSCommunicationErr(stepItem, pro);
            FromProtoAdjacentVoltDrop(stepItem, pro);
            FromProtoVoltOnTime(stepItem, pro);
            FromProtoVoltDip(stepItem, pro);
            FromProtoCurrJump(stepItem, pro);

            // Runs last, after the StepItem-level helpers, so the per-step limits are written
            // after the step-wide ones.
            StepProtectFromProto(pro, stepItem.Prt);
        }

        /// <summary>
        /// Applies each protection helper to a single StepPrtItem. It can be called on its own or
        /// as the last step of the StepItem overload.
        /// </summary>
        static private void StepProtectFromProto(BTSPLUS.TProtoStepProtect pro, StepPrtItem prt)
        {
            FromProtoMainPrt(prt, pro);
            FromProtoTempBox(prt, pro);
            FromProtoTelletiaPrt(prt, pro);
            FromProtoCapPrt(prt, pro);
            FromProtoDelayPrt(prt, pro);
            FromProtoAuxPrt(prt, pro);
            FromProtoOtherVolt(prt, pro);
            FromProtoLoopResi(prt, pro);
            FromProtoTempResumAuto(prt, pro);
            FromProtoDtdt(prt, pro);
            FromProtoDetalI(prt, pro);
            if (pro.HasVolInspectCond)
            {
                // Unlike the neighbouring fields, this value is converted numerically and then
                // formatted with ToString, so its text comes from the converted number.
                prt.voltInspectCnd = SystemUnit.ToBaseValue(pro.VolInspectCond.Value, Unit.UnitIndex.StepPower).ToString();
            }
            FromProtoVoltIntervalDiff(prt, pro);
            FromProtoPopUp(prt, pro);
            FromProtoWxCapEnable(prt, pro);
        }

        /// <summary>
        /// Copies the main current and voltage upper and lower limits, and the voltage-change
        /// window made of a time and a voltage delta.
        /// </summary>
        private static void FromProtoMainPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasCurUpper)
            {
                prt.prtCurrH = SystemUnit.ToBaseValueStr(pro.CurUpper.Value.ToString(), Unit.UnitIndex.StepCurr);
            }
            if (pro.HasCurLower)
            {
                prt.prtCurrL = SystemUnit.ToBaseValueStr(pro.CurLower.Value.ToString(), Unit.UnitIndex.StepCurr);
            }
            if (pro.HasVolUpper)
            {
                prt.prtVoltH = SystemUnit.ToBaseValueStr(pro.VolUpper.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.HasVolLower)
            {
                prt.prtVoltL = SystemUnit.ToBaseValueStr(pro.VolLower.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            // DetalVolTime and DetalVol are read separately, so either side of the time and
            // voltage pair can be updated without the other.
            if (pro.HasDetalVolTime)
            {
                prt.prtBfgsTime = SystemUnit.ToBaseValueStr(pro.DetalVolTime.Value.ToString(), Unit.UnitIndex.StepTime1);
            }
            if (pro.HasDetalVol)
            {
                prt.prtBfgsVolt = SystemUnit.ToBaseValueStr(pro.DetalVol.Value.ToString(), Unit.UnitIndex.StepPower);
            }
        }

        /// <summary>
        /// Copies the upper and lower limits for the box temperature and pressure. Pressure uses
        /// the StempPress unit index and temperature uses StepAuxTemp.
        /// </summary>
        private static void FromProtoTempBox(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasWXTempUpper)
            {
                prt.TempBoxTempH = SystemUnit.ToBaseValueStr(pro.WXTempUpper.Value.ToString(), Unit.UnitIndex.StepAuxTemp);
            }
            if (pro.HasWXTempLower)
            {
                prt.TempBoxTempL = SystemUnit.ToBaseValueStr(pro.WXTempLower.Value.ToString(), Unit.UnitIndex.StepAuxTemp);
            }
            if (pro.HasPressUpper)
            {
                prt.TempBoxPressH = SystemUnit.ToBaseValueStr(pro.PressUpper.Value.ToString(), Unit.UnitIndex.StempPress);
            }
            if (pro.HasPressLower)
            {
                prt.TempBoxPressL = SystemUnit.ToBaseValueStr(pro.PressLower.Value.ToString(), Unit.UnitIndex.StempPress);
            }
        }
        /// <summary>
        /// Copies the voltage jump threshold and the inspection voltage, both converted with the
        /// StepPower unit. voltInspectCnd is handled separately in the protect overload.
        /// </summary>
        private static void FromProtoTelletiaPrt(StepPrtItem prt, BTSPLUS.TProtoStepProtect pro)
        {
            if (pro.HasVolJumpValue)
            {
                prt.voltJumpValue = SystemUnit.ToBaseValueStr(pro.VolJumpValue.Value.ToString(), Unit.UnitIndex.StepPower);
            }
            if (pro.HasVolInspect)
            {
                prt.voltInspect = SystemUnit.ToBaseValueStr(pro.VolInspect.Value.ToString(), Unit.UnitIndex.StepPower);
            }
        }
    }
}
