using System;
using System.Collections.Generic;
using Network;

namespace BtsServer
{
    /// <summary>
    /// Any request in the BTSCS frame (BTSCS.Packet): the head's fields, the body left as bytes for
    /// the command's own packet class to read.
    /// </summary>
    public class RequestFrame : PacketSend
    {
        public byte[] Body { get; set; } = new byte[0];

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            data.AddRange(Body);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            if (data.Length < PacketDefine.LEN_CMD_HEAD + PacketDefine.LEN_TAIL)
            {
                return -1;
            }
            int nPos = DecodeHead(data);
            int nEnd = GetMsgLenFromData(data) - PacketDefine.LEN_TAIL;
            if (nEnd < nPos || DecodeTail(data, nEnd) < 0)
            {
                return -1;
            }
            Body = new byte[nEnd - nPos];
            Array.Copy(data, nPos, Body, 0, Body.Length);
            return nEnd + PacketDefine.LEN_TAIL;
        }
    }

    /// <summary>
    /// A response of the head alone: the command answered and its result (the heartbeat's answer,
    /// the failure answer to a command the stand-in does not serve).
    /// </summary>
    public class ResultResp : PacketResp
    {
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            if (DecodeTail(data, nPos) < 0)
            {
                return -1;
            }
            return nPos + PacketDefine.LEN_TAIL;
        }
    }
}
