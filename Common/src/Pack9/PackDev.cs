using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A device in the 9-series server's device list: its id (4 bytes) and whether it is online
    /// (1 byte, not 0 = online).
    /// </summary>
    public class PackDev
    {
        public uint DevID { get; set; }

        public byte IsOnline { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeDecodeBase.EncodeValue(data, IsOnline);
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nDevID = 0;
            byte btIsOnline = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIsOnline);
            DevID = nDevID;
            IsOnline = btIsOnline;
            return nPos - nStart;
        }
    }
}
