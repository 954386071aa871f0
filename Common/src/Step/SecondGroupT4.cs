namespace Common
{
    /// <summary>
    /// A temperature rise limit. Times in s.
    /// </summary>
    public class SecondGroupT4
    {
        public float TempRiseF { get; set; }

        public uint Time { get; set; }
    }
}
