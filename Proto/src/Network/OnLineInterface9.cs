namespace Network
{
    /// <summary>
    /// The connection to a 9-series server that commands send their packets through.
    /// </summary>
    public interface OnLineInterface9
    {
        void SendCmd(BTS9.Packet packet);
    }
}
