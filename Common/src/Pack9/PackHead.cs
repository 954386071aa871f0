namespace Common
{
    /// <summary>
    /// The head of a server packet.
    /// </summary>
    public static class PackHead
    {
        /// <summary>
        /// Commands that go as protobuf packets (BTSCS.PacketProto) to devices of type 80 and up. The
        /// numbers are this project's own.
        /// </summary>
        public enum Command : ushort
        {
            REQUEST_CTRL_CHANNEL = 0x00D0,
            DEV_JUMP_STEP_COMMAND80 = 0x00D1,
            DEV_PARAM_COMMAND82 = 0x00D2,
        }
    }
}
