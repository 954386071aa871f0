namespace Network
{
    /// <summary>
    /// A packet the server answers with: the frame's head carries the result byte.
    /// </summary>
    public abstract class PacketResp : BTSCS.Packet
    {
        protected override bool IsResp
        {
            get { return true; }
        }
    }
}
