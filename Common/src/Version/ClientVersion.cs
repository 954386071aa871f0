namespace Common.Version
{
    /// <summary>
    /// Which client build a Network.Client speaks as (kept as a ushort). A name that carries a number
    /// has it (V0201 and Version_BTSDesktop_5_2 written as hex like the server's versions). The dll
    /// builds lie at the top: a client logs in only below dll2In1, dllForNoVer and dllBase excepted.
    /// </summary>
    public enum ClientVersion
    {
        EVersion_256_1D = 256,
        V0201 = 0x0201,
        plus1000 = 1000,
        Version_BTSDesktop_5_2 = 0x0502,
        VER_4098 = 4098,
        clientBTS_5000 = 5000,
        clientBTS_5200 = 5200,
        clientBTS_5300 = 5300,
        dllForNoVer = 0xFFFD,
        dllBase = 0xFFFE,
        dll2In1 = 0xFFFF,
    }
}
