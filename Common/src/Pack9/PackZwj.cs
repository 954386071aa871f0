/*
 * Turns one lower machine's record into bytes at the end of a packet's list, and reads it back
 * from a received array. Fields go in one fixed order, with the units following as nested records.
 * Encode writes the numbers little-endian, each text as a 2-byte length and its bytes, then a
 * 2-byte unit count and every unit. Decode reads the same order and returns the bytes it used, so
 * the caller can move nPos to the next record.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A lower machine (中位机), or a temperature chamber controller, of a 9-series server: its NUID
    /// (4 bytes), device id (2), device type (1), online (1, not 0 = online), then the texts name,
    /// serial number, IP, firmware and hardware version (EncodeDecodeBase), then its units' count
    /// (2 bytes) and each (PackUnit).
    /// </summary>
    public class PackZwj
    {
        public int ZwjNuid { get; set; }

        public ushort DevID { get; set; }

        public byte DevType { get; set; }

        public byte IsOnline { get; set; }

        public string DevName { get; set; } = string.Empty;

        public string ZwjSn { get; set; } = string.Empty;

        public string ZwjIP { get; set; } = string.Empty;

        public string FirewareVer { get; set; } = string.Empty;

        public string HardwareVer { get; set; } = string.Empty;

        public List<PackUnit> ListUnit { get; set; } = new List<PackUnit>();

        /// <summary>
        /// Appends to data without clearing it, so several records can follow one another in one
        /// list. With no units it still writes a count of 0.
        /// </summary>
        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, ZwjNuid, false);
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeDecodeBase.EncodeValue(data, DevType);
            EncodeDecodeBase.EncodeValue(data, IsOnline);
            EncodeDecodeBase.EncodeValue(data, DevName);
            EncodeDecodeBase.EncodeValue(data, ZwjSn);
            EncodeDecodeBase.EncodeValue(data, ZwjIP);
            EncodeDecodeBase.EncodeValue(data, FirewareVer);
            EncodeDecodeBase.EncodeValue(data, HardwareVer);
            // The count is cast to ushort, so the list must hold at most 65535 units for Decode to
            // read back the same number.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListUnit.Count, false);
            foreach (PackUnit unit in ListUnit)
            {
                unit.Encode(data);
            }
        }

        /// <summary>
        /// Reads into locals first because C# can't pass properties by ref. nPos is where the
        /// record starts, and reading past the end of data throws.
        /// </summary>
        public int Decode(byte[] data, int nPos)
        {
            int nZwjNuid = 0;
            ushort sDevID = 0, sCount = 0;
            byte btDevType = 0, btIsOnline = 0;
            string strName = null, strSn = null, strIP = null, strFireware = null, strHardware = null;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nZwjNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btDevType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIsOnline);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strName);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strSn);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strIP);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strFireware);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strHardware);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            ZwjNuid = nZwjNuid;
            DevID = sDevID;
            DevType = btDevType;
            IsOnline = btIsOnline;
            DevName = strName;
            ZwjSn = strSn;
            ZwjIP = strIP;
            FirewareVer = strFireware;
            HardwareVer = strHardware;
            // A new list, so decoding into an object that already has units replaces them instead
            // of adding to them.
            ListUnit = new List<PackUnit>();
            for (int i = 0; i < sCount; i++)
            {
                PackUnit unit = new PackUnit();
                nPos += unit.Decode(data, nPos);
                ListUnit.Add(unit);
            }
            // Example: empty texts and no units give 4+2+1+1+5×2+2 = 20 bytes.
            return nPos - nStart;
        }
    }
}
