namespace Common
{
    /// <summary>
    /// The backup task a history continuation (接续) of a test goes with; null when there is none.
    /// The client only hands it on to the command it sends.
    /// </summary>
    public class BackupParam
    {
    }
}
