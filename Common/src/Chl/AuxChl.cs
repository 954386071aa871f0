namespace Common
{
    /// <summary>
    /// An auxiliary channel (voltage, temperature ...) mapped to a main channel (h_bts612_chlmap).
    /// </summary>
    public class AuxChl : ChlBase
    {
        /// <summary>
        /// 辅助通道号 (aux_chl_map_id; from BTS8600 on the real channel id)
        /// </summary>
        public int AuxID { get; set; }

        public int RealChlID { get; set; }

        /// <summary>
        /// The mapped id, kept here when AuxID holds the real channel id (BTS8600 and later).
        /// </summary>
        public int PlusAuxMap { get; set; }

        public uint TypeID { get; set; }

        public uint VoltRange { get; set; }

        public uint TempRange { get; set; }

        public uint IrRange { get; set; }

        /// <summary>
        /// What the aux channel measures (Common.DataFlag of its records).
        /// </summary>
        public byte DataFlag { get; set; }

        /// <summary>
        /// The value of a Plus aux channel, in the unit of its kind.
        /// </summary>
        public float Value { get; set; }

        // The record of the 82 protocol, and the F values of the 83 protocol's record.

        public uint CycleID { get; set; }

        public byte StepID { get; set; }

        public byte StepType { get; set; }

        public uint WorkType { get; set; }

        /// <summary>
        /// Step time and test time, ms.
        /// </summary>
        public ulong TestTime { get; set; }

        public ulong TotalTime { get; set; }

        public double Volt { get; set; }

        public double Curr { get; set; }

        public double Temp { get; set; }

        public double IR { get; set; }

        public double CCap { get; set; }

        public double DCap { get; set; }

        public double CEng { get; set; }

        public double DEng { get; set; }

        public int CurrStepRange { get; set; }

        public float VoltF { get; set; }

        public float CurrF { get; set; }

        public double CCapF { get; set; }

        public double DCapF { get; set; }

        public double CEngF { get; set; }

        public double DEngF { get; set; }

        public float CurrStepRangeF { get; set; }

        public double TotalCap { get; set; }

        public double TotalEng { get; set; }

        public uint PrtCode { get; set; }

        /// <summary>
        /// Sequence number of the last record, and of the record in the data file.
        /// </summary>
        public ulong NewSeqID { get; set; }

        public ulong CurrSeqID { get; set; }

        public override string ToString()
        {
            return string.Format("{0}-{1}", base.ToString(), AuxID);
        }
    }
}
