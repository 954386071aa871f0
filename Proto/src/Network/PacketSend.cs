namespace Network
{
    /// <summary>
    /// A packet sent to the server: the frame's head without the result byte.
    /// </summary>
    public abstract class PacketSend : BTSCS.Packet
    {
    }
}
