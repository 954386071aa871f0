namespace Common.Ndc
{
    /// <summary>
    /// Record keys of a test's data file. Key 0 is the data records, GetLogKey() the log records; an
    /// aux channel's key holds its aux type in the high 32 bits and its aux channel number in the
    /// low 32 bits.
    /// </summary>
    public static class AuxKey
    {
        public static long GetLogKey()
        {
            return -1;
        }

        public static int GetAuxType(long nKey)
        {
            return (int)(nKey >> 32);
        }

        public static uint GetAuxID(long nKey)
        {
            return (uint)nKey;
        }
    }
}
