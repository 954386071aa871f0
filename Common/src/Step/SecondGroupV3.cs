namespace Common
{
    /// <summary>
    /// A voltage change limit between two capacities (CapLF..CapHF), seen ErrCount times. Times in s.
    /// </summary>
    public class SecondGroupV3
    {
        public double CapLF { get; set; }

        public double CapHF { get; set; }

        public float DVF { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
