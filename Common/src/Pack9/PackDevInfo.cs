using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One device of a 9-series server with its lower machines (中位机): the device id (4 bytes),
    /// then the lower machines' count (2 bytes) and each (PackZwj).
    /// </summary>
    public class PackDevInfo
    {
        public uint DevID { get; set; }

        public List<PackZwj> ListZwj { get; set; } = new List<PackZwj>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeDecodeBase.EncodeValue(data, (ushort)ListZwj.Count, false);
            foreach (PackZwj zwj in ListZwj)
            {
                zwj.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nDevID = 0;
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            DevID = nDevID;
            ListZwj = new List<PackZwj>();
            for (int i = 0; i < sCount; i++)
            {
                PackZwj zwj = new PackZwj();
                nPos += zwj.Decode(data, nPos);
                ListZwj.Add(zwj);
            }
            return nPos - nStart;
        }
    }
}
