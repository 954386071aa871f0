using System.Collections.Generic;
using System.IO;
using Common;
using Network;

namespace BTSPLUS
{
    /// <summary>
    /// A command of the Plus protocol: the frame's command byte is CMD_PLUS_EX, the Plus command
    /// follows it (CmdEx), and the body is the sub-packet's index (2 bytes) and flag (1 byte) and
    /// then the protobuf message's bytes: ProtoBuf when set (a part of a message too big for one
    /// packet), else those of Proto. The 16-bit device id takes the unit's byte as its high byte.
    /// </summary>
    public class PacketPlus : BTSCS.Packet
    {
        public enum SubFlag : byte
        {
            /// <summary>
            /// A whole message.
            /// </summary>
            SubNull = 0,
            /// <summary>
            /// A part that more parts follow.
            /// </summary>
            data = 1,
            /// <summary>
            /// The last part.
            /// </summary>
            end = 2,
        }

        public ProtoInterface Proto { get; set; }

        public byte[] ProtoBuf { get; set; }

        public ushort SubIndex { get; set; }

        public SubFlag SubFlagg { get; set; }

        public override ushort DevID
        {
            get { return (ushort)(_devID + (_unitID << 8)); }
            set
            {
                _devID = (byte)value;
                _unitID = (byte)(value >> 8);
            }
        }

        public PacketPlus(ushort sCmd, ProtoInterface proto)
        {
            Cmd = PacketDefine.CMD_PLUS_EX;
            CmdEx = sCmd;
            Proto = proto;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, SubIndex, false);
            EncodeDecodeBase.EncodeValue(data, (byte)SubFlagg);
            if (ProtoBuf != null)
            {
                data.AddRange(ProtoBuf);
            }
            else if (Proto != null)
            {
                MemoryStream stream = new MemoryStream();
                Proto.WriteTo(stream);
                data.AddRange(stream.ToArray());
            }
            EncodeTail(data);
        }

        /// <summary>
        /// Reads the message's bytes into ProtoBuf.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            ushort sSubIndex = 0;
            byte btSubFlag = 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sSubIndex, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btSubFlag);
            int nEnd = GetMsgLenFromData(data) - PacketDefine.LEN_TAIL;
            if (nEnd < nPos || nEnd > data.Length)
            {
                return -1;
            }
            byte[] buf = new byte[nEnd - nPos];
            EncodeDecodeBase.DecodeValue(data, nPos, ref buf);
            SubIndex = sSubIndex;
            SubFlagg = (SubFlag)btSubFlag;
            ProtoBuf = buf;
            int nLen = DecodeTail(data, nEnd);
            return nLen < 0 ? nLen : nEnd + nLen;
        }
    }
}
