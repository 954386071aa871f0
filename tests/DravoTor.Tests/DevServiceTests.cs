extern alias mysqldata;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BTSCS;
using Common;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;
using MySqlClient = mysqldata::MySql.Data.MySqlClient;

namespace DravoTor.Tests
{
    /// <summary>
    /// Network.Client's device-service calls (device identity, user rights, upgrades) through the
    /// real client against the BTS server stand-in (stubs/BtsServer), started as a process on a
    /// free port with settings of its own. Its devices use numbers no other test uses (161-169);
    /// no test here starts a test run; the BMS frames the client saves in bts63 are deleted afterwards.
    /// </summary>
    public class DevServiceTests
    {
        private const string SvrIP = "127.0.0.1";

        /// <summary>
        /// Bts4-161 has two units holding three channels and a Plc setting; Bts4-162 has one
        /// channel and is told to fail an upgrade at block 1; BTS8600-164 has two channels and only
        /// appears when bPlus lists it.
        /// </summary>
        private const string Devices =
            "{ \"Type\": \"Bts4\", \"Id\": 161, \"Plc\": 2, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] }, { \"Id\": 2, \"Channels\": [ 1 ] } ] }, "
            + "{ \"Type\": \"Bts4\", \"Id\": 162, \"FailUpgradeAt\": 1, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] } ] }, "
            + "{ \"Type\": \"BTS8600\", \"Id\": 164, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";

        /// <summary>
        /// A client logged in to the stand-in with the devices' channels read (with bPlus it lists
        /// every device type at once, the Plus device too), and the events it sent to its parent.
        /// </summary>
        private static Client Connect(StandIn server, List<NetEvent> listEvent, bool bPlus = false)
        {
            // Only entries with ChlID above 0 count as channels. Bts4 gives 3 (161: 2 + 1) plus 1
            // (162), which is the 4 awaited below.
            Func<Client, DevType.type, int> chls = (c, t) => c.LookForAllChls().Count(p => p.DevType == t && p.ChlID > 0);
            // Without bPlus the BTS8600 condition is skipped, so only the four Bts4 channels are
            // awaited.
            return StandIns.Connect(server, listEvent, bPlus, c => chls(c, DevType.type.Bts4) == 4 && (!bPlus || chls(c, DevType.type.BTS8600) == 2));
        }

        private static string Str(object bytes)
        {
            // Device text comes in fixed-size byte fields padded with zeros, so the trailing NULs
            // are cut before comparing. Anything other than a byte[] makes the cast throw.
            return Encoding.UTF8.GetString((byte[])bytes).TrimEnd('\0');
        }

        [Fact]
        public void DeviceIdentityIsAnsweredFromTheStandInsDevices()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    client.SendGetZwjSn(DevType.type.Bts4, 161, null);
                    Assert.Equal("SIM-Bts4-161", Str(Wait(listEvent, NetEvent.type.GetZwjSn).Msg1));
                    client.SendGetZwjVer(DevType.type.Bts4, 161, null);
                    Assert.Equal("ZWJ 1", Str(Wait(listEvent, NetEvent.type.GetZwjVer).Msg1));
                    client.SendGetXwjVer(DevType.type.Bts4, 161, 2);
                    NetEvent xwjVer = Wait(listEvent, NetEvent.type.GetXwjVer);
                    Assert.Equal("XWJ 1", Str(xwjVer.Msg1));
                    Assert.Equal(2, xwjVer.UnitID);
                    client.SendGetZwjIP(DevType.type.Bts4, 161);
                    // The address is packed with 127 in the low byte and 1 in the high byte, so
                    // read low byte first it is the loopback address.
                    Assert.Equal((uint)(127 | 1 << 24), (uint)Wait(listEvent, NetEvent.type.GetZwjIP).Msg1);
                    client.SendGetXwjSn(DevType.type.Bts4, 161, 1, 1, 0);
                    Wait(listEvent, NetEvent.type.GetXwjSn);
                    client.SendGetXwjVerEx(DevType.type.Bts4, 161);
                    Wait(listEvent, NetEvent.type.GetXwjVerEx);
                    client.SendGetVersionInfo(DevType.type.Bts4, 161, 1, 1, 0);
                    Wait(listEvent, NetEvent.type.GetVersionInfo);
                    // The device record held by the client picks up the version too, not only the
                    // event. Its text is NUL-padded as well.
                    Assert.True(WaitFor(() => client.LookForDev(DevType.type.Bts4, 161).ZwjVer.TrimEnd((char)0) == "ZWJ 1", 5));

                    // The remark set is kept and read back.
                    client.SendSetDevInfo(DevType.type.Bts4, 161, "rack 3 左");
                    Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.getDevInfo).Any(p => (string)p.Msg2 == "rack 3 左"), 10), "no remark");

                    // A number another device has is refused; a free one is taken.
                    client.SendSetDevID(DevType.type.Bts4, 162, 161);
                    // 161 is already taken by another device, so renumbering 162 to it fails and
                    // the event names the device that asked.
                    Assert.Equal(162, Wait(listEvent, NetEvent.type.FailedModifyDevID).DevID);
                    client.SendSetDevID(DevType.type.Bts4, 162, 163);
                    Assert.True(WaitFor(() => server.Has("SET_DEVID Bts4-162 to 163: done"), 10), server.Text);
                    client.SendGetZwjSn(DevType.type.Bts4, 163, null);
                    // The first GetZwjSn answer is still in the list, so the reply for the
                    // renumbered device is the one at index 1.
                    Assert.Equal("SIM-Bts4-163", Str(Wait(listEvent, NetEvent.type.GetZwjSn, 1).Msg1));

                    // An online device is not deleted; the client forgets it all the same.
                    client.SendDelOfflineDev(DevType.type.Bts4, 163);
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.DelOfflineDev).Result);
                    client.SendRestartZwj(DevType.type.Bts4, 161);
                    Assert.True(WaitFor(() => server.Has("RESTART_ZWJ Bts4-161"), 10), server.Text);
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        [Fact]
        public void UserRightsAreKeptByTheStandIn()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    client.SendGetPopedom(new PacketGetPopedom(), null);
                    NetEvent get = Wait(listEvent, NetEvent.type.getPopedom);
                    List<PacketGetPopedomResp.UGroupInfo> listGroup = (List<PacketGetPopedomResp.UGroupInfo>)get.Msg1;
                    List<PacketGetPopedomResp.UserInfo> listUser = (List<PacketGetPopedomResp.UserInfo>)get.Msg2;
                    Assert.Equal(new[] { "admin" }, listGroup.Select(p => Str(p.UserGroup)).ToArray());
                    Assert.Equal(new[] { "admin" }, listUser.Select(p => p.UserStr).ToArray());

                    // Enough users that the answer comes in more than one frame.
                    listGroup.Add(new PacketGetPopedomResp.UGroupInfo { UserGroup = Encoding.UTF8.GetBytes("operators") });
                    // The 60 operators plus admin make 61 users, which is enough for the answer to
                    // span several frames, as the comment above says.
                    for (int i = 0; i < 60; i++)
                    {
                        listUser.Add(new PacketGetPopedomResp.UserInfo
                        {
                            User = Encoding.UTF8.GetBytes("operator" + i),
                            Pwd = Encoding.UTF8.GetBytes("pwd" + i),
                            UserGroup = Encoding.UTF8.GetBytes("operators"),
                        });
                    }
                    // EncodeBuf packs both lists into the one buffer that SetPopedom sends.
                    client.SendSetPopedom(new PacketSetPopedom { DataBuf = PacketGetPopedomResp.EncodeBuf(listGroup, listUser) }, null);
                    Assert.Equal(PacketDefine.RESULT_NO_ERR, Wait(listEvent, NetEvent.type.SetPopedom).Result);
                    client.SendGetPopedom(new PacketGetPopedom(), null);
                    get = Wait(listEvent, NetEvent.type.getPopedom, 1);
                    List<PacketGetPopedomResp.UserInfo> listUserRead = (List<PacketGetPopedomResp.UserInfo>)get.Msg2;
                    Assert.Equal(61, listUserRead.Count);
                    // Index 60 is the last of the 61 users, so the order sent is kept: admin
                    // first, then operator0 to operator59.
                    Assert.Equal("operator59", listUserRead[60].UserStr);
                    Assert.Equal("pwd59", Str(listUserRead[60].Pwd));

                    // Users without an admin group are refused, and the kept ones stay.
                    client.SendSetPopedom(new PacketSetPopedom { DataBuf = PacketGetPopedomResp.EncodeBuf(listGroup.Skip(1).ToList(), listUser.Skip(1).ToList()) }, null);
                    // Skip(1) drops the admin group and the admin user, leaving no admin group, so
                    // the set is refused. The next read still shows the earlier 61 users.
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.SetPopedom, 1).Result);
                    client.SendGetPopedom(new PacketGetPopedom(), null);
                    Assert.Equal(61, ((List<PacketGetPopedomResp.UserInfo>)Wait(listEvent, NetEvent.type.getPopedom, 2).Msg2).Count);

                    // SetUserLoginSuccess only marks the client's own login state from the group
                    // and user given; no request is involved. LoginOut clears that state again.
                    client.SetUserLoginSuccess(listGroup[0], listUserRead[0]);
                    Assert.True(client.IsUserLogin);
                    Assert.Equal("admin", client.CurrUserName);
                    client.LoginOut();
                    Assert.False(client.IsUserLogin);
                }
            }
        }

        [Fact]
        public void UpgradesGoOutInBlocksAndTheNewVersionIsReported()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    // A lower machine's program of three blocks; its first line is its version.
                    byte[] program = Encoding.ASCII.GetBytes("ZWJ 2.0.7\n").Concat(Enumerable.Range(0, 8000).Select(p => (byte)p)).ToArray();
                    client.SendUpdateZwj((byte)DevType.type.Bts4, 161, program);
                    Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.SendUpdateZwj).Count == 3, 10), "blocks answered: " + Events(listEvent, NetEvent.type.SendUpdateZwj).Count);
                    Assert.All(Events(listEvent, NetEvent.type.SendUpdateZwj), p => Assert.Equal(PacketDefine.RESULT_NO_ERR, p.Result));
                    Assert.True(server.Has("lower machine upgraded to ZWJ 2.0.7 (8010 bytes)"), server.Text);
                    client.SendGetZwjVer(DevType.type.Bts4, 161, null);
                    Assert.Equal("ZWJ 2.0.7", Str(Wait(listEvent, NetEvent.type.GetZwjVer).Msg1));

                    // The sub machines of units 1 and 2: progress for each, then their version.
                    byte[] xwj = Encoding.ASCII.GetBytes("XWJ 3.1\n").Concat(new byte[100]).ToArray();
                    // Both units get the same 108-byte program. Four progress events are awaited
                    // for the two units.
                    client.SendUpdateXwj((byte)DevType.type.Bts4, 161, new List<byte> { 1, 2 }, xwj, ChlType.type.CHLTYPE_XWJ);
                    Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.updateXwjProgress).Count == 4, 10), "progress: " + server.Text);
                    NetEvent last = Events(listEvent, NetEvent.type.updateXwjProgress).Last();
                    // The last progress event carries 100 as its third value, after the values for
                    // the last unit.
                    Assert.Equal(new object[] { 2u, 1u, 100u }, new[] { last.Msg1, last.Msg2, last.Msg3 });
                    client.SendGetXwjVer(DevType.type.Bts4, 161, 2);
                    Assert.Equal("XWJ 3.1", Str(Wait(listEvent, NetEvent.type.GetXwjVer).Msg1));

                    // TFTP: the device takes the file named and runs its version.
                    string strFile = Path.Combine(Path.GetTempPath(), "DevServiceTests-" + Guid.NewGuid().ToString("N") + ".bin");
                    File.WriteAllBytes(strFile, Encoding.ASCII.GetBytes("ZWJ 2.1 tftp\n\u0001\u0002"));
                    try
                    {
                        client.SendSetTftp(DevType.type.Bts4, 161, FtpUpgradeType.UpgradeType.start, strFile, 69);
                        Assert.Equal(PacketDefine.RESULT_NO_ERR, Wait(listEvent, NetEvent.type.SetTftp).Result);
                        client.SendGetVersionInfo(DevType.type.Bts4, 161, 0, 0, 0);
                        // The version reaches the client only through the GetVersionInfo request
                        // sent just before this wait.
                        Assert.True(WaitFor(() => client.LookForDev(DevType.type.Bts4, 161).ZwjVer.TrimEnd((char)0) == "ZWJ 2.1 tftp", 10), client.LookForDev(DevType.type.Bts4, 161).ZwjVer);
                    }
                    finally
                    {
                        File.Delete(strFile);
                    }
                    // The file is deleted by now, so the same request fails. It is the second
                    // SetTftp answer, at index 1.
                    client.SendSetTftp(DevType.type.Bts4, 161, FtpUpgradeType.UpgradeType.start, strFile, 69);
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.SetTftp, 1).Result);
                }
            }
        }

        [Fact]
        public void PlusUpgradesGoOutInPutFileBlocksAndByTftp()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent, true))
                {
                    // The sub machine of unit 1 (bit 1 of the first byte) of BTS8600-164.
                    byte[] program = Encoding.ASCII.GetBytes("XWJ 5.0\n").Concat(Enumerable.Range(0, 8000).Select(p => (byte)(p * 7))).ToArray();
                    // 0x02 is the unit mask byte, so only unit 1 is upgraded. The program is 8
                    // header bytes plus 8000 data bytes, 8008 in all.
                    client.SendUpdateXwj((byte)DevType.type.BTS8600, 164, new List<byte> { 0x02 }, program, ChlType.type.CHLTYPE_XWJ);
                    Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.updateXwjProgress).Count == 2, 10), "progress: " + server.Text);
                    // The Plus path gives three SendUpdateXwj answers, one per put-file block, and
                    // two progress events.
                    Assert.Equal(3, Events(listEvent, NetEvent.type.SendUpdateXwj).Count);
                    NetEvent last = Events(listEvent, NetEvent.type.updateXwjProgress).Last();
                    Assert.Equal(new object[] { 1u, 0u, 100u }, new[] { last.Msg1, last.Msg2, last.Msg3 });
                    Assert.True(server.Has("BTS8600-164 sub machines 1 upgraded to XWJ 5.0 (8008 bytes)"), server.Text);

                    // TFTP of the central board's program; a file that is not there fails.
                    string strFile = Path.Combine(Path.GetTempPath(), "DevServiceTests-" + Guid.NewGuid().ToString("N") + ".bin");
                    File.WriteAllBytes(strFile, Encoding.ASCII.GetBytes("CB 1.2\n"));
                    try
                    {
                        client.SendSetTftp(DevType.type.BTS8600, 164, FtpUpgradeType.UpgradeType.CentralBoardNeiLuHePrg, strFile, 69);
                        Assert.Equal(PacketDefine.RESULT_NO_ERR, Wait(listEvent, NetEvent.type.SetTftp).Result);
                    }
                    finally
                    {
                        File.Delete(strFile);
                    }
                    // As in the binary test, the deleted file makes the request fail, and the
                    // answer is the second SetTftp event.
                    client.SendSetTftp(DevType.type.BTS8600, 164, FtpUpgradeType.UpgradeType.CentralBoardNeiLuHePrg, strFile, 69);
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.SetTftp, 1).Result);
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        [Fact]
        public void UpgradeThatFailsPartWayStopsAndKeepsTheOldVersion()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    // Bts4-162 fails at its second block (FailUpgradeAt 1): the client stops there.
                    client.SendUpdateZwj((byte)DevType.type.Bts4, 162, Encoding.ASCII.GetBytes("ZWJ 9\n").Concat(new byte[8000]).ToArray());
                    // Index 1 is the answer to the second block, where FailUpgradeAt 1 makes
                    // Bts4-162 fail.
                    NetEvent failed = Wait(listEvent, NetEvent.type.SendUpdateZwj, 1);
                    Assert.Equal(PacketDefine.RESULT_FAILED, failed.Result);
                    // Msg2 is the failing block's index (1) and Msg3 the total number of blocks
                    // (3, for 6 + 8000 bytes).
                    Assert.Equal(1, failed.Msg2);
                    Assert.Equal(3, failed.Msg3);
                    // The pause gives any further block time to go out; the count of 2 (block 0's
                    // success and block 1's failure) shows that none did.
                    Thread.Sleep(500);
                    Assert.Equal(2, Events(listEvent, NetEvent.type.SendUpdateZwj).Count);
                    Assert.True(server.Has("upgrade of Bts4-162 failed at block 1 of 3"), server.Text);
                    client.SendGetZwjVer(DevType.type.Bts4, 162, null);
                    // Bts4-162 still reports its starting version, so the failed upgrade left it
                    // unchanged.
                    Assert.Equal("ZWJ 1", Str(Wait(listEvent, NetEvent.type.GetZwjVer).Msg1));
                }
            }
        }
        [Fact]
        public void FormationPlcAndBedsKeepTheirStateAndPushIt()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    Device dev = client.LookForDev(DevType.type.Bts4, 161);

                    // Jig 1 of Bts4-161's PLC (type 2): its results, then its tray put; each
                    // answered and followed by the PLC's status.
                    client.SendFormationResult(DevType.type.Bts4, 161, 1, 2, false, new[] { 1, 2, 3 });
                    // Msg2 and Msg3 echo the jig (1) and the type (2) that were sent.
                    NetEvent result = Wait(listEvent, NetEvent.type.FormationResult);
                    Assert.Equal(PacketDefine.RESULT_NO_ERR, result.Result);
                    Assert.Equal(new object[] { 1, 2 }, new[] { result.Msg2, result.Msg3 });
                    Wait(listEvent, NetEvent.type.RecPlcData);
                    Assert.True(WaitFor(() => (int)dev.PlcTypee == 2, 5));
                    client.SendPutTrayStatus(DevType.type.Bts4, 161, 1, 2, true);
                    Assert.Equal(PacketDefine.RESULT_NO_ERR, Wait(listEvent, NetEvent.type.FormationResult, 1).Result);
                    Assert.True(server.Has("PLC Bts4-161 jig 1 type 2: kept"), server.Text);

                    // Bts4-162 has no PLC; jig 3 is beyond Bts4-161's two.
                    client.SendFormationResult(DevType.type.Bts4, 162, 1, 2, false, new[] { 1 });
                    // Results for 162 and the preset value for jig 3 both answer as
                    // FormationResult events, here at indexes 2 and 3 behind the first two.
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.FormationResult, 2).Result);
                    client.SendPreValue(DevType.type.Bts4, 161, 3, 2, new List<int> { 50 }, null);
                    Assert.Equal(PacketDefine.RESULT_FAILED, Wait(listEvent, NetEvent.type.FormationResult, 3).Result);

                    // The beds: floor 2 opened, then floor 1's high vacuum on; the status pushed
                    // after each reaches the device.
                    client.SendBedOpenClose(DevType.type.Bts4, 161, 2, true);
                    // Opening floor 2 sets bit 8, so Status is 256.
                    Assert.True(WaitFor(() => dev.PlcStatusN2.Status == 1UL << 8, 10), "bed status " + dev.PlcStatusN2.Status);
                    client.SendBedCtrl(DevType.type.Bts4, 161, 1, PlcStatus.CtrlType.HIGH_VACUUM, true);
                    // The high vacuum of floor 1 adds bit 5 to bit 8, so Status is 288.
                    Assert.True(WaitFor(() => dev.PlcStatusN2.Status == (1UL << 8 | 1UL << 5), 10), "bed status " + dev.PlcStatusN2.Status);

                    // No external devices: a chamber control fails.
                    client.SendOtherDevCtrl(DevType.type.Bts4, 161, new List<int> { 1 }, OtherDev.type.TempBox, (OtherDev.ctrlType)1);
                    // With no external devices, the chamber control ends in failedTempBoxCtrl.
                    Wait(listEvent, NetEvent.type.failedTempBoxCtrl);
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        /// <summary>
        /// The calibration message's answer: CaliOk with it, waited for.
        /// </summary>
        private static bool CaliOk(List<NetEvent> listEvent, Common.Cail.CailMessage msg, int nSeconds = 10)
        {
            // Answers are matched to the message object passed in, so each calibration call below
            // uses a fresh CailMessage. False means no answer arrived within nSeconds.
            return WaitFor(() => Events(listEvent, NetEvent.type.CaliOk).Any(p => p.Msg1 == msg), nSeconds);
        }

        [Fact]
        public void CalibrationPointsAreKeptPerChannelAndUsedByTheMeasure()
        {
            using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
            {
                List<NetEvent> listEvent = new List<NetEvent>();
                using (Client client = Connect(server, listEvent))
                {
                    Common.Cail.CailMessage work = new Common.Cail.CailMessage();
                    client.CailZWJCheckWork(DevType.type.Bts4, 161, work);
                    Assert.True(CaliOk(listEvent, work), server.Text);
                    // After the work check, the box held for index 0 reports no device work.
                    Assert.False(client.GetCailBox(DevType.type.Bts4, 161, 0).haveDevWork);

                    // Channels 1 and 2 of box 1 occupied for calibration, then read back.
                    Common.Cail.CailMessage occupy = new Common.Cail.CailMessage();
                    client.CailZWJOccupy(DevType.type.Bts4, 161, 1, new Dictionary<int, byte> { { 0, 3 } }, occupy);
                    Assert.True(CaliOk(listEvent, occupy), server.Text);
                    Common.Cail.CailMessage occupied = new Common.Cail.CailMessage();
                    client.CailZWJCheckOccupy(DevType.type.Bts4, 161, occupied);
                    Assert.True(CaliOk(listEvent, occupied), server.Text);
                    Assert.True(client.GetCailChannel(DevType.type.Bts4, 161, 1).IsOccupy);
                    Assert.False(client.GetCailChannel(DevType.type.Bts4, 161, 2).IsOccupy);

                    Common.Cail.CailMessage connect = new Common.Cail.CailMessage();
                    client.SendCaliXWJConnect(DevType.type.Bts4, 161, 1, connect);
                    Assert.True(CaliOk(listEvent, connect), server.Text);
                    Assert.Equal("SIM", client.GetCailBox(DevType.type.Bts4, 161, 0).clientType);
                    Assert.Single(client.LookForBox(DevType.type.Bts4, 161).Where(p => p.clientType == "SIM"));

                    // The idle channel measures 0 V; with B written it measures B.
                    Common.Cail.CailMessage measure = new Common.Cail.CailMessage();
                    client.SendCaliXWJGetVoltCurr(DevType.type.Bts4, 161, 1, 1, 0, measure);
                    Assert.True(CaliOk(listEvent, measure), server.Text);
                    // Before any calibration data is written, the raw reading of 0 measures 0 V.
                    Assert.Equal(0, measure.VolValue);
                    Common.Cail.CailMessage write = new Common.Cail.CailMessage();
                    KBValue kb = new KBValue { lAD_K = 1000000, lAD_B = 100000, lADHighPoint = 5000000, lADLowPoint = 0 };
                    client.SendSendCaliXWJSetCaliData(DevType.type.Bts4, 161, 1, 1, kb, true, 1, (byte)Common.Cail.CailEnum.StepADType.ALLVChl, false, 0, write, false);
                    Assert.True(CaliOk(listEvent, write), server.Text);
                    Assert.True(server.Has("calibration of Bts4-161-1-1 type ALLVChl segment 1: K 1000000 B 100000"), server.Text);
                    measure = new Common.Cail.CailMessage();
                    client.SendCaliXWJGetVoltCurr(DevType.type.Bts4, 161, 1, 1, 0, measure);
                    Assert.True(CaliOk(listEvent, measure), server.Text);
                    // The expected value is B taken as the kv unit and converted to base units,
                    // compared to 6 decimal places.
                    Assert.Equal(SystemUnit.ToBaseValue(100000, Unit.UnitIndex.kv), measure.VolValue, 6);
                    Common.Cail.CailMessage read = new Common.Cail.CailMessage();
                    client.SendCaliXWJGetCaliData(DevType.type.Bts4, 161, 1, 1, Common.Cail.CailEnum.StepADType.ALLVChl, 1, 0, read);
                    Assert.True(CaliOk(listEvent, read), server.Text);

                    // Box 1 has no channel 5: the box refuses and no CaliOk comes.
                    Common.Cail.CailMessage wrong = new Common.Cail.CailMessage();
                    client.SendCaliXWJGetVoltCurr(DevType.type.Bts4, 161, 1, 5, 0, wrong);
                    Assert.True(WaitFor(() => server.Has("box 1 channel 5: no such channel"), 10), server.Text);
                    Assert.False(CaliOk(listEvent, wrong, 1));

                    // RemoveCaliBoxChlInfo clears the calibration boxes the client holds, so
                    // LookForBox returns none.
                    client.RemoveCaliBoxChlInfo();
                    Assert.Empty(client.LookForBox(DevType.type.Bts4, 161));
                    Assert.DoesNotContain("not served", server.Text);
                }
            }
        }

        /// <summary>
        /// Builds one frame set of the given send type, with one message per id: 4 data bytes, a
        /// 100 ms interval and a single send.
        /// </summary>
        private static Common.DBC Dbc(Common.DBC.Type type, params uint[] ids)
        {
            Common.DBC dbc = new Common.DBC { sendType = type };
            foreach (uint id in ids)
            {
                dbc.messages.Add(new ActivateMsgItem { MsgID = id, ListActivateData = new List<byte> { 1, 2, 3, 4 }, Interval = 100, SendNum = 1 });
            }
            return dbc;
        }

        [Fact]
        public void BmsFramesAreKeptPerChannelAndTheBmsSearchFindsThem()
        {
            try
            {
                using (StandIn server = StandIns.BtsServer(Devices, bDatabase: false))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = Connect(server, listEvent, true))
                    {
                        // A Bts4 channel: the frames go out (SEND_DBC) and a stop clears them.
                        List<Channel> listChl = client.LookForAllChls().Where(p => p.DevID == 161 && p.UnitID == 1 && p.ChlID == 2).ToList();
                        client.SendBmsData(listChl, new List<Common.DBC> { Dbc(Common.DBC.Type.BIN, 0x100, 0x101) });
                        Assert.True(WaitFor(() => server.Has("Bts4-161-1-2 sends 2 CAN, 0 RS485, 0 SMBUS frames"), 10), server.Text);
                        client.StopSendBms(listChl, CmdSendDBC.StopType.CanBin);
                        Assert.True(WaitFor(() => server.Has("Bts4-161-1-2 sends 0 CAN, 0 RS485, 0 SMBUS frames"), 10), server.Text);

                        // A Plus channel: the frames go out (CmdSendDBCPlus), then the BMS search on its
                        // device finds their id and the BMS's answer to the wake-up message.
                        List<Channel> listPlus = client.LookForAllChls().Where(p => p.DevID == 164 && p.ChlID == 1).ToList();
                        client.SendBmsDataPlus(listPlus, new List<Common.DBC> { Dbc(Common.DBC.Type.VAL, 0x200) });
                        Assert.True(WaitFor(() => server.Has("BTS8600-164-1-1 sends 1 CAN"), 10), server.Text);
                        SearchBmsID start = new SearchBmsID { CmdType = SearchBmsID.CmdTypes.SETCFG, DevType = DevType.type.BTS8600, DevID = 164, CanID = 1 };
                        // Along with the 0x7E0 message, this is the setup the search runs with. It
                        // is the first of two searches sent in one call.
                        start.CanInfo.CanItem.SearchTime = "0";
                        start.CanInfo.CanItem.ListActivateMsg.Add(new ActivateMsgItem { MsgID = 0x7E0, ListActivateData = new List<byte> { 2, 0x10, 1 }, SendNum = 1 });
                        SearchBmsID result = new SearchBmsID { CmdType = SearchBmsID.CmdTypes.GETRESULT, DevType = DevType.type.BTS8600, DevID = 164, CanID = 1 };
                        // Start and result go in one call, and each gives one SearchBmsIdSuccess.
                        // The result is the second of them.
                        client.SendSearchBmsIdPlus(listPlus, new List<SearchBmsID> { start, result });
                        Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.SearchBmsIdSuccess).Count == 2, 10), server.Text);
                        PacketSearchBmsIdResp found = (PacketSearchBmsIdResp)Events(listEvent, NetEvent.type.SearchBmsIdSuccess)[1].Msg1;
                        Assert.Equal(SearchBmsID.CmdTypes.GETRESULT, found.SearchType);
                        // SearchResult is read as consecutive 4-byte ids, so its 8 bytes give two:
                        // the frame sent earlier (0x200) and the BMS's answer (0x7E8).
                        Assert.Equal(new uint[] { 0x200, 0x7E8 }, Enumerable.Range(0, found.SearchResult.Length / 4).Select(i => BitConverter.ToUInt32(found.SearchResult, i * 4)).ToArray());

                        // No search has run on bus 2: its result is refused.
                        client.SendSearchBmsIdPlus(listPlus, new List<SearchBmsID> { new SearchBmsID { CmdType = SearchBmsID.CmdTypes.GETRESULT, DevType = DevType.type.BTS8600, DevID = 164, CanID = 2 } });
                        // Bus 2 has had no search, so its GETRESULT ends in SearchBmsIdFail.
                        Wait(listEvent, NetEvent.type.SearchBmsIdFail);
                        Assert.DoesNotContain("not served", server.Text);
                        // The refusal releases the device's queue: the next search is answered.
                        client.SendSearchBmsIdPlus(listPlus, new List<SearchBmsID> { result });
                        // The third success shows the refusal did not leave the device's queue
                        // blocked.
                        Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.SearchBmsIdSuccess).Count == 3, 10), server.Text);
                    }
                }
            }
            finally
            {
                DeleteSavedFrames();
            }
        }

        /// <summary>
        /// The frames the client saved (CmdSendDBC: RightSendBinData_yyyy) for the devices here.
        /// </summary>
        private static void DeleteSavedFrames()
        {
            // The table carries the current year, so rows saved near a year change may land in a
            // table this does not clean.
            string strTable = "RightSendBinData" + DateTime.Now.ToString("_yyyy");
            string strConn = string.Format("Server={0};Database=bts63;User Id=BtsClient;Password=<mysql-password>;SslMode=None", SvrIP);
            using (MySqlClient.MySqlConnection conn = new MySqlClient.MySqlConnection(strConn))
            {
                conn.Open();
                MySqlClient.MySqlCommand cmd = new MySqlClient.MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'bts63' AND table_name = @table", conn);
                cmd.Parameters.AddWithValue("@table", strTable);
                // If no table was created this year, there is nothing to delete and the method
                // returns.
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                {
                    return;
                }
                // 163 is included because the identity test renumbers Bts4-162 to 163, and 164 is
                // the BTS8600. Each device's uid is built the same way the client stores it.
                foreach (uint uiDevUid in new[] { 161, 162, 163 }.Select(p => ValueValidate.MakeDevUid(DevType.type.Bts4, (ushort)p))
                    .Concat(new[] { ValueValidate.MakeDevUid(DevType.type.BTS8600, 164) }))
                {
                    cmd = new MySqlClient.MySqlCommand(string.Format("DELETE FROM `{0}` WHERE dev_uid = @uid", strTable), conn);
                    cmd.Parameters.AddWithValue("@uid", uiDevUid);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
