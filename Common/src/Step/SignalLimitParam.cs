using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Charge and discharge limits from signals (StepLimitItem.SignalLimit).
    /// </summary>
    public class SignalLimitParam
    {
        public List<ChgDchgSigLimit> ListSigLimit { get; set; } = new List<ChgDchgSigLimit>();
    }
}
