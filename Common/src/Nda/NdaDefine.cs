using System;
using System.Globalization;

namespace Common.Nda
{
    /// <summary>
    /// The version and serial-number records of a device as the client hands them on (fixed-size
    /// byte fields, as the device keeps them, and SystemTime times). They are structs: a filled one
    /// is copied into a list or an array entry.
    /// </summary>
    public static class NdaDefine
    {
        /// <summary>
        /// Version of an auxiliary lower machine.
        /// </summary>
        public struct NdaAuxXwjVer
        {
            public byte btXwjID;
            public byte[] btXwjVer;
        }

        /// <summary>
        /// Versions of a device: server, current server, middle machine, its serial number, the main
        /// lower machine, and up to 32 auxiliary lower machines (btAuxXwjCount of auxXwjVer used).
        /// </summary>
        public struct NdaVersionInfo
        {
            public byte[] btServerVer;
            public byte[] btCurServerVer;
            public byte[] btZwjVer;
            public byte[] btZwjSN;
            public byte[] btMainXwjVer;
            public byte btAuxXwjCount;
            public NdaAuxXwjVer[] auxXwjVer;
        }

        /// <summary>
        /// Serial number of the middle machine: GUID, serial number, production time, copy counter
        /// (CNP) and its time, language and compatibility.
        /// </summary>
        public struct NdaZwjSn
        {
            public byte[] btGuid;
            public SystemTime stGuidTime;
            public byte[] btSN;
            public SystemTime stProductionTime;
            public uint dwCnp;
            public SystemTime stCpnTime;
            public byte btCpnLanguate;
            public byte btCompatibility;
        }

        /// <summary>
        /// Serial number of a lower machine: its id, GUID, serial number, times, functions (bit 31:
        /// it reports a language) and calibration record.
        /// </summary>
        public struct NdaXwjSn
        {
            public byte btXwjID;
            public byte[] btGuid;
            public SystemTime stGuidTime;
            public byte[] btSN;
            public SystemTime stProductionTime;
            public SystemTime stEffectiveUseOf;
            public uint dwXwjFuncTion;
            public uint dwKbChangeCount;
            public SystemTime stFirstCaliTime;
            public SystemTime stLatestCaliTime;
            public uint dwLatestCaliSoftWareVer;
            public uint dwLatestCaliToolingVer;
            public byte[] btLatestCaliWorker;
            public uint dwCpn;
            public SystemTime stCpnTime;
        }

        /// <summary>
        /// buf in a field of nLen bytes: cut after nLen bytes, or padded with zeros (null gives all
        /// zeros).
        /// </summary>
        public static byte[] ToArray(byte[] buf, int nLen)
        {
            byte[] result = new byte[nLen];
            if (buf != null)
            {
                Array.Copy(buf, result, Math.Min(buf.Length, nLen));
            }
            return result;
        }

        /// <summary>
        /// A time written as text ("yyyy-MM-dd HH:mm:ss" and the like) as a SystemTime; all zero for
        /// text that is no time.
        /// </summary>
        public static SystemTime ToSystemTime(string strTime)
        {
            DateTime dt;
            if (string.IsNullOrWhiteSpace(strTime)
                || !DateTime.TryParse(strTime.Trim('\0', ' '), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return new SystemTime();
            }
            return SystemTime.FromDateTime(dt);
        }
    }
}
