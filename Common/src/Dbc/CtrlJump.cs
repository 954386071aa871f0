namespace Common
{
    /// <summary>
    /// How a sent DBC/SMBus item bears on the running step (the CtrlJump of DBCItem and SmbusItem).
    /// The senders give every item the normal mode, 2, which CmdSendDBC writes as the number.
    /// </summary>
    public enum CtrlJump
    {
        CTRL_JUMP_NORMAL = 2,
    }
}
