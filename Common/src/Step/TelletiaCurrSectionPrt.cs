namespace Common
{
    /// <summary>
    /// A current rise rate section: within Low..Upper (A) the current change Value (A) is checked
    /// every Interval (s) with Compare.
    /// </summary>
    public class TelletiaCurrSectionPrt
    {
        /// <summary>
        /// How the change is compared.
        /// </summary>
        public enum CompareType
        {
        }

        public double Low { get; set; }

        public double Upper { get; set; }

        public double Value { get; set; }

        public uint Interval { get; set; }

        public CompareType Compare { get; set; }
    }
}
