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

        public override string ToString()
        {
            return string.Format("{0}-{1}", base.ToString(), AuxID);
        }
    }
}
