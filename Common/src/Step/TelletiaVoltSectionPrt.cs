namespace Common
{
    /// <summary>
    /// A voltage rise or descend rate section: within LowF..UpperF (V) the voltage change ValueF (V)
    /// is checked every Interval (s) with Compare.
    /// </summary>
    public class TelletiaVoltSectionPrt
    {
        /// <summary>
        /// How the change is compared.
        /// </summary>
        public enum CompareType
        {
        }

        public float LowF { get; set; }

        public float UpperF { get; set; }

        public float ValueF { get; set; }

        public uint Interval { get; set; }

        public CompareType Compare { get; set; }
    }
}
