using System.Collections.Generic;
using Google.ProtocolBuffers;
using Network;

namespace BTSCS
{
    /// <summary>
    /// An answer to an extended command whose body is one protobuf message. Which message it is the
    /// caller tells before Decode by attaching the message's ParseFrom to ParseProto
    /// (resp.ParseProto += ProtocXxxResp.ParseFrom); Decode hands the body's bytes to it and keeps
    /// what it returns in Proto.
    /// </summary>
    public class PacketProtoResp : PacketResp
    {
        public delegate IMessage DelegateParse(byte[] data);

        /// <summary>
        /// A field, not an event: callers also combine it with Delegate.Combine.
        /// </summary>
        public DelegateParse ParseProto;

        public IMessage Proto { get; set; }

        public PacketProtoResp()
            : this(0, null)
        {
        }

        /// <summary>
        /// An answer with command sCmd carrying proto (what a server sends); decoding sets both.
        /// </summary>
        public PacketProtoResp(ushort sCmd, IMessage proto = null)
        {
            Cmd = PacketDefine.RESP_EX;
            CmdEx = sCmd;
            Proto = proto;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            if (Proto != null)
            {
                data.AddRange(Proto.ToByteArray());
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            if (data.Length < PacketDefine.LEN_RESP_EX_HEAD + PacketDefine.LEN_TAIL)
            {
                return -1;
            }
            int nPos = DecodeHead(data);
            int nEnd = GetMsgLenFromData(data) - PacketDefine.LEN_TAIL;
            if (nEnd < nPos || nEnd > data.Length)
            {
                return -1;
            }
            int nLen = DecodeTail(data, nEnd);
            if (nLen < 0)
            {
                return nLen;
            }
            byte[] body = new byte[nEnd - nPos];
            System.Array.Copy(data, nPos, body, 0, body.Length);
            if (ParseProto != null)
            {
                try
                {
                    Proto = ParseProto(body);
                }
                catch (System.IO.IOException)
                {
                    return -1;
                }
            }
            return nEnd + nLen;
        }
    }
}
