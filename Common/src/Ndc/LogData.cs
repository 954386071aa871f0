using System;

namespace Common.Ndc
{
    /// <summary>
    /// A log event of a test's data file (NdcFile.GetLogData).
    /// </summary>
    public class LogData
    {
        /// <summary>
        /// Sequence id of the data record the event was logged at.
        /// </summary>
        public uint SeqID { get; set; }

        /// <summary>
        /// Place of the event in the file, from 1.
        /// </summary>
        public uint LogIndex { get; set; }

        public uint LogCode { get; set; }

        public DateTime Time { get; set; }

        public double Value1 { get; set; }

        public double Value2 { get; set; }

        public double Value3 { get; set; }

        public double Value4 { get; set; }

        public double Value5 { get; set; }

        /// <summary>
        /// Voltage (V) and current (A) when the event was logged.
        /// </summary>
        public double Volt { get; set; }

        public double Curr { get; set; }

        /// <summary>
        /// Charge and discharge energy (mWh) when the event was logged.
        /// </summary>
        public ulong CEng { get; set; }

        public ulong DEng { get; set; }

        /// <summary>
        /// Id of the event's source, as the device reports it with the event.
        /// </summary>
        public uint RealID { get; set; }

        /// <summary>
        /// Version of the file the event comes from (NdcDefine).
        /// </summary>
        public uint NdcVersion { get; set; }
    }
}
