using BTSPLUS;
using Common;

namespace Network
{
    /// <summary>
    /// The reply of a BMS id search step (PacketSearchBmsId) from a Plus device: which device, bus
    /// and step (SearchType, a SearchBmsID.CmdTypes number) it answers, and the bytes the search
    /// returned (SearchResult).
    /// </summary>
    public class PacketSearchBmsIdResp
    {
        public DevType.type DevType { get; private set; }

        public ushort DevID { get; private set; }

        public byte UnitID { get; private set; }

        public uint BusIndex { get; private set; }

        public SearchBmsID.CmdTypes SearchType { get; private set; }

        public byte[] SearchResult { get; private set; }

        public PacketSearchBmsIdResp(DevType.type devType, ushort sDevID, byte btUnitID)
        {
            DevType = devType;
            DevID = sDevID;
            UnitID = btUnitID;
            SearchResult = new byte[0];
        }

        /// <summary>
        /// Takes the reply's fields; false when it answers no known search step.
        /// </summary>
        public bool DecodeProbuf(TRespGetBmsSearch resp)
        {
            if (resp == null || !System.Enum.IsDefined(typeof(SearchBmsID.CmdTypes), (int)resp.SearchType))
            {
                return false;
            }
            BusIndex = resp.BusIndex;
            SearchType = (SearchBmsID.CmdTypes)resp.SearchType;
            SearchResult = resp.SearchResult.ToByteArray();
            return true;
        }
    }
}
