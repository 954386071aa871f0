/*
 * Writes and reads the channel part of a 9-series packet head, unit then channel then step, in the
 * same order each way. Decode returns the bytes it consumed so the caller can move its offset past
 * the head.
 */
using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// A channel a 9-series packet is for, in its head: unit (1 byte), real channel and step (2 bytes
    /// each).
    /// </summary>
    public class PackHeadChl
    {
        public byte UnitID { get; set; }

        public ushort ChlID { get; set; }

        public ushort StepID { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, UnitID);
            EncodeDecodeBase.EncodeValue(data, ChlID, false);
            EncodeDecodeBase.EncodeValue(data, StepID, false);
        }

        public int Decode(byte[] data, int nPos)
        {
            byte btUnitID = 0;
            ushort sChlID = 0;
            ushort sStepID = 0;
            // The returned length is the end position minus nStart: 1 byte for the unit plus 2
            // bytes each for the channel and step, 5 bytes in all.
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btUnitID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sChlID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sStepID, false);
            UnitID = btUnitID;
            ChlID = sChlID;
            StepID = sStepID;
            return nPos - nStart;
        }
    }
}
