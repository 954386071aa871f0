namespace Common
{
    /// <summary>
    /// One signal an external device converter (外部设备转换器) reads from a PLC.
    /// </summary>
    public class AdapterReadElement
    {
        /// <summary>
        /// Position in the converter's whole read list (AdapterInfo.ListReadElement), over all PLCs.
        /// </summary>
        public long GloIndex { get; set; }

        /// <summary>
        /// The PLC the signal is read from (its position in AdapterInfo.ListPlcComm) and its level
        /// there (1-based); set by GetElement.
        /// </summary>
        public int PlcIndex { get; set; }

        public int LevelIndex { get; set; }

        public AdapterReadElement Clone()
        {
            return (AdapterReadElement)MemberwiseClone();
        }
    }
}
