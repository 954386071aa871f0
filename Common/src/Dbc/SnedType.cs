namespace Common
{
    /// <summary>
    /// The SnedType of a set-DBC packet that sends: from the VAL definitions it is 1, the number the
    /// BTSCS sender writes for a send. A stop packet carries a CmdSendDBC.StopType there instead.
    /// </summary>
    public enum SnedType
    {
        FromVAL = 1,
    }
}
