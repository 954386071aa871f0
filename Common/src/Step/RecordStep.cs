namespace Common
{
    /// <summary>
    /// A record segment (记录段): within the bounds Low..Upper of RecordType (time, voltage or current)
    /// a record is taken every TimeRecord, VoltRecord or CurrRecord (when set).
    /// </summary>
    public class RecordStep
    {
        /// <summary>
        /// What the bounds are.
        /// </summary>
        public enum type
        {
            TimeType = 0,
            Time = TimeType,
            VoltageType = 1,
            Volt = VoltageType,
            CurrentType = 2,
            Curr = CurrentType,
        }

        public type RecordType { get; set; }

        public string Upper { get; set; } = string.Empty;

        public string Low { get; set; } = string.Empty;

        public RecordStepItem TimeRecord { get; set; }

        public RecordStepItem VoltRecord { get; set; }

        public RecordStepItem CurrRecord { get; set; }
    }
}
