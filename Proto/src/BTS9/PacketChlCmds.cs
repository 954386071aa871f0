/*
 * Builds and reads the bodies of several 9-series channel commands and answers: jump, reset,
 * barcode change, aux channel maps, the data-file upload check, and the step and image answers.
 * Each class sets its command in its constructor. Its Encode appends the head, the body fields in
 * a fixed order and the tail to a growing byte list. Decode reads the same fields in the same
 * order from a byte array, adding each read's byte count to a running position, and then reads the
 * tail. PacketCheckChlUploadDF's two static helpers write and read the channel list, which its
 * answer class reuses.
 */
using System.Collections.Generic;
using Common;
using Network;

namespace BTS9
{
    /// <summary>
    /// Makes the channels in the head jump to a step. Body: the step (2 bytes).
    /// </summary>
    public class PacketJump : Packet
    {
        public ushort JumpStepID { get; set; }

        public PacketJump()
        {
            Cmd = PacketBase.Cmds.Jump;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Decode reads the step with the same false flag, so the two calls must keep matching
            // arguments or the step number comes back changed.
            EncodeDecodeBase.EncodeValue(data, JumpStepID, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            ushort sStepID = 0;
            // DecodeHead returns the position just past the head, so the body starts reading
            // there.
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sStepID, false);
            JumpStepID = sStepID;
            int nLen = DecodeTail(data, nPos);
            // A negative tail result is passed up unchanged as the failure; otherwise the total
            // length is returned, e.g. body ending at 30 with a tail of 4 gives 34.
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// Resets the channels in the head. Body: the status they go to (1 byte; 0 free).
    /// </summary>
    public class PacketResetChlStatus : Packet
    {
        public byte EChlStat_Free { get; set; }

        public PacketResetChlStatus()
        {
            Cmd = PacketBase.Cmds.ResetChlStatus;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // One byte with no flag argument, matching the single-byte read in Decode.
            EncodeDecodeBase.EncodeValue(data, EChlStat_Free);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            byte btStatus = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btStatus);
            EChlStat_Free = btStatus;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// Changes the barcodes of the channels in the head. Body: the barcodes (count, 2 bytes, and each
    /// PackBarcode), the channels' tests (count and each PackTestID) and the tests' start times
    /// (count and each, 8 bytes, PackTime).
    /// </summary>
    public class PacketModifyBarcode : Packet
    {
        /// <summary>
        /// The three lists are written with separate counts, and nothing here checks that they have
        /// the same length.
        /// </summary>
        public List<PackBarcode> ListBarcode { get; set; } = new List<PackBarcode>();

        public List<PackTestID> ListTestID { get; set; } = new List<PackTestID>();

        public List<ulong> ListStartTime { get; set; } = new List<ulong>();

        public PacketModifyBarcode()
        {
            Cmd = PacketBase.Cmds.ChlReBarcode;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Each list goes out as its own 2-byte count followed by its items, in the order
            // barcodes, tests, start times, which Decode relies on.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListBarcode.Count, false);
            foreach (PackBarcode barcode in ListBarcode)
            {
                barcode.Encode(data);
            }
            EncodeDecodeBase.EncodeValue(data, (ushort)ListTestID.Count, false);
            foreach (PackTestID testID in ListTestID)
            {
                testID.Encode(data);
            }
            EncodeDecodeBase.EncodeValue(data, (ushort)ListStartTime.Count, false);
            foreach (ulong nTime in ListStartTime)
            {
                EncodeDecodeBase.EncodeValue(data, nTime, false);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            ushort sCount = 0;
            int nPos = DecodeHead(data);
            // sCount is reused for all three counts; each read overwrites it before its loop runs.
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            // Decode always builds new lists, so anything the object held before is dropped rather
            // than appended to.
            ListBarcode = new List<PackBarcode>();
            for (int i = 0; i < sCount; i++)
            {
                PackBarcode barcode = new PackBarcode();
                // Each item's Decode returns the bytes it read, which moves nPos on to the next
                // item.
                nPos += barcode.Decode(data, nPos);
                ListBarcode.Add(barcode);
            }
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            ListTestID = new List<PackTestID>();
            for (int i = 0; i < sCount; i++)
            {
                PackTestID testID = new PackTestID();
                nPos += testID.Decode(data, nPos);
                ListTestID.Add(testID);
            }
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            ListStartTime = new List<ulong>();
            for (int i = 0; i < sCount; i++)
            {
                ulong nTime = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nTime, false);
                ListStartTime.Add(nTime);
            }
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// Sets aux channel maps. Body: the maps' count (ChlCount, 4 bytes) and that many maps
    /// (AuxChlMap).
    /// </summary>
    public class PacketSetAuxChlMap : Packet
    {
        /// <summary>
        /// ChlCount is written as the count, separately from the list; Encode indexes
        /// ListAuxChlMaps ChlCount times, so the list must hold at least that many maps.
        /// </summary>
        public uint ChlCount { get; set; }

        public List<AuxChlMap> ListAuxChlMaps { get; set; } = new List<AuxChlMap>();

        public PacketSetAuxChlMap()
        {
            Cmd = PacketBase.Cmds.SetAuxChlMap;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, ChlCount, false);
            // Only the first ChlCount maps are written; any extra entries in the list are not
            // sent.
            for (int i = 0; i < ChlCount; i++)
            {
                ListAuxChlMaps[i].Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            uint nCount = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCount, false);
            // Decode keeps ChlCount equal to the number of maps it reads, so a decoded packet
            // re-encodes consistently.
            ChlCount = nCount;
            ListAuxChlMaps = new List<AuxChlMap>();
            for (int i = 0; i < nCount; i++)
            {
                AuxChlMap map = new AuxChlMap();
                nPos += map.Decode(data, nPos);
                ListAuxChlMaps.Add(map);
            }
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// Asks which channels are still uploading a data file. Body: whether it is for a channel move
    /// (1 byte, 1 = yes), then the channels' count (2 bytes) and each (PackChlEx).
    /// </summary>
    public class PacketCheckChlUploadDF : Packet
    {
        public byte IsChlMove { get; set; }

        public List<PackChlEx> ListChlInfo { get; set; } = new List<PackChlEx>();

        public PacketCheckChlUploadDF()
        {
            Cmd = PacketBase.Cmds.CheckChlUploadDF;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // One byte ahead of the channel list; Decode reads it first for the same reason.
            EncodeDecodeBase.EncodeValue(data, IsChlMove);
            EncodeChls(data, ListChlInfo);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            byte btIsChlMove = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIsChlMove);
            IsChlMove = btIsChlMove;
            // The list starts as null; DecodeChls replaces it through the ref with a new list,
            // which is empty when the count is 0.
            List<PackChlEx> list = null;
            nPos += DecodeChls(data, nPos, ref list);
            ListChlInfo = list;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }

        /// <summary>
        /// The channels' count (2 bytes) and each (PackChlEx).
        /// </summary>
        internal static void EncodeChls(List<byte> data, List<PackChlEx> list)
        {
            EncodeDecodeBase.EncodeValue(data, (ushort)list.Count, false);
            foreach (PackChlEx chl in list)
            {
                chl.Encode(data);
            }
        }

        /// <summary>
        /// Reads a 2-byte count and that many PackChlEx starting at nPos, and returns the number of
        /// bytes used rather than the new position, so callers can add it to their own position.
        /// </summary>
        internal static int DecodeChls(byte[] data, int nPos, ref List<PackChlEx> list)
        {
            ushort sCount = 0;
            // The start is kept so the return value is relative, e.g. with two channels of 6 bytes
            // each it returns 2 + 12 = 14.
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            list = new List<PackChlEx>();
            for (int i = 0; i < sCount; i++)
            {
                PackChlEx chl = new PackChlEx();
                nPos += chl.Decode(data, nPos);
                list.Add(chl);
            }
            return nPos - nStart;
        }
    }

    /// <summary>
    /// The channels that are still uploading a data file. Body: their count (2 bytes) and each
    /// (PackChlEx).
    /// </summary>
    public class PacketCheckChlUploadDFResp : Packet
    {
        public List<PackChlEx> ListChlInfo { get; set; } = new List<PackChlEx>();

        public PacketCheckChlUploadDFResp()
        {
            Cmd = PacketBase.Cmds.CheckChlUploadDFResp;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The answer's body is the request's body without the leading IsChlMove byte, so both
            // use the same helper.
            PacketCheckChlUploadDF.EncodeChls(data, ListChlInfo);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            List<PackChlEx> list = null;
            int nPos = DecodeHead(data);
            nPos += PacketCheckChlUploadDF.DecodeChls(data, nPos, ref list);
            ListChlInfo = list;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// The server's answer to one piece of step data (PacketSetStep) for the channels in the head.
    /// Body: the piece's number (4 bytes) and the number of pieces (2 bytes).
    /// </summary>
    public class PacketSetStepResp : Packet
    {
        /// <summary>
        /// The number of the piece being answered, as sent in PacketSetStep's PacketIndex.
        /// </summary>
        public uint SubPacketIndex { get; set; }

        public ushort PacketCount { get; set; }

        public PacketSetStepResp()
        {
            Cmd = PacketBase.Cmds.SendStepResp;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Index (4 bytes) then count (2 bytes), 6 bytes of body in all, read back in that
            // order.
            EncodeDecodeBase.EncodeValue(data, SubPacketIndex, false);
            EncodeDecodeBase.EncodeValue(data, PacketCount, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            uint nIndex = 0;
            ushort sCount = 0;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nIndex, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            // The properties are set only after both reads, from locals passed by ref.
            SubPacketIndex = nIndex;
            PacketCount = sCount;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// The server's answer to one piece of a channel's image (a channel move), laid out as
    /// PacketSetStepResp.
    /// </summary>
    public class PacketSendChlImageResp : PacketSetStepResp
    {
        /// <summary>
        /// Only the command differs; Encode and Decode are inherited, so the body layout is the
        /// same as PacketSetStepResp.
        /// </summary>
        public PacketSendChlImageResp()
        {
            Cmd = PacketBase.Cmds.SetChlImageResp;
        }
    }
}
