namespace Common
{
    /// <summary>
    /// A PPM pressure change limit seen ErrCount times. Times in s.
    /// </summary>
    public class SecondGroupFP3
    {
        public float DPF { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
