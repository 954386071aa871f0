using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The write functions a control step or condition calls, in order.
    /// </summary>
    public class AdapterCtrlWriteFunParam
    {
        public List<AdapterCtrlFunItem> ListCtrlFunItem { get; set; } = new List<AdapterCtrlFunItem>();
    }
}
