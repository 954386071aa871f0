namespace Common
{
    /// <summary>
    /// A PPM temperature change limit seen ErrCount times. Times in s.
    /// </summary>
    public class SecondGroupFT3
    {
        public float DTF { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
