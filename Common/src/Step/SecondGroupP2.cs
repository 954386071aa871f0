namespace Common
{
    /// <summary>
    /// A pressure rise limit. Times in s.
    /// </summary>
    public class SecondGroupP2
    {
        public float PressRiseF { get; set; }

        public uint Time { get; set; }
    }
}
