using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The frame every packet to and from the BTS server travels in, as PacketDefine lays it out.
    /// The head:
    /// [0] FLAG_PACK_START (0xFF); [1..6] the copyright code (LEN_COPYRIGHT bytes, sent as zeros and
    /// not read); [7] DevType; [8] DevID; [9] UnitID; [10..11] the packet's whole length (LOC_CMD_LEN,
    /// little-endian); [12] the command (LOC_CMD).
    /// After the command: for CMD_EX (0xFE) the extended command (2 bytes), in a response after the
    /// result byte (LOC_CMD_EX = 14); for the Plus commands CMD_PLUS_EX / RESP_PLUS_EX (0x7F / 0xFF)
    /// the extended command at LOC_CMD_PLUS_EX (13), a response's result after it; otherwise a
    /// response's result at 13. The head is so LEN_CMD_HEAD (13) or LEN_CMD_EX_HEAD (15) long for a
    /// request, LEN_RESP_HEAD (14) or LEN_RESP_EX_HEAD (16) for a response.
    /// The tail (LEN_TAIL): a check byte, the low byte of the sum of all bytes before it, and
    /// FLAG_PACK_END (0x5A).
    /// Numbers in the head and in the packets' bodies go little-endian.
    /// </summary>
    public abstract class Packet
    {
        protected byte _devType;
        protected byte _devID;
        protected byte _unitID;
        /// <summary>
        /// A packet's GUID (LEN_GUID bytes), where its body carries one.
        /// </summary>
        protected byte[] _guid = new byte[PacketDefine.LEN_GUID];
        private byte _cmd;
        private ushort _cmdEx;
        private byte _result;

        public byte DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        /// <summary>
        /// One byte in the head; Plus packets give it the unit's byte too (see their DevID).
        /// </summary>
        public virtual ushort DevID
        {
            get { return _devID; }
            set { _devID = (byte)value; }
        }

        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        public byte Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        /// <summary>
        /// The extended command, after CMD_EX or a Plus command byte.
        /// </summary>
        public ushort CmdEx
        {
            get { return _cmdEx; }
            set { _cmdEx = value; }
        }

        /// <summary>
        /// A response's result: RESULT_NO_ERR (0) done, RESULT_FAILED (0xFA) failed.
        /// </summary>
        public byte Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// A response carries the result byte in its head.
        /// </summary>
        protected virtual bool IsResp
        {
            get { return false; }
        }

        public abstract void Encode(List<byte> data);

        /// <summary>
        /// The number of bytes the packet took, or a negative number when data is no whole packet.
        /// </summary>
        public abstract int Decode(byte[] data);

        protected void EncodeHead(List<byte> data)
        {
            data.Add(PacketDefine.FLAG_PACK_START);
            for (int i = 0; i < PacketDefine.LEN_COPYRIGHT; i++)
            {
                data.Add(0);
            }
            data.Add(_devType);
            data.Add(_devID);
            data.Add(_unitID);
            EncodeDecodeBase.EncodeValue(data, (ushort)0, false);
            data.Add(_cmd);
            if (IsPlusCmd)
            {
                EncodeDecodeBase.EncodeValue(data, _cmdEx, false);
                if (IsResp)
                {
                    data.Add(_result);
                }
            }
            else
            {
                if (IsResp)
                {
                    data.Add(_result);
                }
                if (_cmd == PacketDefine.CMD_EX)
                {
                    EncodeDecodeBase.EncodeValue(data, _cmdEx, false);
                }
            }
        }

        /// <summary>
        /// Reads the head's fields and returns where the body starts. Whether data is a whole packet
        /// is DecodeTail's to tell.
        /// </summary>
        protected int DecodeHead(byte[] data)
        {
            int nPos = 1 + PacketDefine.LEN_COPYRIGHT;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _devType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _devID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _unitID);
            nPos = PacketDefine.LOC_CMD;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _cmd);
            if (IsPlusCmd)
            {
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _cmdEx, false);
                if (IsResp)
                {
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _result);
                }
            }
            else
            {
                if (IsResp)
                {
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _result);
                }
                if (_cmd == PacketDefine.CMD_EX)
                {
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref _cmdEx, false);
                }
            }
            return nPos;
        }

        /// <summary>
        /// Adds the tail and writes the whole length into the head.
        /// </summary>
        protected void EncodeTail(List<byte> data)
        {
            ushort sLen = (ushort)(data.Count + PacketDefine.LEN_TAIL);
            data[PacketDefine.LOC_CMD_LEN] = (byte)sLen;
            data[PacketDefine.LOC_CMD_LEN + 1] = (byte)(sLen >> 8);
            data.Add(EncodeDecodeBase.CheckByte(data, data.Count));
            data.Add(PacketDefine.FLAG_PACK_END);
        }

        /// <summary>
        /// LEN_TAIL when the body ended at nPos and data is a whole packet (start flag, length, check
        /// byte and end flag agree), else -1.
        /// </summary>
        protected int DecodeTail(byte[] data, int nPos)
        {
            if (data.Length < nPos + PacketDefine.LEN_TAIL
                || data[0] != PacketDefine.FLAG_PACK_START
                || GetMsgLenFromData(data) != nPos + PacketDefine.LEN_TAIL
                || data[nPos] != EncodeDecodeBase.CheckByte(data, nPos)
                || data[nPos + 1] != PacketDefine.FLAG_PACK_END)
            {
                return -1;
            }
            return PacketDefine.LEN_TAIL;
        }

        /// <summary>
        /// The length of the packet at the start of the received bytes, from its head.
        /// </summary>
        public static ushort GetMsgLenFromData(IList<byte> data)
        {
            return (ushort)(data[PacketDefine.LOC_CMD_LEN] | (data[PacketDefine.LOC_CMD_LEN + 1] << 8));
        }

        private bool IsPlusCmd
        {
            get { return _cmd == PacketDefine.CMD_PLUS_EX || _cmd == PacketDefine.RESP_PLUS_EX; }
        }
    }
}
