/*
 * Encodes calibration packets with the Common.Cail classes and decodes them again to check their
 * framing. It covers an XWJ request carried in a ZWJ packet and the reply carried back, each with
 * header and CRC-32 checks, plus a version-1 occupy reply. Decoding follows a receiver's path: the
 * type byte picks the class through CaliPacketFactory, and Decode consumes the buffer.
 * GetXwjMsgBuffer then gives the inner message to decode on its own.
 */
using System.Collections.Generic;
using Common;
using Common.Cail;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>
    /// The calibration packets: a box message in a middle-machine packet, its CRC-32 and heads in
    /// both versions.
    /// </summary>
    public class CalibrationPacketTests
    {
        /// <summary>
        /// Appends the packet's bytes to a new list and returns them as an array.
        /// </summary>
        private static byte[] Encode(CaliZWJPacket packet)
        {
            List<byte> data = new List<byte>();
            packet.Encode(data);
            return data.ToArray();
        }

        [Fact]
        public void BoxMessage_GoesOutAndComesBackInTheMiddleMachinePacket_WithItsCrcAndHead()
        {
            // Arguments 2 and 5 come back as BoardAddr and ChannelAddr (see the check of 2, 5, 1,
            // 3 below).
            CaliXWJGetCaliData request = (CaliXWJGetCaliData)CaliPacketFactory.CreateXWJPrtclMsg(
                CailEnum.CaliXWJPacketType.XWJPRTCL_PACK_CALI_CALI_DATA, 2, 5);
            request.rangeIndex = 1;
            request.CaliSegmentIndex = 3;
            // Made as ZWJ_CONFIG_CMD_TYPE, yet the encoded type byte at offset 2 is expected to be
            // CaliZWJMsgTransmit once the XWJ message is set.
            CaliZWJPacket sent = CaliPacketFactory.CreatePackageInfo(CailEnum.CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE);
            sent.SessionID = 0x01020304;
            sent.SetXWJMsg(request);
            byte[] buf = Encode(sent);

            Assert.True(CaliZWJPacket.CheckHeader_V0(buf));
            Assert.True(CaliZWJPacket.CheckCRC32(buf));
            Assert.Equal((byte)CailEnum.CaliPacketZWJType.CaliZWJMsgTransmit, buf[2]);
            // The decoding packet is chosen from the type byte alone, as a receiver would do it.
            CaliZWJPacket got = CaliPacketFactory.CreatePackageInfo((CailEnum.CaliPacketZWJType)buf[2]);
            // Decode returns the number of bytes it consumed, which must be the whole buffer.
            Assert.Equal(buf.Length, got.Decode(buf));
            Assert.Equal(0x01020304u, got.SessionID);
            CaliXWJGetCaliData gotRequest = new CaliXWJGetCaliData();
            // The inner message decodes to MaxMsgSize bytes, not to the length of its fields.
            Assert.Equal(CaliXWJPacket.MaxMsgSize, gotRequest.Decode(got.GetXwjMsgBuffer()));
            Assert.Equal(new[] { 2, 5, 1, 3 },
                new int[] { gotRequest.BoardAddr, gotRequest.ChannelAddr, gotRequest.rangeIndex, gotRequest.CaliSegmentIndex });

            // The box's reply, as a server stand-in sends it.
            CaliXWJGetCaliDataResp boxReply = new CaliXWJGetCaliDataResp
            {
                BoardAddr = 2, ChannelAddr = 5, KValue = 0xFFFFFFFE, BValue = -7,
                XwjCmdID = (byte)CailEnum.CaliXWJPacketType.CaliXWJCaliDataResp,
            };
            CaliPacketZWJMsgTransmitResp reply = new CaliPacketZWJMsgTransmitResp { SessionID = 9, Result = 0 };
            reply.SetXWJMsg(boxReply);
            byte[] replyBuf = Encode(reply);

            Assert.True(CaliZWJPacket.CheckHeader_V0(replyBuf) && CaliZWJPacket.CheckCRC32(replyBuf));
            CaliPacketZWJMsgTransmitResp gotReply = (CaliPacketZWJMsgTransmitResp)CaliPacketFactory.CreatePackageInfo(
                (CailEnum.CaliPacketZWJType)replyBuf[2]);
            Assert.True(gotReply.Decode(replyBuf) > 0);
            byte[] xwj = gotReply.GetXwjMsgBuffer();
            Assert.Equal((byte)CailEnum.CaliXWJPacketType.CaliXWJCaliDataResp, xwj[2]);
            CaliXWJGetCaliDataResp gotBox = new CaliXWJGetCaliDataResp();
            gotBox.Decode(xwj);
            // 0xFFFFFFFE must stay unsigned and -7 must stay negative, so the signedness of both
            // fields survives the round trip.
            Assert.Equal(new object[] { 0xFFFFFFFEu, -7 }, new object[] { gotBox.KValue, gotBox.BValue });

            // A changed byte no longer matches the CRC; a cut packet no longer matches its head.
            replyBuf[12] ^= 0x01;
            Assert.False(CaliZWJPacket.CheckCRC32(replyBuf));
            // A copy one byte short of the packet must fail the version-0 header check.
            Assert.False(CaliZWJPacket.CheckHeader_V0(new List<byte>(replyBuf).GetRange(0, replyBuf.Length - 1).ToArray()));
        }

        [Fact]
        public void PlusReply_HasTheVersion1Head_AndTakesItsResultFromThePlusPacket()
        {
            // ProtocolVersion 1 makes Encode write the version-1 head, which the version-0 check
            // rejects.
            CaliPacketZWJCheckOccupyResp sent = new CaliPacketZWJCheckOccupyResp { ProtocolVersion = 1, SessionID = 4 };
            sent.SubDevChlID[1] = 0x81;
            byte[] buf = Encode(sent);

            Assert.True(CaliZWJPacket.CheckHeader_V1(buf));
            Assert.False(CaliZWJPacket.CheckHeader_V0(buf));
            Assert.True(CaliZWJPacket.CheckCRC32(buf));
            // In the version-1 head the type byte sits at offset 1, not at offset 2.
            CaliBasePacketResp got = CaliPacketFactory.CreatePackageInfo((CailEnum.CaliPacketZWJType)buf[1]) as CaliBasePacketResp;
            // The receiver must set the version before Decode, and Result is expected to equal
            // resultVersion_1 set here, not a value taken from the buffer.
            got.ProtocolVersion = 1;
            got.resultVersion_1 = 3;
            Assert.Equal(buf.Length, got.Decode(buf));
            CaliPacketZWJCheckOccupyResp occupied = Assert.IsType<CaliPacketZWJCheckOccupyResp>(got);
            Assert.Equal(3, occupied.Result);
            Assert.Equal(4u, occupied.SessionID);
            Assert.Equal((byte)0x81, occupied.SubDevChlID[1]);
        }
    }
}
