/*
 * Identifies one test run of a channel by where the channel sits and which test it is, plus its
 * start and stop time and a data sequence number. Encode appends the fields to a byte list in a
 * fixed order, and Decode reads them back from an offset in the same order and returns how many
 * bytes it used. Every field has a fixed size, so each record has the same length.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A test of a 9-series channel: device type (1 byte), device id (2), the lower machine's and the
    /// unit's NUIDs (4 each), unit, real channel, column and row (1 each), test id (4), start and
    /// stop time (PackTime, 8 each) and the sequence id of its data (4).
    /// </summary>
    public class PackTestID
    {
        public byte DeviceType { get; set; }

        public ushort DevID { get; set; }

        public uint ZwjNuid { get; set; }

        public uint UnitNuid { get; set; }

        public byte UnitID { get; set; }

        public byte RealChlID { get; set; }

        /// <summary>
        /// Column is written before row here, while PackChlEx writes row first, so keep each
        /// class's own order when editing either one.
        /// </summary>
        public byte ChlCol { get; set; }

        public byte ChlRow { get; set; }

        public uint TestID { get; set; }

        /// <summary>
        /// Kept as the raw millisecond count rather than a DateTime. PackTime.ToDateTime(StartTime)
        /// turns it into a local time, and 0 maps to 1970-01-01 00:00.
        /// </summary>
        public ulong StartTime { get; set; }

        public ulong StopTime { get; set; }

        public uint SeqID { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DeviceType);
            EncodeDecodeBase.EncodeValue(data, DevID, false);
            EncodeDecodeBase.EncodeValue(data, ZwjNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitID);
            EncodeDecodeBase.EncodeValue(data, RealChlID);
            EncodeDecodeBase.EncodeValue(data, ChlCol);
            EncodeDecodeBase.EncodeValue(data, ChlRow);
            EncodeDecodeBase.EncodeValue(data, TestID, false);
            EncodeDecodeBase.EncodeValue(data, StartTime, false);
            EncodeDecodeBase.EncodeValue(data, StopTime, false);
            EncodeDecodeBase.EncodeValue(data, SeqID, false);
        }

        /// <summary>
        /// Returns the bytes consumed, which is 39 with the stated sizes (1+2+4+4+1+1+1+1+4+8+8+4).
        /// Consecutive records therefore sit 39 bytes apart.
        /// </summary>
        public int Decode(byte[] data, int nPos)
        {
            byte btDevType = 0, btUnitID = 0, btRealChlID = 0, btCol = 0, btRow = 0;
            ushort sDevID = 0;
            uint nZwjNuid = 0, nUnitNuid = 0, nTestID = 0, nSeqID = 0;
            ulong nStartTime = 0, nStopTime = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btDevType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nZwjNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nUnitNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btUnitID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRealChlID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btCol);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRow);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nTestID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStartTime, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStopTime, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nSeqID, false);
            // Properties change only after the last read, so an exception during decoding leaves
            // the previous values untouched.
            DeviceType = btDevType;
            DevID = sDevID;
            ZwjNuid = nZwjNuid;
            UnitNuid = nUnitNuid;
            UnitID = btUnitID;
            RealChlID = btRealChlID;
            ChlCol = btCol;
            ChlRow = btRow;
            TestID = nTestID;
            StartTime = nStartTime;
            StopTime = nStopTime;
            SeqID = nSeqID;
            return nPos - nStart;
        }
    }
}
