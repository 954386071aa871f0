using System.Collections.Generic;
using Google.ProtocolBuffers;
using Network;

namespace BTSCS
{
    /// <summary>
    /// An extended command (CMD_EX) whose body is one protobuf message, of the type the packet is made
    /// for (its default instance).
    /// </summary>
    public class PacketProto : Packet
    {
        /// <summary>
        /// The commands of proto requests named after the events their answers raise.
        /// </summary>
        public enum Type : ushort
        {
            NET_EVENT_XWJ_VER_EX = CMD_ID_BTSCS.GET_XWJVER_REQUESTEX,
        }

        private readonly IMessage _defaultInstance;

        public IMessage Proto { get; set; }

        public PacketProto(ushort sCmd, IMessage defaultInstance)
        {
            Cmd = PacketDefine.CMD_EX;
            CmdEx = sCmd;
            _defaultInstance = defaultInstance;
            Proto = defaultInstance;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            data.AddRange(Proto.ToByteArray());
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            int nEnd = GetMsgLenFromData(data) - PacketDefine.LEN_TAIL;
            if (nEnd < nPos || nEnd > data.Length)
            {
                return -1;
            }
            byte[] body = new byte[nEnd - nPos];
            System.Array.Copy(data, nPos, body, 0, body.Length);
            Proto = _defaultInstance.CreateBuilderForType().WeakMergeFrom(ByteString.CopyFrom(body)).WeakBuild();
            int nLen = DecodeTail(data, nEnd);
            return nLen < 0 ? nLen : nEnd + nLen;
        }
    }
}
