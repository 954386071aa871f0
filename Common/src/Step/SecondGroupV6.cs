namespace Common
{
    /// <summary>
    /// A voltage jump limit. Times in s.
    /// </summary>
    public class SecondGroupV6
    {
        public float VoltJumpF { get; set; }

        public uint Time { get; set; }
    }
}
