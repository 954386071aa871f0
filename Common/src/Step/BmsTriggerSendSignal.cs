namespace Common
{
    /// <summary>
    /// A BMS signal a condition sends: bus, index and name. EditSrc is the condition list it comes
    /// from (SrcType0 DBC, SrcType1 conditions, SrcType2 SMBus).
    /// </summary>
    public class BmsTriggerSendSignal
    {
        /// <summary>
        /// The condition list an item was set in.
        /// </summary>
        public enum SrcType
        {
            SrcType0,
            SrcType1,
            SrcType2,
        }

        public byte BmsBusID { get; set; }

        public ushort SendIndex { get; set; }

        public string SignalName { get; set; } = string.Empty;

        public SrcType EditSrc { get; set; }
    }
}
