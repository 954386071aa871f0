namespace Common
{
    /// <summary>
    /// The real-time parameters a 9-series channel keeps for its current test; a new one replaces the
    /// old when a test starts or the test id in the real-time data changes.
    /// </summary>
    public class ChlRtParam
    {
    }
}
