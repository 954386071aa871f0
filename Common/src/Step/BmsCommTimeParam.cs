using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// BMS communication timeouts of a step, one for each bus.
    /// </summary>
    public class BmsCommTimeParam
    {
        public List<BusCommTime> ListBusCommTime { get; set; } = new List<BusCommTime>();
    }
}
