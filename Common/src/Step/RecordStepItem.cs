namespace Common
{
    /// <summary>
    /// A record interval of a record segment, in base units.
    /// </summary>
    public class RecordStepItem
    {
        public double Value { get; set; }
    }
}
