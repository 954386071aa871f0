namespace Network
{
    /// <summary>
    /// The connection to a BTS server that commands send their packets through (BTSCS packets, Plus
    /// packets among them).
    /// </summary>
    public interface OnLineInterface
    {
        void SendCmd(BTSCS.Packet packet);
    }
}
