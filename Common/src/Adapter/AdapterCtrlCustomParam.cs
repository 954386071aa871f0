using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Custom converter control of a control step: one item for each PLC level written.
    /// </summary>
    public class AdapterCtrlCustomParam
    {
        public List<AdapterCtrlCustomItem> ListCtrlItem { get; set; } = new List<AdapterCtrlCustomItem>();
    }
}
