using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// One piece of a test's step data (the njob middle code) for the channels in the head. Body:
    /// the piece's number from 1 (4 bytes), the number of pieces (2 bytes), the piece's length
    /// (4 bytes) and its bytes.
    /// </summary>
    public class PacketSetStep : Packet
    {
        public uint PacketIndex { get; set; }

        public ushort PacketCount { get; set; }

        public int StepLen { get; set; }

        public byte[] StepBuf { get; set; } = new byte[0];

        public PacketSetStep()
        {
            Cmd = PacketBase.Cmds.SendStep;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, PacketIndex, false);
            EncodeDecodeBase.EncodeValue(data, PacketCount, false);
            EncodeDecodeBase.EncodeValue(data, StepLen, false);
            EncodeDecodeBase.EncodeValue(data, StepBuf, 0);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            uint nPacketIndex = 0;
            ushort sPacketCount = 0;
            int nStepLen = 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nPacketIndex, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sPacketCount, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStepLen, false);
            byte[] buf = new byte[nStepLen];
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref buf);
            PacketIndex = nPacketIndex;
            PacketCount = sPacketCount;
            StepLen = nStepLen;
            StepBuf = buf;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
