namespace Common.Ndc
{
    /// <summary>
    /// Record keys of an NDC file. Stand-in holding only what MySql calls, until the reader of issue
    /// [D] replaces this file.
    /// </summary>
    public static class AuxKey
    {
        /// <summary>
        /// Key of the log records (key 0 is the data records).
        /// </summary>
        public static long GetLogKey()
        {
            return -1;
        }
    }
}
