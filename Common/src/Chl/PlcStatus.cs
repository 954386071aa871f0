namespace Common
{
    public static class PlcStatus
    {
        /// <summary>
        /// What opening or closing a press bed drives: high vacuum, low vacuum, positive pressure.
        /// </summary>
        public enum CtrlType
        {
            HIGH_VACUUM = 0,
            LOW_VACUUM = 1,
            POSITIVE = 2,
        }
    }
}
