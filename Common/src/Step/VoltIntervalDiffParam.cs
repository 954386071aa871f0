namespace Common
{
    /// <summary>
    /// An interval voltage difference check: DiffVolt (V) between records RecordTime apart, every
    /// IntervalTime (s).
    /// </summary>
    public class VoltIntervalDiffParam
    {
        public double RecordTime { get; set; }

        public double IntervalTime { get; set; }

        public double DiffVolt { get; set; }
    }
}
