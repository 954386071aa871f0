namespace Common
{
    /// <summary>
    /// How many errors are tolerated, for each of three checks.
    /// </summary>
    public class ErrorCount
    {
        public byte[] Count { get; set; } = new byte[3];
    }
}
