using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A channel's auxiliary CAN sampling map (aux_can_sampling_map): per CAN bus, its sampling
    /// points.
    /// </summary>
    public class AuxCanIndexMap
    {
        public uint DevUid { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public List<int> ListCanBusIndex { get; set; } = new List<int>();

        /// <summary>
        /// (CAN bus, its sampling points), in the order of ListCanBusIndex.
        /// </summary>
        public List<Tuple<int, List<int>>> ListCanSamplingIndex { get; set; } = new List<Tuple<int, List<int>>>();
    }
}
