namespace Common
{
    /// <summary>
    /// A smoke count limit. Times in s.
    /// </summary>
    public class SecondGroupS1
    {
        public ushort SmokeCount { get; set; }

        public uint Time { get; set; }
    }
}
