namespace Common
{
    /// <summary>
    /// One temperature follow range (TempL..TempH ℃) of the aux channel AuxID of device DevID,
    /// unit UnitID, channel ChlID, with the value to use in it.
    /// </summary>
    public class TempFlowItem
    {
        /// <summary>
        /// The kind of the range.
        /// </summary>
        public enum type
        {
        }

        public float TempL { get; set; }

        public float TempH { get; set; }

        public type T { get; set; }

        public float Value { get; set; }

        public byte AuxID { get; set; }

        public byte DevID { get; set; }

        public byte UnitID { get; set; }

        public byte ChlID { get; set; }
    }
}
