using Common.Version;

namespace Common
{
    /// <summary>
    /// Client builds the network client treats apart.
    /// </summary>
    public static class NetParameter
    {
        /// <summary>
        /// The build for the temperature system: it takes no PLC status packets, neither the
        /// BTSCS ones nor the Plus ones.
        /// </summary>
        public const ClientVersion WithTempVersion = ClientVersion.VER_4098;
    }
}
