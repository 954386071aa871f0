/*
 * Each test here starts a StandIn BTS server from JSON device descriptions, sometimes with
 * preloaded tests and a version string. It connects a Network.Client whose NetEvents collect in
 * one list, then drives the client's Send calls and polls with StandIns.WaitFor until an event, a
 * channel state or a line of server.Text appears. Each step relies on the state the steps before
 * it left, so the order matters: a stop comes before a clear, and a pause before a program change.
 * Every test ends by deleting the database rows of each device uid it used, whether or not its
 * assertions pass. RestThenCharge and Charge build the client-side step programs, and ModifyTests,
 * ChargeTests and RestTests build the JSON tests the server starts by itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>
    /// The client's control of tests under way (Network.Client: pause, continue, jump, reserved
    /// pause, control codes, clear flags ...) against the BTS server stand-in, started as in
    /// ClientTestControlTests: a 76-series binary device (BTS4000V8 254) and a Plus device (SD20A
    /// 255). The bts63 rows the stand-in's tests make for them are deleted afterwards.
    /// </summary>
    public class ClientTestControl2Tests
    {
        /// <summary>
        /// Two device objects joined by a comma, each with one unit holding channels 1 and 2.
        /// Channel 1 carries the tests, and channel 2 serves as the channel without a test.
        /// </summary>
        private const string Devices =
            "{ \"Type\": \"BTS4000V8\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"SD20A\", \"Id\": 255, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        /// <summary>
        /// The uids are in the same order as the devices in Devices. The finally block deletes rows
        /// by them, and the last assertion expects exactly one test row for each.
        /// </summary>
        private static readonly uint[] DevUids =
        {
            ValueValidate.MakeDevUid(DevType.type.BTS4000V8, 254),
            ValueValidate.MakeDevUid(DevType.type.SD20A, 255),
        };

        /// <summary>
        /// Same order as DevUids. The all and show helpers iterate over it, so each check covers
        /// both the binary and the Plus device.
        /// </summary>
        private static readonly DevType.type[] Types = { DevType.type.BTS4000V8, DevType.type.SD20A };

        /// <summary>
        /// A rest of 4 s, then a long constant-current charge (run until stopped).
        /// </summary>
        private static Step RestThenCharge()
        {
            // A new GUID on each call, so each program built here carries its own id.
            Step step = new Step { StepFileName = "rest-charge.xml", TestName = "ClientTestControl2Tests", GUID = Guid.NewGuid() };
            // Step 2 is the target of the reserved pause and of the StartStepID = 2 used when a
            // paused test's program is changed.
            StepItem rest = new StepItem { StepID = 1, StepTypee = StepType.type.Rest };
            rest.Limit.limitTime = "4";
            rest.Prt.recordTime = "1";
            // With 600 in limitTime the charge outlasts every wait in these tests, so it only ends
            // when stopped, paused or changed.
            StepItem charge = new StepItem { StepID = 2, StepTypee = StepType.type.CC_Chg };
            charge.Limit.limitCurr = "0.5";
            charge.Limit.limitVolt = "4.2";
            charge.Limit.limitTime = "600";
            charge.Prt.recordTime = "1";
            step.ListStep.Add(rest);
            step.ListStep.Add(charge);
            return step;
        }

        /// <summary>
        /// Used only in assertion messages. A channel shows as its type, work type, step and
        /// current to three decimals, for example "SD20A WT_CHG step 2 0.500 A".
        /// </summary>
        private static string Show(IEnumerable<Channel> listChl)
        {
            return string.Join(", ", listChl.Select(p => string.Format("{0} {1} step {2} {3:0.000} A", p.DevType, p.WorkTypee, p.StepID, p.Curr)));
        }

        /// <summary>
        /// Pause, reserved pause, continue, control code, jump, stop and clear flags in order, each
        /// building on the channel state left by the one before.
        /// </summary>
        [Fact]
        public void PauseContinueJumpAndClear()
        {
            // Runs before the server starts. The finally block removes the rows this run writes,
            // even when an assertion throws.
            ClientTestControlTests.SetDb();
            try
            {
                using (StandIn server = StandIns.BtsServer(Devices))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    // listEvent receives the client's NetEvents. Every events(...) check below
                    // filters this one list, so counts accumulate over the whole test.
                    using (Client client = ClientTestControlTests.Connect(server, listEvent, 4))
                    {
                        // Looks the channel up on each call instead of keeping it, so each check
                        // sees the channel object the client holds at that moment.
                        Func<DevType.type, int, Channel> chl = (t, n) => ClientTestControlTests.Chl(client, t, n);
                        // Filters listEvent by event type and device type. Counts such as == 1 and
                        // == 2 below depend on all earlier answers of that type still being in the
                        // list.
                        Func<NetEvent.type, DevType.type, List<NetEvent>> events = (e, t) => ClientTestControlTests.Events(listEvent, e, t);
                        // Waits until channel 1 of every device in Types meets the condition,
                        // bounded by 10. It returns false on timeout, and Assert.True then reports
                        // show().
                        Func<Func<Channel, bool>, bool> all = f => StandIns.WaitFor(() => Types.All(t => f(chl(t, 1))), 10);
                        // The channel states plus the full server log, appended to failure
                        // messages.
                        Func<string> show = () => Show(Types.Select(t => chl(t, 1))) + Environment.NewLine + server.Text;
                        // A reservation of a pause at cycle 1, step 2, reused for the refused
                        // request on channel 2 and the accepted one on channel 1.
                        ReservePause atStep2 = new ReservePause();
                        atStep2.ListReserveStepOrCycle.Add(new ReservePause.ReservePauseStepOrCycle { CycleID = 1, StepID = 2 });

                        // A reserved pause of a channel without a test is refused.
                        client.SendReservePause(Types.Select(t => chl(t, 2)).ToList(), atStep2, ReservePause.Action.Set);
                        Assert.True(StandIns.WaitFor(() => Types.All(t => events(NetEvent.type.failedReservePause, t).Count == 1), 10), "no failedReservePause" + Environment.NewLine + show());

                        // One start per device, each with a fresh program from RestThenCharge.
                        foreach (DevType.type t in Types)
                        {
                            // Each call builds a new program, so the two devices get different
                            // GUIDs.
                            client.SendStartStep(new List<Channel> { chl(t, 1) }, RestThenCharge());
                        }
                        // Requires a successSendStart for both devices before the reservation is
                        // sent, so the reservation reaches channels that have a test.
                        Assert.True(StandIns.WaitFor(() => Types.All(t => events(NetEvent.type.successSendStart, t).Count > 0), 15), "not started" + Environment.NewLine + show());

                        // The reserved pause at step 2: set, then asked for (binary and Plus), then
                        // reached.
                        client.SendReservePause(Types.Select(t => chl(t, 1)).ToList(), atStep2, ReservePause.Action.Set);
                        foreach (DevType.type t in Types)
                        {
                            // The binary device answers with getReservePause and the Plus device
                            // with getReservePausePlus, which is why the wait below checks a
                            // different event type for each.
                            client.SendGetReservePause(chl(t, 1));
                        }
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.getReservePause, DevType.type.BTS4000V8).Count == 1
                            && events(NetEvent.type.getReservePausePlus, DevType.type.SD20A).Count == 1, 10), "no reserved pause" + Environment.NewLine + show());
                        // A Result of 0 on the first query means the reservation is present. The
                        // 4-unit rest of step 1 is still running at that point.
                        Assert.Equal(0u, events(NetEvent.type.getReservePause, DevType.type.BTS4000V8)[0].Result);
                        // When the rest ends, the reservation stops each channel at the start of
                        // step 2 before any charge current flows, so Curr is exactly 0.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_PAUSE && p.StepID == 2 && p.Curr == 0), "not paused at step 2: " + show());
                        // Reached, it is gone.
                        client.SendGetReservePause(chl(DevType.type.BTS4000V8, 1));
                        // The second answer is the one at index 1 below.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.getReservePause, DevType.type.BTS4000V8).Count == 2, 10), show());
                        // A nonzero Result once the pause has been reached: the reservation is
                        // used up.
                        Assert.NotEqual(0u, events(NetEvent.type.getReservePause, DevType.type.BTS4000V8)[1].Result);

                        // Continue goes on with step 2.
                        client.SendContinue(Types.Select(t => chl(t, 1)).ToList());
                        // The step 2 charge is programmed at 0.5, so Curr > 0.4 shows the charge
                        // has really resumed.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_CHG && p.StepID == 2 && p.Curr > 0.4), "not continued: " + show());

                        // The control code WT_PAUSE pauses; a jump goes on at step 1.
                        foreach (DevType.type t in Types)
                        {
                            // The work type is passed as a plain int control code.
                            client.SendChlCtrl(chl(t, 1), (int)WorkType.type.WT_PAUSE);
                        }
                        // The pause has to take hold on both channels before the jump is sent.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_PAUSE), "not paused: " + show());
                        // The jump target list holds a single step id, 1.
                        client.SendJump(Types.Select(t => chl(t, 1)).ToList(), new List<int> { 1 });
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_CHG && p.StepID == 1), "not jumped: " + show());

                        // A running channel's flags are not cleared; stop, then clear.
                        client.SendClearFlag(new List<Channel> { chl(DevType.type.BTS4000V8, 1) });
                        // Both channels are stopped with the flag true.
                        client.SendStop(Types.Select(t => chl(t, 1)).ToList(), true);
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_STOP), "not stopped: " + show());
                        // Each stop writes one " stopped, " line to the server log: one per
                        // device, so 2.
                        Assert.Equal(2, server.Text.Split('\n').Count(p => p.Contains(" stopped, ")));
                        // Still one successSendStart for the binary device, the one from its
                        // start: the earlier clear of a running channel was not accepted.
                        Assert.Equal(1, events(NetEvent.type.successSendStart, DevType.type.BTS4000V8).Count);
                        client.SendClearFlag(Types.Select(t => chl(t, 1)).ToList());
                        // The accepted clear on the binary device arrives as a second
                        // successSendStart event.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.successSendStart, DevType.type.BTS4000V8).Count == 2, 10), show());
                        // After the clear the step id drops back to 0.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_STOP && p.StepID == 0), "not cleared: " + show());
                        // Only the two refusals from the first reservation, one per device, are
                        // allowed. Skip(2) leaves nothing if there were no more.
                        Assert.Empty(listEvent.Where(p => p.MsgType == NetEvent.type.failedReservePause).Skip(2));
                        // Pause, jump and continue do not add test rows: each device keeps the
                        // single row of its start.
                        Assert.All(DevUids, p => Assert.Equal(1, StandIns.Rows("test", p)));
                    }
                }
            }
            finally
            {
                // The method group StandIns.DeleteRows runs once per uid.
                Array.ForEach(DevUids, StandIns.DeleteRows);
            }
        }

        /// <summary>
        /// A 80-series (BTS80 254), a 83-series (BTS83 255) and a Plus device (SD20A 254), each with
        /// a charge of 0.5 A running on its channel 1 from the stand-in's start (the frame's head
        /// carries a device id in one byte, so the ids are 254 and 255, the types telling them apart).
        /// </summary>
        private const string ModifyDevices =
            "{ \"Type\": \"BTS80\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS83\", \"Id\": 255, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"SD20A\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        /// <summary>
        /// Same order as devUids in the test below. all(...) checks channel 1 of each of the three.
        /// </summary>
        private static readonly DevType.type[] ModifyTypes = { DevType.type.BTS80, DevType.type.BTS83, DevType.type.SD20A };

        /// <summary>
        /// One JSON test per device, on unit 1, channel 1, with StartAfter 0. For the first tuple
        /// this gives { "Type": "BTS80", "DevId": 254, ... "Steps": [ a CC_Chg of 0.5 up to 4.2 for
        /// 600 ] }.
        /// </summary>
        private static string ModifyTests()
        {
            return string.Join(", ", new[] { Tuple.Create("BTS80", 254), Tuple.Create("BTS83", 255), Tuple.Create("SD20A", 254) }.Select(p =>
                "{ \"Type\": \"" + p.Item1 + "\", \"DevId\": " + p.Item2 + ", \"Unit\": 1, \"Chl\": 1, \"TestName\": \"modify\", \"StartAfter\": 0, "
                + "\"Steps\": [ { \"Type\": \"CC_Chg\", \"Curr\": 0.5, \"Volt\": 4.2, \"Time\": 600, \"RecordTime\": 1 } ] }"));
        }

        /// <summary>
        /// Changes the program of a paused test on three protocol families, then sends and reads
        /// back the global protection.
        /// </summary>
        [Fact]
        public void ModifyAPausedTestAndTheGlobalProtection()
        {
            // Runs before the server starts. The finally block deletes the rows for the three uids
            // below.
            ClientTestControlTests.SetDb();
            uint[] devUids = { ValueValidate.MakeDevUid(DevType.type.BTS80, 254), ValueValidate.MakeDevUid(DevType.type.BTS83, 255), ValueValidate.MakeDevUid(DevType.type.SD20A, 254) };
            try
            {
                // The preloaded charges start on channel 1 of every device without any client
                // command.
                using (StandIn server = StandIns.BtsServer(ModifyDevices, ModifyTests(), "Ver_4_0_pre"))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = ClientTestControlTests.Connect(server, listEvent, 6))
                    {
                        Func<DevType.type, int, Channel> chl = (t, n) => ClientTestControlTests.Chl(client, t, n);
                        Func<NetEvent.type, DevType.type, List<NetEvent>> events = (e, t) => ClientTestControlTests.Events(listEvent, e, t);
                        Func<Func<Channel, bool>, bool> all = f => StandIns.WaitFor(() => ModifyTypes.All(t => f(chl(t, 1))), 10);
                        Func<string> show = () => Show(ModifyTypes.Select(t => chl(t, 1))) + Environment.NewLine + server.Text;
                        // Checks that the server's own starts have reached the client before
                        // anything is sent.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_CHG && p.Curr > 0.4), "not running: " + show());

                        // A running test is not changed.
                        client.SendResetStep(chl(DevType.type.BTS80, 1), RestThenCharge());
                        // Exactly one ResetStepResult answers the change sent while the BTS80
                        // channel was running.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.ResetStepResult, DevType.type.BTS80).Count == 1, 10), "no ResetStepResult" + Environment.NewLine + show());
                        // A nonzero Result means the change was refused, because the test was
                        // running.
                        Assert.NotEqual(0u, events(NetEvent.type.ResetStepResult, DevType.type.BTS80)[0].Result);

                        // Paused, each takes the new program and goes on at its step 2 (1 A).
                        foreach (DevType.type t in ModifyTypes)
                        {
                            // Each channel is paused before its program is changed, since a
                            // running test is refused as shown above.
                            client.SendChlCtrl(chl(t, 1), (int)WorkType.type.WT_PAUSE);
                        }
                        // All three must show WT_PAUSE before any change is sent.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_PAUSE), "not paused: " + show());
                        foreach (DevType.type t in ModifyTypes)
                        {
                            // A fresh program per device, so the three changes do not share a Step
                            // object.
                            Step step = RestThenCharge();
                            // Step 2 now charges at 1 instead of 0.5. The check Curr > 0.9 then
                            // tells the new program apart from the old one.
                            step.ListStep[1].Limit.limitCurr = "1";
                            // The changed program resumes at step 2, not at the rest of step 1.
                            step.StartStepID = 2;
                            client.SendResetStep(chl(t, 1), step);
                        }
                        // Step 2 at 1 A on all three shows that the new program is the one
                        // running.
                        Assert.True(all(p => p.WorkTypee == WorkType.type.WT_CHG && p.StepID == 2 && p.Curr > 0.9), "not changed: " + show());
                        // Counting only Result == 0 skips the earlier refusal on BTS80, so exactly
                        // one accepted change per binary device is required.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.ResetStepResult, DevType.type.BTS80).Count(p => p.Result == 0) == 1
                            && events(NetEvent.type.ResetStepResult, DevType.type.BTS83).Count(p => p.Result == 0) == 1, 10), "no ResetStepResult" + Environment.NewLine + show());
                        // The server logs each accepted change. Three lines cover the Plus device
                        // too, whose answer is not checked through events.
                        Assert.True(StandIns.WaitFor(() => server.Text.Split('\n').Count(p => p.Contains(" modified: 2 steps, at step 2")) == 3, 5), show());
                        // bts63 keeps the changed programs: a binary device's per step, a Plus
                        // device's whole after the start's (modify_index 1).
                        Assert.Equal(2, StandIns.Rows("bts_step_modify", devUids[0]));
                        // The BTS83 device keeps one row per step as well, like the BTS80 above.
                        Assert.Equal(2, StandIns.Rows("bts_step_modify", devUids[1]));
                        // The Plus device uses a separate table, with two rows: the start's
                        // program and the changed one.
                        Assert.Equal(2, StandIns.Rows("bts_step_modify85", devUids[2]));
                        // Each device gets one test_modify row, whatever its family.
                        Assert.All(devUids, p => Assert.Equal(1, StandIns.Rows("test_modify", p)));

                        // The global protection: the 83-series device takes it; the Plus device
                        // keeps it and gives it back when asked.
                        SysGlobalPrt prt = new SysGlobalPrt { FireTempH = "80", ZeroRecord = 5 };
                        Device dev83 = client.LookForDev(DevType.type.BTS83, 255);
                        Device devPlus = client.LookForDev(DevType.type.SD20A, 254);
                        // Sent to the 83-series device with the flag false. No answer event is
                        // awaited for it.
                        client.SendGlobalPrt(prt, dev83, false);
                        // The Plus device is sent the protection with the flag true.
                        client.SendGlobalPrtByDev(prt, devPlus, true);
                        client.SendGlobalPrtByDev(new SysGlobalPrt(), devPlus, false);
                        // Waits for exactly one SendGlobalPrtSuccess from the Plus device.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.SendGlobalPrtSuccess, DevType.type.SD20A).Count == 1, 10), "no SendGlobalPrtSuccess" + Environment.NewLine + show());
                        // The values come back on devPlus.GlobPrt, the same Device object looked
                        // up before the calls.
                        Assert.Equal("80", devPlus.GlobPrt.FireTempH);
                        Assert.Equal(5, devPlus.GlobPrt.ZeroRecord);
                    }
                }
            }
            finally
            {
                // Deletes the rows of all three uids, including the modify tables filled above.
                Array.ForEach(devUids, StandIns.DeleteRows);
            }
        }

        /// <summary>
        /// A 76-series (BTS4000V8 254), a 83-series (BTS83 255) and a Plus device (SD20A 254), each
        /// with a charge of 0.5 A running on its channel 1 from the stand-in's start.
        /// </summary>
        private const string MoveDevices =
            "{ \"Type\": \"BTS4000V8\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS83\", \"Id\": 255, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"SD20A\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        /// <summary>
        /// One charge test per tuple of type and id, on unit 1, channel 1. With no tuples it
        /// returns an empty string.
        /// </summary>
        private static string ChargeTests(params Tuple<string, int>[] devs)
        {
            return string.Join(", ", devs.Select(p =>
                "{ \"Type\": \"" + p.Item1 + "\", \"DevId\": " + p.Item2 + ", \"Unit\": 1, \"Chl\": 1, \"TestName\": \"charge\", \"StartAfter\": 0, "
                + "\"Steps\": [ { \"Type\": \"CC_Chg\", \"Curr\": 0.5, \"Volt\": 4.2, \"Time\": 600, \"RecordTime\": 1 } ] }"));
        }

        /// <summary>
        /// A single CC_Chg step at 0.5, used for the 83/82 starts, the history continues and the
        /// upgrade moves.
        /// </summary>
        private static Step Charge()
        {
            Step step = new Step { StepFileName = "charge.xml", TestName = "ClientTestControl2Tests", GUID = Guid.NewGuid() };
            StepItem charge = new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg };
            charge.Limit.limitCurr = "0.5";
            charge.Limit.limitVolt = "4.2";
            charge.Limit.limitTime = "600";
            charge.Prt.recordTime = "1";
            step.ListStep.Add(charge);
            return step;
        }

        /// <summary>
        /// Moves running tests between channels, refuses a move from an empty channel, then
        /// continues stopped tests from history.
        /// </summary>
        [Fact]
        public void MoveAndContinueAHistoryTest()
        {
            ClientTestControlTests.SetDb();
            // Same device order as types on the next line. Indexes 0 and 2 are the moved devices.
            uint[] devUids = { ValueValidate.MakeDevUid(DevType.type.BTS4000V8, 254), ValueValidate.MakeDevUid(DevType.type.BTS83, 255), ValueValidate.MakeDevUid(DevType.type.SD20A, 254) };
            DevType.type[] types = { DevType.type.BTS4000V8, DevType.type.BTS83, DevType.type.SD20A };
            try
            {
                // The charge test is preloaded on channel 1 of all three devices.
                using (StandIn server = StandIns.BtsServer(MoveDevices, ChargeTests(Tuple.Create("BTS4000V8", 254), Tuple.Create("BTS83", 255), Tuple.Create("SD20A", 254))))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = ClientTestControlTests.Connect(server, listEvent, 6))
                    {
                        Func<DevType.type, int, Channel> chl = (t, n) => ClientTestControlTests.Chl(client, t, n);
                        Func<NetEvent.type, DevType.type, List<NetEvent>> events = (e, t) => ClientTestControlTests.Events(listEvent, e, t);
                        // Shows both channels of each device, since tests move from channel 1 to
                        // channel 2.
                        Func<string> show = () => Show(types.SelectMany(t => new[] { chl(t, 1), chl(t, 2) })) + Environment.NewLine + server.Text;
                        // The charge runs at 0.5, so anything above 0.4 counts as running.
                        Func<Channel, bool> running = p => p.WorkTypee == WorkType.type.WT_CHG && p.Curr > 0.4;
                        // Stopped also requires zero current, not just the WT_STOP work type.
                        Func<Channel, bool> stopped = p => p.WorkTypee == WorkType.type.WT_STOP && p.Curr == 0;
                        Assert.True(StandIns.WaitFor(() => types.All(t => running(chl(t, 1))), 10), "not running: " + show());

                        // Move: channel 1's test goes on on channel 2 (binary and Plus).
                        DevType.type[] moved = { DevType.type.BTS4000V8, DevType.type.SD20A };
                        // Only the binary and Plus devices are moved. The BTS83 test stays on
                        // channel 1 for the history continue below.
                        foreach (DevType.type t in moved)
                        {
                            // Moves from channel 1 to channel 2 of the same device, with the flag
                            // false.
                            client.SendMoveChl(chl(t, 1), chl(t, 2), false);
                        }
                        // Exactly one MoveSuccess per moved device.
                        Assert.True(StandIns.WaitFor(() => moved.All(t => events(NetEvent.type.MoveSuccess, t).Count == 1), 15), "no MoveSuccess" + Environment.NewLine + show());
                        // The test has to show as running on channel 2 and as stopped on channel
                        // 1.
                        Assert.True(StandIns.WaitFor(() => moved.All(t => running(chl(t, 2)) && stopped(chl(t, 1))), 10), "not moved: " + show());
                        // Each move logs one " goes on as test " line: 2 for the two moves.
                        Assert.Equal(2, server.Text.Split('\n').Count(p => p.Contains(" goes on as test ")));
                        // Move rows are counted through the move_dev_uid column. BTS83 was not
                        // moved, so no row is checked for it.
                        Assert.Equal(1, StandIns.Rows("h_bts_step_move", devUids[0], "move_dev_uid"));
                        Assert.Equal(1, StandIns.Rows("h_bts_step_move", devUids[2], "move_dev_uid"));

                        // A channel without a test is not moved.
                        client.SendMoveChl(chl(DevType.type.BTS4000V8, 1), chl(DevType.type.BTS4000V8, 2), false);
                        // Channel 1 lost its test in the move, so this second move is refused with
                        // failedMove.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.failedMove, DevType.type.BTS4000V8).Count > 0, 10), "no failedMove" + Environment.NewLine + show());

                        // History continue: a stopped test goes on on its channel (83-series and Plus).
                        Channel chl83 = chl(DevType.type.BTS83, 1);
                        // The Plus test now runs on channel 2 after the move. The BTS83 test is
                        // still on channel 1.
                        Channel chlPlus = chl(DevType.type.SD20A, 2);
                        // The stop has to take effect before the history continue, which resumes a
                        // stopped test.
                        client.SendStop(new List<Channel> { chl83, chlPlus }, true);
                        Assert.True(StandIns.WaitFor(() => stopped(chl83) && stopped(chlPlus), 10), "not stopped: " + show());
                        // Source and target are the same channel, and chl83.TestID names the
                        // stopped test to continue.
                        client.SendHisContinue(chl83, 0, chl83, chl83.TestID, null, null, Charge(), 0, true);
                        client.SendHisContinue(chlPlus, 0, chlPlus, chlPlus.TestID, null, null, Charge(), 0, true);
                        // Both continued channels charge again above 0.4.
                        Assert.True(StandIns.WaitFor(() => running(chl83) && running(chlPlus), 15), "not continued: " + show());
                        // Exactly one HisContinueSuccess from each device.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.HisContinueSuccess, DevType.type.BTS83).Count == 1
                            && events(NetEvent.type.HisContinueSuccess, DevType.type.SD20A).Count == 1, 10), "no HisContinueSuccess" + Environment.NewLine + show());
                        // The two history continues add two more " goes on as test " lines to the
                        // two from the moves, making 4.
                        Assert.Equal(4, server.Text.Split('\n').Count(p => p.Contains(" goes on as test ")));
                    }
                }
            }
            finally
            {
                // Deletes the rows of all three uids, including the move rows.
                Array.ForEach(devUids, StandIns.DeleteRows);
            }
        }

        /// <summary>
        /// A 76-series (BTS4000V8 254), a 80-series (BTS8000 255) and a Plus device (SD20A 254); a
        /// rest of 2 s runs on channel 1 of the first and the last from the stand-in's start and
        /// finishes, raising the channel's alarm.
        /// </summary>
        private const string MapDevices =
            "{ \"Type\": \"BTS4000V8\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS8000\", \"Id\": 255, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"SD20A\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        /// <summary>
        /// One rest test per tuple: a 2-unit rest on unit 1, channel 1, with a record every 1.
        /// </summary>
        private static string RestTests(params Tuple<string, int>[] devs)
        {
            return string.Join(", ", devs.Select(p =>
                "{ \"Type\": \"" + p.Item1 + "\", \"DevId\": " + p.Item2 + ", \"Unit\": 1, \"Chl\": 1, \"TestName\": \"rest\", \"StartAfter\": 0, "
                + "\"Steps\": [ { \"Type\": \"Rest\", \"Time\": 2, \"RecordTime\": 1 } ] }"));
        }

        /// <summary>
        /// Alarms, parallel groups, channel and combined maps, lights, the clock and the last
        /// record times, in that order.
        /// </summary>
        [Fact]
        public void ParallelMapsAlarmsAndLight()
        {
            ClientTestControlTests.SetDb();
            // Uids in the same order as types on the next line.
            uint[] devUids = { ValueValidate.MakeDevUid(DevType.type.BTS4000V8, 254), ValueValidate.MakeDevUid(DevType.type.BTS8000, 255), ValueValidate.MakeDevUid(DevType.type.SD20A, 254) };
            DevType.type[] types = { DevType.type.BTS4000V8, DevType.type.BTS8000, DevType.type.SD20A };
            try
            {
                using (StandIn server = StandIns.BtsServer(MapDevices, RestTests(Tuple.Create("BTS4000V8", 254), Tuple.Create("SD20A", 254)), "Ver_4_0_pre"))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = ClientTestControlTests.Connect(server, listEvent, 6))
                    {
                        Func<DevType.type, int, Channel> chl = (t, n) => ClientTestControlTests.Chl(client, t, n);
                        Func<NetEvent.type, DevType.type, List<NetEvent>> events = (e, t) => ClientTestControlTests.Events(listEvent, e, t);
                        // Copies the events of a type from every device under a lock on listEvent.
                        // It is used for answers that are not tied to one device type.
                        Func<NetEvent.type, List<NetEvent>> anyEvents = e => { lock (listEvent) { return listEvent.Where(p => p.MsgType == e).ToList(); } };
                        Func<string> show = () => Show(types.SelectMany(t => new[] { chl(t, 1), chl(t, 2) })) + Environment.NewLine + server.Text;
                        // Counts server log lines that contain the text.
                        Func<string, int> lines = str => server.Text.Split('\n').Count(p => p.Contains(str));
                        DevType.type bin = DevType.type.BTS4000V8;
                        DevType.type plus = DevType.type.SD20A;

                        // Alarms: the finished tests raised them; the client clears them.
                        Assert.True(StandIns.WaitFor(() => chl(bin, 1).WorkTypee == WorkType.type.WT_FINISH && chl(plus, 1).WorkTypee == WorkType.type.WT_FINISH
                            && chl(plus, 1).VoiceLightState == 1, 15), "not finished: " + show());
                        // The binary alarm request is sent with an empty channel list.
                        client.SendGetAlarm(bin, 254, true, new List<Channel>());
                        // Channels 1 and 2 of the Plus device are passed explicitly.
                        client.SendSetAlarmPlus(new List<Channel> { chl(plus, 1), chl(plus, 2) });
                        // The binary clear is only visible in the server log. The Plus clear shows
                        // as VoiceLightState back at 0.
                        Assert.True(StandIns.WaitFor(() => lines("BTS4000V8-254: alarms set: 1-1=0") == 1 && chl(plus, 1).VoiceLightState == 0, 10), "alarms not cleared: " + show());

                        // Parallel groups: set, refused for a channel in a group, ended.
                        client.SendSetParalDB(new List<Channel> { chl(bin, 1), chl(bin, 2) });
                        // The same group is set up on the Plus device.
                        client.SendSetParalDB(new List<Channel> { chl(plus, 1), chl(plus, 2) });
                        // One SetParalToDb answer per device.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.SetParalToDb, bin).Count == 1 && events(NetEvent.type.SetParalToDb, plus).Count == 1, 10), "no SetParalToDb" + Environment.NewLine + show());
                        Assert.Equal(0u, events(NetEvent.type.SetParalToDb, bin)[0].Result);
                        Assert.Equal(0u, events(NetEvent.type.SetParalToDb, plus)[0].Result);
                        // Assert.Same: the member channel refers to the client's own main channel
                        // object.
                        Assert.Same(chl(bin, 1), chl(bin, 2).ParallMainChl);
                        Assert.Same(chl(plus, 1), chl(plus, 2).ParallMainChl);
                        // The same group sent again is answered (count 2), and channel 1 still has
                        // a single member, so the member is not added twice.
                        client.SendSetParalDB(new List<Channel> { chl(bin, 1), chl(bin, 2) });
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.SetParalToDb, bin).Count == 2, 10), show());
                        Assert.Single(chl(bin, 1).ParallChls);
                        // The reversed order makes channel 2 the main channel while it already
                        // belongs to channel 1's group.
                        client.SendSetParalDB(new List<Channel> { chl(bin, 2), chl(bin, 1) });
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.SetParalToDb, bin).Count == 3, 10), show());
                        // The third answer, index 2, carries a nonzero Result: the reversed group
                        // is refused.
                        Assert.NotEqual(0u, events(NetEvent.type.SetParalToDb, bin)[2].Result);
                        // The groups are ended through their main channels.
                        client.SendDelParalDB(chl(bin, 1));
                        client.SendDelParalDB(chl(plus, 1));
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.DelParalToDb, bin).Count == 1 && events(NetEvent.type.DelParalToDb, plus).Count == 1, 10), "no DelParalToDb" + Environment.NewLine + show());
                        Assert.Equal(0u, events(NetEvent.type.DelParalToDb, bin)[0].Result);
                        // After the delete, channel 1 has no members left.
                        Assert.Empty(chl(bin, 1).ParallChls);

                        // Channel map: the two channels trade numbers; the client reads the map again.
                        client.SendSetChlMapDb(bin, 254,
                            new List<BTSCS.PacketDelChlMap.ChlMap>
                            {
                                new BTSCS.PacketDelChlMap.ChlMap { SubDevID = 1, MainChlMap = 1, RealChlID = 1 },
                                new BTSCS.PacketDelChlMap.ChlMap { SubDevID = 1, MainChlMap = 2, RealChlID = 2 },
                            },
                            new List<BTSCS.PacketSetChlMapDb.ChlMap>
                            {
                                new BTSCS.PacketSetChlMapDb.ChlMap { SubDevID = 1, MainChlMap = 2, RealChlID = 1 },
                                new BTSCS.PacketSetChlMapDb.ChlMap { SubDevID = 1, MainChlMap = 1, RealChlID = 2 },
                            });
                        // The identity maps are deleted and the swapped ones set, so main channel
                        // 1 now reaches real channel 2 and the other way round.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.successSetMapDb, bin).Count == 1, 10), "no successSetMapDb" + Environment.NewLine + show());
                        // The finished rest ran on real channel 1, so after the swap it shows on
                        // main channel 2 as WT_FINISH. This proves the client read the map again.
                        Assert.True(StandIns.WaitFor(() => chl(bin, 1).RealChlID == 2 && chl(bin, 2).RealChlID == 1
                            && chl(bin, 2).WorkTypee == WorkType.type.WT_FINISH, 10), "map not read again: " + show());
                        // Device 99 is not among the started devices. The expected answer is
                        // failedSetMapDb for the BTS8000 type.
                        client.SendSetMapDbEx(DevType.type.BTS8000, 99, new List<BTSCS.ProtocSetMapToDBEx.Types.ChlMap>());
                        // An empty aux map (DefaultInstance) on the Plus device is still answered
                        // with successSendMap.
                        client.SendSetMapPlus(plus, 254, BTSPLUS.TPacketSetAuxMap.DefaultInstance);
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.failedSetMapDb, DevType.type.BTS8000).Count == 1
                            && events(NetEvent.type.successSendMap, plus).Count == 1, 10), "no map answers" + Environment.NewLine + show());

                        // A combined device of channels of two devices: set, read back, removed.
                        client.SendSetCombMap(200, new List<BTSCS.CombMap>
                        {
                            new BTSCS.CombMap { DevType = (byte)bin, CombDevID = 200, CombUnitID = 1, CombChlID = 1, RealDevID = 254, RealUnitID = 1, RealChlID = 1 },
                            new BTSCS.CombMap { DevType = (byte)bin, CombDevID = 200, CombUnitID = 1, CombChlID = 2, RealDevID = 254, RealUnitID = 1, RealChlID = 2 },
                        });
                        // Both entries point at real device 254, unit 1, channels 1 and 2. The
                        // client then lists two entries for combined device 200.
                        Assert.True(StandIns.WaitFor(() => client.LookForCombMap(200).Count == 2, 10), "no combined map" + Environment.NewLine + show());
                        // Removes combined device 200.
                        client.SendDelCombMap(200);
                        // Waits for the removal answer and for the client's lookup to come back
                        // empty.
                        Assert.True(StandIns.WaitFor(() => anyEvents(NetEvent.type.DelCombMap).Count == 1 && client.LookForCombMap(200).Count == 0, 10), "combined map not removed" + Environment.NewLine + show());
                        // The server logs the removal once.
                        Assert.Equal(1, lines("combined device 200 removed"));

                        // Light: 76, 82 and Plus; a lit binary channel shows WT_LIGHT_EMIT until put
                        // out (the Plus real-time data has no such state: the stand-in's log shows it).
                        client.SendLight(new List<Channel> { chl(bin, 1) }, true);
                        client.SendLight(new List<Channel> { chl(DevType.type.BTS8000, 2) }, true);
                        // Plus channel 2 is lit. Its state shows only in the server log.
                        client.SendLight(new List<Channel> { chl(plus, 2) }, true);
                        Func<Channel, bool> lit = p => p.WorkTypee == WorkType.type.WT_LIGHT_EMIT;
                        // Also checks that only the chosen channels light up: binary channel 2 and
                        // BTS8000 channel 1 stay unlit.
                        Assert.True(StandIns.WaitFor(() => lit(chl(bin, 1)) && lit(chl(DevType.type.BTS8000, 2)) && lines("SD20A-254: light 1-2 on") == 1
                            && !lit(chl(bin, 2)) && !lit(chl(DevType.type.BTS8000, 1)), 10), "not lit: " + show());
                        // Light is put out only on the binary and the Plus channels.
                        client.SendLight(new List<Channel> { chl(bin, 1) }, false);
                        // The Plus channel's light is turned off as well.
                        client.SendLight(new List<Channel> { chl(plus, 2) }, false);
                        // The BTS8000's channel 2 must still be lit, so one device's off does not
                        // reach another.
                        Assert.True(StandIns.WaitFor(() => !lit(chl(bin, 1)) && lines("SD20A-254: light 1-2 off") == 1 && lit(chl(DevType.type.BTS8000, 2)), 10), "not put out: " + show());

                        // Clock and the last record times.
                        client.SendSetRtc(bin, 254);
                        // Each clock set logs one ": clock set to " line, so 2 are expected with
                        // the binary one just before.
                        client.SendSetRtc(plus, 254);
                        // Not tied to a device. Its answer is read through anyEvents.
                        client.SendGetLastRecDfTime();
                        // The wait covers both clock lines and a single GetLastDfTime answer.
                        Assert.True(StandIns.WaitFor(() => lines(": clock set to ") == 2 && anyEvents(NetEvent.type.GetLastDfTime).Count == 1, 10), "no clock or last record time" + Environment.NewLine + show());
                        // The answer's protobuf message is carried in Msg1.
                        BTSCS.ProtocLastRecDfResp last = (BTSCS.ProtocLastRecDfResp)anyEvents(NetEvent.type.GetLastDfTime)[0].Msg1;
                        // One entry per started device, 3 in all.
                        Assert.Equal(3, last.DevsCount);
                        // The binary device ran and finished a rest, so it has a record time above
                        // 0.
                        Assert.True(last.DevsList.Single(p => p.DevType == (int)bin).Time > 0);
                        // The BTS8000 never ran a test, so its record time is 0.
                        Assert.Equal(0ul, last.DevsList.Single(p => p.DevType == (int)DevType.type.BTS8000).Time);
                    }
                }
            }
            finally
            {
                // Deletes the rows of all three uids.
                Array.ForEach(devUids, StandIns.DeleteRows);
            }
        }

        /// <summary>
        /// A 83-series (BTS_2CH 254), a 82-series (BTS3000Plus 255) and a Plus device (SD20A 254,
        /// a charge running on its channel 1 from the stand-in's start).
        /// </summary>
        private const string StartDevices =
            "{ \"Type\": \"BTS_2CH\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS3000Plus\", \"Id\": 255, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"SD20A\", \"Id\": 254, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        /// <summary>
        /// Client starts on the 83 and 82 series, a refused start on a running channel, and upgrade
        /// moves of stopped tests.
        /// </summary>
        [Fact]
        public void Starts82And83AndUpgradeMoves()
        {
            // Runs before the server starts. The rows of the three uids below are deleted at the
            // end.
            ClientTestControlTests.SetDb();
            // Uids in the same order as types on the next line.
            uint[] devUids = { ValueValidate.MakeDevUid(DevType.type.BTS_2CH, 254), ValueValidate.MakeDevUid(DevType.type.BTS3000Plus, 255), ValueValidate.MakeDevUid(DevType.type.SD20A, 254) };
            DevType.type[] types = { DevType.type.BTS_2CH, DevType.type.BTS3000Plus, DevType.type.SD20A };
            try
            {
                // Only the Plus device has a preloaded charge. The 83 and 82 devices are started
                // by the client.
                using (StandIn server = StandIns.BtsServer(StartDevices, ChargeTests(Tuple.Create("SD20A", 254))))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = ClientTestControlTests.Connect(server, listEvent, 6))
                    {
                        Func<DevType.type, int, Channel> chl = (t, n) => ClientTestControlTests.Chl(client, t, n);
                        Func<NetEvent.type, DevType.type, List<NetEvent>> events = (e, t) => ClientTestControlTests.Events(listEvent, e, t);
                        Func<string> show = () => Show(types.SelectMany(t => new[] { chl(t, 1), chl(t, 2) })) + Environment.NewLine + server.Text;
                        Func<Channel, bool> running = p => p.WorkTypee == WorkType.type.WT_CHG && p.Curr > 0.4;
                        Func<Channel, bool> stopped = p => p.WorkTypee == WorkType.type.WT_STOP && p.Curr == 0;
                        // Short aliases for the three device types.
                        DevType.type t83 = DevType.type.BTS_2CH;
                        DevType.type t82 = DevType.type.BTS3000Plus;
                        DevType.type plus = DevType.type.SD20A;

                        // The 83 start (its answer and confirmation are protobuf messages) and the 82 start.
                        client.SendStartStep(new List<Channel> { chl(t83, 1) }, Charge());
                        // No event is awaited for the 82 start. Its running channel is the proof.
                        client.SendStartStep(new List<Channel> { chl(t82, 1) }, Charge());
                        // Needs the 83 success event and both channels charging above 0.4.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.successSendStart, t83).Count > 0 && running(chl(t83, 1)) && running(chl(t82, 1)), 15),
                            "not started: " + show());
                        // The 83 start must not have produced a failure along with its success.
                        Assert.Empty(events(NetEvent.type.failedSendStart, t83));

                        // A channel that runs already: refused.
                        Channel stale = new Channel { DevType = t83, DevID = 254, UnitID = chl(t83, 1).UnitID, ChlID = 1, RealChlID = chl(t83, 1).RealChlID, IsOnline = true };
                        // The start request goes to that running channel.
                        client.SendStartStep(new List<Channel> { stale }, Charge());
                        // The refusal arrives as failedSendStart for the 83 type.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.failedSendStart, t83).Count > 0, 10), "no failedSendStart" + Environment.NewLine + show());

                        // Upgrade moves: a stopped test goes on on another channel (83 and Plus).
                        client.SendStop(new List<Channel> { chl(t83, 1), chl(plus, 1) }, true);
                        // The moves below take stopped tests, so both channels must show as
                        // stopped before they are sent.
                        Assert.True(StandIns.WaitFor(() => stopped(chl(t83, 1)) && stopped(chl(plus, 1)), 10), "not stopped: " + show());
                        // The 83 move passes 7 and the 16 bytes of a new Guid.
                        client.SendUpgradeMove(chl(t83, 1), chl(t83, 2), Charge(), 7, Guid.NewGuid().ToByteArray());
                        // The Plus move passes 8 and null in those places.
                        client.SendUpgradeMove(chl(plus, 1), chl(plus, 2), Charge(), 8, null);
                        // Both tests have to run again on channel 2.
                        Assert.True(StandIns.WaitFor(() => running(chl(t83, 2)) && running(chl(plus, 2)), 15), "not moved: " + show());
                        // Exactly one MoveSuccess per device.
                        Assert.True(StandIns.WaitFor(() => events(NetEvent.type.MoveSuccess, t83).Count == 1 && events(NetEvent.type.MoveSuccess, plus).Count == 1, 10),
                            "no MoveSuccess" + Environment.NewLine + show());
                        // Each upgrade move logs one " goes on as test " line, so 2 in total.
                        Assert.Equal(2, server.Text.Split('\n').Count(p => p.Contains(" goes on as test ")));
                    }
                }
            }
            finally
            {
                // Deletes the rows of all three uids.
                Array.ForEach(devUids, StandIns.DeleteRows);
            }
        }
    }
}
