namespace Network
{
    /// <summary>
    /// Commands of the Plus packets that Network names by their kind: real-time data (RT), the answers
    /// it decodes whatever their command (PLUS3; decoding sets the real one) and, by protocol
    /// function, PacketTypePlus. The numbers are this project's own.
    /// </summary>
    public static class PacketType
    {
        public const ushort RT = 0x6F01;
        public const ushort PLUS3 = 0x6F03;

        public enum PacketTypePlus : ushort
        {
            GET_DEVICE_LIST = 0x6F10,
        }
    }
}
