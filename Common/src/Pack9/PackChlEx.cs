/*
 * Serializes one channel's position record. Encode appends each field to a byte list in a fixed
 * order, and Decode reads the fields back from a byte array in that same order. The two methods
 * must list the fields identically, with the same flag on each call, or every later field in the
 * packet shifts. Decode returns how many bytes it used, so a caller can move its offset to the
 * next record.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A 9-series channel with where it sits: device id (2 bytes), device type (1), the lower
    /// machine's and the unit's NUIDs (4 each), unit, real channel, row, column, aux index and kind
    /// (main or aux channel, BTS.EnumChlType), 1 byte each.
    /// </summary>
    public class PackChlEx
    {
        public ushort DevID { get; set; }

        public byte DevType { get; set; }

        public uint ZwjNuid { get; set; }

        public uint UnitNuid { get; set; }

        public byte UnitID { get; set; }

        public byte RealChlID { get; set; }

        public byte ChlRow { get; set; }

        public byte ChlCol { get; set; }

        public byte AuxIndex { get; set; }

        public BTS.EnumChlType ChlType { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeDecodeBase.EncodeValue(data, DevType);
            EncodeDecodeBase.EncodeValue(data, ZwjNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitID);
            EncodeDecodeBase.EncodeValue(data, RealChlID);
            EncodeDecodeBase.EncodeValue(data, ChlRow);
            EncodeDecodeBase.EncodeValue(data, ChlCol);
            EncodeDecodeBase.EncodeValue(data, AuxIndex);
            // The enum is written as a single byte, so its values must stay within 0 to 255 to
            // come back unchanged.
            EncodeDecodeBase.EncodeValue(data, (byte)ChlType);
        }

        /// <summary>
        /// Returns the bytes consumed. With the sizes above that is 17, so a call at offset 10
        /// leaves the next record at 27.
        /// </summary>
        public int Decode(byte[] data, int nPos)
        {
            ushort sDevID = 0;
            uint nZwjNuid = 0, nUnitNuid = 0;
            byte btDevType = 0, btUnitID = 0, btRealChlID = 0, btRow = 0, btCol = 0, btAuxIndex = 0, btChlType = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btDevType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nZwjNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nUnitNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btUnitID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRealChlID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRow);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btCol);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btAuxIndex);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btChlType);
            // Properties are set only after every read, so if a read throws, the object keeps its
            // previous values.
            DevID = sDevID;
            DevType = btDevType;
            ZwjNuid = nZwjNuid;
            UnitNuid = nUnitNuid;
            UnitID = btUnitID;
            RealChlID = btRealChlID;
            ChlRow = btRow;
            ChlCol = btCol;
            AuxIndex = btAuxIndex;
            // Any byte can be cast to the enum, including values the enum does not define.
            ChlType = (BTS.EnumChlType)btChlType;
            return nPos - nStart;
        }
    }
}
