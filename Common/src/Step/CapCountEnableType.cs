namespace Common
{
    /// <summary>
    /// Whether and how capacities are counted.
    /// </summary>
    public class CapCountEnableType
    {
        /// <summary>
        /// The counting.
        /// </summary>
        public enum Type
        {
        }

        public Type T { get; set; }
    }
}
