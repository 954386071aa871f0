namespace Common
{
    /// <summary>
    /// A voltage difference limit, absolute and in percent. Times in s.
    /// </summary>
    public class SecondGroupV7
    {
        public float VoltDiffAbsF { get; set; }

        public float VoltDiffPercentF { get; set; }

        public uint Time { get; set; }
    }
}
