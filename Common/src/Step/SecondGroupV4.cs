namespace Common
{
    /// <summary>
    /// A voltage drop limit. Times in s.
    /// </summary>
    public class SecondGroupV4
    {
        public float VoltDropF { get; set; }

        public uint Time { get; set; }
    }
}
