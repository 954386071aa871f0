namespace Common
{
    /// <summary>
    /// Voltage rise and drop limits within Delay, checked every TimeInterval. Times in s.
    /// </summary>
    public class SecondGroupV5
    {
        public float VoltRiseF { get; set; }

        public float VoltDropF { get; set; }

        public uint Delay { get; set; }

        public uint TimeInterval { get; set; }
    }
}
