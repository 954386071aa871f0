namespace Common
{
    /// <summary>
    /// The second aux temperature upper limit, with its error and smoke counts.
    /// </summary>
    public class SecondPrtAuxTempUpper
    {
        public double TempHF { get; set; }

        public byte ErrorCount { get; set; }

        public byte SmokeCount { get; set; }
    }
}
