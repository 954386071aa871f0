/*
 * Packs one area's channel bindings as a short header followed by each channel's own encoding. It
 * unpacks them by reading the count and then decoding that many channels back to back.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The channels bound to one area of a temperature chamber: the controller's NUID (4 bytes), the
    /// chamber's index and the area (1 byte each), then the channels' count (2 bytes) and each
    /// (PackBindChl).
    /// </summary>
    public class PackTempBoxBindChl
    {
        public uint Nuid { get; set; }

        public byte TempBoxIndex { get; set; }

        public byte AreaID { get; set; }

        public List<PackBindChl> ListBindChl { get; set; } = new List<PackBindChl>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Nuid, false);
            EncodeDecodeBase.EncodeValue(data, TempBoxIndex);
            EncodeDecodeBase.EncodeValue(data, AreaID);
            // The count goes out as 2 bytes, so the list must hold at most 65535 channels for
            // Decode to read them all back.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListBindChl.Count, false);
            foreach (PackBindChl chl in ListBindChl)
            {
                chl.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nNuid = 0;
            byte btIndex = 0, btAreaID = 0;
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIndex);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btAreaID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            Nuid = nNuid;
            TempBoxIndex = btIndex;
            AreaID = btAreaID;
            // A new list replaces the old one, so decoding into a reused object does not keep
            // earlier channels.
            ListBindChl = new List<PackBindChl>();
            for (int i = 0; i < sCount; i++)
            {
                PackBindChl chl = new PackBindChl();
                nPos += chl.Decode(data, nPos);
                ListBindChl.Add(chl);
            }
            // Each channel adds its own length to nPos. With an 8-byte header and 8-byte channels,
            // three channels give 8 + 24 = 32.
            return nPos - nStart;
        }
    }
}
