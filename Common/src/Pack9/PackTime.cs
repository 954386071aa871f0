using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A time as the 9-series server keeps it, in packets (8 bytes) and in its database: milliseconds
    /// since 1970-01-01 00:00 of the local clock.
    /// </summary>
    public class PackTime
    {
        private static readonly DateTime _timeBase = new DateTime(1970, 1, 1, 0, 0, 0);

        public ulong Value { get; set; }

        public DateTime ToDateTime()
        {
            return ToDateTime(Value);
        }

        public static DateTime ToDateTime(ulong nValue)
        {
            return _timeBase.AddMilliseconds(nValue);
        }

        /// <summary>
        /// Times before 1970 give 0.
        /// </summary>
        public static ulong ToUInt64(DateTime dt)
        {
            return dt <= _timeBase ? 0 : (ulong)(dt - _timeBase).TotalMilliseconds;
        }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Value, false);
        }

        public int Decode(byte[] data, int nPos)
        {
            ulong nValue = 0;
            int nLen = EncodeDecodeBase.DecodeValue(data, nPos, ref nValue, false);
            Value = nValue;
            return nLen;
        }
    }
}
