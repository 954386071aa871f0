namespace Common
{
    /// <summary>
    /// A voltage change limit (DVF) seen ErrCount times. Times in s.
    /// </summary>
    public class SecondGroupV1
    {
        public float DVF { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
