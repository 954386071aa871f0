using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A message to or from a calibration box (XWJ), carried inside a CaliZWJPacket. Every message is
    /// MaxMsgSize bytes:
    /// [0] BoardAddr (the box), [1] ChannelAddr (the channel in the box), [2] XwjCmdID (a
    /// CaliXWJPacketType), [3] Result (0 in a request), [4] the length of the body, [5..] the body,
    /// zeros after it. Numbers go little-endian; fixed-size texts and byte fields are cut or filled
    /// with zeros to their size.
    /// </summary>
    public class CaliXWJPacket
    {
        public const int MaxMsgSize = 128;
        private const int HeadLen = 5;

        public byte BoardAddr { get; set; }
        public byte ChannelAddr { get; set; }
        public byte XwjCmdID { get; set; }
        public byte Result { get; set; }

        public void Encode(List<byte> data)
        {
            List<byte> body = new List<byte>();
            EncodeBody(body);
            if (body.Count > MaxMsgSize - HeadLen)
            {
                throw new InvalidOperationException("calibration box message longer than " + MaxMsgSize);
            }
            data.Add(BoardAddr);
            data.Add(ChannelAddr);
            data.Add(XwjCmdID);
            data.Add(Result);
            data.Add((byte)body.Count);
            data.AddRange(body);
            for (int i = HeadLen + body.Count; i < MaxMsgSize; i++)
            {
                data.Add(0);
            }
        }

        /// <summary>
        /// MaxMsgSize, or -1 when data is shorter than a message.
        /// </summary>
        public int Decode(byte[] data)
        {
            if (data == null || data.Length < MaxMsgSize)
            {
                return -1;
            }
            BoardAddr = data[0];
            ChannelAddr = data[1];
            XwjCmdID = data[2];
            Result = data[3];
            DecodeBody(data, HeadLen);
            return MaxMsgSize;
        }

        protected virtual void EncodeBody(List<byte> data)
        {
        }

        protected virtual void DecodeBody(byte[] data, int nPos)
        {
        }

        /// <summary>
        /// value cut or filled with zeros to nLen bytes (a null value as zeros).
        /// </summary>
        protected static void EncodeFixed(List<byte> data, byte[] value, int nLen)
        {
            for (int i = 0; i < nLen; i++)
            {
                data.Add(value != null && i < value.Length ? value[i] : (byte)0);
            }
        }

        protected static int DecodeFixed(byte[] data, int nPos, out byte[] value, int nLen)
        {
            value = new byte[nLen];
            Array.Copy(data, nPos, value, 0, nLen);
            return nLen;
        }

        protected static void EncodeBool(List<byte> data, bool value)
        {
            data.Add(value ? (byte)1 : (byte)0);
        }

        protected static int DecodeBool(byte[] data, int nPos, out bool value)
        {
            value = data[nPos] != 0;
            return 1;
        }

        protected static void EncodeShort(List<byte> data, short value)
        {
            EncodeDecodeBase.EncodeValue(data, (ushort)value, false);
        }

        protected static int DecodeShort(byte[] data, int nPos, out short value)
        {
            ushort sValue = 0;
            EncodeDecodeBase.DecodeValue(data, nPos, ref sValue, false);
            value = (short)sValue;
            return 2;
        }
    }
}
