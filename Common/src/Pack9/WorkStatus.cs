namespace Common
{
    /// <summary>
    /// A 9-series channel's work status as its real-time data gives it.
    /// </summary>
    public class WorkStatus
    {
        public WorkStatus(byte btValue)
        {
            Value = btValue;
        }

        public byte Value { get; }
    }
}
