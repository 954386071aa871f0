using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// Configuration of a device's external device converter (external_adapter_config.config_info).
    /// </summary>
    public class AdapterInfo
    {
        /// <summary>
        /// The GUID of the configuration, as text; the channel maps name the configuration they
        /// were made for by it.
        /// </summary>
        public string GUID { get; set; } = string.Empty;

        public List<AdapterPlcComm> ListPlcComm { get; set; } = new List<AdapterPlcComm>();

        /// <summary>
        /// All signals of all PLCs, in order; filled by GetElement.
        /// </summary>
        [XmlIgnore]
        public List<AdapterReadElement> ListReadElement { get; private set; } = new List<AdapterReadElement>();

        public List<AdapterPlcComm> GetAdapterPlcComm()
        {
            return ListPlcComm;
        }

        /// <summary>
        /// Gathers the signals of every PLC into ListReadElement and numbers them there (GloIndex), so
        /// a signal number the device sends is a position in that list.
        /// </summary>
        public void GetElement()
        {
            ListReadElement = new List<AdapterReadElement>();
            for (int nPlc = 0; nPlc < ListPlcComm.Count; nPlc++)
            {
                List<AdapterReadElement> listPlc = ListPlcComm[nPlc].ListReadElement;
                for (int nLevel = 0; nLevel < listPlc.Count; nLevel++)
                {
                    listPlc[nLevel].GloIndex = ListReadElement.Count;
                    listPlc[nLevel].PlcIndex = nPlc;
                    listPlc[nLevel].LevelIndex = nLevel + 1;
                    ListReadElement.Add(listPlc[nLevel]);
                }
            }
        }
    }
}
