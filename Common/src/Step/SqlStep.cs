namespace Common
{
    /// <summary>
    /// One step as the BTS database stores it (bts613_step and the like): its BLOBs hold the step
    /// encoded as hex text, two characters a byte.
    /// </summary>
    public class SqlStep
    {
        public byte StepType { get; set; }

        public ushort StepID { get; set; }

        /// <summary>
        /// bitmap_data as hex text
        /// </summary>
        public string BitMap { get; set; } = string.Empty;

        /// <summary>
        /// step_data as hex text
        /// </summary>
        public string StepData { get; set; } = string.Empty;
    }
}
