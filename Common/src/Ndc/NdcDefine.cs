namespace Common.Ndc
{
    /// <summary>
    /// Versions of a test's data file and the ways its values are stored.
    /// </summary>
    public static class NdcDefine
    {
        /// <summary>
        /// How a stored value is read from its 8-byte slot: an int32 or a float in its first bytes,
        /// or a double.
        /// </summary>
        public enum NDC_DATA_TYPE
        {
            NDC_AS_INT32,
            NDC_AS_FLOAT,
            NDC_AS_DOUBLE,
        }

        /// <summary>
        /// File written for a normal device.
        /// </summary>
        public const uint NDC_VERSION = 1;

        /// <summary>
        /// File written for a Plus device: log codes are decimal numbers and each aux key holds one
        /// aux type.
        /// </summary>
        public const uint NDC_VERSION_PLUS = 2;

        /// <summary>
        /// File written for a 9-series device, whose log codes have their own table.
        /// </summary>
        public const uint NDC_VERSION_9S = 3;

        public static bool IsPlus(uint nVersion)
        {
            return nVersion == NDC_VERSION_PLUS;
        }
    }
}
