namespace Common
{
    /// <summary>
    /// A PPM temperature range (TempLF..TempHF). Times in s.
    /// </summary>
    public class SecondGroupFT1
    {
        public float TempHF { get; set; }

        public float TempLF { get; set; }

        public uint Time { get; set; }
    }
}
