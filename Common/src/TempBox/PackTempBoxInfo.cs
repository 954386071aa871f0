/*
 * Packs one chamber's description and then the bindings of its areas, nesting PackTempBoxBindChl
 * entries after a header. Decode reads the same fields in the same order and returns the bytes it
 * used.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A temperature chamber of a controller in the controller list: its index (1 byte), protocol
    /// name and IP (EncodeDecodeBase texts), number of areas (1 byte), then the areas' bound channels:
    /// their count (2 bytes) and each (PackTempBoxBindChl).
    /// </summary>
    public class PackTempBoxInfo
    {
        public byte TempBoxIndex { get; set; }

        public string TempBoxProtocalName { get; set; } = string.Empty;

        public string IP { get; set; } = string.Empty;

        public byte TempBoxAreaCount { get; set; }

        public List<PackTempBoxBindChl> ListBindChl { get; set; } = new List<PackTempBoxBindChl>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, TempBoxIndex);
            // The two texts are written by EncodeDecodeBase, so this entry has no fixed size and a
            // reader can only find the next entry through Decode's return value.
            EncodeDecodeBase.EncodeValue(data, TempBoxProtocalName);
            EncodeDecodeBase.EncodeValue(data, IP);
            EncodeDecodeBase.EncodeValue(data, TempBoxAreaCount);
            // The list count is its own field. TempBoxAreaCount and ListBindChl.Count are written
            // separately, and neither is derived from the other.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListBindChl.Count, false);
            foreach (PackTempBoxBindChl bind in ListBindChl)
            {
                bind.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            byte btIndex = 0, btAreaCount = 0;
            string strName = null, strIP = null;
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIndex);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strName);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strIP);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btAreaCount);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            TempBoxIndex = btIndex;
            TempBoxProtocalName = strName;
            IP = strIP;
            TempBoxAreaCount = btAreaCount;
            // The list is replaced, not cleared, before the loop. Each binding's returned length
            // moves nPos past its channels, so the next binding starts where the last one ends.
            ListBindChl = new List<PackTempBoxBindChl>();
            for (int i = 0; i < sCount; i++)
            {
                PackTempBoxBindChl bind = new PackTempBoxBindChl();
                nPos += bind.Decode(data, nPos);
                ListBindChl.Add(bind);
            }
            return nPos - nStart;
        }
    }
}
