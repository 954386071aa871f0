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

        /// <summary>
        /// The unit as the user sees it: the unit itself.
        /// </summary>
        public byte UnitIDDisplay
        {
            get { return UnitID; }
        }

        /// <summary>
        /// "dev_uid-unit-channel", as ChlBase names a channel.
        /// </summary>
        public string devUidUnitChl_ID_ToString()
        {
            return string.Format("{0}-{1}-{2}", DevUid, UnitID, ChlID);
        }

        public List<int> ListCanBusIndex { get; set; } = new List<int>();

        /// <summary>
        /// (CAN bus, its sampling points), in the order of ListCanBusIndex.
        /// </summary>
        public List<Tuple<int, List<int>>> ListCanSamplingIndex { get; set; } = new List<Tuple<int, List<int>>>();
    }
}
