namespace Common
{
    /// <summary>
    /// The communication timeout of one bus: single timeout, how many timeouts are allowed and how
    /// often RS485 is read again.
    /// </summary>
    public class BusCommTime
    {
        /// <summary>
        /// The bus.
        /// </summary>
        public enum BusType
        {
        }

        public BusType BusIndex { get; set; }

        public uint SingleTimeOut { get; set; }

        public uint Num { get; set; }

        public string Rs485RereadNum { get; set; } = string.Empty;
    }
}
