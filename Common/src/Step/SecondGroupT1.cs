namespace Common
{
    /// <summary>
    /// A temperature change limit (DTF) seen ErrCount times. Times in s.
    /// </summary>
    public class SecondGroupT1
    {
        public float DTF { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
