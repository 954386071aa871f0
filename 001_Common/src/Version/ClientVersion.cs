namespace Common.Version
{
    /// <summary>
    /// Which client build a Network.Client speaks as. The dll builds are ordered (callers test
    /// "below dll2In1"); VER_4098 and V0201 carry their number in the name.
    /// </summary>
    public enum ClientVersion
    {
        dllForNoVer = 0,
        dllBase = 1,
        dll2In1 = 2,
        plus1000 = 3,
        EVersion_256_1D = 4,
        Version_BTSDesktop_5_2 = 5,
        clientBTS_5000 = 6,
        clientBTS_5200 = 7,
        clientBTS_5300 = 8,
        V0201 = 0x0201,
        VER_4098 = 4098,
    }
}
