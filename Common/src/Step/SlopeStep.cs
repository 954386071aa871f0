using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A slope (ramp) step: its segments, repeated Cycle times. SlopeType says what the start and
    /// end values are: voltages for Volt and Volt2, currents for the other types.
    /// </summary>
    public class SlopeStep
    {
        /// <summary>
        /// The kind of the slope; the numbers other than Volt and Volt2 are current slopes.
        /// </summary>
        public enum type
        {
            Volt = 1,
            VOLTAGE = Volt,
            Volt2 = 2,
            CUR0VOLTAGE = Volt2,
        }

        public uint Cycle { get; set; }

        public type SlopeType { get; set; }

        public List<SlopeStepItem> ListSlopeItem { get; set; } = new List<SlopeStepItem>();
    }
}
