namespace Common
{
    /// <summary>
    /// What kind of client logs in to the BTS server (the login command's client type byte).
    /// </summary>
    public enum ClientSpecialType : byte
    {
        /// <summary>
        /// The ordinary client of the server.
        /// </summary>
        ST_SCS = 0,
    }
}
