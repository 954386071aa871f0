namespace Common
{
    /// <summary>
    /// Where a converter signal is recorded: the aux channel (AuxID) and the byte position in its data
    /// (DataPos), for the signal GloIndex read from PLC PlcIndex at level LevelIndex (1-based).
    /// </summary>
    public class AdapterRtDfItem
    {
        public uint AuxID { get; set; }

        public int GloIndex { get; set; }

        public uint DataPos { get; set; }

        public int PlcIndex { get; set; }

        public int LevelIndex { get; set; }
    }
}
