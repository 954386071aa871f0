namespace Network
{
    /// <summary>
    /// Plus commands that queued commands send. The numbers are this project's own, beside those the
    /// code names as numbers (551, 553, the BMS search's 0x22B).
    /// </summary>
    public enum CmdID : ushort
    {
        CmdSetDBC = 0x0230,
        CmdUpgrade = 0x0231,
    }
}
