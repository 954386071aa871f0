using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;

// Client takes its port from the static OnLineEx.Port when it is made; these tests and OnLineTests
// set it for the clients they make, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DravoTor.Tests
{
    /// <summary>
    /// The real client (Network.Client) against the BTS server stand-in (stubs/BtsServer), started
    /// as a process on a free port with settings of its own. Its devices use numbers no other test
    /// uses (Bts4 241, Bts8 242, BTS8600 243); the bts63 rows a stand-in test makes for them are
    /// deleted afterwards.
    /// </summary>
    public class BtsServerTests
    {
        /// <summary>
        /// Counts the collected events of one type, so a wait can ask for a first or, after a
        /// reconnect, a second svrOnline or GetSvrVersion.
        /// </summary>
        private static int Count(List<NetEvent> listEvent, NetEvent.type t)
        {
            return Events(listEvent, t).Count;
        }

        /// <summary>
        /// Bts4 241 has one unit of two channels and a temperature aux on channel 1, Bts8 242 has
        /// unit 1 with channel 1 and unit 2 with channels 1 and 2, and BTS8600 243 has two
        /// channels: seven channels in all.
        /// </summary>
        private const string Devices =
            "{ \"Type\": \"Bts4\", \"Id\": 241, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ], \"Aux\": [ { \"Unit\": 1, \"Chl\": 1, \"AuxId\": 1, \"Kind\": \"Temp\" } ] }, "
            + "{ \"Type\": \"Bts8\", \"Id\": 242, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] }, { \"Id\": 2, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS8600\", \"Id\": 243, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        [Fact]
        public void LogsInAndFindsTheSettingsDevicesAndChannels()
        {
            using (StandIn server = StandIns.BtsServer(Devices, string.Empty))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server.Port, listEvent, true))
                {
                    // Online comes first and the version follows, so each is waited for in that
                    // order before Connected and SvrVerStr are read.
                    Assert.True(WaitFor(() => Count(listEvent, NetEvent.type.svrOnline) > 0, 10), "no svrOnline");
                    Assert.True(WaitFor(() => Count(listEvent, NetEvent.type.GetSvrVersion) > 0, 10), "no server version");
                    Assert.True(client.Connected);
                    Assert.Equal("BtsServer stand-in(2024.6.1)", client.SvrVerStr);

                    // Builds type-id-unit-channel keys and sorts them ordinally, so "BTS8600" ('T'
                    // is 0x54) comes before "Bts4" ('t' is 0x74), which gives the order of
                    // strExpected.
                    Func<string> chls = () => string.Join(" ", client.LookForAllChls()
                        .Select(p => string.Format("{0}-{1}-{2}-{3}", p.DevType, p.DevID, p.UnitID, p.ChlID)).OrderBy(p => p, StringComparer.Ordinal));
                    // The BTS8600 channels are expected with unit 0, although the device JSON
                    // gives them unit 1.
                    string strExpected = "BTS8600-243-0-1 BTS8600-243-0-2 Bts4-241-1-1 Bts4-241-1-2 Bts8-242-1-1 Bts8-242-2-1 Bts8-242-2-2";
                    // The channel list fills in after login, so it is polled until it matches; the
                    // message shows what the client had.
                    Assert.True(WaitFor(() => chls() == strExpected, 10), "channels: " + chls());

                    List<Device> listDev = client.LookForAllDev();
                    Assert.Equal(new[] { "BTS8600-243", "Bts4-241", "Bts8-242" },
                        listDev.Select(p => p.DevType + "-" + p.DevID).OrderBy(p => p, StringComparer.Ordinal).ToArray());
                    Assert.All(listDev, p => Assert.True(p.IsOnline));
                    Channel chl = client.LookForAllChls().Single(p => p.DevType == DevType.type.Bts4 && p.ChlID == 1);
                    // Only Bts4 channel 1 carries the aux from the device JSON, so it must list
                    // AuxID 1 and nothing else.
                    Assert.Equal(new[] { 1 }, chl.ListAuxChl.Select(p => p.AuxID).ToArray());

                    // FLUSH_DF goes out (the version text's date allows it) and is answered.
                    client.SendFlushDf(DevType.type.Bts4, 241);
                    Assert.True(WaitFor(() => server.Has("FLUSH_DF Bts4-241"), 10), server.Text);
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        [Fact]
        public void ChannelStatusFollowsTheRealTimeData()
        {
            // MySqlHelper's settings are static, so these values stay set for any test that runs
            // after this one.
            MySqlHelper.DbName = "bts63";
            MySqlHelper.UserName = "BtsClient";
            MySqlHelper.Pwd = "<mysql-password>";
            MySqlHelper.DicCharSet["127.0.0.1-3306"] = "utf8";
            // Kept outside the try so that the finally can delete the bts63 rows for Bts8-242 even
            // when an assertion fails.
            uint uiDevUid = ValueValidate.MakeDevUid(DevType.type.Bts8, 242);
            try
            {
                // Bts8-242 unit 2 channel 2 starts a short test 3 s after the stand-in starts.
                string strTest = "{ \"Type\": \"Bts8\", \"DevId\": 242, \"Unit\": 2, \"Chl\": 2, \"StepName\": \"t.xml\", \"TestName\": \"BtsServerTests\", "
                    + "\"Cycles\": 1, \"CapacityAh\": 0.05, \"StartAfter\": 3, "
                    + "\"Steps\": [ { \"Type\": \"CC_Chg\", \"Curr\": 0.5, \"Volt\": 4.2, \"Time\": 4, \"RecordTime\": 1 } ] }";
                using (StandIn server = StandIns.BtsServer(Devices, strTest))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = Connect(server.Port, listEvent, false))
                    {
                        // Looks the channel up afresh on each call; it is null until the channel
                        // list arrives, hence the null check in the first wait.
                        Func<Channel> chl = () => client.LookForAllChls().FirstOrDefault(p => p.DevType == DevType.type.Bts8 && p.DevID == 242 && p.UnitID == 2 && p.ChlID == 2);
                        Assert.True(WaitFor(() => chl() != null && Count(listEvent, NetEvent.type.RecRtData) > 0, 10), "no channel or real-time data");
                        Assert.True(WaitFor(() => chl().WorkTypee == WorkType.type.WT_CHG, 10), "not running: " + server.Text);
                        // With a 0.5 A constant-current step, a current above 0.4 shows the
                        // real-time data reached the channel.
                        Assert.True(chl().Curr > 0.4);
                        Assert.Equal(StepType.type.CC_Chg, chl().StepType);
                        Assert.Equal(0u, chl().Cycle);
                        // The single step lasts 4 s and there is one cycle, so the channel should
                        // then report finished with some charged capacity.
                        Assert.True(WaitFor(() => chl().WorkTypee == WorkType.type.WT_FINISH, 10), "not finished: " + server.Text);
                        Assert.True(chl().CCap > 0);
                        // The Bts8 unit 1 channel runs no test and must still read WT_STOP.
                        Assert.Equal(WorkType.type.WT_STOP, client.LookForAllChls().Single(p => p.DevType == DevType.type.Bts8 && p.UnitID == 1).WorkTypee);
                    }
                }
            }
            finally
            {
                DeleteRows(uiDevUid);
            }
        }

        [Fact]
        public void StoppedServerIsNoticedAndTheClientReconnects()
        {
            List<NetEvent> listEvent = new List<NetEvent>();
            StandIn server = StandIns.BtsServer(Devices, string.Empty);
            int nPort = server.Port;
            Client client = null;
            try
            {
                client = Connect(nPort, listEvent, false);
                Assert.True(WaitFor(() => Count(listEvent, NetEvent.type.GetSvrVersion) > 0, 10), "no login");
                server.Dispose();
                Assert.True(WaitFor(() => Count(listEvent, NetEvent.type.svrOffline) > 0, 10), "no svrOffline");
                Assert.False(client.Connected);

                server = StandIns.BtsServer(Devices, string.Empty, nPort: nPort);
                // Counts above one mean a second online and a second login; the longer limit
                // leaves time for the client's reconnect attempts.
                Assert.True(WaitFor(() => Count(listEvent, NetEvent.type.svrOnline) > 1 && Count(listEvent, NetEvent.type.GetSvrVersion) > 1, 15), "no login again");
                Assert.True(client.Connected);
                Assert.True(WaitFor(() => client.LookForAllChls().Count(p => p.DevType == DevType.type.Bts8) == 3, 10));
            }
            finally
            {
                client?.Dispose();
                server.Dispose();
            }
        }

        [Fact]
        public void PlusMessageLongerThanOnePart_GoesOutSplit_AndComesBackJoined()
        {
            // 60 sub machines make the device information longer than one part (3996 bytes).
            string strUnits = string.Join(", ", Enumerable.Range(1, 60).Select(n => "{ \"Id\": " + n + ", \"Channels\": [ 1 ] }"));
            // One BTS8600 with 60 units of one channel each; the test expects 60 channels with
            // DevID 249.
            using (StandIn server = StandIns.BtsServer("{ \"Type\": \"BTS8600\", \"Id\": 249, \"Units\": [ " + strUnits + " ] }", string.Empty))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server.Port, listEvent, true))
                {
                    // The stand-in's answer comes in parts; the client joins them into the device's channels.
                    Assert.True(WaitFor(() => server.Has("sent in 2 parts") && client.LookForAllChls().Count(p => p.DevID == 249) == 60, 15),
                        "channels: " + client.LookForAllChls().Count + Environment.NewLine + server.Text);

                    // A stop of 2500 channels is longer than one part: it goes out in two, joined by the stand-in.
                    List<Channel> listChl = Enumerable.Range(1, 2500).Select(n => new Channel
                    {
                        DevType = DevType.type.BTS8600,
                        DevID = 249,
                        ChlID = n,
                        WorkType = (uint)WorkType.type.WT_CHG,
                    }).ToList();
                    // Builds 2500 running channels of device 249 so the stop message is longer
                    // than one part.
                    client.SendStop(listChl, false);
                    Assert.True(WaitFor(() => server.Has("joined from 2 parts"), 10), server.Text);
                }
            }
        }
    }
}
