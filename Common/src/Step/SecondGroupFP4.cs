namespace Common
{
    /// <summary>
    /// A PPM pressure limit. Times in s.
    /// </summary>
    public class SecondGroupFP4
    {
        public float PressF { get; set; }

        public uint Time { get; set; }
    }
}
