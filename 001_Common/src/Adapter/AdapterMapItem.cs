using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Which converter signals a channel uses (external_adapter_map): the channel, the GUID of the
    /// converter's configuration file and the signals (map_info).
    /// </summary>
    public class AdapterMapItem
    {
        public uint DevUid { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public string GUID { get; set; } = string.Empty;

        public List<AdapterReadElement> ListSignalItem { get; set; } = new List<AdapterReadElement>();
    }
}
