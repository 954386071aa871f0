using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;

namespace DravoTor.Tests
{
    /// <summary>
    /// The client's test control (Network.Client: start, stop ...) against the BTS server stand-in
    /// (stubs/BtsServer), started as a process on a free port with settings of its own: a 76-series
    /// (BTS4000V8 251) and a 80-series (BTS8000 252) binary device and a Plus device (SD20A 253).
    /// The bts63 rows the stand-in's tests make for them are deleted afterwards.
    /// </summary>
    public class ClientTestControlTests
    {
        private const string SvrIP = "127.0.0.1";

        private const string Devices =
            "{ \"Type\": \"BTS4000V8\", \"Id\": 251, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS8000\", \"Id\": 252, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"SD20A\", \"Id\": 253, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        private static readonly uint[] DevUids =
        {
            ValueValidate.MakeDevUid(DevType.type.BTS4000V8, 251),
            ValueValidate.MakeDevUid(DevType.type.BTS8000, 252),
            ValueValidate.MakeDevUid(DevType.type.SD20A, 253),
        };

        /// <summary>
        /// A logged-in client of every device type on the stand-in, the events it sent its parent
        /// collected; returns once the devices' channels are known.
        /// </summary>
        internal static Client Connect(StandIn server, List<NetEvent> listEvent, int nChls = 6)
        {
            Client client = StandIns.Connect(server.Port, listEvent, true);
            Assert.True(WaitFor(() => client.LookForAllChls().Count == nChls && client.LookForAllChls().All(p => p.IsOnline), 15),
                "channels: " + client.LookForAllChls().Count + Environment.NewLine + server.Text);
            return client;
        }

        internal static List<NetEvent> Events(List<NetEvent> listEvent, NetEvent.type t, DevType.type devType)
        {
            lock (listEvent)
            {
                return listEvent.Where(p => p.MsgType == t && p.DevTypee == devType).ToList();
            }
        }

        internal static Channel Chl(Client client, DevType.type devType, int nChlID)
        {
            return client.LookForAllChls().Single(p => p.DevType == devType && p.ChlID == nChlID);
        }

        /// <summary>
        /// A long constant-current charge (the stand-in runs it until stopped), a record a second.
        /// </summary>
        private static Step ChargeStep()
        {
            Step step = new Step { StepFileName = "charge.xml", TestName = "ClientTestControlTests", GUID = Guid.NewGuid() };
            StepItem item = new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg };
            item.Limit.limitCurr = "0.5";
            item.Limit.limitVolt = "4.2";
            item.Limit.limitTime = "600";
            item.Prt.recordTime = "1";
            step.ListStep.Add(item);
            return step;
        }

        internal static void SetDb()
        {
            MySqlHelper.DbName = "bts63";
            MySqlHelper.UserName = "BtsClient";
            MySqlHelper.Pwd = "<mysql-password>";
            MySqlHelper.DicCharSet["127.0.0.1-3306"] = "utf8";
        }

        [Fact]
        public void StartRunsTheTestAndStopStopsIt()
        {
            SetDb();
            try
            {
                using (StandIn server = StandIns.BtsServer(Devices))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = Connect(server, listEvent))
                    {
                        // Single-point start of a 76-series channel and of a Plus channel; mixed
                        // cabinet start (with barcodes) of a 80-series channel, whose 76-series
                        // barcode names the channel already running, so each device takes only its own.
                        Func<Channel, bool> running = p => p.WorkTypee == WorkType.type.WT_CHG && p.Curr > 0.4;
                        client.SendStartStep(new List<Channel> { Chl(client, DevType.type.BTS4000V8, 2) }, ChargeStep());
                        client.SendStartStep(new List<Channel> { Chl(client, DevType.type.SD20A, 1) }, ChargeStep());
                        Assert.True(WaitFor(() => running(Chl(client, DevType.type.BTS4000V8, 2)), 10), server.Text);
                        client.SendStartStep(DevType.type.MixToStart, 0, ChargeStep(), new List<BarcodeDefine>
                        {
                            new BarcodeDefine { DevType = (byte)DevType.type.BTS8000, DevID = 252, UnitID = 1, ChlID = 1, Barcode = "CELL-252-1" },
                            new BarcodeDefine { DevType = (byte)DevType.type.BTS4000V8, DevID = 251, UnitID = 1, ChlID = 2, Barcode = "CELL-251-2" },
                        });
                        // The 80-series start ends in successStartStep (the client's start command has
                        // no confirmation stage there), the others in successSendStart.
                        foreach (DevType.type t in new[] { DevType.type.BTS4000V8, DevType.type.BTS8000, DevType.type.SD20A })
                        {
                            NetEvent.type last = t == DevType.type.BTS8000 ? NetEvent.type.successStartStep : NetEvent.type.successSendStart;
                            Assert.True(WaitFor(() => Events(listEvent, last, t).Count > 0, 15), "no " + last + " of " + t + Environment.NewLine + server.Text);
                        }
                        Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.StartTestID, DevType.type.BTS8000).Count > 0, 5), "no test ids");
                        // (The stand-in answers the Plus confirmation with success only for a test id
                        // that runs on the device.)

                        Channel chl76 = Chl(client, DevType.type.BTS4000V8, 2);
                        Channel chl80 = Chl(client, DevType.type.BTS8000, 1);
                        Channel chlPlus = Chl(client, DevType.type.SD20A, 1);
                        Func<Channel, bool> stopped = p => p.WorkTypee == WorkType.type.WT_STOP && p.Curr == 0;
                        Assert.True(WaitFor(() => new[] { chl76, chl80, chlPlus }.All(running), 10),
                            "not running: " + string.Join(", ", new[] { chl76, chl80, chlPlus }.Select(p => p.WorkTypee + " " + p.Curr)) + Environment.NewLine + server.Text);
                        Assert.Equal(StepType.type.CC_Chg, chlPlus.StepType);
                        Assert.Equal(WorkType.type.WT_STOP, Chl(client, DevType.type.BTS4000V8, 1).WorkTypee);
                        Assert.Equal(WorkType.type.WT_STOP, Chl(client, DevType.type.BTS8000, 2).WorkTypee);
                        Assert.All(DevUids, p => Assert.Equal(1, Rows("test", p)));
                        Assert.Equal(3, Directory.GetFiles(Path.Combine(server.Dir, "NdcData")).Length);

                        // Stop: the binary channel by its unit's mask, the 80-series device whole,
                        // the Plus channel by its number.
                        client.SendStop(new List<Channel> { chl76, chlPlus }, false);
                        client.SendStopAll(DevType.type.BTS8000, 252, false);
                        Assert.True(WaitFor(() => new[] { chl76, chl80, chlPlus }.All(stopped), 10),
                            "not stopped: " + string.Join(", ", new[] { chl76, chl80, chlPlus }.Select(p => p.WorkTypee.ToString())) + Environment.NewLine + server.Text);
                        Assert.Equal(3, server.Text.Split('\n').Count(p => p.Contains(" stopped, ")));
                    }
                }
            }
            finally
            {
                Array.ForEach(DevUids, DeleteRows);
            }
        }

        [Fact]
        public void RefusedStartEndsInTheFailureEvent()
        {
            SetDb();
            try
            {
                using (StandIn server = StandIns.BtsServer(Devices))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = Connect(server, listEvent))
                    {
                        // A channel the device does not have (as a client with an old view of it
                        // would send it): binary and Plus.
                        foreach (DevType.type t in new[] { DevType.type.BTS4000V8, DevType.type.SD20A })
                        {
                            Channel known = Chl(client, t, 1);
                            Channel missing = new Channel { DevType = t, DevID = known.DevID, UnitID = known.UnitID, ChlID = 7, IsOnline = true };
                            client.SendStartStep(new List<Channel> { missing }, ChargeStep());
                            Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.failedSendStart, t).Count > 0, 10), "no failedSendStart of " + t + Environment.NewLine + server.Text);
                            Assert.Empty(Events(listEvent, NetEvent.type.successSendStart, t));
                        }

                        // A channel that runs already (the client's view of it not yet updated).
                        Channel chl = Chl(client, DevType.type.BTS4000V8, 1);
                        client.SendStartStep(new List<Channel> { chl }, ChargeStep());
                        Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.successSendStart, DevType.type.BTS4000V8).Count > 0, 10), server.Text);
                        Channel stale = new Channel { DevType = chl.DevType, DevID = chl.DevID, UnitID = chl.UnitID, ChlID = chl.ChlID, RealChlID = chl.RealChlID, IsOnline = true };
                        client.SendStartStep(new List<Channel> { stale }, ChargeStep());
                        Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.failedSendStart, DevType.type.BTS4000V8).Count > 1, 10), server.Text);
                        Assert.Contains("runs a test", server.Text);
                        Assert.Equal(1, Rows("test", DevUids[0]));
                    }
                }
            }
            finally
            {
                Array.ForEach(DevUids, DeleteRows);
            }
        }

    }
}
