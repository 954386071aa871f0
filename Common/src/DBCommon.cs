namespace Common
{
    public static class DBCommon
    {
        /// <summary>
        /// The voltage range (rng_vol, V) a channel has when its test stored none: the 5 V of the
        /// common cell testers.
        /// </summary>
        public static uint GetVoltRange()
        {
            return 5;
        }
    }
}
