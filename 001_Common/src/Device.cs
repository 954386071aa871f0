namespace Common
{
    /// <summary>
    /// A device (middle machine) of a BTS server.
    /// </summary>
    public class Device : ChlBase
    {
    }
}
