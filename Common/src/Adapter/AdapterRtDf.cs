using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The converter data a test records (Step_Start_Xml.adapter_df): which converter signals go to
    /// which aux channel (from StartAuxID on) and byte position.
    /// </summary>
    public class AdapterRtDf
    {
        public uint StartAuxID { get; set; }

        public List<AdapterRtDfItem> ListItem { get; set; } = new List<AdapterRtDfItem>();

        public AdapterRtDf()
        {
        }

        /// <summary>
        /// The signals a channel's map uses, recorded as aux channels from startAuxID on, in the
        /// map's order (DataPos is the place in the record).
        /// </summary>
        public AdapterRtDf(uint startAuxID, AdapterMapItem item)
        {
            StartAuxID = startAuxID;
            for (int i = 0; i < item.ListSignalItem.Count; i++)
            {
                AdapterReadElement element = item.ListSignalItem[i];
                ListItem.Add(new AdapterRtDfItem
                {
                    AuxID = startAuxID + (uint)i,
                    GloIndex = (int)element.GloIndex,
                    DataPos = (uint)i,
                    PlcIndex = element.PlcIndex,
                    LevelIndex = element.LevelIndex,
                });
            }
        }

        /// <summary>
        /// Whether any signal is recorded.
        /// </summary>
        public bool HasValue()
        {
            return ListItem.Count > 0;
        }

        /// <summary>
        /// The PLCs the recorded signals are read from, each once, in the order they first appear.
        /// </summary>
        public List<int> GetAllPlcIndex()
        {
            return ListItem.Select(p => p.PlcIndex).Distinct().ToList();
        }

        /// <summary>
        /// The levels (1-based) read from one PLC, each once.
        /// </summary>
        public List<int> GetAllLevelIndex(int nPlcIndex)
        {
            return ListItem.Where(p => p.PlcIndex == nPlcIndex).Select(p => p.LevelIndex).Distinct().ToList();
        }

        /// <summary>
        /// The global indexes of the signals read from one PLC.
        /// </summary>
        public List<int> GetAllSignalGloIndex(int nPlcIndex)
        {
            return ListItem.Where(p => p.PlcIndex == nPlcIndex).Select(p => p.GloIndex).ToList();
        }
    }
}
