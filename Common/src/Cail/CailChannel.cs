namespace Common.Cail
{
    /// <summary>
    /// A calibration channel of a device: its number over all boxes (box number * 8 + the channel in
    /// the box), the box it is in and whether it is occupied for calibration.
    /// </summary>
    public class CailChannel
    {
        /// <summary>
        /// The channels a box holds.
        /// </summary>
        public const int ChlsOfBox = 8;

        public CailChannel(DevType.type devType, ushort sDevID, int nChlRealIndex)
        {
            DevType = devType;
            DevID = sDevID;
            ChlRealIndex = nChlRealIndex;
        }

        public DevType.type DevType { get; }
        public ushort DevID { get; }
        public int ChlRealIndex { get; }

        /// <summary>
        /// The number of the box the channel is in, from 0.
        /// </summary>
        public int xwjIndex
        {
            get { return ChlRealIndex / ChlsOfBox; }
        }

        public CailBox Box { get; set; }
        public bool IsOccupy { get; set; }
    }

    /// <summary>
    /// The same calibration channel under the name the client's lookups return.
    /// </summary>
    public class CaliChannel : CailChannel
    {
        public CaliChannel(DevType.type devType, ushort sDevID, int nChlRealIndex)
            : base(devType, sDevID, nChlRealIndex)
        {
        }
    }
}
