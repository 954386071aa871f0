namespace Common
{
    /// <summary>
    /// Comparisons of signal limits.
    /// </summary>
    public class CompareBase
    {
        /// <summary>
        /// How a value is compared.
        /// </summary>
        public enum compareType
        {
        }
    }
}
