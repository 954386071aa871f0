namespace Common
{
    /// <summary>
    /// Device families. The values are ordered by generation: callers test "this type or later" with
    /// &gt;= (BTS8300X, BTS8600, SD20A), and a type travels as one byte.
    /// </summary>
    public static class DevType
    {
        public enum type : byte
        {
            None = 0,
            Bts4 = 1,
            Bts8 = 2,
            PELVITO = 3,
            Bts16 = 4,
            Bts30 = 5,
            BTS80 = 6,
            BTS81 = 7,
            BTS82 = 8,
            BTS83 = 9,
            BTS84 = 10,
            BTS3000V8 = 11,
            BTS4000V8 = 12,
            BTS4000CanV8 = 13,
            BTS4002JF_50_150_6_500_60 = 14,
            BTS5000 = 15,
            SSPDDZ_24_3_50 = 16,
            BTS8000 = 17,
            BTS8300X = 18,
            BTS_2CH = 19,
            BTS_2CLAB = 20,
            BTSCT = 21,
            COMB = 22,
            FT = 23,
            WWJ = 24,
            ZWJ = 25,
            devXwj = 26,
            Dnh = 27,
            BTSChlMap = 28,
            MixToStart = 29,
            CH_BTSCH_11 = 30,
            BTS8600 = 40,
            BTS3000Plus = 41,
            SD20A = 42,
            BTS9000 = 50,
            type_virPwr = 51,
            arbin = 60,
            PACKET_TYPE_INIT = 70,
            PACKET_TYPE_RESISTOR = 71,
            PACKET_TYPE_SUPERDIMMER = 72,
            unknow = 0xFE,
            UNKNOW = unknow,
            Undefine = 0xFF,
        }
    }
}
