namespace Common.Version
{
    /// <summary>
    /// Version of the BTS server's database, db_ver.version read as hex. From 0x800 (the 8.0 server)
    /// on, each test keeps its records in tables named with a date suffix (h_test&lt;yyyyMMdd&gt; ...),
    /// text columns hold plain text (utf8 connection) and the barcode sits in the test tables. The
    /// callers name that one threshold in several ways; all of them share its value.
    /// </summary>
    public enum ServerVersion
    {
        /// <summary>
        /// The 7.6 server (GetVoltRangeFormServer760): shared history tables. Also what GetSvrVersion
        /// answers while db_ver has no row.
        /// </summary>
        BTS_8000 = 0x760,
        BTS_8600 = 0x800,
        Server_800 = BTS_8600,
        VER_1500 = BTS_8600,
        V4_250_0_0 = BTS_8600,
        Version_HW_1_2_1 = BTS_8600,
    }
}
