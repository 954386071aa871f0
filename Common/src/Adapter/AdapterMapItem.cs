using System;
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>
        /// Whether the channel uses any signal.
        /// </summary>
        public bool HasValue()
        {
            return ListSignalItem.Count > 0;
        }

        /// <summary>
        /// Whether the configuration allPlc no longer holds every signal the channel uses: it is
        /// another configuration (GUID), or a used signal lies beyond its signals.
        /// </summary>
        public bool JudgeMapSigChange(AdapterInfo allPlc)
        {
            if (!string.Equals(GUID, allPlc.GUID, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            allPlc.GetElement();
            return ListSignalItem.Any(p => p.GloIndex < 0 || p.GloIndex >= allPlc.ListReadElement.Count);
        }

        /// <summary>
        /// The channel as "device-unit-channel", the device as its dev_uid with bDevUid, else as its
        /// device id (the form ChlBase.ToString gives).
        /// </summary>
        public string ToString(bool bDevUid)
        {
            return string.Format("{0}-{1}-{2}", bDevUid ? DevUid : ValueValidate.GetDevIDFromDevUid(DevUid), UnitID, ChlID);
        }
    }
}
