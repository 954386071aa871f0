using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Writes or reads a packet's body with one description of it: each call writes the value given
    /// (and returns it) when encoding, or reads a value at the position (and returns that) when
    /// decoding, so "X = c.U16(X);" does either. Values go as EncodeDecodeBase writes them
    /// (little-endian; a text as its 2-byte length and GBK bytes). A list goes as its count (2 bytes)
    /// and its items.
    /// </summary>
    public sealed class PacketCodec
    {
        private readonly List<byte> _out;
        private readonly byte[] _in;

        public bool IsDecoding
        {
            get { return _in != null; }
        }

        /// <summary>
        /// Where the next value is read.
        /// </summary>
        public int Pos { get; private set; }

        public PacketCodec(List<byte> data)
        {
            _out = data;
        }

        public PacketCodec(byte[] data, int nPos)
        {
            _in = data;
            Pos = nPos;
        }

        public byte U8(byte value)
        {
            if (IsDecoding) { Pos += EncodeDecodeBase.DecodeValue(_in, Pos, ref value); }
            else { EncodeDecodeBase.EncodeValue(_out, value); }
            return value;
        }

        public bool Bool(bool value)
        {
            return U8((byte)(value ? 1 : 0)) != 0;
        }

        public ushort U16(ushort value)
        {
            if (IsDecoding) { Pos += EncodeDecodeBase.DecodeValue(_in, Pos, ref value, false); }
            else { EncodeDecodeBase.EncodeValue(_out, value, false); }
            return value;
        }

        public short I16(short value)
        {
            return (short)U16((ushort)value);
        }

        public uint U32(uint value)
        {
            if (IsDecoding) { Pos += EncodeDecodeBase.DecodeValue(_in, Pos, ref value, false); }
            else { EncodeDecodeBase.EncodeValue(_out, value, false); }
            return value;
        }

        public int I32(int value)
        {
            return (int)U32((uint)value);
        }

        public float F32(float value)
        {
            if (IsDecoding) { Pos += EncodeDecodeBase.DecodeValue(_in, Pos, ref value, false); }
            else { EncodeDecodeBase.EncodeValue(_out, value, false); }
            return value;
        }

        /// <summary>
        /// 8 bytes: the low 4, then the high 4.
        /// </summary>
        public ulong U64(ulong value)
        {
            uint nLow = U32((uint)value);
            uint nHigh = U32((uint)(value >> 32));
            return ((ulong)nHigh << 32) | nLow;
        }

        public double F64(double value)
        {
            return BitConverter.Int64BitsToDouble((long)U64((ulong)BitConverter.DoubleToInt64Bits(value)));
        }

        /// <summary>
        /// A block of nLen bytes (value cut or padded with zeros to that length when encoding).
        /// </summary>
        public byte[] Bytes(byte[] value, int nLen)
        {
            byte[] buf = new byte[nLen];
            if (IsDecoding)
            {
                Pos += EncodeDecodeBase.DecodeValue(_in, Pos, ref buf);
                return buf;
            }
            if (value != null)
            {
                Array.Copy(value, buf, Math.Min(nLen, value.Length));
            }
            EncodeDecodeBase.EncodeValue(_out, buf, 0);
            return value;
        }

        /// <summary>
        /// A byte array of its own length: the count (2 bytes), then the bytes.
        /// </summary>
        public byte[] Bytes(byte[] value)
        {
            int nLen = U16((ushort)(value == null ? 0 : value.Length));
            return Bytes(value, nLen);
        }

        /// <summary>
        /// A time as its eight 2-byte SYSTEMTIME fields (16 bytes).
        /// </summary>
        public SystemTime Time(SystemTime value)
        {
            value.wYear = U16(value.wYear);
            value.wMonth = U16(value.wMonth);
            value.wDayOfWeek = U16(value.wDayOfWeek);
            value.wDay = U16(value.wDay);
            value.wHour = U16(value.wHour);
            value.wMinute = U16(value.wMinute);
            value.wSecond = U16(value.wSecond);
            value.wMilliseconds = U16(value.wMilliseconds);
            return value;
        }

        public string Str(string value)
        {
            if (IsDecoding) { Pos += EncodeDecodeBase.DecodeValue(_in, Pos, ref value); }
            else { EncodeDecodeBase.EncodeValue(_out, value ?? string.Empty); }
            return value;
        }

        /// <summary>
        /// A list: its count (2 bytes), then each item as item describes it. Decoding fills a new list.
        /// </summary>
        public List<T> List<T>(List<T> list, Func<T, T> item)
        {
            int nCount = U16((ushort)(list == null ? 0 : list.Count));
            if (!IsDecoding)
            {
                foreach (T value in list ?? new List<T>())
                {
                    item(value);
                }
                return list;
            }
            List<T> result = new List<T>();
            for (int i = 0; i < nCount; i++)
            {
                result.Add(item(default(T)));
            }
            return result;
        }

        /// <summary>
        /// A list of objects, each made new when decoding and described by item.
        /// </summary>
        public List<T> Items<T>(List<T> list, Action<T> item) where T : new()
        {
            return List(list, value =>
            {
                T obj = IsDecoding ? new T() : value;
                item(obj);
                return obj;
            });
        }

        /// <summary>
        /// A whole packet: the head, the body as body describes it and the tail. Returns what Decode
        /// returns (the packet's length, or negative when data holds no whole packet).
        /// </summary>
        internal static int Decode(byte[] data, Func<byte[], int> decodeHead, Action<PacketCodec> body,
            Func<byte[], int, int> decodeTail)
        {
            try
            {
                PacketCodec c = new PacketCodec(data, decodeHead(data));
                body(c);
                int nLen = decodeTail(data, c.Pos);
                return nLen < 0 ? nLen : c.Pos + nLen;
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException)
            {
                return -1;
            }
        }
    }

    /// <summary>
    /// A BTSCS request with an extended command, its body after the head.
    /// </summary>
    public abstract class PacketSendEx : PacketSend
    {
        protected PacketSendEx(CMD_ID_BTSCS cmd)
        {
            Cmd = PacketDefine.CMD_EX;
            CmdEx = (ushort)cmd;
        }

        /// <summary>
        /// The body's fields after the head, read or written (PacketCodec); none by default.
        /// </summary>
        protected virtual void Body(PacketCodec c)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Body(new PacketCodec(data));
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            return PacketCodec.Decode(data, DecodeHead, Body, DecodeTail);
        }
    }

    /// <summary>
    /// A BTSCS answer (result byte in the head) with an extended command, its body after the head.
    /// </summary>
    public abstract class PacketRespEx : PacketResp
    {
        protected PacketRespEx(ushort sCmd)
        {
            Cmd = PacketDefine.RESP_EX;
            CmdEx = sCmd;
        }

        protected PacketRespEx(CMD_ID_BTSCS cmd)
            : this((ushort)cmd)
        {
        }

        /// <summary>
        /// The body's fields after the head, read or written (PacketCodec); none by default.
        /// </summary>
        protected virtual void Body(PacketCodec c)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Body(new PacketCodec(data));
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            return PacketCodec.Decode(data, DecodeHead, Body, DecodeTail);
        }
    }
}
