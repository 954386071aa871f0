namespace Common
{
    /// <summary>
    /// A signal whose values a data file records (a DBC signal or an SMBus command value), named
    /// as the file's header names it.
    /// </summary>
    public class DBCSignal
    {
        public string strName { get; set; } = string.Empty;
    }
}
