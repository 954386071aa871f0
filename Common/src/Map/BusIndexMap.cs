using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A channel's bus indices (bus_index_map): the CAN and RS485 buses and message channels it uses.
    /// </summary>
    public class BusIndexMap
    {
        public uint DevUid { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        /// <summary>
        /// The unit and channel as the user sees them: the unit and channel themselves.
        /// </summary>
        public byte UnitIDDisplay
        {
            get { return UnitID; }
        }

        public int ChlIDDisplay
        {
            get { return ChlID; }
        }

        public List<byte> ListCanBusIndex { get; set; } = new List<byte>();

        public List<byte> ListRs485BusIndex { get; set; } = new List<byte>();

        public List<byte> ListMsgChl { get; set; } = new List<byte>();
    }
}
