using System.Collections.Generic;
using Common;

namespace UPGRADE_ZWJ
{
    /// <summary>
    /// How the packets of the ZWJ upgrade protocol write and read their values: EncodeDecodeBase's
    /// rules. In namespace UPGRADE_ZWJ (not Network, where Network's Client lives), so that in Network's files
    /// the name Packet stays BTSCS.Packet (or BTS9.Packet) as they import it.
    /// </summary>
    internal static class Packet
    {
        public static void EncodeValue(List<byte> data, byte value)
        {
            EncodeDecodeBase.EncodeValue(data, value);
        }

        public static void EncodeValue(List<byte> data, ushort value, bool bReverse)
        {
            EncodeDecodeBase.EncodeValue(data, value, bReverse);
        }

        public static void EncodeValue(List<byte> data, uint value, bool bReverse)
        {
            EncodeDecodeBase.EncodeValue(data, value, bReverse);
        }

        public static void EncodeValue(List<byte> data, int value, bool bReverse)
        {
            EncodeDecodeBase.EncodeValue(data, value, bReverse);
        }

        public static void EncodeValue(List<byte> data, byte[] value, bool bReverse)
        {
            EncodeDecodeBase.EncodeValue(data, value, bReverse);
        }

        public static int DecodeValue(byte[] data, int nPos, ref byte value)
        {
            return EncodeDecodeBase.DecodeValue(data, nPos, ref value);
        }

        public static int DecodeValue(byte[] data, int nPos, ref ushort value, bool bReverse)
        {
            return EncodeDecodeBase.DecodeValue(data, nPos, ref value, bReverse);
        }

        public static int DecodeValue(byte[] data, int nPos, ref uint value, bool bReverse)
        {
            return EncodeDecodeBase.DecodeValue(data, nPos, ref value, bReverse);
        }

        public static int DecodeValue(byte[] data, int nPos, ref int value, bool bReverse)
        {
            return EncodeDecodeBase.DecodeValue(data, nPos, ref value, bReverse);
        }

        public static int DecodeValue(byte[] data, int nPos, ref byte[] value, bool bReverse)
        {
            return EncodeDecodeBase.DecodeValue(data, nPos, ref value, bReverse);
        }
    }
}
