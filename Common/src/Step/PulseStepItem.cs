namespace Common
{
    /// <summary>
    /// One pulse: its value (A or W) and time (s).
    /// </summary>
    public class PulseStepItem
    {
        public double Value { get; set; }

        public int PulseTime { get; set; }
    }
}
