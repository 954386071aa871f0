using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTSCS;
using Common;
using Common.Nda;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;

namespace DravoTor.Tests
{
    /// <summary>
    /// More of Network.Client's device-service calls against the BTS server stand-in (started as
    /// DevServiceTests starts it): the adapter configuration and maps, chamber and external-device
    /// maps, the Plus PLC, Plus device identity and calibration. Its devices use numbers 165-175.
    /// </summary>
    public class DevServiceTests2
    {
        private const string SvrIP = "127.0.0.1";

        private const string Devices =
            "{ \"Type\": \"Bts4\", \"Id\": 165, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"WWJ\", \"Id\": 166, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS8600\", \"Id\": 167, \"Plc\": 2, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
            + "{ \"Type\": \"BTS8600\", \"Id\": 168, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] } ] }";

        private const string PlusDevices =
            "{ \"Type\": \"BTS8600\", \"Id\": 170, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] }, { \"Id\": 2, \"Channels\": [ 1 ] } ] }, "
            + "{ \"Type\": \"BTS8600\", \"Id\": 171, \"Offline\": true, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] } ] }";

        private static string Str(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// A client logged in to the stand-in that lists every device type at once, with the
        /// devices' channels read (done tells when).
        /// </summary>
        private static Client Connect(StandIn server, List<NetEvent> listEvent, Func<Client, bool> done = null)
        {
            Func<Client, DevType.type, ushort, int> chls = (c, t, id) => c.LookForAllChls().Count(p => p.DevType == t && p.DevID == id && p.ChlID > 0);
            return StandIns.Connect(server, listEvent, true, done ?? (c => chls(c, DevType.type.Bts4, 165) == 2 && chls(c, DevType.type.BTS8600, 167) == 2
                && chls(c, DevType.type.BTS8600, 168) == 1 && c.LookForDev(DevType.type.WWJ, 166) != null));
        }

        /// <summary>
        /// An adapter configuration of about nLen bytes with its GUID.
        /// </summary>
        private static string Json(Guid guid, int nLen)
        {
            return "{\"GUID\":\"" + guid + "\",\"Remark\":\"" + new string('x', nLen) + "\"}";
        }

        [Fact]
        public void AdapterConfigurationMapsAndPlcAreKeptByTheStandIn()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    // A binary device: the JSON in PacketSendZwjFile pieces (head, two data pieces,
                    // end with the CRC); the adapter's GUID from the head is the configuration's.
                    Guid adapter = Guid.NewGuid();
                    string strJson = Json(Guid.NewGuid(), 4000);
                    client.SendAllPlcConfigJson(DevType.type.Bts4, 165, strJson, adapter.ToByteArray().ToList());
                    Wait(listEvent, NetEvent.type.SendAdapterJsonConfSuccess);
                    Assert.True(server.Has(string.Format("Bts4-165 adapter configuration kept ({0} bytes, GUID {1})", Encoding.Default.GetByteCount(strJson), adapter)), server.Text);
                    Assert.True(client.AllowSendJsonConfFile(DevType.type.Bts4, 165, new AdapterInfo(), new AdapterDeployItem { IsSendZwj = true }));

                    // A Plus device: put-file blocks of the PLC type; its GUID is the JSON's, which
                    // the adapter request and the device information then report.
                    Guid config = Guid.NewGuid();
                    client.SendAllPlcConfigJson(DevType.type.BTS8600, 167, Json(config, 5000), null);
                    Wait(listEvent, NetEvent.type.SendAdapterJsonConfSuccess, 1);
                    client.SendGetZwjAdapter(client.LookForChls(DevType.type.BTS8600, 167));
                    Assert.Equal(config.ToString(), Wait(listEvent, NetEvent.type.GetZwjAdapterSuccess).Msg1);
                    client.SendAdapterMapPlus((byte)DevType.type.BTS8600, 167, new List<AdapterMapItem>());
                    Wait(listEvent, NetEvent.type.SendAdapterMapSuccess);
                    client.SendGetPlusDevInfo(DevType.type.BTS8600, 167);
                    Device plus = client.LookForDev(DevType.type.BTS8600, 167);
                    Assert.True(WaitFor(() => plus.AdapterGuid.SequenceEqual(config.ToByteArray()), 10), server.Text);
                    Assert.Equal(DevType.AdapterTypes.Share, plus.AdapterType);
                    Assert.Equal("127.0.0.1", plus.AdapterZwjIp);
                    client.SendGetZwjAdapter(client.LookForChls(DevType.type.BTS8600, 168));
                    Wait(listEvent, NetEvent.type.GetZwjAdapterFail);

                    // Chamber maps: on the Plus device through the Plus map, on the WWJ device
                    // through SEND_TEMP_CONFIG and read back; a control of a mapped chamber is
                    // done, of another refused.
                    client.SendTempMap((byte)DevType.type.BTS8600, 167, new List<TempBoxMapItem>
                    {
                        new TempBoxMapItem { ThermostatID = 1, FloorID = 2, ChlID = 1 },
                        new TempBoxMapItem { ThermostatID = 1, FloorID = 2, ChlID = 2 },
                    }, TempBoxMap.Action.Set, OtherDev.type.Temperature);
                    Assert.True(WaitFor(() => plus.TempMap.DicMap.Values.Sum(p => p.Count) == 2, 10), server.Text);
                    client.SendTempMap((byte)DevType.type.WWJ, 166, new List<TempBoxMapItem>
                    {
                        new TempBoxMapItem { ThermostatID = 3, FloorID = 1, UnitID = 1, ChlID = 2 },
                    }, TempBoxMap.Action.Set, OtherDev.type.TempBox);
                    Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.updateTempBoxMap).Any(p => p.DevTypee == DevType.type.WWJ), 10), server.Text);
                    TempBoxMapItem item = client.LookForDev(DevType.type.WWJ, 166).TempMap.DicMap.Values.SelectMany(p => p).Single();
                    Assert.Equal(new[] { 3, 1, 1, 2 }, new[] { item.ThermostatID, item.FloorID, item.UnitID, item.ChlID });
                    client.SendOtherDevCtrl(DevType.type.WWJ, 166, new List<int> { 3 }, OtherDev.type.TempBox, (OtherDev.ctrlType)1);
                    Assert.True(WaitFor(() => server.Has("WWJ-166 external device control 1 of kind 0 3: done"), 10), server.Text);
                    client.SendOtherDevCtrl(DevType.type.WWJ, 166, new List<int> { 4 }, OtherDev.type.TempBox, (OtherDev.ctrlType)1);
                    Wait(listEvent, NetEvent.type.failedTempBoxCtrl);

                    // The Plus PLC: floor 1's high vacuum on, formation results of floor 2 (the
                    // result packet, then the one-result-end control of PLC type 0xfa), floor 1's
                    // pressure set; each kept and followed by the PLC's floors and status, floor 2
                    // keeps each channel's result as its run status (slots 12, 42, 43) and floor 1
                    // the pressure (tenths). Floor 3 is beyond the two.
                    client.SendBedCtrl(DevType.type.BTS8600, 167, 1, PlcStatus.CtrlType.HIGH_VACUUM, true);
                    Wait(listEvent, NetEvent.type.RecPlcData);
                    Assert.True(WaitFor(() => plus.PlcTypee == Device.PlcType.MTW_MAIN, 5));
                    Assert.True(server.Has("PLC BTS8600-167 floor 1 CTRL_HIGH 1: kept"), server.Text);
                    List<int> floor2 = null;
                    Func<int[], bool> runStatus = n => plus.PlcStatusMTWs.PlcStatuss.TryGetValue(1, out floor2) && floor2.Count > 43 && new[] { floor2[12], floor2[42], floor2[43] }.SequenceEqual(n);
                    client.SendFormationResult(DevType.type.BTS8600, 167, 2, 1, true, new[] { 1, 0, 2 });
                    Assert.True(WaitFor(() => runStatus(new[] { 1, 0, 2 }), 10), server.Text);
                    Assert.True(server.Has("PLC BTS8600-167 formation result of floor 2: kept"), server.Text);
                    client.SendFormationResult(DevType.type.BTS8600, 167, 2, 0xfa, true, new[] { 2, 0, 1 });
                    Assert.True(WaitFor(() => runStatus(new[] { 2, 0, 1 }), 10), server.Text);
                    client.SendPreValue(DevType.type.BTS8600, 167, 1, 0xfe, new List<int> { 1 }, new List<float> { 12.5f });
                    List<int> floor1 = null;
                    Assert.True(WaitFor(() => plus.PlcStatusMTWs.PlcStatuss.TryGetValue(0, out floor1) && floor1.FirstOrDefault() == 125, 10), server.Text);
                    client.SendBedOpenClose(DevType.type.BTS8600, 167, 3, true);
                    Assert.True(WaitFor(() => server.Has("PLC BTS8600-167 floor 3 Null 1: refused"), 10), server.Text);
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        [Fact]
        public void PlusDeviceIdentityIsAnsweredOnThePlusPath()
        {
            // A 4.0 server of 2024 allows 256 lower machines: the deletion goes the Plus way too.
            using (StandIn server = StandIns.BtsServer(PlusDevices, strVersion: "Ver_4_0_pre", bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                Func<Client, bool> done = c => c.LookForAllChls().Count(p => p.DevID == 170 && p.ChlID > 0) == 3 && c.LookForDev(DevType.type.BTS8600, 171) != null;
                using (Client client = Connect(server, listEvent, done))
                {
                    Assert.True(client.Allow256Zwj);

                    // The version information: the lower machine's version and serial number, a
                    // sub machine for each unit.
                    client.SendGetVersionInfo(DevType.type.BTS8600, 170, 1, 1, 0);
                    NdaDefine.NdaVersionInfo ver = (NdaDefine.NdaVersionInfo)Wait(listEvent, NetEvent.type.GetVersionInfo).Msg1;
                    Assert.Equal("ZWJ 1", Str(ver.btZwjVer));
                    Assert.Equal("BtsServer stand-in(2024.6.1)", Str(ver.btServerVer));
                    Assert.Equal(2, ver.btAuxXwjCount);
                    Assert.Equal("XWJ 1", Str(ver.auxXwjVer[1].btXwjVer));
                    NdaDefine.NdaZwjSn sn = (NdaDefine.NdaZwjSn)Wait(listEvent, NetEvent.type.GetZwjSnEx).Msg1;
                    Assert.Equal("SIM-BTS8600-170", Str(sn.btSN));
                    Assert.Equal(2024, sn.stGuidTime.wYear);
                    Assert.Equal(3, ((List<NdaDefine.NdaXwjSn>)Wait(listEvent, NetEvent.type.GetXwjSn).Msg1).Count);

                    // A number another device has, or one past a byte, is refused; a free one is
                    // taken, and the device answers under it.
                    client.SendSetDevID(DevType.type.BTS8600, 170, 171);
                    Assert.True(WaitFor(() => server.Has("SET_DEVID BTS8600-170 to 171: refused"), 10), server.Text);
                    client.SendSetDevID(DevType.type.BTS8600, 170, 300);
                    Assert.True(WaitFor(() => server.Has("SET_DEVID BTS8600-170 to 300: refused"), 10), server.Text);
                    client.SendSetDevID(DevType.type.BTS8600, 170, 173);
                    Assert.True(WaitFor(() => server.Has("SET_DEVID BTS8600-170 to 173: done"), 10), server.Text);
                    client.SendRestartZwj(DevType.type.BTS8600, 173);
                    Assert.True(WaitFor(() => server.Has("RESTART_ZWJ BTS8600-173"), 10), server.Text);

                    // The offline device is deleted, the online one is not; the client forgets
                    // each all the same.
                    client.SendDelOfflineDev(DevType.type.BTS8600, 171);
                    Assert.Equal(PacketDefine.RESULT_NO_ERR, Wait(listEvent, NetEvent.type.DelOfflineDev).Result);
                    Assert.Null(client.LookForDev(DevType.type.BTS8600, 171));
                    client.SendDelOfflineDev(DevType.type.BTS8600, 173);
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.DelOfflineDev, 1).Result);
                    Assert.True(server.Has("DEL_OFFLINEDEV BTS8600-171: done"), server.Text);
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        /// <summary>
        /// The calibration message's answer: CaliOk with it, waited for.
        /// </summary>
        private static bool CaliOk(List<NetEvent> listEvent, Common.Cail.CailMessage msg, int nSeconds = 10)
        {
            return WaitFor(() => Events(listEvent, NetEvent.type.CaliOk).Any(p => p.Msg1 == msg), nSeconds);
        }

        [Fact]
        public void PlusCalibrationAnswersTheBoxAndItsRangeLimits()
        {
            const string strDevices = "{ \"Type\": \"BTS8600\", \"Id\": 174, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";
            using (StandIn server = StandIns.BtsServer(strDevices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent, c => c.LookForAllChls().Count(p => p.DevID == 174 && p.ChlID > 0) == 2))
                {
                    // SEND_CALI_PLUS: the answers come in Plus packets (version 1).
                    Common.Cail.CailMessage connect = new Common.Cail.CailMessage();
                    client.SendCaliXWJConnect(DevType.type.BTS8600, 174, 1, connect);
                    Assert.True(CaliOk(listEvent, connect), server.Text);
                    Assert.Equal("SIM", client.GetCailBox(DevType.type.BTS8600, 174, 0).clientType);

                    Common.Cail.CailMessage board = new Common.Cail.CailMessage();
                    client.SendCaliXWJGetBaseInfo(DevType.type.BTS8600, 174, 1, board);
                    Assert.True(CaliOk(listEvent, board), server.Text);
                    Common.Cail.CailBox box = client.GetCailBox(DevType.type.BTS8600, 174, 0);
                    Assert.Equal(new[] { 1, 2, 1, 2 }, new[] { box.BoardNo, box.LogicChannelNum, box.VoltRangeNum, box.CurrRangeNum });

                    // The voltage range: the channels' until the box is given limits, then those.
                    Common.Cail.CailMessage range = new Common.Cail.CailMessage { nRangeIndex = 0 };
                    client.SendCaliXWJGetVoltBaseInfo(DevType.type.BTS8600, 174, 1, 0, range);
                    Assert.True(CaliOk(listEvent, range), server.Text);
                    Assert.Equal(5.0, box.CVRangeHigh[0], 6);
                    Common.Cail.CailMessage limit = new Common.Cail.CailMessage();
                    client.SendCaliXWJSetVoltMaxMinLimit(DevType.type.BTS8600, 174, 1, 4.2, 2.5, 1, 0, limit);
                    Assert.True(CaliOk(listEvent, limit), server.Text);
                    range = new Common.Cail.CailMessage { nRangeIndex = 0 };
                    client.SendCaliXWJGetVoltBaseInfo(DevType.type.BTS8600, 174, 1, 0, range);
                    Assert.True(CaliOk(listEvent, range), server.Text);
                    Assert.Equal(new[] { 4.2, 2.5 }, new[] { Math.Round(box.CVRangeHigh[0], 6), Math.Round(box.CVRangeLow[0], 6) });

                    // Box 2 is not there: it refuses and no CaliOk comes.
                    Common.Cail.CailMessage wrong = new Common.Cail.CailMessage();
                    client.SendCaliXWJGetBaseInfo(DevType.type.BTS8600, 174, 2, wrong);
                    Assert.False(CaliOk(listEvent, wrong, 2));
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }
    }
}
