using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Temperature follow (温度跟随): the ranges of an aux temperature and what the step does in them.
    /// </summary>
    public class TempFlow
    {
        public List<TempFlowItem> ListItem { get; set; } = new List<TempFlowItem>();
    }
}
