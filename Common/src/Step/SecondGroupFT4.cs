namespace Common
{
    /// <summary>
    /// A PPM temperature limit. Times in s.
    /// </summary>
    public class SecondGroupFT4
    {
        public float TempF { get; set; }

        public uint Time { get; set; }
    }
}
