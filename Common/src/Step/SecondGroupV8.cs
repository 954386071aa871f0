namespace Common
{
    /// <summary>
    /// An interval voltage check: the voltage differences allowed idle and running within Interval.
    /// </summary>
    public class SecondGroupV8
    {
        public string Interval { get; set; } = string.Empty;

        public string FreeVoltDiff { get; set; } = string.Empty;

        public string RunVoltDiff { get; set; } = string.Empty;

        public string Time { get; set; } = string.Empty;
    }
}
