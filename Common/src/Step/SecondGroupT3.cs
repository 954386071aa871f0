namespace Common
{
    /// <summary>
    /// An aux temperature upper limit. Times in s.
    /// </summary>
    public class SecondGroupT3
    {
        public float AuxTempHF { get; set; }

        public uint Time { get; set; }
    }
}
