namespace Common
{
    /// <summary>
    /// Whether and how cycle capacities are counted.
    /// </summary>
    public class CycleCapEnableType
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
