using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A device's temperature chamber map: per chamber floor (TempBoxMapItem.Key), the channels in
    /// it. A channel is in one floor at most.
    /// </summary>
    public class TempBoxMap
    {
        /// <summary>
        /// What a map command does: set the channels of a floor, or update the device's map.
        /// </summary>
        public enum Action
        {
            Set = 0,
            update = 1,
        }

        public Dictionary<string, List<TempBoxMapItem>> DicMap { get; private set; } = new Dictionary<string, List<TempBoxMapItem>>();

        /// <summary>
        /// Puts the channel into the item's floor; out of the floor it was in before.
        /// </summary>
        public void AddMap(TempBoxMapItem item)
        {
            foreach (var key in DicMap.Keys.ToList())
            {
                DicMap[key].RemoveAll(p => p.UnitID == item.UnitID && p.ChlID == item.ChlID);
                if (DicMap[key].Count == 0)
                {
                    DicMap.Remove(key);
                }
            }
            if (!DicMap.ContainsKey(item.Key))
            {
                DicMap[item.Key] = new List<TempBoxMapItem>();
            }
            DicMap[item.Key].Add(item);
        }

        /// <summary>
        /// Removes the map of one chamber floor.
        /// </summary>
        public void DelMap(int nThermostatID, int nFloorID)
        {
            DicMap.Remove(string.Format("{0}-{1}", nThermostatID, nFloorID));
        }

        /// <summary>
        /// The map of a channel; null when it is in no floor.
        /// </summary>
        public TempBoxMapItem LookForChl(int nUnitID, int nChlID)
        {
            return DicMap.Values.SelectMany(p => p).FirstOrDefault(p => p.UnitID == nUnitID && p.ChlID == nChlID);
        }
    }
}
