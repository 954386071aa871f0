/*
 * Carries one channel's real-time sample as a run of fixed-size fields followed by a
 * variable-length list of custom values. Encode appends the fields to a byte list, and Decode
 * reads them back from a given offset in the same order. Decode returns how many bytes it
 * consumed, so the caller can step to the next item in the packet. The custom list uses
 * PackRange's count-prefixed float list format, and it is the only part whose length varies.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One channel's (or aux channel's, AuxID not 0) real-time values in a 9-series real-time
    /// packet: lower machine NUID (4 bytes), unit (1), channel and aux id (2 each), test id, step id
    /// (4 each), step type, work status (1 each), cycle, step time in s and its nanoseconds, protect
    /// and warning code (4 each), current range, voltage, current, capacity (4-byte floats, device
    /// units), then the custom values: their count (2 bytes) and each (4-byte float).
    /// </summary>
    public class PackRtDataItem
    {
        public uint DevNuid { get; set; }

        public byte UnitID { get; set; }

        public ushort ChlID { get; set; }

        public ushort AuxID { get; set; }

        public uint TestID { get; set; }

        public uint StepID { get; set; }

        public byte StepType { get; set; }

        public byte WorkStatus { get; set; }

        public uint CycleCount { get; set; }

        /// <summary>
        /// Holds whole seconds only, with the fraction kept apart in StepTimeNs, so a step of 12.5
        /// s is 12 here and 500000000 there.
        /// </summary>
        public uint StepTime { get; set; }

        public uint StepTimeNs { get; set; }

        public uint PrtCode { get; set; }

        public uint WarningCode { get; set; }

        public float CurrStepRange { get; set; }

        public float Volt { get; set; }

        public float Curr { get; set; }

        public float Cap { get; set; }

        /// <summary>
        /// Encode reads this list's Count, so it must be non-null before encoding. Decode always
        /// replaces it with a new list, which is empty when the count is 0.
        /// </summary>
        public List<float> ListCustomRt { get; set; } = new List<float>();

        /// <summary>
        /// The order here is the wire order and must match Decode line for line. The custom values
        /// go last because they are the only variable-length part.
        /// </summary>
        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DevNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitID);
            EncodeDecodeBase.EncodeValue(data, ChlID, false);
            EncodeDecodeBase.EncodeValue(data, AuxID, false);
            EncodeDecodeBase.EncodeValue(data, TestID, false);
            EncodeDecodeBase.EncodeValue(data, StepID, false);
            EncodeDecodeBase.EncodeValue(data, StepType);
            EncodeDecodeBase.EncodeValue(data, WorkStatus);
            EncodeDecodeBase.EncodeValue(data, CycleCount, false);
            EncodeDecodeBase.EncodeValue(data, StepTime, false);
            EncodeDecodeBase.EncodeValue(data, StepTimeNs, false);
            EncodeDecodeBase.EncodeValue(data, PrtCode, false);
            EncodeDecodeBase.EncodeValue(data, WarningCode, false);
            // The four floats follow the codes directly with no count prefix, so their position
            // depends on every field written before them.
            EncodeDecodeBase.EncodeValue(data, CurrStepRange, false);
            EncodeDecodeBase.EncodeValue(data, Volt, false);
            EncodeDecodeBase.EncodeValue(data, Curr, false);
            EncodeDecodeBase.EncodeValue(data, Cap, false);
            PackRange.EncodeList(data, ListCustomRt);
        }

        /// <summary>
        /// Returns the bytes consumed: 57 fixed bytes plus 4 per custom value. An item with 3
        /// custom values uses 69 bytes, so a call at offset 0 leaves the next item at 69.
        /// </summary>
        public int Decode(byte[] data, int nPos)
        {
            uint nDevNuid = 0, nTestID = 0, nStepID = 0, nCycle = 0, nStepTime = 0, nStepTimeNs = 0, nPrtCode = 0, nWarningCode = 0;
            byte btUnitID = 0, btStepType = 0, btWorkStatus = 0;
            ushort sChlID = 0, sAuxID = 0;
            float fRange = 0, fVolt = 0, fCurr = 0, fCap = 0;
            List<float> listCustom = null;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDevNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btUnitID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sChlID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sAuxID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nTestID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStepID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btStepType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btWorkStatus);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCycle, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStepTime, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStepTimeNs, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nPrtCode, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nWarningCode, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fRange, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fVolt, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fCurr, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref fCap, false);
            // DecodeList moves past the 2-byte count and its floats and hands back a fresh list.
            nPos += PackRange.DecodeList(data, nPos, ref listCustom);
            // Nothing is stored until all reads succeed, so a read that throws part way leaves the
            // previous values in place.
            DevNuid = nDevNuid;
            UnitID = btUnitID;
            ChlID = sChlID;
            AuxID = sAuxID;
            TestID = nTestID;
            StepID = nStepID;
            StepType = btStepType;
            WorkStatus = btWorkStatus;
            CycleCount = nCycle;
            StepTime = nStepTime;
            StepTimeNs = nStepTimeNs;
            PrtCode = nPrtCode;
            WarningCode = nWarningCode;
            CurrStepRange = fRange;
            Volt = fVolt;
            Curr = fCurr;
            Cap = fCap;
            ListCustomRt = listCustom;
            return nPos - nStart;
        }
    }
}
