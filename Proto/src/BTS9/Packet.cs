using System.Collections.Generic;
using System.Linq;
using Common;
using Network;

namespace BTS9
{
    /// <summary>
    /// The frame of a 9-series packet. The head: FLAG_PACK_START (0xFF), the whole length, the
    /// command (PacketBase.Cmds), the NUID of the lower machine (or controller) it is for, the result
    /// (0 done; in requests 0), 4 bytes each, then the channels it is for: their count (2 bytes) and
    /// each channel (PackHeadChl). The tail: a check byte, the low byte of the sum of all bytes before
    /// it, and FLAG_PACK_END (0x5A). Numbers go little-endian.
    /// </summary>
    public abstract class Packet
    {
        private const int LOC_LEN = 1;

        public PacketBase.Cmds Cmd { get; set; }

        public uint NUID { get; set; }

        public uint Result { get; set; }

        public List<PackHeadChl> ListChl { get; set; } = new List<PackHeadChl>();

        /// <summary>
        /// The version of the device the packet tells about, in the packets that carry one
        /// (PacketSelectZwjResp); not part of the head.
        /// </summary>
        public ushort DevVer { get; set; }

        public abstract void Encode(List<byte> data);

        /// <summary>
        /// The number of bytes the packet took, or a negative number when data is no whole packet.
        /// </summary>
        public abstract int Decode(byte[] data);

        /// <summary>
        /// Makes the channels the head names: unit as the user sees it and real channel of each.
        /// Returns them as text for the log.
        /// </summary>
        public string SetChl(List<Channel> listChl)
        {
            ListChl = listChl.Select(chl => new PackHeadChl { UnitID = chl.UnitIDDisplay, ChlID = (ushort)chl.RealChlID }).ToList();
            return string.Join(",", listChl.Select(chl => chl.ToString()));
        }

        /// <summary>
        /// The channels of the head as text for the log: unit-channel of each.
        /// </summary>
        public string ChlStr()
        {
            return string.Join(",", ListChl.Select(chl => string.Format("{0}-{1}", chl.UnitID, chl.ChlID)));
        }

        protected void EncodeHead(List<byte> data)
        {
            data.Add(PacketDefine.FLAG_PACK_START);
            EncodeDecodeBase.EncodeValue(data, (uint)0, false);
            EncodeDecodeBase.EncodeValue(data, (uint)Cmd, false);
            EncodeDecodeBase.EncodeValue(data, NUID, false);
            EncodeDecodeBase.EncodeValue(data, Result, false);
            EncodeDecodeBase.EncodeValue(data, (ushort)ListChl.Count, false);
            foreach (PackHeadChl chl in ListChl)
            {
                chl.Encode(data);
            }
        }

        protected int DecodeHead(byte[] data)
        {
            uint nCmd = 0;
            uint nNuid = 0;
            uint nResult = 0;
            ushort sChlCount = 0;
            int nPos = LOC_LEN + 4;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCmd, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nResult, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sChlCount, false);
            Cmd = (PacketBase.Cmds)nCmd;
            NUID = nNuid;
            Result = nResult;
            ListChl = new List<PackHeadChl>();
            for (int i = 0; i < sChlCount; i++)
            {
                PackHeadChl chl = new PackHeadChl();
                nPos += chl.Decode(data, nPos);
                ListChl.Add(chl);
            }
            return nPos;
        }

        /// <summary>
        /// Adds the tail and writes the whole length into the head.
        /// </summary>
        protected void EncodeTail(List<byte> data)
        {
            List<byte> len = new List<byte>();
            EncodeDecodeBase.EncodeValue(len, (uint)(data.Count + PacketDefine.LEN_TAIL), false);
            for (int i = 0; i < len.Count; i++)
            {
                data[LOC_LEN + i] = len[i];
            }
            data.Add(EncodeDecodeBase.CheckByte(data, data.Count));
            data.Add(PacketDefine.FLAG_PACK_END);
        }

        /// <summary>
        /// LEN_TAIL when the body ended at nPos and data is a whole packet, else -1.
        /// </summary>
        protected int DecodeTail(byte[] data, int nPos)
        {
            if (data.Length < nPos + PacketDefine.LEN_TAIL
                || data[0] != PacketDefine.FLAG_PACK_START
                || GetPacketLenFromData(data) != nPos + PacketDefine.LEN_TAIL
                || data[nPos] != EncodeDecodeBase.CheckByte(data, nPos)
                || data[nPos + 1] != PacketDefine.FLAG_PACK_END)
            {
                return -1;
            }
            return PacketDefine.LEN_TAIL;
        }

        /// <summary>
        /// The length of the packet at the start of the received bytes, from its head.
        /// </summary>
        public static int GetPacketLenFromData(IList<byte> data)
        {
            uint nLen = 0;
            EncodeDecodeBase.DecodeValue(data.Skip(LOC_LEN).Take(4).ToArray(), 0, ref nLen, false);
            return (int)nLen;
        }

        /// <summary>
        /// dest becomes nLen bytes: src's first ones, zeros after.
        /// </summary>
        protected static void Copy(byte[] src, ref byte[] dest, int nLen)
        {
            dest = new byte[nLen];
            System.Array.Copy(src, dest, System.Math.Min(src.Length, nLen));
        }
    }
}
