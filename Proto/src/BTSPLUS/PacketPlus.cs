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
    /// A reply (PacketPlusResp) has the result byte after the command and its 4-byte extended
    /// result after the flag.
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
            /// <summary>
            /// The names Client uses for the same flags: a whole reply (RESPONSE, RESULT), a part
            /// that more parts follow and the last part.
            /// </summary>
            RESPONSE = SubNull,
            RESULT = SubNull,
            FLAG_SEND_MIDLLE = data,
            FLAG_SEND_LAST = end,
            /// <summary>
            /// A reply that carries the server's own check of the request (the start info's reply
            /// tells whether the step already is on the ZWJ); its body is read from ProtoBuf.
            /// </summary>
            FLAG_24 = 24,
        }

        /// <summary>
        /// Plus commands of the channel and the global protection (numbers are this project's own;
        /// the reply's code is the command's with 0x8000 set, see NDCPlusApp.CommandConstPlus).
        /// </summary>
        public enum Command : ushort
        {
            SetGlobalPrt = 0x7004,
            StopChl = 0x7005,
            ConinueChl = 0x7006,
        }

        /// <summary>
        /// Plus commands of the client and the server (numbers are this project's own).
        /// </summary>
        public static class ProtoCmd
        {
            public const ushort CmdHeart = 0x7007;
            public const ushort CmdTftp = 0x7008;
            public const ushort CmdParallel = 0x7009;
            public const ushort CmdReservePause = 0x700A;
            public const ushort CmdReservePauseGet = 0x700B;
            public const ushort CmdSetDevID = 0x700C;
            public const ushort CmdRestart = 0x700D;
            public const ushort CmdLighten = 0x700E;
        }

        /// <summary>
        /// The Plus requests a reply packet is made for.
        /// </summary>
        public enum type : ushort
        {
            TypeGetDeviceInfo = 0x7000,
        }

        /// <summary>
        /// Reads a message from its bytes (a message class's ParseFrom).
        /// </summary>
        public delegate ProtoInterface DelegateParse(byte[] data);

        /// <summary>
        /// When set, Decode parses a whole message's bytes into Proto with it; the parts of a split
        /// message are left in ProtoBuf for the caller to join.
        /// </summary>
        public DelegateParse ParseProto;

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

        public PacketPlus(ushort sCmd)
            : this(sCmd, null)
        {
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
            EncodeResultEx(data);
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
            nPos += DecodeResultEx(data, nPos);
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
            if (nLen < 0)
            {
                return nLen;
            }
            // A whole message is sub-packet 0 flagged SubNull; the last part of a split one is
            // flagged SubNull too, but its bytes alone are no message (the client joins the parts).
            if (ParseProto != null && SubFlagg == SubFlag.SubNull && SubIndex == 0)
            {
                try
                {
                    Proto = ParseProto(buf);
                }
                catch (Google.ProtocolBuffers.InvalidProtocolBufferException)
                {
                    return -1;
                }
            }
            return nEnd + nLen;
        }

        /// <summary>
        /// A reply writes its extended result after the sub-packet's flag; a command writes none.
        /// </summary>
        protected virtual void EncodeResultEx(List<byte> data)
        {
        }

        protected virtual int DecodeResultEx(byte[] data, int nPos)
        {
            return 0;
        }
    }
}
