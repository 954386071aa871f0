namespace Common
{
    /// <summary>
    /// A pressure upper limit. Times in s.
    /// </summary>
    public class SecondGroupP1
    {
        public float PressHF { get; set; }

        public uint Time { get; set; }
    }
}
