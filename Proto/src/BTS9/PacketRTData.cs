/*
 * Builds and reads the real-time data packet: the head, a 4-byte item count, each PackRtDataItem
 * in turn, then the tail that the base Packet adds and checks.
 */
using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// Real-time data, which the server sends unasked. Body: the items' count (4 bytes) and each
    /// (PackRtDataItem).
    /// </summary>
    public class PacketRTData : Packet
    {
        public List<PackRtDataItem> ListRt { get; set; } = new List<PackRtDataItem>();

        public PacketRTData()
        {
            Cmd = PacketBase.Cmds.GetRTResp;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, (uint)ListRt.Count, false);
            foreach (PackRtDataItem item in ListRt)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            uint nCount = 0;
            int nPos = DecodeHead(data);
            // The count is 4 bytes here, not the 2-byte count of the device list; each item's
            // Decode returns its own length to move nPos on.
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCount, false);
            ListRt = new List<PackRtDataItem>();
            for (int i = 0; i < nCount; i++)
            {
                PackRtDataItem item = new PackRtDataItem();
                nPos += item.Decode(data, nPos);
                ListRt.Add(item);
            }
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
