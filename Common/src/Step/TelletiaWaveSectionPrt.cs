namespace Common
{
    /// <summary>
    /// A wave bias section: between the capacities Low and Upper (Ah) a deviation of Value (V or A),
    /// seen ErrCount times, checked every TimeInterval.
    /// </summary>
    public class TelletiaWaveSectionPrt
    {
        public double Low { get; set; }

        public double Upper { get; set; }

        public float Value { get; set; }

        public int ErrCount { get; set; }

        public string TimeInterval { get; set; } = string.Empty;
    }
}
