/*
 * Encodes packets into byte lists with their Encode method and decodes them back. It checks frame
 * sizes, head fields, command codes, and rejection of changed and cut-short data. The last two
 * tests build server commands on a RecordingNet, which keeps every packet handed to SendCmd
 * instead of sending it. With it they check the stage name each command is queued under and its
 * single resend after a time-out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using Network;
using UPGRADE_ZWJ;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>The BTS server frame (PacketDefine), the ZWJ upgrade packets and the command queue's stage names.</summary>
    public class PacketTests
    {
        private class RecordingNet : OnLineInterface
        {
            /// <summary>
            /// Packets in send order; a resend adds the same object again.
            /// </summary>
            public readonly List<BTSCS.Packet> Sent = new List<BTSCS.Packet>();

            public void SendCmd(BTSCS.Packet packet)
            {
                Sent.Add(packet);
            }
        }

        private static List<byte> Encode(BTSCS.Packet packet)
        {
            List<byte> data = new List<byte>();
            packet.Encode(data);
            return data;
        }

        [Fact]
        public void RtDataPackets_EachVersionHasItsRecordLayout_AndDecodesWhatItEncodes()
        {
            // One record each: 1-byte ids in 70/76, 2-byte ids from the Ex kinds on; one capacity
            // in 70, charge/discharge capacity and energy from 76 on; test id, sequence id and total
            // time from 79 on; the data-file sequence id in 80.
            Assert.Equal(36, RtRecordLength(new PacketRtData70 { ListRtData = { new PacketRtData70.RtData() } }));
            // Each Ex kind is 2 bytes longer than its base kind: 36 to 38, and 48 to 50.
            Assert.Equal(38, RtRecordLength(new PacketRtData70Ex { ListRtData = { new PacketRtData70Ex.RtData() } }));
            Assert.Equal(48, RtRecordLength(new PacketRtData76 { ListRtData = { new PacketRtData76.RtData() } }));
            Assert.Equal(50, RtRecordLength(new PacketRtData76Ex { ListRtData = { new PacketRtData76Ex.RtData() } }));
            Assert.Equal(62, RtRecordLength(new PacketRtData79 { ListRtData = { new PacketRtData79.RtData() } }));
            // From 79 to 80 the record grows by 4 bytes, from 62 to 66.
            Assert.Equal(66, RtRecordLength(new PacketRtData80 { ListRtData = { new PacketRtData80.RtData() } }));

            // The values test field widths: channel id 300 needs two bytes, temperature and
            // current are negative, and sequence ids pass 65535.
            PacketRtData80 sent = new PacketRtData80 { DevType = 0x13, DevID = 4, UnitID = 2 };
            sent.ListRtData.Add(new PacketRtData80.RtData
            {
                ChlID = 300, AuxChlID = 0, DataFlag = 1, Cycle = 7, StepID = 3, StepType = 2, WorkType = 1,
                TestTime = 3600, Volt = 3.65f, Curr = -1.5f, IR = 12, Temp = -25, CCap = 1.25f, DCap = 0.5f,
                CEng = 4000, DEng = 2000, CurrStepRange = 2, PrtCode = 0x10, TestID = 99, SeqID = 123456,
                TotalTime = 7200, DfCurrSeqID = 123450,
            });
            List<byte> data = Encode(sent);
            // The extended command code sits at LOC_CMD_EX, low byte first.
            Assert.Equal((ushort)CMD_ID_BTSCS.RT_DATA80_RESPONSE, data[PacketDefine.LOC_CMD_EX] | (data[PacketDefine.LOC_CMD_EX + 1] << 8));

            PacketRtData80 got = new PacketRtData80();
            // Decode returns the number of bytes it consumed, here the whole packet.
            Assert.Equal(data.Count, got.Decode(data.ToArray()));
            PacketRtData80.RtData rt = Assert.Single(got.ListRtData);
            Assert.Equal(new object[] { (byte)0x13, (ushort)4, (byte)2 }, new object[] { got.DevType, got.DevID, got.UnitID });
            Assert.Equal(new object[] { (ushort)300, 3.65f, -1.5f, (short)-25, 1.25f, 4000u, 0x10u, 99u, 123456u, 7200u, 123450u },
                new object[] { rt.ChlID, rt.Volt, rt.Curr, rt.Temp, rt.CCap, rt.CEng, rt.PrtCode, rt.TestID, rt.SeqID, rt.TotalTime, rt.DfCurrSeqID });
            // With the last three bytes cut off, Decode returns a negative count.
            Assert.True(new PacketRtData80().Decode(data.Take(data.Count - 3).ToArray()) < 0);
        }

        private static int RtRecordLength(BTSCS.Packet packet)
        {
            // Subtracting the fixed frame parts leaves only the single record's bytes.
            return Encode(packet).Count - PacketDefine.LEN_RESP_EX_HEAD - 2 - PacketDefine.LEN_TAIL;
        }

        [Fact]
        public void ZwjFilePacket_EncodeThenDecode_GivesItsFieldsInThePacketDefineFrame()
        {
            // Index 70000 is above 65535, so the round trip checks that all four index bytes
            // survive.
            PacketSendZwjFile sent = new PacketSendZwjFile
            {
                DevType = 8, DevID = 3, UnitID = 1, Guid = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray(),
                FileTypee = PacketSendZwjFile.FileType.AdapterJsonFile, CmdTypee = PacketSendZwjFile.CmdType.End,
                Index = 70000, FileData = new byte[] { 0x5A, 0xFF, 0 },
            };

            List<byte> data = Encode(sent);

            Assert.Equal(PacketDefine.FLAG_PACK_START, data[0]);
            Assert.Equal(PacketDefine.FLAG_PACK_END, data[data.Count - 1]);
            // The length helper and the raw length field both give the full frame length, tail
            // included.
            Assert.Equal(data.Count, BTSCS.Packet.GetMsgLenFromData(data));
            Assert.Equal(data.Count, data[PacketDefine.LOC_CMD_LEN] | data[PacketDefine.LOC_CMD_LEN + 1] << 8);
            Assert.Equal(PacketDefine.CMD_EX, data[PacketDefine.LOC_CMD]);
            // An extended command puts CMD_EX in the command byte and the 16-bit code after it.
            Assert.Equal(PacketSendZwjFile.CMD_SEND_ZWJ_FILE, BitConverter.ToUInt16(data.ToArray(), PacketDefine.LOC_CMD + 1));
            Assert.Equal(new byte[] { 8, 3, 1 }, data.Skip(1 + PacketDefine.LEN_COPYRIGHT).Take(3));
            // The frame is the head, a 16-byte guid, file type, command type, a 4-byte index and 2
            // more bytes, then the 3 data bytes and the tail.
            Assert.Equal(PacketDefine.LEN_CMD_EX_HEAD + 16 + 1 + 1 + 4 + 2 + 3 + PacketDefine.LEN_TAIL, data.Count);

            PacketSendZwjFile got = new PacketSendZwjFile();
            Assert.Equal(data.Count, got.Decode(data.ToArray()));
            Assert.Equal(new object[] { (byte)8, (ushort)3, (byte)1, PacketSendZwjFile.FileType.AdapterJsonFile, PacketSendZwjFile.CmdType.End, 70000u },
                new object[] { got.DevType, got.DevID, got.UnitID, got.FileTypee, got.CmdTypee, got.Index });
            Assert.Equal(sent.Guid, got.Guid);
            Assert.Equal(sent.FileData, got.FileData);

            // A changed body byte no longer matches the check byte.
            byte[] changed = data.ToArray();
            // Flips the lowest bit of the first byte after the head.
            changed[PacketDefine.LEN_CMD_EX_HEAD] ^= 1;
            Assert.True(new PacketSendZwjFile().Decode(changed) < 0);
        }

        [Fact]
        public void UpgradeZwjCommand_CarriesItsCommandCode_AndItsReplyTheCodeWithTheHighBitAndTheResult()
        {
            byte plus = (byte)DevType.type.BTS8600;
            List<byte> cmd = Encode(new PacketGetZwjSn(plus) { DevID = 0x0305 });

            // A plain command is the one-byte code 0x03 with no body.
            Assert.Equal(0x03, cmd[PacketDefine.LOC_CMD]);
            Assert.Equal(PacketDefine.LEN_CMD_HEAD + PacketDefine.LEN_TAIL, cmd.Count);
            // A Plus device's 16-bit id: low byte as the device id, high byte in the unit's place.
            Assert.Equal(new byte[] { plus, 0x05, 0x03 }, cmd.Skip(1 + PacketDefine.LEN_COPYRIGHT).Take(3));

            UPGRADE_ZWJ.PacketGetZwjSnResp reply = new UPGRADE_ZWJ.PacketGetZwjSnResp { DevType = plus, DevID = 0x0305, SN = new byte[] { 0x41, 0x42 } };
            reply.Result = PacketDefine.RESULT_FAILED;
            List<byte> resp = Encode(reply);

            // 0x83 is 0x03 with the high bit set, and the result byte follows the command byte.
            Assert.Equal(0x83, resp[PacketDefine.LOC_CMD]);
            Assert.Equal(PacketDefine.RESULT_FAILED, resp[PacketDefine.LOC_CMD + 1]);
            // The serial number takes a 32-byte field even though only two bytes are given.
            Assert.Equal(PacketDefine.LEN_RESP_HEAD + 32 + PacketDefine.LEN_TAIL, resp.Count);

            UPGRADE_ZWJ.PacketGetZwjSnResp got = new UPGRADE_ZWJ.PacketGetZwjSnResp();
            Assert.Equal(resp.Count, got.Decode(resp.ToArray()));
            Assert.Equal((ushort)0x0305, got.DevID);
            Assert.Equal(PacketDefine.RESULT_FAILED, got.Result);
            Assert.Equal(reply.SN, got.SN);
        }

        [Fact]
        public void RepliesAndTimeOuts_FindTheStageTheirCommandIsQueuedUnder()
        {
            RecordingNet net = new RecordingNet();
            List<Channel> listChl = new List<Channel> { new Channel { DevType = DevType.type.BTS8600, DevID = 1 } };
            // A reply advances the queue's head only when it names the head's stage; the time-out
            // reports a head by its stage. Each command with the names its reply and time-out use (Network).
            Tuple<CmdToSvr, CmdToSvr.CmdType[]>[] stages =
            {
                Tuple.Create((CmdToSvr)new PacketSearchBmsId(net, listChl, new List<SearchBmsID>(), 41, 1),
                    new[] { CmdToSvr.CmdType.SearchBMS, CmdToSvr.CmdType.searchBmsId }),
                Tuple.Create((CmdToSvr)new CmdSendDBCPlus(net, listChl, CmdSendDBC.StopType.CanBin, 41, 1),
                    new[] { CmdToSvr.CmdType.SetDbcResp, CmdToSvr.CmdType.SetDBC }),
                Tuple.Create((CmdToSvr)new CmdUpdateXwjPlus(net, 41, 1),
                    new[] { CmdToSvr.CmdType.UpdateXwj, CmdToSvr.CmdType.updateXwj }),
                Tuple.Create((CmdToSvr)new CmdSendAllPlcConfigJson(net, 8, 1, string.Empty, new List<byte>()),
                    new[] { CmdToSvr.CmdType.SEND_ADAPTER_CONF_JSON }),
                Tuple.Create((CmdToSvr)new CmdSendAllPlcConfigJsonPlus(net, 41, 1, string.Empty),
                    new[] { CmdToSvr.CmdType.SendAdapterJsonConf }),
            };
            // Both names of each pair must equal the command's CurrCmdType, so a reply or time-out
            // using either name finds the command.
            foreach (var stage in stages)
            {
                Assert.All(stage.Item2, name => Assert.Equal(name, stage.Item1.CurrCmdType));
            }
            // The login reply advances "no"; the login time-out checks "login".
            Assert.Equal(CmdToSvr.CmdType.login, CmdToSvr.CmdType.no);
            // The 8 second names sit beside their stage, so no other two names share a value.
            Assert.Equal(Enum.GetNames(typeof(CmdToSvr.CmdType)).Length - 8, Enum.GetValues(typeof(CmdToSvr.CmdType)).Cast<int>().Distinct().Count());
        }

        [Fact]
        public void QueuedCommand_IsResentOnceAfterItsTimeOut_WithTheSameBlock()
        {
            RecordingNet net = new RecordingNet();
            CmdUpdateXwjPlus cmd = new CmdUpdateXwjPlus(net, 41, 1);
            // Loads a 4000-byte buffer to send in blocks.
            cmd.SetBuf(new byte[4000], ChlType.type.CHLTYPE_XWJ);

            cmd.SendCmd();
            // Just sent, so it has not timed out at 600 s.
            Assert.False(cmd.IsTimeOut(600));
            // Moving the send time back 600 s makes IsTimeOut(600) true.
            cmd.LastSendTime = DateTime.Now.AddSeconds(-600);
            Assert.True(cmd.IsTimeOut(600));
            // AllowResend(1) allows one resend and refuses after it.
            Assert.True(cmd.AllowResend(1));
            cmd.ResendCmd();
            Assert.False(cmd.AllowResend(1));

            Assert.Equal(2, net.Sent.Count);
            // The resend passes the same packet object again, so the block does not advance.
            Assert.Same(net.Sent[0], net.Sent[1]);
            // The first block sent has index 1.
            Assert.Equal(1u, ((BTSPLUS.TPacketPutFile)((BTSPLUS.PacketPlus)net.Sent[0]).Proto).BlockIndex);
        }
    }
}
