namespace Common.Version
{
    /// <summary>
    /// Version of the BTS server's database, db_ver.version read as hex. From 0x800 (the 8.0 server)
    /// on, each test keeps its records in tables named with a date suffix (h_test&lt;yyyyMMdd&gt; ...),
    /// text columns hold plain text (utf8 connection) and the barcode sits in the test tables. The
    /// callers name that one threshold in several ways; all of them share its value. The server's
    /// answer to the version request (Network.Client.SvrVersion) is the same number, so the client's
    /// SysVersion and ServerVer are this enum too (using aliases): a version a.b.c is 0xabc, its first
    /// three digits in hex.
    /// </summary>
    public enum ServerVersion
    {
        /// <summary>
        /// 1.8.8.8: the oldest server a client logs in to.
        /// </summary>
        ver1888 = 0x188,

        /// <summary>
        /// 2.0.728: from here the server takes the 82 start confirmation, with a build date check.
        /// </summary>
        Ver_2_0_728 = 0x207,

        /// <summary>
        /// 4.0 before its release.
        /// </summary>
        Ver_4_0_pre = 0x400,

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

        /// <summary>
        /// The first server that speaks the Plus protocol (Plus heartbeat): the 8.0 server.
        /// </summary>
        svrSTARTOFPLUS = BTS_8600,

        /// <summary>
        /// The 9-series server (Network.Client9).
        /// </summary>
        VER_9_0 = 0x900,
    }
}
