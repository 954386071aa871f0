using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A channel bound to (or unbound from) a temperature chamber's area: its lower machine (NUID),
    /// device, unit and real channel, 8 bytes in a bind packet.
    /// </summary>
    public class PackBindChl
    {
        public uint ZwjNuid { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public byte RealChlID { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, ZwjNuid, false);
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeDecodeBase.EncodeValue(data, UnitID);
            EncodeDecodeBase.EncodeValue(data, RealChlID);
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nZwjNuid = 0;
            ushort sDevID = 0;
            byte btUnitID = 0;
            byte btRealChlID = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nZwjNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btUnitID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRealChlID);
            ZwjNuid = nZwjNuid;
            DevID = sDevID;
            UnitID = btUnitID;
            RealChlID = btRealChlID;
            return nPos - nStart;
        }
    }
}
