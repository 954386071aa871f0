namespace Common
{
    public static class ChlType
    {
        /// <summary>
        /// Kind of a channel, as the BTS database stores it in chl_type (1 is the main channel's own
        /// row); the kinds of Plus devices lie 100 above the stored value.
        /// </summary>
        public enum type
        {
            /// <summary>
            /// The channel board (下位机) itself: the main channel's own row.
            /// </summary>
            CHLTYPE_XWJ = 1,
            /// <summary>
            /// An EMS board; upgraded like the channel board.
            /// </summary>
            CHLTYPE_EMS = 2,
        }
    }
}
