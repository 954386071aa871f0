using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A pulse step: its pulses, repeated Cycle times. PulseType says what the pulse values are
    /// (Curr: currents; other types: powers); VoltH and VoltL bound the voltage.
    /// </summary>
    public class PulseStep
    {
        /// <summary>
        /// The kind of the pulse values; numbers other than Curr are power pulses.
        /// </summary>
        public enum type
        {
            Curr = 0,
            CURRENT = Curr,
        }

        public uint Cycle { get; set; }

        public type PulseType { get; set; }

        public List<PulseStepItem> ListPulse { get; set; } = new List<PulseStepItem>();

        public string VoltH { get; set; } = string.Empty;

        public string VoltL { get; set; } = string.Empty;
    }
}
