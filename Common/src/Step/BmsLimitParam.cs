using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// BMS signal limits of a step.
    /// </summary>
    public class BmsLimitParam
    {
        public List<SignalLimit> ListSigLimit { get; set; } = new List<SignalLimit>();
    }
}
