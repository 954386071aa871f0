namespace Common
{
    /// <summary>
    /// A PPM pressure range (PressLF..PressHF). Times in s.
    /// </summary>
    public class SecondGroupFP1
    {
        public float PressHF { get; set; }

        public float PressLF { get; set; }

        public uint Time { get; set; }
    }
}
