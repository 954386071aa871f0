using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One PLC link of an external device converter and the signals read over it.
    /// </summary>
    public class AdapterPlcComm
    {
        public List<AdapterReadElement> ListReadElement { get; set; } = new List<AdapterReadElement>();
    }
}
