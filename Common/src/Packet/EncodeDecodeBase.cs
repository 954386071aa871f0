using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Writes values into a packet's byte list and reads them back. Numbers go little-endian; with
    /// bReverse their bytes go in the opposite order (big-endian), and a byte array is reversed the
    /// same way. Each DecodeValue returns the number of bytes it read; reading past the end throws.
    /// </summary>
    public static class EncodeDecodeBase
    {
        public static void EncodeValue(List<byte> data, byte value)
        {
            data.Add(value);
        }

        public static void EncodeValue(List<byte> data, ushort value, bool bReverse)
        {
            AddBytes(data, Number(BitConverter.GetBytes(value)), bReverse);
        }

        public static void EncodeValue(List<byte> data, uint value, bool bReverse)
        {
            AddBytes(data, Number(BitConverter.GetBytes(value)), bReverse);
        }

        public static void EncodeValue(List<byte> data, ulong value, bool bReverse)
        {
            AddBytes(data, Number(BitConverter.GetBytes(value)), bReverse);
        }

        public static void EncodeValue(List<byte> data, int value, bool bReverse)
        {
            AddBytes(data, Number(BitConverter.GetBytes(value)), bReverse);
        }

        public static void EncodeValue(List<byte> data, float value, bool bReverse)
        {
            AddBytes(data, Number(BitConverter.GetBytes(value)), bReverse);
        }

        public static void EncodeValue(List<byte> data, byte[] value, bool bReverse)
        {
            AddBytes(data, (byte[])value.Clone(), bReverse);
        }

        /// <summary>
        /// The bytes of value from index nStart to its end.
        /// </summary>
        public static void EncodeValue(List<byte> data, byte[] value, int nStart)
        {
            for (int i = nStart; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        public static void EncodeValue(List<byte> data, List<byte> value)
        {
            data.AddRange(value);
        }

        /// <summary>
        /// A text: its length in bytes (2 bytes) and its GBK bytes.
        /// </summary>
        public static void EncodeValue(List<byte> data, string value)
        {
            byte[] buf = StrChg.StrToByte(value);
            EncodeValue(data, (ushort)buf.Length, false);
            data.AddRange(buf);
        }

        public static int DecodeValue(byte[] data, int nPos, ref byte value)
        {
            value = data[nPos];
            return 1;
        }

        public static int DecodeValue(byte[] data, int nPos, ref ushort value, bool bReverse)
        {
            value = BitConverter.ToUInt16(Number(GetBytes(data, nPos, 2, bReverse)), 0);
            return 2;
        }

        public static int DecodeValue(byte[] data, int nPos, ref uint value, bool bReverse)
        {
            value = BitConverter.ToUInt32(Number(GetBytes(data, nPos, 4, bReverse)), 0);
            return 4;
        }

        public static int DecodeValue(byte[] data, int nPos, ref ulong value, bool bReverse)
        {
            value = BitConverter.ToUInt64(Number(GetBytes(data, nPos, 8, bReverse)), 0);
            return 8;
        }

        public static int DecodeValue(byte[] data, int nPos, ref int value, bool bReverse)
        {
            value = BitConverter.ToInt32(Number(GetBytes(data, nPos, 4, bReverse)), 0);
            return 4;
        }

        public static int DecodeValue(byte[] data, int nPos, ref float value, bool bReverse)
        {
            value = BitConverter.ToSingle(Number(GetBytes(data, nPos, 4, bReverse)), 0);
            return 4;
        }

        /// <summary>
        /// Fills value, as long as it already is, from data at nPos.
        /// </summary>
        public static int DecodeValue(byte[] data, int nPos, ref byte[] value, bool bReverse)
        {
            value = GetBytes(data, nPos, value.Length, bReverse);
            return value.Length;
        }

        public static int DecodeValue(byte[] data, int nPos, ref byte[] value)
        {
            return DecodeValue(data, nPos, ref value, false);
        }

        public static int DecodeValue(byte[] data, int nPos, ref string value)
        {
            ushort sLen = 0;
            DecodeValue(data, nPos, ref sLen, false);
            byte[] buf = new byte[sLen];
            DecodeValue(data, nPos + 2, ref buf);
            value = StrChg.ByteToStr(buf);
            return 2 + sLen;
        }

        /// <summary>
        /// Reads one byte at nPos and moves nPos past it.
        /// </summary>
        public static byte DecodeByte(IList<byte> data, ref int nPos)
        {
            byte value = data[nPos];
            nPos++;
            return value;
        }

        /// <summary>
        /// Reads a little-endian float at nPos and moves nPos past it.
        /// </summary>
        public static float DecodeFloat(IList<byte> data, ref int nPos)
        {
            float value = BitConverter.ToSingle(Number(DecodeBuf(data, ref nPos, 4)), 0);
            return value;
        }

        /// <summary>
        /// Reads nLen bytes at nPos, as they are, and moves nPos past them.
        /// </summary>
        public static byte[] DecodeBuf(IList<byte> data, ref int nPos, int nLen)
        {
            if (nPos < 0 || nLen < 0 || nPos + nLen > data.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(nLen));
            }
            byte[] buf = new byte[nLen];
            for (int i = 0; i < nLen; i++)
            {
                buf[i] = data[nPos + i];
            }
            nPos += nLen;
            return buf;
        }

        /// <summary>
        /// Turns a number's bytes between the machine's order and little-endian.
        /// </summary>
        private static byte[] Number(byte[] bytes)
        {
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        /// <summary>
        /// The check byte of a packet frame: the low byte of the sum of its first nLen bytes.
        /// </summary>
        public static byte CheckByte(IList<byte> data, int nLen)
        {
            int nSum = 0;
            for (int i = 0; i < nLen; i++)
            {
                nSum += data[i];
            }
            return (byte)nSum;
        }

        private static void AddBytes(List<byte> data, byte[] bytes, bool bReverse)
        {
            if (bReverse)
            {
                Array.Reverse(bytes);
            }
            data.AddRange(bytes);
        }

        private static byte[] GetBytes(byte[] data, int nPos, int nLen, bool bReverse)
        {
            byte[] bytes = new byte[nLen];
            Array.Copy(data, nPos, bytes, 0, nLen);
            if (bReverse)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }
    }
}
