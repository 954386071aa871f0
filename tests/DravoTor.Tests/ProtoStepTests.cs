/*
 * Tests round trips of a step program through the step protocol. MakeStep builds a six-step
 * program (charge, rest, discharge, control, pulse and slope) with whole-program protection.
 * ToSqlStep packs that program into the hex text a database row holds, and the first test reads it
 * back with ProtoStep.StepFromProto and compares it field by field. The other two tests each check
 * one conversion: the unit scaling of a single step, and how a thrown parameter's global value
 * number is written. Each test builds its own data, so the tests share no state and can run in any
 * order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Proto;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>Proto.ProtoStep: a step program to the step protocol and back.</summary>
    public class ProtoStepTests
    {
        /// <summary>
        /// Each call returns a new program, so a test may change it freely. Step IDs run from 1 to
        /// 6 in list order, and the round-trip test reads them back by position, as got.ListStep[0]
        /// to [5].
        /// </summary>
        private static Step MakeStep()
        {
            Step step = new Step();

            StepItem charge = new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg };
            charge.Limit.limitCurr = "2";
            charge.Limit.limitVolt = "4.2";
            charge.Limit.cutoffCurr = "0.05";
            charge.Limit.limitTime = "3600";
            charge.Limit.limitCap = "2.5";
            charge.Prt.prtVoltH = "4.25";
            charge.Prt.prtCurrH = "2.2";
            charge.Prt.delayTime = "5";
            charge.Prt.recordTime = "10";
            charge.Prt.recordVolt = "0.005";
            charge.Prt.auxPrtTempH = "45";
            charge.Limit.ListCondition.Add(new ConditionStep
            {
                ConditionType = ConditionStep.type.ExpNomarl,
                ExpressionName = "high",
                Expression = "(Volt>4.1)",
                CompareType = BTSPLUS.TCndOperator.OP_NOT_SMALLER_THAN,
                JumpLine = (ConditionStep.jumpType)3,
                Value = 4.1,
            });

            StepItem rest = new StepItem { StepID = 2, StepTypee = StepType.type.Rest };
            rest.Limit.limitTime = "600";
            // V1 holds typed numbers instead of strings. Its assertion therefore uses 0.05f,
            // (ushort)2 and 30u, so the tuple element types match.
            rest.Atl.Safe.V1 = new SecondGroupV1 { DVF = 0.05f, ErrCount = 2, Time = 30 };
            rest.Atl.Whole.recordWhenStop = "1";
            rest.Atl.Safe.V10 = new SecondGroupV10 { VoltH = "4.3", VoltL = "2.5", Time = "10" };
            // Only the idle voltage rise is set on this step. The temperature rise stays unset and
            // is expected back as an empty string.
            rest.Atl.Safe.FreeVoltRise = "0.005";

            StepItem discharge = new StepItem { StepID = 3, StepTypee = StepType.type.CC_DChg };
            discharge.Limit.limitCurr = "1";
            discharge.Limit.cutoffVolt = "2.8";
            discharge.Prt.prtVoltL = "2.5";
            // Here only the temperature rise is set, the reverse of the rest step, so the two
            // fields are checked separately.
            discharge.Atl.Safe.FreeTempRise = "2";
            discharge.Limit.record1 = new RecordStep
            {
                RecordType = RecordStep.type.VoltageType,
                Upper = "4",
                Low = "3",
                VoltRecord = new RecordStepItem { Value = 0.01 },
            };

            StepItem control = new StepItem { StepID = 4, StepTypee = StepType.type.Ctrl };
            control.Limit.ctrlValue = new ControlStep { ControlType = ControlStep.CtrlType.Delay, WaitTime = 10 };

            StepItem pulse = new StepItem { StepID = 5, StepTypee = StepType.type.Pulse };
            pulse.Limit.pulseValue = new PulseStep { Cycle = 5, PulseType = PulseStep.type.Curr };
            pulse.Limit.pulseValue.ListPulse.Add(new PulseStepItem { Value = 2, PulseTime = 10 });
            pulse.Limit.pulseValue.ListPulse.Add(new PulseStepItem { Value = -1, PulseTime = 5 });

            StepItem slope = new StepItem { StepID = 6, StepTypee = StepType.type.CCSlope };
            slope.Limit.SlopeValue = new SlopeStep { Cycle = 3, SlopeType = SlopeStep.type.Volt };
            slope.Limit.SlopeValue.ListSlopeItem.Add(new SlopeStepItem { StartValue = 3.5, EndValue = 4.25, SlopeValue = 0.5 });

            // The order given to AddRange is the order in which ToSqlStep writes the steps and the
            // assertions index them.
            step.ListStep.AddRange(new[] { charge, rest, discharge, control, pulse, slope });
            // WholePrt feeds both the global record and the global protection in ToSqlStep. The
            // last assertion of the round trip checks it.
            step.WholePrt.prtVoltH = "4.3";
            step.WholePrt.recordTime = "60";
            return step;
        }

        /// <summary>The step packet a Plus device keeps for the program, as the database holds it.</summary>
        private static SqlStep ToSqlStep(Step step)
        {
            BTSPLUS.TPacketStepData.Builder packet = BTSPLUS.TPacketStepData.CreateBuilder();
            foreach (StepItem item in step.ListStep)
            {
                // The builder from StepItemToProto has the step's ID and type set here before
                // Build, so each packet entry carries both values.
                packet.StepInfoList.Add(ProtoStep.StepItemToProto(item, step.StandardCap)
                    .SetStepID((uint)item.StepID).SetStepType((uint)item.StepTypee).Build());
            }
            // The same WholePrt object is converted twice: once as the global record settings and
            // once as the global protection.
            packet.GlobalRecord = ProtoStep.StepRecordToProto(step.WholePrt);
            packet.GlobalProtect = ProtoStep.StepPrtToProto(step.WholePrt);
            MemoryStream stream = new MemoryStream();
            packet.Build().WriteTo(stream);
            // Each byte becomes two uppercase hex digits. For example, the bytes 0x08 0x01 0xFF
            // are stored as "0801FF".
            return new SqlStep { StepData = string.Concat(stream.ToArray().Select(b => b.ToString("X2"))) };
        }

        [Fact]
        public void StepProgram_ToProtoAndBack_GivesTheSameStepValues()
        {
            Step sent = MakeStep();
            Step got = new Step();

            // The single SqlStep goes in a list, with index 0, device type BTS8600 and false.
            // StepFromProto fills got in place instead of returning a program.
            ProtoStep.StepFromProto(new List<SqlStep> { ToSqlStep(sent) }, 0, DevType.type.BTS8600, got, false);

            // IDs and types are compared as whole sequences. This also checks that all six steps
            // come back, in order.
            Assert.Equal(sent.ListStep.Select(p => p.StepID), got.ListStep.Select(p => p.StepID));
            Assert.Equal(sent.ListStep.Select(p => p.StepTypee), got.ListStep.Select(p => p.StepTypee));
            StepItem charge = got.ListStep[0];
            Assert.Equal(new[] { "2", "4.2", "0.05", "3600", "2.5" },
                new[] { charge.Limit.limitCurr, charge.Limit.limitVolt, charge.Limit.cutoffCurr, charge.Limit.limitTime, charge.Limit.limitCap });
            Assert.Equal(new[] { "4.25", "2.2", "5", "10", "0.005", "45" },
                new[] { charge.Prt.prtVoltH, charge.Prt.prtCurrH, charge.Prt.delayTime, charge.Prt.recordTime, charge.Prt.recordVolt, charge.Prt.auxPrtTempH });
            ConditionStep cnd = Assert.Single(charge.Limit.ListCondition);
            Assert.Equal(("high", "(Volt>4.1)", BTSPLUS.TCndOperator.OP_NOT_SMALLER_THAN, 3, 4.1),
                (cnd.ExpressionName, cnd.Expression, cnd.CompareType, (int)cnd.JumpLine, cnd.Value));

            StepItem rest = got.ListStep[1];
            Assert.Equal("600", rest.Limit.limitTime);
            Assert.Equal((0.05f, (ushort)2, 30u), (rest.Atl.Safe.V1.DVF, rest.Atl.Safe.V1.ErrCount, rest.Atl.Safe.V1.Time));
            Assert.Equal("1", rest.Atl.Whole.recordWhenStop);
            Assert.Equal(("4.3", "2.5", "10"), (rest.Atl.Safe.V10.VoltH, rest.Atl.Safe.V10.VoltL, rest.Atl.Safe.V10.Time));
            Assert.Equal(("0.005", ""), (rest.Atl.Safe.FreeVoltRise, rest.Atl.Safe.FreeTempRise));

            StepItem discharge = got.ListStep[2];
            Assert.Equal(new[] { "1", "2.8", "2.5" }, new[] { discharge.Limit.limitCurr, discharge.Limit.cutoffVolt, discharge.Prt.prtVoltL });
            // An idle voltage jump and an idle temperature jump each keep their own value.
            Assert.Equal(("2", ""), (discharge.Atl.Safe.FreeTempRise, discharge.Atl.Safe.FreeVoltRise));
            RecordStep record = discharge.Limit.record1;
            Assert.Equal((RecordStep.type.Volt, "4", "3", 0.01), (record.RecordType, record.Upper, record.Low, record.VoltRecord.Value));

            ControlStep ctrl = got.ListStep[3].Limit.ctrlValue;
            Assert.Equal((ControlStep.CtrlType.STAND_BY, 10u), (ctrl.ControlType, ctrl.WaitTime));

            PulseStep pulse = got.ListStep[4].Limit.pulseValue;
            // NotNull comes first, so a missing pulse value fails here instead of as a null
            // dereference on the next line.
            Assert.NotNull(pulse);
            Assert.Equal((5u, PulseStep.type.Curr), (pulse.Cycle, pulse.PulseType));
            // Value and time are compared as pairs in list order, including the negative value of
            // the second pulse.
            Assert.Equal(new[] { (2.0, 10), (-1.0, 5) }, pulse.ListPulse.Select(p => (p.Value, p.PulseTime)));

            SlopeStep slope = got.ListStep[5].Limit.SlopeValue;
            Assert.NotNull(slope);
            Assert.Equal((3u, SlopeStep.type.Volt), (slope.Cycle, slope.SlopeType));
            Assert.Equal(new[] { (3.5, 4.25, 0.5) }, slope.ListSlopeItem.Select(p => (p.StartValue, p.EndValue, p.SlopeValue)));

            Assert.Equal(("4.3", "60"), (got.WholePrt.prtVoltH, got.WholePrt.recordTime));
        }

        [Fact]
        public void StepValues_GoOutInTheDeviceUnits()
        {
            // Step values are kept in V, A, s, ℃; the protocol carries mV, uA, s and 0.1 ℃.
            StepItem charge = MakeStep().ListStep[0];

            BTSPLUS.TStepInfo info = ProtoStep.StepItemToProto(charge, 0).Build();

            // limitCurr "2" A times 1,000,000 gives 2000000 uA. cutoffCurr 0.05 A gives 50000 uA
            // in the same way.
            Assert.Equal(2000000f, info.StepSet.Current.Value);
            Assert.Equal(50000f, info.StepCut.Current.Value);
            // Time keeps its unit: 3600 s goes out as 3600.
            Assert.Equal(3600ul, info.StepCut.Time.Value);
            // prtVoltH 4.25 V times 1000 gives 4250 mV. On the next line, auxPrtTempH 45 ℃ in
            // tenths of a degree gives 450.
            Assert.Equal(4250f, info.StepProtect.VolUpper.Value);
            Assert.Equal(450f, info.StepProtect.AuxTempUpper.Value);
            Assert.Equal(5u, info.StepProtect.DelayTime.Value);
        }

        [Fact]
        public void GlobalProtection_SendsTheThrownParametersOfTheProgram()
        {
            // ParamCount 1 matches the one thrown parameter added below. Assert.Single then
            // requires exactly one parameter in the protocol object.
            StepGlobalPrt prt = new StepGlobalPrt { ParamCount = 1 };
            prt.ListthrowParams.Add(new StepThrowParam { ParamType = 2, ParamNumber = 7, GlobalValueNum = 3 });

            // ParamType and ParamNumber are expected unchanged (2 and 7), while GlobalValueNum 3
            // is expected as 2.
            BTSPLUS.TStepThrowParam thrown = Assert.Single(ProtoStep.StepGlobalPrtToProto(prt).ThrowParamList);

            // The global value is counted from 1 in the program and from 0 on the wire.
            Assert.Equal((2u, 7u, 2u), (thrown.ParamType, thrown.ParamNumber, thrown.GlobalValueNum));
        }
    }
}
