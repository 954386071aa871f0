namespace Common
{
    public static class SystemSet
    {
        /// <summary>
        /// How a test was started; log texts read their values as the mode says.
        /// </summary>
        public enum StartMode
        {
            Normal = 0,
        }
    }
}
