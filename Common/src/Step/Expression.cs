namespace Common
{
    /// <summary>
    /// Expressions of step conditions.
    /// </summary>
    public class Expression
    {
        /// <summary>
        /// A global value (variable) of an expression.
        /// </summary>
        public enum ValueType
        {
        }
    }
}
