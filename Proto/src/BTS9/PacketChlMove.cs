using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// The test information of a moved test: TestInfoTS and the test's start time (milliseconds,
    /// PackTime).
    /// </summary>
    public class TestInfoSrcTS : TestInfoTS
    {
        public ulong StartTime { get; set; }
    }

    /// <summary>
    /// Tells the server where the test of the channel in the head comes from (a channel move). Body:
    /// the source channel (PackChlEx), the source's barcode (text), the test information
    /// (TestInfoTS, then the start time, 8 bytes), the source's start information (its length,
    /// 4 bytes, and its bytes) and the user (text).
    /// </summary>
    public class PacketSetChlTestInfoSrc : Packet
    {
        public PackChlEx SourceChl { get; set; } = new PackChlEx();

        public string SourceBarcode { get; set; } = string.Empty;

        public TestInfoSrcTS TestInfo { get; set; } = new TestInfoSrcTS();

        public byte[] StartInfo { get; set; } = new byte[0];

        public string UserName { get; set; } = string.Empty;

        public PacketSetChlTestInfoSrc()
        {
            Cmd = PacketBase.Cmds.SetChlTestInfoSrc;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            SourceChl.Encode(data);
            EncodeDecodeBase.EncodeValue(data, SourceBarcode);
            TestInfo.Encode(data);
            EncodeDecodeBase.EncodeValue(data, TestInfo.StartTime, false);
            EncodeDecodeBase.EncodeValue(data, (uint)StartInfo.Length, false);
            EncodeDecodeBase.EncodeValue(data, StartInfo, 0);
            EncodeDecodeBase.EncodeValue(data, UserName);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            string strBarcode = null, strUserName = null;
            ulong nStartTime = 0;
            uint nStartInfoLen = 0;
            int nPos = DecodeHead(data);
            PackChlEx chl = new PackChlEx();
            nPos += chl.Decode(data, nPos);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strBarcode);
            TestInfoSrcTS info = new TestInfoSrcTS();
            nPos += info.Decode(data, nPos);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStartTime, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStartInfoLen, false);
            byte[] buf = new byte[nStartInfoLen];
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref buf);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strUserName);
            info.StartTime = nStartTime;
            SourceChl = chl;
            SourceBarcode = strBarcode;
            TestInfo = info;
            StartInfo = buf;
            UserName = strUserName;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// One piece of a channel's image (the running state of a moved test) for the channel in the
    /// head, laid out as PacketSetStep: the piece's number from 1, the number of pieces, the piece's
    /// length and its bytes. Answered by PacketSendChlImageResp.
    /// </summary>
    public class PacketSetChlImage : PacketSetStep
    {
        public PacketSetChlImage()
        {
            Cmd = PacketBase.Cmds.SetChlImage;
        }
    }

    /// <summary>
    /// Sets the status of the channels in the head. Body: the status (1 byte, a WorkType number;
    /// a moved test is set to WT_PAUSE before it is continued). Client9.SendSetChlDisable sends the
    /// command with the head alone (PacketEmpty), which disables the channels.
    /// </summary>
    public class PacketSetChlStatus : Packet
    {
        public byte ChlStatus { get; set; }

        public PacketSetChlStatus()
        {
            Cmd = PacketBase.Cmds.SetChlStaus;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, ChlStatus);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            byte btStatus = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btStatus);
            ChlStatus = btStatus;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
