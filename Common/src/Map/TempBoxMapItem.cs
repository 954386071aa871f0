namespace Common
{
    /// <summary>
    /// A channel mapped to an external device: to a temperature chamber's floor, or to the
    /// external device numbered FloorID of another kind.
    /// </summary>
    public class TempBoxMapItem
    {
        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        public int UnitID { get; set; }

        public int ChlID { get; set; }

        public int ThermostatID { get; set; }

        public int FloorID { get; set; }

        public OtherDev.type OtherDevType { get; set; }

        /// <summary>
        /// "chamber-floor": the maps of one chamber floor share it.
        /// </summary>
        public string Key
        {
            get { return string.Format("{0}-{1}", ThermostatID, FloorID); }
        }

        /// <summary>
        /// "unit-channel" of the mapped channel.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}", UnitID, ChlID);
        }
    }
}
